/*
 * Shows a titled frame of four check boxes that choose which figures a report shows. The Show
 * properties read each box's state directly. Any box change, whether from the user or from SetAll,
 * is forwarded as this control's CheckedChanged.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Main.Analyzes.Controls
{
    /// <summary>
    /// 表示項目コントロール
    /// </summary>
    public partial class ReportShowItemsControl : UserControl
    {
        public ReportShowItemsControl ()
        {
            InitializeComponent ();
        }

        public bool ShowCustomerCount
        {
            get { return customerCountCheck.Checked; }
        }

        public bool ShowCustomerPrice
        {
            get { return customerPriceCheck.Checked; }
        }

        public bool ShowReserveCount
        {
            get { return reserveCount.Checked; }
        }

        public bool ShowBussinesDays
        {
            get { return bussinesDaysCheck.Checked; }
        }

        public event EventHandler CheckedChanged;

        /// <summary>
        /// Each box raises CheckedChanged only if its state actually changes, so this call fires
        /// between zero and four events.
        /// </summary>
        public void SetAll ( bool isCheck )
        {
            customerCountCheck.Checked = isCheck;
            customerPriceCheck.Checked = isCheck;
            reserveCount.Checked = isCheck;
            bussinesDaysCheck.Checked = isCheck;
        }

        private void checkBox_CheckedChanged ( object sender, EventArgs e )
        {
            if ( CheckedChanged != null )
            {
                // Sends this control rather than the individual check box as sender, so listeners
                // re-read all four Show properties.
                CheckedChanged ( this, EventArgs.Empty );
            }
        }
    }
}
