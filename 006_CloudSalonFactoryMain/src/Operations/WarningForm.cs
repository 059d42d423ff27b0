/*
 * Shows the warnings fetched by a data access object in a two-part list, with a kind list above
 * and that kind's detail messages below. At construction, Search creates the DAO and loads a
 * dictionary from warning kind key to message lists. It then fills the upper list with one
 * WarningKind per key, or with a single NoWarn row when there are none. Selecting a row looks up
 * its key in that same dictionary to fill the detail list. Both lists are owner-drawn by one
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Operations
{
    /// <summary>
    /// <p>警告メッセージを一覧表示するフォームです。</p>
    /// </summary>
    /// <since>SalonFactory1.2</since>
    public partial class WarningForm : SalonFactoryFormBase
    {
        /// <summary>
        /// 警告一覧のデータアクセスオブジェクト
        /// </summary>
        WarningDao warningDao;

        /// <summary>
        /// 警告一覧
        /// </summary>
        Dictionary<string, IList<string>> warningList;

        /// <summary>
        /// 警告数
        /// </summary>
        int worningCount;

        /// <summary>
        /// 警告数
        /// </summary>
        public int WorningCount
        {
            get
            {
                // Holds the key count from before any placeholder is added, so it is 0 when no
                // warnings exist even though the list then shows one row.
                return worningCount;
            }
        }

        public WarningForm()
        {
            //-----------------------
            //デザイナサポート部分
            //-----------------------
            InitializeComponent();

            //---------------
            //関連初期化処理
            //---------------

            Initialize();
        }

        private void Initialize()
        {
            //------------
            //初期処理開始
			//-------------
            this.SuspendLayout();

			//---------------
			//フォーム初期化
			//-------------
            InitializeForm(this.Text);

			//--------------
			//データ検索処理
			//--------------
			Search();

            // When CheckInitializeError returns true, Initialize returns immediately, without the
            // ResumeLayout and PerformLayout calls below.
            if (CheckInitializeError( this.warningDao ) )
            {
                return;
            }

            //------------
            //初期処理終了
            //------------
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// リストボックスのアイテム描画処理
        /// 警告のアイテム描画方法を以下の通りに変更
        /// ⇒
        /// Imageをいったん生成して転記する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // There is no item to draw when the index is -1.
            if( e.Index == -1 )
            {
                return;
            }

            ListBox lb = (ListBox)sender;
            Brush back = null;
            // The background is gray when the list is disabled, the selection color when the
            // state's text contains "Selected", and white otherwise.
            if (!lb.Enabled)
            {
                back = new SolidBrush(SalonFactoryCommon.BACK_COLOR_GRAY);
            }
            else if (e.State.ToString().Contains(DrawItemState.Selected.ToString()))
            {
                back = new SolidBrush(SalonFactoryCommon.BACK_COLOR_SELECT);
            }
            else
            {
                back = new SolidBrush(Color.White);
            }

            // Created on the first draw and then shared by both lists: left-aligned and vertically
            // centered.
            if (format == null)
            {
                format = new StringFormat();
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
            }

            // Each item is drawn into a bitmap as wide as the list and one item tall, with the
            // text inset 3 pixels, then copied onto the list.
            Image img = new Bitmap(lb.Width, lb.ItemHeight);
            Brush fore = new SolidBrush(SalonFactoryCommon.FORE_COLOR);

            using (Graphics g = Graphics.FromImage(img))
            {
                g.FillRectangle(back, new Rectangle(0, 0, lb.Width, lb.ItemHeight));
                if (lb == warningListBox)
                {
                    // Warning rows hold WarningKind values and show their Message; detail rows are
                    // plain strings.
                    g.DrawString(((WarningKind)lb.Items[e.Index]).Message, this.Font, fore, new Rectangle(3, 0, lb.Width, lb.ItemHeight), format);
                }
                else
                {
                    g.DrawString(lb.Items[e.Index].ToString(), this.Font, fore, new Rectangle(3, 0, lb.Width, lb.ItemHeight), format);
                }
            }

            // Centers the bitmap vertically in the item bounds; with 18-pixel items and 18-pixel
            // bounds the offset is 0.
            e.Graphics.DrawImage(img, 0, e.Bounds.Y + (e.Bounds.Height - img.Height) / 2);
            fore.Dispose();
            back.Dispose();
            img.Dispose();
        }

        /// <summary>
        /// メニュークリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void defaultMenu_MenuClick(Object sender, MenuClickEventArgs e)
        {
            //閉じる
            if (e.Id == "CL")
            {
                Close();
            }
        }

        private StringFormat format;

        /// <summary>
        /// ワーニング選択時イベントを処理します。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベントデータ</param>
        private void warningListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.warningDetailListBox.Items.Clear();
            if (this.warningListBox.SelectedItem != null)
            {
                // The selected item's Kind is the dictionary key its messages were stored under.
                // The NoWarn placeholder maps to an empty list, so no detail rows appear.
                IList<string> list = warningList[((WarningKind)this.warningListBox.SelectedItem).Kind];

                foreach( String msg in list )
                {
                    this.warningDetailListBox.Items.Add(msg);
                }
            }
        }

        #region 内部処理メソッド

        /// <summary>
        /// バックの警告検索処理
        /// </summary>
        private void Search()
        {
			//----------
			//DAO生成処理
			//----------
			this.warningDao = WarningDao.Create();
			//------------
			//バック検索処理
			//------------
			this.warningList = warningDao.GetWarningList();

			// On a DAO error, SearchError handles it first; the generic message appears only if
			// SearchError returns false, and the list is left unfilled.
			if (warningDao.IsError())
			{
                if (!SearchError(warningDao))
                {
                    SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                }
                
                return;
			}

			//-----------
			//明細欄初期化
			//-----------
			this.warningListBox.Items.Clear();

			this.worningCount = warningList.Count;
			if (this.worningCount == 0)
			{
                // With no warnings, a single NoWarn key with no messages is added so that the list
                // shows one row.
                warningList.Add(WarningKind.NoWarn.Kind, new List<string>());
			}

			WarningKind warn;
			foreach (string key in warningList.Keys)
			{
                // Each dictionary key becomes one row, a WarningKind carrying only that key in
                // Kind.
                warn = WarningKind.None;
                warn.Kind = key;
                this.warningListBox.Items.Add(warn);
			}
        }

        #endregion
    }
}
