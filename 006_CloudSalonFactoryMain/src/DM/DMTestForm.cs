/*
 * A test form for the DM screens: each button opens one DM dialog modally, and a combo box of
 * postcard kinds switches the preview control between postcard types.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.DM
{
    using Cloud.SalonFactory.Client.Data.DTO;
    using Cloud.SalonFactory.Client.Sys;
    using Cloud.SalonFactory.Main.DM.Controls;

    /// <summary>
    /// DMメインテストフォームです。
    /// </summary>
    public partial class DMTestForm : Form
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DMTestForm()
        {
            InitializeComponent();

            // The member names are set before DataSource, so by the time binding selects the first
            // item, SelectedValue already returns the Key.
            this.postCardKindComboBox.DisplayMember = "Value";
            this.postCardKindComboBox.ValueMember = "Key";
            this.postCardKindComboBox.DataSource = PostCardConfig.GetPostCardKinds();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Opened with a null argument and shown modally; the button's handler blocks until the
            // dialog closes.
            var form = new DMTargetSearchForm(null);
            form.ShowDialog();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            var form = new MailSendForm(null);
            form.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            var form = new MailSendListForm();
            form.ShowDialog();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // DMKindType.All is passed so the history list is not limited to a single DM kind.
            var form = new DMHistorySearchForm(DMHistorySearchForm.DMKindType.All);
            form.ShowDialog();            
        }

        private void button5_Click(object sender, EventArgs e)
        {
            var form = new MailServerSettingForm();
            form.ShowDialog();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            var form = new LabelSettingForm();
            form.ShowDialog();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            var form = new PostCardSettingForm();
            form.ShowDialog();
        }

        private void postCardKindComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while no item is selected, for example during binding.
            if (this.postCardKindComboBox.SelectedValue == null)
            {
                return;
            }

            string selectedValue = this.postCardKindComboBox.SelectedValue.ToString();
            
            // Codes map "N" to Normal, "Y" to Nenga and "S" to Shochumimai; any other code leaves
            // the preview's current type, initially Nenga from the designer, unchanged.
            if (selectedValue == "N")
            {
                this.postCardPreview1.PostCardType = PostCardType.Normal;
            }
            else if (selectedValue == "Y")
            {
                this.postCardPreview1.PostCardType = PostCardType.Nenga;
            }
            else if (selectedValue == "S")
            {
                this.postCardPreview1.PostCardType = PostCardType.Shochumimai;
            }
        }
    }
}
