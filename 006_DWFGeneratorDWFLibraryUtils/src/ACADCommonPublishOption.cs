/*
 * Holds the AutoCAD common publishing settings as an XML-serializable option object and exposes
 * them to a settings GUI. Each public property wraps a backing field and is written as an
 * unqualified XML element. The default constructor fills in the defaults and the ID, and the copy
 * constructor duplicates every value from another instance. OptionList turns the current values
 * into PublishOptionProperty entries, each carrying a display label, the value's type, the value
 * itself and the name of the setter to call. ToString supplies the label shown for the whole
 * option set.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Diagnostics;
using DWFLibrary;

namespace DWFGenerator.DWFLibrary.Utils
{
	public class ACADCommonPublishOption : PublishOption, IPublishOptionGuiPopulator
	{
		#region Fields

		/// <summary>
		/// Form Unqualified makes XmlSerializer write and expect this element without a namespace
		/// prefix; the same attribute is repeated on every serialized property below.
		/// </summary>
		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool IncludeLayerInfo
		{
			get { return m_bIncludeLayerInfo; }
			set { m_bIncludeLayerInfo = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public string LogFilePath
		{
			get { return m_strLogFilePath; }
			set { m_strLogFilePath = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool PlotStampOn
		{
			get { return m_bPlotStampOn; }
			set { m_bPlotStampOn = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool InitializeLayouts
		{
			get { return m_bInitializeLayouts; }
			set { m_bInitializeLayouts = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public DWFTypeEnum VisualizationType
		{
			get { return m_enumDWFType; }
			set { m_enumDWFType = value; }
		}

		[XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public bool UsePageSettingsFromUserDwg
		{
			get { return m_bUsePageSettingsFromUserDwg; }
			set { m_bUsePageSettingsFromUserDwg = value; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// default constructor 
		/// </summary>
		public ACADCommonPublishOption() : base()
		{
			// The ID is assigned after the base constructor has run, so it replaces any value the
			// base constructor set.
			this.ID = "DwfOptions.AutoCAD.Common";
			this.IncludeLayerInfo = false;
			this.LogFilePath = "";
			this.PlotStampOn = false;
			this.InitializeLayouts = true;
			this.VisualizationType = DWFTypeEnum.DWF;
			this.UsePageSettingsFromUserDwg = false;
		}

		/// <summary>
		/// Copies ID and every option value from obj; obj must not be null, since its first member
		/// access would throw NullReferenceException. The base's parameterless constructor still
		/// runs first.
		/// </summary>
		public ACADCommonPublishOption(ACADCommonPublishOption obj)
		{
			ID = obj.ID;
			this.IncludeLayerInfo = obj.IncludeLayerInfo;
			this.LogFilePath = obj.LogFilePath;
			this.PlotStampOn = obj.PlotStampOn;
			this.InitializeLayouts = obj.InitializeLayouts;
			this.VisualizationType = obj.VisualizationType;
			this.UsePageSettingsFromUserDwg = obj.UsePageSettingsFromUserDwg;
		}

		#endregion

		#region Public Overrides

		/// <summary>
		/// Override the default ToString so it returns the string to be shown in text for 
		/// this object in the combobox
		/// </summary>
		public override string ToString()
		{
			return Resource.publishOptionACADCommon;
		}

		#endregion

		#region Debug Methods

		/// <summary>
		/// Print the fields in the class when in the Debug configuration only. Final version
		/// output will be ignored and will compile normally
		/// </summary>
		[Conditional("DEBUG")]
		public void PrintFields()
		{
			Console.WriteLine("ID is {0}", ID);
			Console.WriteLine("IncludeLayerInfo is {0}", IncludeLayerInfo.ToString());
			Console.WriteLine("LogFilePath is {0}", LogFilePath);
			Console.WriteLine("PlotStampOn is {0}", PlotStampOn.ToString());
			Console.WriteLine("InitializeLayouts is {0}", InitializeLayouts.ToString());
			Console.WriteLine("VisualizationType is {0}", VisualizationType.ToString());
		}

		#endregion

		#region IPublishOptionGuiPopulator Implementation

		[XmlIgnore]
		public List<PublishOptionProperty> OptionList
		{
			get
			{
                // Each read builds a new list with fresh PublishOptionProperty objects holding the
                // values at that moment, so a caller gets a snapshot rather than a live view of
                // this object.
                List<PublishOptionProperty> optionList = new List<PublishOptionProperty>();

                // IncludeLayerInfo (bool)
                PublishOptionProperty layerInfoProp =
                    new PublishOptionProperty(Resource.publishOptionIncludeLayerInfo, typeof(bool), this.IncludeLayerInfo, "set_IncludeLayerInfo");
                // The last argument names the property's set accessor in the form C# gives it,
                // set_ plus the property name, so it must be changed along with any rename of the
                // property.
                optionList.Add(layerInfoProp);

                // LogFilePath (string)
                PublishOptionProperty logPathProp =
                    new PublishOptionProperty(Resource.publishOptionLogFilePath, typeof(string), this.LogFilePath, "set_LogFilePath");
                optionList.Add(logPathProp);

                // PlotStampOn (bool)
                PublishOptionProperty plotStampProp =
                    new PublishOptionProperty(Resource.publishOptionPlotStampOn, typeof(bool), this.PlotStampOn, "set_PlotStampOn");
                optionList.Add(plotStampProp);

                // InitializeLayouts (bool)
                PublishOptionProperty initLayoutsProp =
                    new PublishOptionProperty(Resource.publishOptionInitializeLayouts, typeof(bool), this.InitializeLayouts, "set_InitializeLayouts");
                optionList.Add(initLayoutsProp);

                // VisualizationType (enum value)
                PublishOptionProperty visTypeProp =
                    new PublishOptionProperty(Resource.publishOptionVisualizationType, typeof(DWFTypeEnum), this.VisualizationType, "set_VisualizationType");
                // NameToValueMap pairs each display label with the enum value it stands for, so
                // DWF and DWFx are the two choices listed for this setting.
                visTypeProp.NameToValueMap.Add(Resource.publishOptionDWF, DWFTypeEnum.DWF);
                visTypeProp.NameToValueMap.Add(Resource.publishOptionDWFx, DWFTypeEnum.DWFx);

                optionList.Add(visTypeProp);

                // UsePageSettingsFromUserDwg (bool)
                PublishOptionProperty usePageSettingsProp =
                    new PublishOptionProperty(Resource.publishOptionUsePageSettingsFromUserDwg, typeof(bool), this.UsePageSettingsFromUserDwg, "set_UsePageSettingsFromUserDwg");
                optionList.Add(usePageSettingsProp);

                return optionList;
            }
		}

		/// <summary>
		/// XmlIgnore keeps this self-reference, and OptionList above, out of the serialized XML;
		/// VisibleInGUI needs no such attribute because XmlSerializer skips properties without a
		/// setter.
		/// </summary>
		[XmlIgnore]
		public object PublishOptionClass
		{
			get { return this; }
		}

		public Boolean VisibleInGUI
		{
			get { return true; }
		}

		#endregion
	}		// end of AcadCommonPublishOption class
}
