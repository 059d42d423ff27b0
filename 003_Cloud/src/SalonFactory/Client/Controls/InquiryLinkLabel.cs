/*
 * Link label that always shows one fixed inquiry address. Clicking it marks the link visited and
 * opens the address with Process.Start. Its public Text hides the inherited one and ignores
 * writes.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// お問い合わせ用のURLラベルです
	/// </summary>
	public class InquiryLinkLabel : LinkLabel
	{
		private const string INQUIRY_LINK = "http://www.inquiry.example/info/index.html";

		public InquiryLinkLabel()
		{
			this.AutoSize		= true;
			this.TabStop		= true;
			// base.Text is used because this class's own Text setter throws the value away.
			base.Text			= INQUIRY_LINK;
			this.LinkClicked	+= new LinkLabelLinkClickedEventHandler(InquiryLinkLabel_LinkClicked);
		}

		private void InquiryLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			e.Link.Visited	= true;
			Process.Start(INQUIRY_LINK);
		}

		#region プロパティの上書き

		/// <summary>
		/// テキスト表示文字列
		/// </summary>
		[System.ComponentModel.ReadOnly(true)]
		[System.ComponentModel.Browsable(false)]
		public new string Text
		{
			get { return base.Text; }
			// Writes are ignored, so neither the designer nor code can change the shown address.
			set {}
		}


		#endregion
	}
}
