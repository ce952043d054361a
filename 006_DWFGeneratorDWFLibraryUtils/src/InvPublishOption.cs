/*
 * Defines the Inventor 3D publishing settings as an XML-serializable option object, plus a chain
 * of versioned 2D and 3D subclasses. InvOption_3D wraps each setting in a property written as an
 * unqualified XML element. It sets defaults in its constructor, copies every value in its copy
 * constructor, and describes most settings to a GUI through OptionList. Each versioned class
 * inherits from the one before it and changes only the ID and the ToString label. Its default
 * constructor runs the base chain first and then assigns its own ID, while its copy constructor
 * copies through the base and then takes the source's ID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DWFLibrary;

namespace DWFGenerator.DWFLibrary.Utils
{
	/// <summary>
	/// Each property maps one publish setting to a backing field with no checks. Both constructors
	/// list every property, so a new setting needs its own XmlElement property, a line in both
	/// constructors, and an OptionList entry if it should be editable.
	/// </summary>
	public class InvOption_3D : PublishOption, IPublishOptionGuiPopulator
	{

		#region Fields

		/// <summary>
		/// PublishMode holds the PublishModel choice that OptionList offers as basic, complete or
		/// custom.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public PublishModel PublishMode
		{
			get { return m_enumPublishMode; }
			set { m_enumPublishMode = value; }
		}

		/// <summary>
		/// True if user wants to password protect DWF
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool PasswordProtect
		{
			get { return m_bPasswordProtect; }
			set { m_bPasswordProtect = value; }
		}

		/// <summary>
		/// Password that DWF Viewer uses to allow User View
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string Password
		{
			get { return m_strPassword; }
			set { m_strPassword = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool ComponentProperties
		{
			get { return m_bComponentProperties; }
			set { m_bComponentProperties = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool MassProperties
		{
			get { return m_bMassProperties; }
			set { m_bMassProperties = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool DisplayInViewer
		{
			get { return m_bDisplayInViewer; }
			set { m_bDisplayInViewer = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool SheetMetalFlatPattern
		{
			get { return m_bSheetMetalFlatPattern; }
			set { m_bSheetMetalFlatPattern = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool SheetMetalStyleInformation
		{
			get { return m_bSheetMetalStyleInformation; }
			set { m_bSheetMetalStyleInformation = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool WeldmentPreparation
		{
			get { return m_bWeldmentPreparation; }
			set { m_bWeldmentPreparation = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool WeldmentSymbols
		{
			get { return m_bWeldmentSymbols; }
			set { m_bWeldmentSymbols = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool EnableMeasure
		{
			get { return m_bEnableMeasure; }
			set { m_bEnableMeasure = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool EnablePrint
		{
			get { return m_bEnablePrint; }
			set { m_bEnablePrint = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool IncludeBlankProperties
		{
			get { return m_bIncludeBlankProperties; }
			set { m_bIncludeBlankProperties = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool BOMStructure
		{
			get { return m_bBOMStructure; }
			set { m_bBOMStructure = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool BOMPartsOnly
		{
			get { return m_bBOMPartsOnly; }
			set { m_bBOMPartsOnly = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool IncludeDesignViews
		{
			get { return m_bIncludeDesignViews; }
			set { m_bIncludeDesignViews = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool IncludePositionalReps
		{
			get { return m_bIncludePositionalReps; }
			set { m_bIncludePositionalReps = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool IncludeAnimations
		{
			get { return m_bIncludeAnimations; }
			set { m_bIncludeAnimations = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool IncludeAllMembers
		{
			get { return m_bIncludeAllMembers; }
			set { m_bIncludeAllMembers = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool EnableMarkUps
		{
			get { return m_bEnableMarkUps; }
			set { m_bEnableMarkUps = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool EnableMarkUpEdit
		{
			get { return m_bEnableMarkUpEdit; }
			set { m_bEnableMarkUpEdit = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool LargeAssemblyMode
		{
			get { return m_bEnableLargeAssemblyMode; }
			set { m_bEnableLargeAssemblyMode = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public Facet_Quality FacetQuality
		{
			get { return m_enumFacetQuality; }
			set { m_enumFacetQuality = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DWFTypeEnum DWFType
		{
			get { return m_enumInvDWFType; }
			set { m_enumInvDWFType = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool PublishScreenshot
		{
			get { return m_bPublishScreenshot; }
			set { m_bPublishScreenshot = value; }
		}

		/// <summary>
		/// Stored as given with no range check; OptionList passes it with typeof(int), and the
		/// default constructor starts it at 96.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public int ScreenshotDPI
		{
			get { return m_nScreenshotDPI; }
			set { m_nScreenshotDPI = value; }
		}
		#endregion

		#region Construction

		/// <summary>
		/// ID is not set here, so a plain InvOption_3D keeps whatever ID the base constructor
		/// gives; the versioned subclasses assign theirs after this constructor runs. The defaults
		/// are CustomDWFPublish mode, medium facet quality and DWF output, with measure, print,
		/// markups and markup editing enabled and every other bool false.
		/// </summary>
		public InvOption_3D()
		{
			this.PublishMode = PublishModel.CustomDWFPublish;
			this.PasswordProtect = false;
			this.Password = "";
			this.ComponentProperties = false;
			this.MassProperties = false;
			this.DisplayInViewer = false;
			this.SheetMetalFlatPattern = false;
			this.SheetMetalStyleInformation = false;
			this.WeldmentPreparation = false;
			this.WeldmentSymbols = false;
			this.EnableMeasure = true;
			this.EnablePrint = true;
			this.IncludeBlankProperties = false;
			this.BOMStructure = false;
			this.BOMPartsOnly = false;
			this.IncludeDesignViews = false;
			this.IncludePositionalReps = false;
			this.IncludeAnimations = false;
			this.IncludeAllMembers = false;
			this.EnableMarkUps = true;
			this.EnableMarkUpEdit = true;
			this.LargeAssemblyMode = false;
			this.FacetQuality = Facet_Quality.MediumFacetQuality;
			this.PublishScreenshot = false;
			this.ScreenshotDPI = 96;
			this.DWFType = DWFTypeEnum.DWF;
		}

		/// <summary>
		/// Copies ID and every setting from obj, which must not be null; the base's parameterless
		/// constructor runs first. The versioned copy constructors rely on this one for all
		/// settings and only touch ID afterwards.
		/// </summary>
		public InvOption_3D(InvOption_3D obj)
		{
			this.ID = obj.ID;

			this.PublishMode = obj.PublishMode;
			this.PasswordProtect = obj.PasswordProtect;
			this.Password = obj.Password;
			this.ComponentProperties = obj.ComponentProperties;
			this.MassProperties = obj.MassProperties;
			this.DisplayInViewer = obj.DisplayInViewer;
			this.SheetMetalFlatPattern = obj.SheetMetalFlatPattern;
			this.SheetMetalStyleInformation = obj.SheetMetalStyleInformation;
			this.WeldmentPreparation = obj.WeldmentPreparation;
			this.WeldmentSymbols = obj.WeldmentSymbols;
			this.EnableMeasure = obj.EnableMeasure;
			this.EnablePrint = obj.EnablePrint;
			this.IncludeBlankProperties = obj.IncludeBlankProperties;
			this.BOMStructure = obj.BOMStructure;
			this.BOMPartsOnly = obj.BOMPartsOnly;
			this.IncludeDesignViews = obj.IncludeDesignViews;
			this.IncludePositionalReps = obj.IncludePositionalReps;
			this.IncludeAnimations = obj.IncludeAnimations;
			this.IncludeAllMembers = obj.IncludeAllMembers;
			this.EnableMarkUps = obj.EnableMarkUps;
			this.EnableMarkUpEdit = obj.EnableMarkUpEdit;
			this.LargeAssemblyMode = obj.LargeAssemblyMode;
			this.FacetQuality = obj.FacetQuality;
			this.PublishScreenshot = obj.PublishScreenshot;
			this.ScreenshotDPI = obj.ScreenshotDPI;
			this.DWFType = obj.DWFType;
		}

		#endregion

		#region IPublishOptionGuiPopulator Implementation

		[XmlIgnore]
		public List<PublishOptionProperty> OptionList
		{
			get
			{
                // The list is built anew on every read, so each PublishOptionProperty holds the
                // value at that moment, and entries are added in the order written.
                // PasswordProtect, Password and DisplayInViewer get no entry, so they are
                // serialized and copied but not offered through this list.
                List<PublishOptionProperty> optionList = new List<PublishOptionProperty>();

                // PublishModel (DLL enum value)
                PublishOptionProperty publishModeProp =
                    new PublishOptionProperty(Resource.publishOptionPublishMode, typeof(PublishModel), this.PublishMode, "set_PublishMode");
                // populate the dictionary with valid values for the public property
                publishModeProp.NameToValueMap.Add(Resource.publishOptionBasic, PublishModel.BasicDWFPublish);
                publishModeProp.NameToValueMap.Add(Resource.publishOptionComplete, PublishModel.CompleteDWFPublish);
                publishModeProp.NameToValueMap.Add(Resource.publishOptionCustom, PublishModel.CustomDWFPublish);

                optionList.Add(publishModeProp);

                // ComponentProperties (bool)
                PublishOptionProperty componentPropertiesProp =
                    new PublishOptionProperty(Resource.publishOptionComponentProperties, typeof(bool), this.ComponentProperties, "set_ComponentProperties");
                // Each bool entry follows the same pattern: a label from Resource, typeof(bool),
                // the current value, and the setter name set_ plus the property name. That name
                // must be updated with any rename of the property.
                optionList.Add(componentPropertiesProp);

                // MassProperties (bool)
                PublishOptionProperty massPropertiesProp =
                    new PublishOptionProperty(Resource.publishOptionMassProperties, typeof(bool), this.MassProperties, "set_MassProperties");
                optionList.Add(massPropertiesProp);

                // SheetMetalFlatPattern (bool)
                PublishOptionProperty flatPatternProp =
                    new PublishOptionProperty(Resource.publishOptionSheetMetalFlatPattern, typeof(bool), this.SheetMetalFlatPattern, "set_SheetMetalFlatPattern");
                optionList.Add(flatPatternProp);

                // SheetMetalStyleInformation (bool)
                PublishOptionProperty styleInfoProp =
                    new PublishOptionProperty(Resource.publishOptionSheetMetalStyleInformation, typeof(bool), this.SheetMetalStyleInformation, "set_SheetMetalStyleInformation");
                optionList.Add(styleInfoProp);

                // WeldmentPreparation (bool)
                PublishOptionProperty weldPrepProp =
                    new PublishOptionProperty(Resource.publishOptionWeldmentPreparation, typeof(bool), this.WeldmentPreparation, "set_WeldmentPreparation");
                optionList.Add(weldPrepProp);

                // WeldmentSymbols (bool)
                PublishOptionProperty weldSymbolProp =
                    new PublishOptionProperty(Resource.publishOptionWeldmentSymbols, typeof(bool), this.WeldmentSymbols, "set_WeldmentSymbols");
                optionList.Add(weldSymbolProp);

                // EnableMeasure (bool)
                PublishOptionProperty calibrationProp =
                    new PublishOptionProperty(Resource.publishOptionEnableMeasure, typeof(bool), this.EnableMeasure, "set_EnableMeasure");
                // Local names here and below differ from the properties (calibrationProp for
                // EnableMeasure, printableProp for EnablePrint); each local is only passed to Add,
                // so only the label, value and setter name it carries matter.
                optionList.Add(calibrationProp);

                // EnablePrint (bool)
                PublishOptionProperty printableProp =
                    new PublishOptionProperty(Resource.publishOptionEnablePrint, typeof(bool), this.EnablePrint, "set_EnablePrint");
                optionList.Add(printableProp);

                // IncludeBlankProperties (bool)
                PublishOptionProperty propBlankProp =
                    new PublishOptionProperty(Resource.publishOptionIncludeBlankProperties, typeof(bool), this.IncludeBlankProperties, "set_IncludeBlankProperties");
                optionList.Add(propBlankProp);

                // BOMStructure (bool)
                PublishOptionProperty bomStructProp =
                    new PublishOptionProperty(Resource.publishOptionBOMStructure, typeof(bool), this.BOMStructure, "set_BOMStructure");
                optionList.Add(bomStructProp);

                // BOMPartsOnly (bool)
                PublishOptionProperty bomPartsProp =
                    new PublishOptionProperty(Resource.publishOptionBOMPartsOnly, typeof(bool), this.BOMPartsOnly, "set_BOMPartsOnly");
                optionList.Add(bomPartsProp);

                // IncludeDesignViews (bool)
                PublishOptionProperty designViewsProp =
                    new PublishOptionProperty(Resource.publishOptionIncludeDesignViews, typeof(bool), this.IncludeDesignViews, "set_IncludeDesignViews");
                optionList.Add(designViewsProp);

                // IncludePositionalReps (bool)
                PublishOptionProperty positionalRepsProp =
                    new PublishOptionProperty(Resource.publishOptionIncludePositionalReps, typeof(bool), this.IncludePositionalReps, "set_IncludePositionalReps");
                optionList.Add(positionalRepsProp);

                // IncludeAnimations (bool)
                PublishOptionProperty animationsProp =
                    new PublishOptionProperty(Resource.publishOptionIncludeAnimations, typeof(bool), this.IncludeAnimations, "set_IncludeAnimations");
                optionList.Add(animationsProp);

                // IncludeAllMembers (bool)
                PublishOptionProperty allMembersProp =
                    new PublishOptionProperty(Resource.publishOptionIncludeAllMembers, typeof(bool), this.IncludeAllMembers, "set_IncludeAllMembers");
                optionList.Add(allMembersProp);

                // EnableMarkUps (bool)
                PublishOptionProperty markupsProp =
                    new PublishOptionProperty(Resource.publishOptionEnableMarkUps, typeof(bool), this.EnableMarkUps, "set_EnableMarkUps");
                optionList.Add(markupsProp);

                // EnableMarkUpEdit (bool)
                PublishOptionProperty markupEditProp =
                    new PublishOptionProperty(Resource.publishOptionEnableMarkUpEdit, typeof(bool), this.EnableMarkUpEdit, "set_EnableMarkUpEdit");
                optionList.Add(markupEditProp);

                // LargeAssemblyMode (bool)
                PublishOptionProperty largeModeProp =
                    new PublishOptionProperty(Resource.publishOptionLargeAssemblyMode, typeof(bool), this.LargeAssemblyMode, "set_LargeAssemblyMode");
                optionList.Add(largeModeProp);

                // FacetQuality (enum value)
                PublishOptionProperty facetQualityProp =
                    new PublishOptionProperty(Resource.publishOptionFacetQuality, typeof(Facet_Quality), this.FacetQuality, "set_FacetQuality");
                // The map lists the low, medium and high Facet_Quality values, each keyed by its
                // display label, so a chosen label can be looked up to get the enum value.
                facetQualityProp.NameToValueMap.Add(Resource.publishOptionLow, Facet_Quality.LowFacetQuality);
                facetQualityProp.NameToValueMap.Add(Resource.publishOptionMedium, Facet_Quality.MediumFacetQuality);
                facetQualityProp.NameToValueMap.Add(Resource.publishOptionHigh, Facet_Quality.HighFacetQuality);

                optionList.Add(facetQualityProp);

                // DWFType (enum value)
                PublishOptionProperty dwfTypeProp =
                    new PublishOptionProperty(Resource.publishOptionDWFType, typeof(DWFTypeEnum), this.DWFType, "set_DWFType");
                // These are the same DWF and DWFx choices as in the AutoCAD option set, here bound
                // to DWFType through set_DWFType.
                dwfTypeProp.NameToValueMap.Add(Resource.publishOptionDWF, DWFTypeEnum.DWF);
                dwfTypeProp.NameToValueMap.Add(Resource.publishOptionDWFx, DWFTypeEnum.DWFx);

                optionList.Add(dwfTypeProp);

                // PublishScreenshot (bool)
                PublishOptionProperty screenshotProp =
                    new PublishOptionProperty(Resource.publishOptionPublishScreenshot, typeof(bool), this.PublishScreenshot, "set_PublishScreenshot");
                optionList.Add(screenshotProp);

                // ScreenshotDPI (int)
                PublishOptionProperty screenshotDPIProp =
                    new PublishOptionProperty(Resource.publishOptionScreenshotDPI, typeof(int), this.ScreenshotDPI, "set_ScreenshotDPI");
                optionList.Add(screenshotDPIProp);

                return optionList;
            }
		}

		/// <summary>
		/// Returns this instance itself, so a caller holding only the interface can reach the
		/// object whose setters OptionList names; XmlIgnore keeps the self-reference out of
		/// serialization.
		/// </summary>
		[XmlIgnore]
		public object PublishOptionClass
		{
			get { return this; }
		}

		/// <summary>
		/// Always true, and because it has no setter, XmlSerializer leaves it out of the XML.
		/// </summary>
		public Boolean VisibleInGUI
		{
			get { return true; }
		}

		#endregion
	}

	/// <summary>
	/// Adds no settings of its own over InvOption_2D; it only sets the ID and the display label.
	/// </summary>
	public class InvR2015Option_2D : InvOption_2D 
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public InvR2015Option_2D()
		{
			// Runs after the base default constructor, so this ID overrides any ID set there, and
			// a subclass constructor in turn overwrites it. For example, new InvR2017Option_2D()
			// passes through the R2015 and R2016 constructors and ends with the R2017 ID.
			this.ID = "DwfOptions.Inventor.R2015.2D";
		}
			
		public InvR2015Option_2D(InvOption_2D obj) : base(obj)
		{
			// The copy keeps obj's ID instead of this class's own, because the default
			// constructor, which assigns this class's ID, does not run on this path.
			this.ID = obj.ID;
		}

		/// <summary>
		/// Override the default ToString so it returns the string to be
        /// shown us text for this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionInvR2015_2D;
		}
	}

	/// <summary>
	/// Adds no settings over InvOption_3D and inherits its OptionList; only the ID and the display
	/// label change.
	/// </summary>
	public class InvR2015Option_3D : InvOption_3D
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public InvR2015Option_3D()
		{
			// Example: new InvR2015Option_3D() first runs InvOption_3D() for the defaults, then
			// this line sets the ID to DwfOptions.Inventor.R2015.3D.
			this.ID = "DwfOptions.Inventor.R2015.3D";
		}

		/// <summary>
		/// Accepts any InvOption_3D, including the later versioned subclasses, since they all
		/// derive from it.
		/// </summary>
		public InvR2015Option_3D(InvOption_3D obj)
			: base(obj)
		{
			// InvOption_3D(obj) has already copied ID, so this repeats it. The result carries
			// obj's ID: copying a plain InvOption_3D gives whatever ID that object had, not the
			// R2015 one.
			this.ID = obj.ID;
		}

		/// <summary>
		/// Override the default ToString so it returns the string to be
        /// shown us text for this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionInvR2015_3D;
		}
	}

	/// <summary>
	/// Extends the R2015 2D class rather than InvOption_2D directly, so constructing it runs the
	/// R2015 constructor before its own.
	/// </summary>
	public class InvR2016Option_2D : InvR2015Option_2D
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public InvR2016Option_2D()
		{
			this.ID = "DwfOptions.Inventor.R2016.2D";
		}
			
		/// <summary>
		/// Only R2015 2D objects or their subclasses are accepted here, unlike the R2015 copy
		/// constructor, which takes any InvOption_2D.
		/// </summary>
		public InvR2016Option_2D(InvR2015Option_2D obj) : base(obj)
		{
			this.ID = obj.ID;
		}

		/// <summary>
		/// Override the default ToString so it returns the string to be
        /// shown us text for this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionInvR2016_2D;
		}
	}

	public class InvR2016Option_3D : InvR2015Option_3D
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public InvR2016Option_3D()
		{
			// Example: new InvR2016Option_3D() sets the R2015 3D ID in the base constructor, then
			// replaces it here with DwfOptions.Inventor.R2016.3D.
			this.ID = "DwfOptions.Inventor.R2016.3D";
		}

		public InvR2016Option_3D(InvR2015Option_3D obj)
			: base(obj)
		{
			// The base(obj) chain ends in the InvOption_3D copy constructor, so all settings and
			// the ID come from obj; copying an R2015 object therefore leaves the R2015 ID in
			// place.
			this.ID = obj.ID;
		}

		/// <summary>
		/// Override the default ToString so it returns the string to be
        /// shown us text for this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionInvR2016_3D;
		}
	}

	/// <summary>
	/// Third level of the 2D chain; its default constructor runs the R2015 and R2016 constructors
	/// first, each assigning its own ID in turn before this one.
	/// </summary>
	public class InvR2017Option_2D : InvR2016Option_2D
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public InvR2017Option_2D()
		{
			this.ID = "DwfOptions.Inventor.R2017.2D";
		}
			
		public InvR2017Option_2D(InvR2016Option_2D obj) : base(obj)
		{
			this.ID = obj.ID;
		}

		/// <summary>
		/// Override the default ToString so it returns the string to be
        /// shown us text for this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionInvR2017_2D;
		}
	}

	/// <summary>
	/// Deepest 3D class: new InvR2017Option_3D() assigns three IDs in sequence, R2015, R2016 and
	/// finally R2017, and only the last remains.
	/// </summary>
	public class InvR2017Option_3D : InvR2016Option_3D
	{
		/// <summary>
		/// default constructor
		/// </summary>
		public InvR2017Option_3D()
		{
			this.ID = "DwfOptions.Inventor.R2017.3D";
		}

		public InvR2017Option_3D(InvR2016Option_3D obj)
			: base(obj)
		{
			// Like the other copy constructors, this keeps obj's ID. An InvR2017Option_3D built
			// from an InvR2016Option_3D reports DwfOptions.Inventor.R2016.3D as its ID, while
			// ToString still returns the R2017 3D label.
			this.ID = obj.ID;
		}

		/// <summary>
		/// Override the default ToString so it returns the string to be
        /// shown us text for this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionInvR2017_3D;
		}
	}
}
