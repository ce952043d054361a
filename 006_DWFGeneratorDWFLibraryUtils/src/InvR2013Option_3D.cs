/*
 * Presents the inherited 3D option set as the 2013 release entry of a publish-options interface,
 * mirroring the 2D class with its own default ID and display text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DWFLibrary;

namespace DWFGenerator.DWFLibrary.Utils
{
  public class InvR2013Option_3D : InvOption_3D, IPublishOptionGuiPopulator
  {
    public InvR2013Option_3D()
    {
      this.ID = "DwfOptions.Inventor.R2013.3D";
    }
    public InvR2013Option_3D(InvOption_3D obj)
      : base(obj)
    {
      this.ID = obj.ID;
    }

    public override string ToString()
    {
      return Resource.publishOptionInvR2013_3D;
    }
    [XmlIgnore]
    public List<PublishOptionProperty> OptionList
    {
      get
      {
        // Hands back the inherited list as it is; XmlIgnore keeps this property out of serialized
        // output.
        List<PublishOptionProperty> result = base.OptionList;
        return result;
      }
    }
    [XmlIgnore]
    public Object PublishOptionClass
    {
      get
      {
        return this;
      }
    }
    public bool VisibleInGUI
    {
      get { return true; }
    }
  }
}
