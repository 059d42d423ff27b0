using System;
using System.Collections.Generic;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Common.Types;

namespace Cloud.DaldeLor.Client.Types
{
  public class CustomerImpDataComparer : System.Collections.IComparer
  {
    public int Compare(Object x, Object y)
    {
      CustomerImpData d1 = (CustomerImpData)x;
      CustomerImpData d2 = (CustomerImpData)y;

      // Sorts by ascending row number; subtraction is only safe while row numbers stay well inside
      // the int range.
      return (d1.RowNum - d2.RowNum);
    }
  }
}
