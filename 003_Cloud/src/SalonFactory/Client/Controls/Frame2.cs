/*
 * A Frame that differs only in the background image it hands to the base constructor, taken from
 * the Background2 resource.
 */
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;
using log4net;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Properties;

namespace Cloud.SalonFactory.Client.Controls
{
    public class Frame2 : Frame
	{
		public Frame2()
            : base(Resources.Background2)
        {
        }
    }
}
