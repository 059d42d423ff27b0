/*
 * Wraps a CommonNameTab that holds the kind selection, plus a scrolling panel. When a tab is
 * clicked and exactly one kind is selected, the control loads that kind's sub-entries through
 * CommonNameDao and lists their short names as stacked labels, then raises SelectedChanged.
 * GetWordList turns whichever kinds are selected into database-sourced Word entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using static Cloud.SalonFactory.Client.Data.DTO.ReceiptTemplate;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// 区分を選択し、その内容を表示するコントロール
	/// </summary>
	public partial class CommonNameContensControl : UserControl
	{
		/// <summary>
		/// 選択状態が変更された時
		/// </summary>
		public event EventHandler SelectedChanged;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CommonNameContensControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 選択された項目リスト
		/// </summary>
		public IList<CommonNameKind> SelectedKinds
		{
			get { return commonNameTab1.SelectedKinds; }
		}

		/// <summary>
		/// 区分タブがクリックされた時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void commonNameTab1_TabClicked(object sender, EventArgs e)
		{
			this.SuspendLayout();
			// The panel is emptied first, so it stays blank when zero or several kinds are
			// selected.
			panel1.Controls.Clear();

			if (commonNameTab1.SelectedKinds.Count == 1)
			{
				CommonNameDao dao = CommonNameDao.Create();
				IList<CommonName> list = dao.GetSubCommonNameList(commonNameTab1.SelectedKinds[0]);
				if (list == null) return;

				// Labels start at x=14, y=14, and each next label sits 2 px below the previous
				// one. For example, with 12 px high labels the tops are 14, 28 and 42.
				int top = 14;
				foreach (CommonName c in list)
				{
					Label l = new Label();
					l.AutoSize = true;
					l.Text = c.ShortName;
					l.Font = panel1.Font;
					l.Location = new Point(14, top);
					panel1.Controls.Add(l);
					top = top + l.Size.Height + 2;
				}
			}


			this.ResumeLayout(true);

			if (SelectedChanged != null)
				SelectedChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// 選択可能な区分リストを指定
		/// </summary>
		/// <param name="kinds"></param>
		public void SetCommonNameKinds(CommonNameKind[] kinds)
		{
			commonNameTab1.SetCommonNameKinds(kinds);
		}

		/// <summary>
		/// ワードリストを取得する
		/// </summary>
		public IList<Word> GetWordList()
		{
			IList<Word> words = new List<Word>();
			foreach (CommonNameKind kind in commonNameTab1.SelectedKinds)
			{
				Word word = new Word();
				word.DataSourceKind = DataSourceKind.Database;
				// Builds one Word per selected kind, in the tab's order, mapping the kind to its
				// receipt contents kind.
				word.ContentsKind = Cloud.SalonFactory.Common.Types.ReceiptContentsKind.GetKindFromCommonNameKind(kind);
				words.Add(word);
			}

			return words;
		}

		/// <summary>
		/// すべての項目を選択状態にする
		/// </summary>
		public void SetAllKindsSelected(bool isSelect)
		{
			if (isSelect)
			{
				commonNameTab1.SelectAllKind();
			}
			else
			{
				commonNameTab1.ClearSelectedKinds();
			}
			
			// Raised after either branch, whether or not the selection actually changed.
			if (SelectedChanged != null)
				SelectedChanged(this, EventArgs.Empty);
		}
	}
}
