/*
 * Sorts CustomerImpData rows by ascending RowNum for non-generic sorts; both arguments must be
 * CustomerImpData.
 */
using System;
using System.Collections.Generic;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Types
{
  public class CustomerImpDataComparer : System.Collections.IComparer
  {
    public int Compare(Object x, Object y)
    {
      CustomerImpData d1 = (CustomerImpData)x;
      CustomerImpData d2 = (CustomerImpData)y;

      return (d1.RowNum - d2.RowNum);
    }
  }
}
