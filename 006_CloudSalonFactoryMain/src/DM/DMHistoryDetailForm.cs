using System;
using System.Collections.Generic;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;
using FarPoint.Win.Spread.CellType;

namespace Cloud.SalonFactory.Main.DM
{
	/// <summary>
	/// ＤＭ履歴詳細。ＤＭ履歴の概要・備考と、宛先ごとの反響区分・備考を表示、更新します。
	/// </summary>
	public class DMHistoryDetailForm : SalonFactoryDetailFormBase
	{
		private readonly DMHistory dmHistory;
		private readonly DMHistoryDao dmHistoryDao = DMHistoryDao.Create();
		private DefaultMenu defaultMenu1;
		private System.Windows.Forms.TextBox overviewTextBox;
		private System.Windows.Forms.TextBox remarkTextBox;
		private FarPoint.Win.Spread.FpSpread spread;
		private FarPoint.Win.Spread.SheetView spread_Sheet;

		/// <summary>
		/// 表示するＤＭ履歴を指定して初期化します。明細はここで読み込みます。
		/// </summary>
		public DMHistoryDetailForm(DMHistory dmHistory)
		{
			this.dmHistory = dmHistory;
			InitializeComponent();
			Initialize();
		}

		private void InitializeComponent()
		{
			this.defaultMenu1 = new DefaultMenu();
			this.defaultMenu1.Dock = DockStyle.Top;
			this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
			Label overviewLabel = new Label { Text = "概要", Location = new Point(20, 96), AutoSize = true };
			this.overviewTextBox = new System.Windows.Forms.TextBox { Location = new Point(80, 92), Size = new Size(400, 19) };
			Label remarkLabel = new Label { Text = "備考", Location = new Point(20, 122), AutoSize = true };
			this.remarkTextBox = new System.Windows.Forms.TextBox { Location = new Point(80, 118), Size = new Size(400, 19) };
			this.spread = new FarPoint.Win.Spread.FpSpread();
			this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
			this.spread.Location = new Point(20, 148);
			this.spread.Size = new Size(640, 320);
			this.spread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.spread_Sheet });
			this.ClientSize = new Size(680, 490);
			this.Controls.Add(this.spread);
			this.Controls.Add(this.overviewTextBox);
			this.Controls.Add(overviewLabel);
			this.Controls.Add(this.remarkTextBox);
			this.Controls.Add(remarkLabel);
			this.Controls.Add(this.defaultMenu1);
		}

		private void Initialize()
		{
			Text = "ＤＭ履歴詳細";
			InitializeForm(Text);
			InitializeSpread(this.spread);

			// The details must be loaded before the grid is sized from Details.Count. On error the
			// form returns before the Update menu item is added, so nothing can be saved.
			this.dmHistoryDao.SetDMHistoryDetails(this.dmHistory);
			if (CheckInitializeError(this.dmHistoryDao)) return;

			this.defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
			this.overviewTextBox.Text = this.dmHistory.Overview;
			this.remarkTextBox.Text = this.dmHistory.Remark;

			ComboBoxCellType replyCell = new ComboBoxCellType();
			List<string> names = ReplyKind.GetNames();
			List<string> kinds = ReplyKind.GetKinds();
			// "None" goes at index 0 of both lists, so each display name stays paired with its
			// kind at the same index.
			names.Insert(0, ReplyKind.None.Name);
			kinds.Insert(0, ReplyKind.None.Kind);
			replyCell.Items = names.ToArray();
			replyCell.ItemData = kinds.ToArray();
			// The cell value is the kind string, not the display name. Row filling writes a kind
			// and Update reads one back.
			replyCell.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.ItemData;

			this.spread_Sheet.ColumnCount = 4;
			this.spread_Sheet.RowCount = this.dmHistory.Details.Count;
			this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "顧客名";
			// Column 1 shows the email address for email DMs and the member code otherwise. Row
			// filling makes the same choice.
			this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = this.dmHistory.DMKind.IsEmail() ? "Eメール" : "会員コード";
			this.spread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "反響";
			this.spread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "備考";
			this.spread_Sheet.Columns.Get(0).Locked = true;
			this.spread_Sheet.Columns.Get(0).Width = 150F;
			this.spread_Sheet.Columns.Get(1).Locked = true;
			this.spread_Sheet.Columns.Get(1).Width = 170F;
			this.spread_Sheet.Columns.Get(2).CellType = replyCell;
			this.spread_Sheet.Columns.Get(2).Width = 80F;
			this.spread_Sheet.Columns.Get(3).Width = 200F;
			for (int i = 0; i < this.dmHistory.Details.Count; i++)
			{
				DMHistory.Detail detail = this.dmHistory.Details[i];
				this.spread_Sheet.Cells[i, 0].Value = detail.Customer.Name.ToString();
				this.spread_Sheet.Cells[i, 1].Value = this.dmHistory.DMKind.IsEmail() ? detail.Customer.Mail.ToString() : detail.Customer.MemberCode;
				this.spread_Sheet.Cells[i, 2].Value = detail.ReplyKind.Kind;
				this.spread_Sheet.Cells[i, 3].Value = detail.Remark;
				// The row Tag holds the detail object itself, so Update writes edits back onto the
				// same object.
				this.spread_Sheet.Rows[i].Tag = detail;
			}
		}

		/// <summary>
		/// 画面の値で履歴と明細を更新します。
		/// </summary>
		private void Update()
		{
			this.dmHistory.Overview = this.overviewTextBox.Text;
			this.dmHistory.Remark = this.remarkTextBox.Text;
			IList<DMHistory.Detail> list = new List<DMHistory.Detail>();
			for (int i = 0; i < this.spread_Sheet.RowCount; i++)
			{
				// Rows without a detail in their Tag are skipped and not sent.
				DMHistory.Detail detail = this.spread_Sheet.Rows[i].Tag as DMHistory.Detail;
				if (detail == null) continue;
				object reply = this.spread_Sheet.Cells[i, 2].Value;
				// An empty reply cell is saved as the None kind, and an empty remark as an empty
				// string.
				detail.ReplyKind.Kind = reply == null ? ReplyKind.None.Kind : reply.ToString();
				object remark = this.spread_Sheet.Cells[i, 3].Value;
				detail.Remark = remark == null ? "" : remark.ToString();
				list.Add(detail);
			}

			BeginCommunication();
			try
			{
				this.dmHistoryDao.UpdateDetails(this.dmHistory, list);
				// On error the form stays open. The finally block still ends communication.
				if (UpdateError(this.dmHistoryDao)) return;
				Result = DetailResult.Updated;
				// This is reset only after a successful update, before Close.
				valueChanged = false;
				Close();
			}
			finally
			{
				EndCommunication();
			}
		}

		private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
		{
			switch (e.Id)
			{
				case "CL": Close(); break;
				case "UP": Update(); break;
			}
		}
	}
}
