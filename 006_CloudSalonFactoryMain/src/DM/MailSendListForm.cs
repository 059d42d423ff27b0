/*
 * Lists the automatic-send mail settings in a seven-column grid and opens the add or edit dialog
 * for them. The constructor builds the designer controls and then runs Initialize, which styles
 * the grid, adds the edit button column, sets the buttons from the user's DM authorization and
 * loads the rows through SetList. SetList rebuilds every row from the DAO and stores each setting
 * in its row Tag. Clicks record the chosen row in selectedRow, and ShowMailSendForm reads that
 * row's setting back. The list is reloaded only after a dialog that was not cancelled, or on the
 * reload menu item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.DM;
using FarPoint.Win.Spread;


namespace Cloud.SalonFactory.Main.DM
{
  public class MailSendListForm : SalonFactoryFormBase
  {
    #region フィールド

    /// <summary>
    /// SetList reads the settings through this DAO. Initialize then checks the same DAO for an
    /// initialization error.
    /// </summary>
    private DMMailSettingDao dmMailSettingDao = DMMailSettingDao.Create();

    /// <summary>
    /// Supplies the edit image button that SetList puts in column 6 of each row.
    /// </summary>
    private SpreadCellButton cellButton;
    private SpreadCellLayout spreadLayout;

    /// <summary>
    /// Index of the highlighted row, or -1 when no row is selected. SetList resets it because it
    /// rebuilds the rows. ShowMailSendForm uses it to find the setting to edit.
    /// </summary>
    private int selectedRow = -1;

    private System.ComponentModel.IContainer components = null;
    private DefaultMenu defaultMenu1;
    private Frame frame1;
    private OptionTitle title1;
    private System.Windows.Forms.Label label3;
    private FarPoint.Win.Spread.FpSpread spread;
    private FarPoint.Win.Spread.SheetView spread_Sheet;
    private Cloud.SalonFactory.Client.Controls.Button addButton;
    private Cloud.SalonFactory.Client.Controls.Button updateButton;
    private Cloud.SalonFactory.Client.Controls.Button historyButton;
    private Cloud.SalonFactory.Client.Controls.Button mailSettingButton;

    #endregion

    #region コンストラクタ

    /// <summary>
    /// MailSendListFormを初期化します。
    /// </summary>
    public MailSendListForm()
    {
      // The designer controls must exist before Initialize touches the grid, the menu and the
      // buttons.
      InitializeComponent();
      Initialize();
    }

    #endregion

    #region 独自メソッド

    /// <summary>
    /// 初期化処理を行います。
    /// </summary>
    private void Initialize()
    {
      this.SuspendLayout();

      this.Text = "自動送信メール設定一覧";

      InitializeForm(this.Text);

      InitializeSpread(spread);

      // The button helper must exist before SetList, which calls SetButton once for each row.
      cellButton = new SpreadCellButton(spread);
      cellButton.AddItem(SpreadCellButton.ButtonType.Edit);

      // DesignSpread must run before SetList, because it sets the column count and creates
      // spreadLayout, which SetList uses after filling the rows.
      DesignSpread();

      this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();

      defaultMenu1.AddItem(DefaultMenu.MenuType.ReShow);
      // The server setting button and the history button are each enabled by a separate check on
      // the current user's DM authorization flag.
      this.mailSettingButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(4);
      this.historyButton.Enabled = ResourceManager.CurrentUser.DMAuthorizeFlag.IsAble(5);

      SetList();

      if (CheckInitializeError(dmMailSettingDao))
      {
        return;
      }

      this.ResumeLayout(false);
      this.PerformLayout();
    }

    /// <summary>
    /// スプレッドのスタイルを設定します。
    /// </summary>
    private void DesignSpread()
    {
      #region スプレッド

      // Text tips use the system info colours for their background and text.
      TipAppearance appearance1 = new TipAppearance();

      this.spread.About = "2.5.2012.2005";

      this.spread.AccessibleDescription = "spead, Sheet1, Row 0, Column 0, ";

      this.spread.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

      this.spread.BackColor = Color.White;

      this.spread.Name = "srpead";
      this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;

      this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});

      this.spread.BorderStyle = BorderStyle.FixedSingle;

      this.spread.TabIndex = 13;
      appearance1.BackColor = SystemColors.Info;
      appearance1.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
      appearance1.ForeColor = SystemColors.InfoText;
      this.spread.TextTipAppearance = appearance1;

      // Both grid handlers are attached here rather than in InitializeComponent.
      this.spread.CellClick += new CellClickEventHandler(spread_CellClick);
      this.spread.CellDoubleClick += new CellClickEventHandler(spread_CellDoubleClick);

      #endregion

      #region スプレッド設定

      this.spread_Sheet.SheetName = "Sheet1";
      this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

      // Six locked text columns are followed by one image column for the edit button.
      // spread_CellClick treats the last column, index 6, as the edit action.
      this.spread_Sheet.ColumnCount = 7;
      this.spread_Sheet.RowCount = 0;

      this.spread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "自動メール区分";
      this.spread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "送信時期";
      this.spread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "送信時間";
      this.spread_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "送信メモ";
      this.spread_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "作成者";
      this.spread_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "作成日時";
      this.spread_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "編集";

      this.spread_Sheet.Columns.Get(0).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
      this.spread_Sheet.Columns.Get(0).Locked = true;
      this.spread_Sheet.Columns.Get(0).Width = 120f;

      this.spread_Sheet.Columns.Get(1).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
      this.spread_Sheet.Columns.Get(1).Locked = true;
      this.spread_Sheet.Columns.Get(1).Width = 120f;

      this.spread_Sheet.Columns.Get(2).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(2).Locked = true;
      this.spread_Sheet.Columns.Get(2).Width = 50f;

      this.spread_Sheet.Columns.Get(3).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
      this.spread_Sheet.Columns.Get(3).Locked = true;
      this.spread_Sheet.Columns.Get(3).Width = 100f;

      this.spread_Sheet.Columns.Get(4).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
      this.spread_Sheet.Columns.Get(4).Locked = true;
      this.spread_Sheet.Columns.Get(4).Width = 100f;

      this.spread_Sheet.Columns.Get(5).CellType = SpreadCellTypeUtil.GetTextCellType();
      this.spread_Sheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
      this.spread_Sheet.Columns.Get(5).Locked = true;
      this.spread_Sheet.Columns.Get(5).Width = 70f;

      this.spread_Sheet.Columns.Get(6).Locked = true;
      this.spread_Sheet.Columns.Get(6).Width = 40f;
      this.spread_Sheet.Columns.Get(6).Resizable = false;
      FarPoint.Win.Spread.CellType.ImageCellType cast = new FarPoint.Win.Spread.CellType.ImageCellType();
      cast.Style = FarPoint.Win.RenderStyle.Normal;
      this.spread_Sheet.Columns.Get(6).CellType = cast;
      this.spread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      this.spread.SetActiveViewport(0, 1, 0);
      // The grid's own selection is turned off. spread_CellClick shows the selection by changing
      // the row's BackColor instead.
      this.spread_Sheet.SelectionStyle = SelectionStyles.SelectionNone;

      // SetList calls OnLayout on this helper after the rows are filled, and the helper applies
      // the widths from CellLayout.
      spreadLayout = new SpreadCellLayout(spread, new CellLayout());

      #endregion
    }

    /// <summary>
    /// Rows are appended by raising RowCount by one and writing to RowCount - 1, so the third item
    /// fills row 2.
    /// </summary>
    private void SetList()
    {
      IList<DMMailSetting> list = dmMailSettingDao.GetList();

      // The grid and the selection are cleared before the null check, so a null result leaves an
      // empty grid with no stale rows.
      this.spread_Sheet.RowCount = 0;
      selectedRow = -1;

      if (list == null)
      {
        return;
      }

      foreach (DMMailSetting item in list)
      {
        this.spread_Sheet.RowCount += 1;
        int i = this.spread_Sheet.RowCount - 1;

        this.spread_Sheet.Cells[i, 0].Value = item.DMEmailKind.Name;
        this.spread_Sheet.Cells[i, 1].Value = item.GetSendTimingText();
        this.spread_Sheet.Cells[i, 2].Value = item.SendTime.ToString(":", true);
        this.spread_Sheet.Cells[i, 3].Value = item.Overview;
        this.spread_Sheet.Cells[i, 4].Value = item.CreateEmployee.Name.ToString();
        this.spread_Sheet.Cells[i, 5].Value = item.InsertDatetime.ToString("yyyy/MM/dd");

        // Column 6 gets the edit button registered in Initialize.
        cellButton.SetButton(i, 6, "ED");

        // ShowMailSendForm recovers the setting from this Tag through selectedRow.
        this.spread_Sheet.Rows[i].Tag = item;

        // Inactive settings stay in the list but are drawn in gray.
        if (!item.ActiveKind.IsActive())
        {
          this.spread_Sheet.Rows[i].ForeColor = SalonFactoryCommon.FORE_COLOR_GRAY;
        }
      }

      spreadLayout.OnLayout();

      // The selection was reset above, so update stays disabled until a row is clicked.
      updateButton.Enabled = false;
    }

    /// <summary>
    /// メール送信フォームを表示します。
    /// </summary>
    /// <param name="isUpdate"></param>
    private void ShowMailSendForm(bool isUpdate)
    {
      // In add mode the dialog gets null. In update mode the setting is read from the Tag of
      // selectedRow, and the method returns without opening a dialog if that Tag is not a
      // DMMailSetting.
      DMMailSetting dto = null;
      if (isUpdate)
      {
        dto = this.spread_Sheet.Rows[selectedRow].Tag as DMMailSetting;
        if (dto == null)
        {
          return;
        }
      }

      // EndInitialize sits in finally, so it runs on the cancel return and on an exception.
      BeginInitialize();
      try
      {
        MailSendForm form = new MailSendForm(dto, null);
        form.ShowDialog();

        // The title's availability is refreshed before the cancel check, so it is updated whatever
        // the dialog's result.
        this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
        if (form.Result == DetailResult.Cancel)
        {
          return;
        }

        // The reload also clears the selection and disables the update button.
        SetList();
      }
      finally
      {
        EndInitialize();
      }
    }

    #endregion

    #region イベントハンドラ

    private void defaultMenu1_MenuClick(object sender, MenuClickEventArgs e)
    {
      // Only the ids "CL" and "SH" are handled, and any other id does nothing.
      if (e.Id == "CL")
      {
        Close();
        return;
      }

      if (e.Id == "SH")
      {
        // The reload is wrapped in BeginCommunication and EndCommunication, and the end call sits
        // in finally.
        BeginCommunication();
        try
        {
          SetList();
        }
        finally
        {
          EndCommunication();
        }
        return;
      }
    }

    private void spread_CellClick(object sender, CellClickEventArgs e)
    {
      // Clicks on a header select nothing and open nothing.
      if (e.RowHeader || e.ColumnHeader)
      {
        return;
      }

      //行の選択を行います。
      if (this.selectedRow != e.Row)
      {
        //既に行が選択されていたら選択を解除します。
        if (this.selectedRow >= 0)
        {
          this.spread_Sheet.Rows[this.selectedRow].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
        }
        //選択された行を保管します。
        this.selectedRow = e.Row;
        this.spread_Sheet.Rows[this.selectedRow].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
        // Update becomes usable once any row is selected.
        updateButton.Enabled = true;
      }

      // The row is selected first and the edit form opens afterwards, so selectedRow already
      // points at the clicked row when ShowMailSendForm reads it.
      if (e.Column == this.spread_Sheet.ColumnCount - 1)
      {
        ShowMailSendForm(true);
      }
    }

    private void spread_CellDoubleClick(object sender, CellClickEventArgs e)
    {
      if (e.RowHeader || e.ColumnHeader)
      {
        return;
      }

      // A double-click on any body cell opens the edit form for the selected row.
      ShowMailSendForm(true);
    }

    private void addButton_Click(object sender, EventArgs e)
    {
      ShowMailSendForm(false);
    }

    private void updateButton_Click(object sender, EventArgs e)
    {
      ShowMailSendForm(true);
    }

    private void historyButton_Click(object sender, EventArgs e)
    {
      BeginInitialize();
      try
      {
        // Opens the history search for email kinds, then refreshes the title's availability after
        // the dialog closes.
        DMHistorySearchForm form = new DMHistorySearchForm(DMHistorySearchForm.DMKindType.EmailAll);
        form.ShowDialog();

        this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
      }
      finally
      {
        EndInitialize();
      }
    }

    private void mailSettingButton_Click(object sender, EventArgs e)
    {
      BeginInitialize();
      try
      {
        MailServerSettingForm form = new MailServerSettingForm();
        // If the server setting form reports an initialization error, no dialog is shown, and
        // finally still calls EndInitialize.
        if (form.IsInitializeError())
        {
          return;
        }

        form.ShowDialog();

        this.title1.IsAvailable = ResourceManager.Option.IsDMAvailable();
      }
      finally
      {
        EndInitialize();
      }
    }

    #endregion

    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
      // The container is disposed only on an explicit dispose, not during finalization.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// DesignSpread later assigns some of the spread properties set here again, such as its name
    /// and accessible description, and its values are the ones left in place.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailSendListForm));
      this.defaultMenu1 = new DefaultMenu();
      this.frame1 = new Frame();
      this.addButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.updateButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.historyButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.mailSettingButton = new Cloud.SalonFactory.Client.Controls.Button();
      this.spread = new FarPoint.Win.Spread.FpSpread();
      this.spread_Sheet = new FarPoint.Win.Spread.SheetView();
      this.label3 = new System.Windows.Forms.Label();
      this.title1 = new OptionTitle();
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
      this.frame1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.addButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.updateButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.historyButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mailSettingButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
      this.SuspendLayout();
      // 
      // defaultMenu1
      // 
      this.defaultMenu1.ActiveControl = null;
      this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
      this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
      this.defaultMenu1.Name = "defaultMenu1";
      this.defaultMenu1.Size = new System.Drawing.Size(712, 80);
      this.defaultMenu1.TabIndex = 0;
      this.defaultMenu1.MenuClick += new MenuClickEventHandler(this.defaultMenu1_MenuClick);
      // 
      // frame1
      // 
      this.frame1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.frame1.BackColor = System.Drawing.Color.White;
      this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
      this.frame1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.frame1.Controls.Add(this.addButton);
      this.frame1.Controls.Add(this.updateButton);
      this.frame1.Controls.Add(this.historyButton);
      this.frame1.Controls.Add(this.mailSettingButton);
      this.frame1.Controls.Add(this.spread);
      this.frame1.Controls.Add(this.label3);
      this.frame1.Controls.Add(this.title1);
      this.frame1.Location = new System.Drawing.Point(12, 86);
      this.frame1.Name = "frame1";
      this.frame1.Size = new System.Drawing.Size(688, 548);
      this.frame1.TabIndex = 1;
      // 
      // addButton
      // 
      this.addButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.addButton.ForeImage = null;
      this.addButton.Location = new System.Drawing.Point(242, 487);
      this.addButton.Name = "addButton";
      this.addButton.Size = new System.Drawing.Size(136, 32);
      this.addButton.TabIndex = 73;
      this.addButton.Text = "追加";
      this.addButton.Click += new System.EventHandler(this.addButton_Click);
      // 
      // updateButton
      // 
      this.updateButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.updateButton.ForeImage = null;
      this.updateButton.Location = new System.Drawing.Point(384, 487);
      this.updateButton.Name = "updateButton";
      this.updateButton.Size = new System.Drawing.Size(136, 32);
      this.updateButton.TabIndex = 72;
      this.updateButton.Text = "変更";
      this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
      // 
      // historyButton
      // 
      this.historyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.historyButton.ForeImage = null;
      this.historyButton.Location = new System.Drawing.Point(526, 487);
      this.historyButton.Name = "historyButton";
      this.historyButton.Size = new System.Drawing.Size(136, 32);
      this.historyButton.TabIndex = 71;
      this.historyButton.Text = "DM履歴";
      this.historyButton.Click += new System.EventHandler(this.historyButton_Click);
      // 
      // mailSettingButton
      // 
      this.mailSettingButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.mailSettingButton.ForeImage = null;
      this.mailSettingButton.Location = new System.Drawing.Point(526, 22);
      this.mailSettingButton.Name = "mailSettingButton";
      this.mailSettingButton.Size = new System.Drawing.Size(136, 32);
      this.mailSettingButton.TabIndex = 70;
      this.mailSettingButton.Text = "メールサーバー設定";
      this.mailSettingButton.Click += new System.EventHandler(this.mailSettingButton_Click);
      // 
      // spread
      // 
      this.spread.AccessibleDescription = "reserveListSpread, Sheet1, Row 0, Column 0, ";
      this.spread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.spread.BackColor = System.Drawing.Color.White;
      this.spread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.spread.Location = new System.Drawing.Point(30, 102);
      this.spread.Name = "spread";
      this.spread.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.spread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.spread_Sheet});
      this.spread.Size = new System.Drawing.Size(628, 375);
      this.spread.TabIndex = 69;
      // 
      // spread_Sheet
      // 
      this.spread_Sheet.Reset();
      this.spread_Sheet.SheetName = "Sheet1";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label3.Location = new System.Drawing.Point(28, 84);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(140, 12);
      this.label3.TabIndex = 68;
      this.label3.Text = "自動送信メール設定一覧";
      // 
      // title1
      // 
      this.title1.IsAvailable = false;
      this.title1.Location = new System.Drawing.Point(30, 22);
      this.title1.Name = "title1";
      this.title1.Size = new System.Drawing.Size(237, 37);
      this.title1.TabIndex = 37;
      this.title1.TabStop = false;
      this.title1.Text = "自動送信メール設定一覧";
      this.title1.TitleImage = Properties.Resources.DMIcon;
      // 
      // MailSendListForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(712, 646);
      this.Controls.Add(this.frame1);
      this.Controls.Add(this.defaultMenu1);
      this.MinimumSize = new System.Drawing.Size(300, 300);
      this.Name = "MailSendListForm";
      this.Text = "MailSendListForm";
      ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
      this.frame1.ResumeLayout(false);
      this.frame1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.addButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.updateButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.historyButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mailSettingButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.spread_Sheet)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #region CellLayoutクラス

    /// <summary>
    /// Supplies one layout entry for each of the seven grid columns and a fixed row height to
    /// SpreadCellLayout.
    /// </summary>
    private class CellLayout : CellLayoutBase
    {
      protected override void InitializeLayoutList()
      {
        base.InitializeLayoutList();
        layoutList = new HashtableList();
        int i = 0;
        // The keys run 0 to 6 through i++, in the same order as the grid's columns.
        layoutList.Add(i++, new Layout(120f, true));
        layoutList.Add(i++, new Layout(120f, true));
        layoutList.Add(i++, new Layout(70f, false));
        layoutList.Add(i++, new Layout(70f, true));
        layoutList.Add(i++, new Layout(70f, true));
        layoutList.Add(i++, new Layout(70f, false));
        layoutList.Add(i++, new Layout(40f, false));

        //高さは20で固定
        rowHeight = 20f;
        rowPad = false;
      }
    }

    #endregion
  }
}
