using System.Windows.Forms;
using Cloud.DaldeLor.Client.Data.DAO;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Client.Exceptions;
using log4net;
using Cloud.DaldeLor.Client.ComponentModel;
using Cloud.DaldeLor.Client.StateManager;
using Cloud.DaldeLor.Client.Enum;
using Cloud.DaldeLor.Client.Properties;

namespace Cloud.DaldeLor.Client.Controls
{
    public class Frame2 : Frame
	{
		/// <summary>
		/// Same as Frame, but uses the Background2 resource image as its background.
		/// </summary>
		public Frame2()
            : base(Resources.Background2)
        {
        }
    }
}
