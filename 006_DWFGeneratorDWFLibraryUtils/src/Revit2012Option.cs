/*
 * Revit2012Option holds the settings for a Revit DWF export as one PublishOption, kept in private
 * fields behind public read/write properties. The parameterless constructor gives it its fixed ID,
 * and the copy constructor clones every field; PublishOptionsManager builds working copies of its
 * default options this way, through Activator.CreateInstance with an instance argument.
 * XmlSerializer round-trips the properties marked with XmlElement. OptionList turns the same
 * fields into PublishOptionProperty entries, each with a display name, value type, current value,
 * setter name and value map, for the settings GUI.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DWFGenerator.DWFLibrary.Utils
{
    public class Revit2012Option : PublishOption, IPublishOptionGuiPopulator
    {
        /// <summary>
        /// The bool fields start as false and the enum fields with default(...) start at the enum
        /// member whose value is 0. Image quality, orientation and DWF type are given named
        /// starting values instead. The copy constructor overwrites all of these.
        /// </summary>
        bool m_ExportingArea = default(bool);
        bool m_ExportObjectData = default(bool);
        DrawingOrientationEnum m_DrawingOrientation = DrawingOrientationEnum.Landscape;
        bool m_StopOnError = default(bool);
        RevitImageFormat m_RevitImageFormat = default(RevitImageFormat);
        RevitImageQuality m_RevitImageQuality = RevitImageQuality.Default;
        RevitViewsSelectType m_RevitViewsSelectType = default(RevitViewsSelectType);
        RevitPaperFormat m_RevitPaperFormat = default(RevitPaperFormat);
        DWFTypeEnum m_dwfType = DWFTypeEnum.DWF;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild this type from XML,
        /// and this one also sets the ID.
        /// </summary>
        public Revit2012Option()
        {
            // This ID is the same string that GetOptionString returns for
            // OptionCategory.kRevit2012Option. GetPublishOptions and GetDefaultPublishOptions
            // match on it through ItemByID or an ID compare, so the two must stay identical.
            base.ID = "DwfOptions.Revit.R2012";
        }

        /// <summary>
        /// PublishOptionsManager calls this constructor whenever it copies an option from
        /// s_defaultOptions, including in ApplyDefaultOptions, UpdatePublishOptions and
        /// GetDefaultPublishOptions. A field added to the class but not copied here would keep its
        /// initializer value in every such copy.
        /// </summary>
        public Revit2012Option(Revit2012Option obj)
        {
            this.ID = obj.ID;
            // When the source has a null ID, the copy falls back to the fixed ID so it can still
            // be found by ID lookups.
            if (this.ID == null)
            {
                this.ID = "DwfOptions.Revit.R2012";
            }
            this.m_ExportingArea = obj.m_ExportingArea;
            this.m_ExportObjectData = obj.m_ExportObjectData;
            this.m_DrawingOrientation = obj.m_DrawingOrientation;
            this.m_StopOnError = obj.m_StopOnError;
            this.m_RevitImageFormat = obj.m_RevitImageFormat;
            this.m_RevitImageQuality = obj.m_RevitImageQuality;
            this.m_RevitViewsSelectType = obj.m_RevitViewsSelectType;
            this.m_RevitPaperFormat = obj.m_RevitPaperFormat;
            this.m_dwfType = obj.m_dwfType;
        }

        public override string ToString()
        {
            // The text shown for this option comes from the library's resources, not from the ID,
            // so renaming the resource never changes the ID used in lookups.
            return global::DWFLibrary.Resource.publishOptionRevit2012;
        }

        /// <summary>
        /// RevitImageFormat
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RevitImageFormat RevitImageFormat
        {
            // Each XmlElement property needs both a getter and a setter, because XmlSerializer
            // writes through the getter and restores through the setter. The Unqualified form
            // writes the element name without a namespace.
            set
            {
                this.m_RevitImageFormat = value;
            }
            get
            {
                return this.m_RevitImageFormat;
            }
        }

        
        /// <summary>
        /// RevitImageQuality
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RevitImageQuality RevitImageQuality
        {
            set
            {
                this.m_RevitImageQuality = value;
            }
            get
            {
                return this.m_RevitImageQuality;
            }
        }

        /// <summary>
        /// RevitViewsSelectType
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RevitViewsSelectType RevitViewsSelectType
        {
            set
            {
                this.m_RevitViewsSelectType = value;
            }
            get
            {
                return this.m_RevitViewsSelectType;
            }
        }

        /// <summary>
        /// RevitPaperFormat
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RevitPaperFormat RevitPaperFormat
        {
            set
            {
                this.m_RevitPaperFormat = value;
            }
            get
            {
                return this.m_RevitPaperFormat;
            }
        }

        /// <summary>
        /// Export Area
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ExportingArea
        {
            set
            {
                this.m_ExportingArea = value;
            }
            get
            {
                return this.m_ExportingArea;
            }
        }

        /// <summary>
        /// Export Object Data
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ExportObjectData
        {
            set
            {
                this.m_ExportObjectData = value;
            }
            get
            {
                return this.m_ExportObjectData;
            }
        }

        /// <summary>
        /// Drawing Orientation
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DrawingOrientationEnum DrawingOrientation
        {
            set
            {
                this.m_DrawingOrientation = value;
            }
            get
            {
                return this.m_DrawingOrientation;
            }
        }

        /// <summary>
        /// Stop on error
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool StopOnError
        {
            set
            {
                this.m_StopOnError = value;
            }
            get
            {
                return this.m_StopOnError;
            }
        }

        /// <summary>
        /// DWF Type
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DWFTypeEnum DWFType
        {
            set
            {
                this.m_dwfType = value;
            }
            get
            {
                return this.m_dwfType;
            }
        }

        /// <summary>
        /// XmlIgnore keeps this computed list out of the XML that PublishOptionsManager serializes
        /// and deserializes. The list is rebuilt from the fields, so it is never stored.
        /// </summary>
        [XmlIgnore]
        public List<PublishOptionProperty> OptionList
        {
            get
            {
                // Every read builds a new list. The Value of each entry is a snapshot of the field
                // at that moment, and a later setter call does not update an entry that has
                // already been returned.
                List<PublishOptionProperty> optionsList = new List<PublishOptionProperty>();
                PublishOptionProperty property = null;

                //RevitImageFormat format
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageFormat,
                                                     typeof(RevitImageFormat),
                                                     RevitImageFormat,
                                                     "set_RevitImageFormat");
                // NameToValueMap pairs the text the user sees with the enum value it stands for,
                // in the order they are added here.
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageFormatLossless, RevitImageFormat.Lossless);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageFormatLossy, RevitImageFormat.Lossy);
                optionsList.Add(property);

                //RevitImageQuality format
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageQuality,
                                                     typeof(RevitImageQuality),
                                                     RevitImageQuality,
                                                     "set_RevitImageQuality");
                // The quality choices are listed as Default, High, Medium, Low. That order comes
                // from the Add calls here, not from the enum's own order.
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageQualityDefault, RevitImageQuality.Default);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageQualityHigh, RevitImageQuality.High);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageQualityMedium, RevitImageQuality.Medium);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012DwfImageQualityLow, RevitImageQuality.Low);
                optionsList.Add(property);

                //RevitPaperFormat format
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012PaperFormat,
                                                     typeof(RevitPaperFormat),
                                                     RevitPaperFormat,
                                                     "set_RevitPaperFormat");
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012PaperFormatDefault, RevitPaperFormat.Default);
                // Only the Default paper entry takes its text from the resources. The named sizes
                // use literal strings that match the enum member names, so the same text shows in
                // every language.
                property.NameToValueMap.Add("ANSI_A", RevitPaperFormat.ANSI_A);
                property.NameToValueMap.Add("ANSI_B", RevitPaperFormat.ANSI_B);
                property.NameToValueMap.Add("ANSI_C", RevitPaperFormat.ANSI_C);
                property.NameToValueMap.Add("ANSI_D", RevitPaperFormat.ANSI_D);
                property.NameToValueMap.Add("ANSI_E", RevitPaperFormat.ANSI_E);
                property.NameToValueMap.Add("ARCH_A", RevitPaperFormat.ARCH_A);
                property.NameToValueMap.Add("ARCH_B", RevitPaperFormat.ARCH_B);
                property.NameToValueMap.Add("ARCH_C", RevitPaperFormat.ARCH_C);
                property.NameToValueMap.Add("ARCH_D", RevitPaperFormat.ARCH_D);
                property.NameToValueMap.Add("ARCH_E", RevitPaperFormat.ARCH_E);
                property.NameToValueMap.Add("ARCH_E1", RevitPaperFormat.ARCH_E1);
                property.NameToValueMap.Add("ARCH_E2", RevitPaperFormat.ARCH_E2);
                property.NameToValueMap.Add("ARCH_E3", RevitPaperFormat.ARCH_E3);
                property.NameToValueMap.Add("ISO_A0", RevitPaperFormat.ISO_A0);
                property.NameToValueMap.Add("ISO_A1", RevitPaperFormat.ISO_A1);
                property.NameToValueMap.Add("ISO_A2", RevitPaperFormat.ISO_A2);
                property.NameToValueMap.Add("ISO_A3", RevitPaperFormat.ISO_A3);
                property.NameToValueMap.Add("ISO_A4", RevitPaperFormat.ISO_A4);
                property.NameToValueMap.Add("ISO_B1", RevitPaperFormat.ISO_B1);
                property.NameToValueMap.Add("ISO_B2", RevitPaperFormat.ISO_B2);
                property.NameToValueMap.Add("ISO_B3", RevitPaperFormat.ISO_B3);
                property.NameToValueMap.Add("ISO_B4", RevitPaperFormat.ISO_B4);
                optionsList.Add(property);

                //RevitViewsSelectType Type
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012ViewsSelectType,
                                                     typeof(RevitViewsSelectType),
                                                     RevitViewsSelectType,
                                                     "set_RevitViewsSelectType");
                // This map covers four view selections: all views and sheets, sheets only, views
                // only, and a single view.
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012ViewsSelectTypeAllViewsSheetsInModel, RevitViewsSelectType.AllViewsSheetsInModel);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012ViewsSelectTypeSheetsInModel, RevitViewsSelectType.SheetsInModel);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012ViewsSelectTypeViewsInModel, RevitViewsSelectType.ViewsInModel);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.PublishOptionRevit2012ViewsSelectTypeSingle, RevitViewsSelectType.Single);
                optionsList.Add(property);

                //Export area
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012ExportingArea,
                                                    typeof(bool),
                                                    ExportingArea,
                                                    "set_ExportingArea");
                // The bool settings get no NameToValueMap entries. Only their type, current value
                // and setter name are passed on.
                optionsList.Add(property);

                //Export object data
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012ExportObjectData,
                                                    typeof(bool),
                                                    ExportObjectData,
                                                    "set_ExportObjectData");
                optionsList.Add(property);

                //Drawing orientation format
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012DrawingOrientation,
                                                    typeof(DrawingOrientationEnum),
                                                    DrawingOrientation,
                                                    "set_DrawingOrientation");
                // The orientation labels come from the shared publishOption resources, not from
                // Revit-specific keys.
                property.NameToValueMap.Add(global::DWFLibrary.Resource.publishOptionLandscape, DrawingOrientationEnum.Landscape);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.publishOptionPortrait, DrawingOrientationEnum.Portrait);
                optionsList.Add(property);

                //Stop on error format
                property = new PublishOptionProperty(global::DWFLibrary.Resource.PublishOptionRevit2012StopOnError,
                                                    typeof(bool),
                                                    StopOnError,
                                                    "set_StopOnError");
                optionsList.Add(property);

                //DWF type
                property = new PublishOptionProperty(global::DWFLibrary.Resource.publishOptionDWFType,
                                                    typeof(DWFTypeEnum),
                                                    DWFType,
                                                    "set_DWFType");
                // The DWFType choice maps the two resource labels to DWFTypeEnum.DWF and
                // DWFTypeEnum.DWFx. m_dwfType starts at DWF.
                property.NameToValueMap.Add(global::DWFLibrary.Resource.publishOptionDWF, DWFTypeEnum.DWF);
                property.NameToValueMap.Add(global::DWFLibrary.Resource.publishOptionDWFx, DWFTypeEnum.DWFx);
                optionsList.Add(property);

                // The list holds nine entries in a fixed order: image format, image quality, paper
                // format, view selection, export area, export object data, orientation, stop on
                // error and DWF type. This order differs from the order the properties are
                // declared in.
                return optionsList;
            }
        }

        /// <summary>
        /// Returns this same instance, the object whose set_ methods are named in each OptionList
        /// entry.
        /// </summary>
        [XmlIgnore]
        public object PublishOptionClass
        {
            // The C# compiler names a property's setter set_ plus the property name. The strings
            // passed to PublishOptionProperty follow that rule, so renaming a property also means
            // changing its string here.
            get
            {
                return this;
            }
        }

        /// <summary>
        /// This option always reports itself as visible in the GUI.
        /// </summary>
        public bool VisibleInGUI
        {
            get
            {
                return true;
            }
        }
    }
}
