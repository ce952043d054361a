/*
 * Marks the 2D option set as the 2014 release, reusing the 2013 class's interface members.
 */
using System.Xml.Serialization;
using DWFLibrary;

namespace DWFGenerator.DWFLibrary.Utils
{
  public class InvR2014Option_2D : InvR2013Option_2D
  {
    public InvR2014Option_2D()
    {
      ID = "DwfOptions.Inventor.R2014.2D";
    }

    public InvR2014Option_2D(InvR2013Option_2D obj) : base(obj)
    {
      // A copy built from a plain 2013 object therefore keeps its 2013 ID.
      ID = obj.ID;
    }

    public override string ToString()
    {
      return Resource.publishOptionInvR2014_2D;
    }
  }
}
