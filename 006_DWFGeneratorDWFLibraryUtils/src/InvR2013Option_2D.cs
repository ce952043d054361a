/*
 * Presents the inherited 2D option set as the 2013 release entry of a publish-options interface,
 * giving it its own default ID and display text.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DWFLibrary;

namespace DWFGenerator.DWFLibrary.Utils
{
  public class InvR2013Option_2D : InvOption_2D, IPublishOptionGuiPopulator
  {
    public InvR2013Option_2D()
    {
      this.ID = "DwfOptions.Inventor.R2013.2D";
    }
    public InvR2013Option_2D(InvOption_2D obj)
      : base(obj)
    {
      // Overwrites any ID the base copy set, so the copy reports the source's ID rather than the
      // 2013 default.
      this.ID = obj.ID;
    }

    public override string ToString()
    {
      return Resource.publishOptionInvR2013_2D;
    }
    [XmlIgnore]
    public List<PublishOptionProperty> OptionList
    {
      get
      {
        return base.OptionList;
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
