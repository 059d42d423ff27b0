/*
 * Lists registers from a RegisterDao in a three-column spread: name, remark and an edit button. It
 * opens RegisterDetailForm to add or change one. selectedRowIndex is shared by the click handlers
 * and the update button, and -1 means no row is chosen. In the constructor, Initialize must run
 * after the DAO exists. Inside Initialize, DesigneSpread must run before ShowRegisterList, because
 * it creates cellButton. Any dialog result other than Cancel reloads the DAO cache and rebuilds
 * the list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FarPoint.Win.Spread;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Main.Common;

namespace Cloud.SalonFactory.Main.Slips
{
  /// <summary>
  /// レジ一覧検索フォーム
  /// </summary>
  public class RegisterSearchForm : SalonFactoryDetailFormBase {
      private System.ComponentModel.IContainer components;
      private FarPoint.Win.Spread.FpSpread registerSpread;
      private FarPoint.Win.Spread.SheetView registerSpread_Sheet;
      private Frame frame1;
      private DefaultMenu defaultMenu1;
      private OptionTitle title1;
      private Cloud.SalonFactory.Client.Controls.Button newRegisterInsertButton;
      private Cloud.SalonFactory.Client.Controls.Button registerUpdateButton;
      private RegisterDao registerDao;      // Daoオブジェクト。CacheDao
      /// <summary>
      /// Holds -1 whenever the list has just been rebuilt. The update button is disabled at that
      /// point and enabled only by a cell click.
      /// </summary>
      private int selectedRowIndex = 0;
      /// <summary>
      /// Created in DesigneSpread and used by ShowRegisterList to put a button into column 2 of
      /// each row.
      /// </summary>
      private SpreadCellButton cellButton;

      protected override void Dispose(bool disposing) {
          if (disposing && components != null) {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

    /// <summary>
    /// InitializeComponent
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegisterSearchForm));
        this.registerSpread = new FarPoint.Win.Spread.FpSpread();
        this.registerSpread_Sheet = new FarPoint.Win.Spread.SheetView();
        this.frame1 = new Cloud.SalonFactory.Client.Controls.Frame();
        this.title1 = new Cloud.SalonFactory.Client.Controls.OptionTitle();
        this.defaultMenu1 = new Cloud.SalonFactory.Client.Controls.DefaultMenu();
        this.newRegisterInsertButton = new Cloud.SalonFactory.Client.Controls.Button();
        this.registerUpdateButton = new Cloud.SalonFactory.Client.Controls.Button();
        ((System.ComponentModel.ISupportInitialize)(this.registerSpread)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.registerSpread_Sheet)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.frame1)).BeginInit();
        this.frame1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.title1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.newRegisterInsertButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.registerUpdateButton)).BeginInit();
        this.SuspendLayout();
        // 
        // registerSpread
        // 
        this.registerSpread.AccessibleDescription = "registerSpread, Sheet1, Row 0, Column 0, ";
        this.registerSpread.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.registerSpread.BackColor = System.Drawing.Color.White;
        this.registerSpread.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.registerSpread.Location = new System.Drawing.Point(35, 76);
        this.registerSpread.Name = "registerSpread";
        this.registerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
        this.registerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.registerSpread_Sheet});
        this.registerSpread.Size = new System.Drawing.Size(432, 244);
        this.registerSpread.TabIndex = 1;
        // 
        // registerSpread_Sheet
        // 
        this.registerSpread_Sheet.Reset();
        this.registerSpread_Sheet.SheetName = "Sheet1";
        // Formulas and custom names must be loaded with R1C1 reference style
        this.registerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
        this.registerSpread_Sheet.ColumnCount = 3;
        this.registerSpread_Sheet.RowCount = 0;
        this.registerSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "名前";
        this.registerSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "備考";
        this.registerSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = " ";
        this.registerSpread_Sheet.Columns.Get(0).Label = "名前";
        this.registerSpread_Sheet.Columns.Get(0).Width = 146F;
        this.registerSpread_Sheet.Columns.Get(1).Label = "備考";
        this.registerSpread_Sheet.Columns.Get(1).Width = 229F;
        // 
        // registerSpread_Sheet.Columns.Get(2)
        // 
        this.registerSpread_Sheet.Columns.Get(2).Label = " ";
        this.registerSpread_Sheet.Columns.Get(2).Width = 40F;
        this.registerSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
        this.registerSpread_Sheet.RowHeader.Visible = false;
        this.registerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
        this.registerSpread.SetActiveViewport(0, 1, 0);
        //
        // frame1
          //
        this.frame1.Anchor = ((AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        this.frame1.BackColor = System.Drawing.Color.White;
        this.frame1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame1.BackgroundImage")));
        this.frame1.BackgroundImageLayout = ImageLayout.None;
        this.frame1.Controls.Add(this.title1);
        this.frame1.Controls.Add(this.registerSpread);
        this.frame1.Location = new System.Drawing.Point(12, 86);
        this.frame1.Name = "frame1";
        this.frame1.Size = new System.Drawing.Size(503, 357);
        this.frame1.TabIndex = 2;
        // 
        // title1
        // 
        this.title1.Location = new System.Drawing.Point(35, 34);
        this.title1.Name = "title1";
        this.title1.Size = new System.Drawing.Size(279, 25);
        this.title1.TabIndex = 2;
        this.title1.TabStop = false;
        this.title1.Text = "レジ一覧";
        this.title1.TitleImage = Properties.Resources.rejiIcon;
        // 
        // defaultMenu1
        // 
        this.defaultMenu1.Dock = System.Windows.Forms.DockStyle.Top;
        this.defaultMenu1.Location = new System.Drawing.Point(0, 0);
        this.defaultMenu1.Name = "defaultMenu1";
        this.defaultMenu1.Size = new System.Drawing.Size(527, 80);
        this.defaultMenu1.TabIndex = 3;
        this.defaultMenu1.MenuClick += new Client.Controls.MenuClickEventHandler( defaultMenu1_MenuClick );
        // 
        // newRegisterInsertButton
        // 
        this.newRegisterInsertButton.ForeImage = null;
        this.newRegisterInsertButton.Location = new System.Drawing.Point(265, 12);
        this.newRegisterInsertButton.Name = "newRegisterInsertButton";
        this.newRegisterInsertButton.Size = new System.Drawing.Size(122, 32);
        this.newRegisterInsertButton.TabIndex = 3;
        this.newRegisterInsertButton.Text = "新しいレジの登録";
        this.newRegisterInsertButton.Click += new EventHandler( newRegisterInsertButton_Click );
        // 
        // registerUpdateButton
        // 
        this.registerUpdateButton.ForeImage = null;
        this.registerUpdateButton.Location = new System.Drawing.Point(391, 12);
        this.registerUpdateButton.Name = "registerUpdateButton";
        this.registerUpdateButton.Size = new System.Drawing.Size(122, 32);
        this.registerUpdateButton.TabIndex = 4;
        this.registerUpdateButton.Text = "レジの変更";
        this.registerUpdateButton.Click += new EventHandler( registerUpdateButton_Click );
        // 
        // RegisterSearchForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(527, 455);
        this.Controls.Add(this.registerUpdateButton);
        this.Controls.Add(this.newRegisterInsertButton);
        this.Controls.Add(this.defaultMenu1);
        this.Controls.Add(this.frame1);
        this.Name = "RegisterSearchForm";
        this.Text = "RegisterSearchForm";
        ((System.ComponentModel.ISupportInitialize)(this.registerSpread)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.registerSpread_Sheet)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.frame1)).EndInit();
        this.frame1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.title1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.newRegisterInsertButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.registerUpdateButton)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public RegisterSearchForm() {
      InitializeComponent();
      
      // Daoオブジェクト生成
      this.registerDao = RegisterDao.Create();
   
      this.selectedRowIndex = -1;

      // Runs after registerDao is assigned, because Initialize ends by reading the DAO's list.
      Initialize();
    }

    /// <summary>
    /// [イベント]メニューボタンクリック
    /// </summary>
    private void defaultMenu1_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e) {

      if( e.Id == "CL" ) {
        // "閉じる"ボタン
        Close();
      } else if( e.Id == "SH" ) {
        // "更新"ボタン
        BeginCommunication();

        // The try/finally makes sure EndCommunication is paired with BeginCommunication, even if
        // reloading the cache or the list throws.
        try {
          // キャッシュデータリスト初期化処理
          this.registerDao.Initialize();
          ShowRegisterList();
        } finally {
          this.EndCommunication();
        }
      }
    }

    /// <summary>
    /// [イベント]新しいレジを登録ホタンのクリック処理
    /// </summary>
    private void newRegisterInsertButton_Click( object sender, EventArgs e ) {
      ShowDetailForm( true );
    }

    private void registerUpdateButton_Click( object sender, EventArgs e ) {
      // With no row chosen, there is no row Tag for ShowDetailForm to read.
      if( this.selectedRowIndex < 0 ) {
        return;
      }

      ShowDetailForm( false );
    }

    /// <summary>
    /// [イベント]レジ一覧シート・セルクリック処理
    /// </summary>
    private void registerSpread_CellClick(object sender, CellClickEventArgs e) {
      // Header clicks are ignored, so e.Row is only used when it is a data row.
      if( e.ColumnHeader || e.RowHeader ) {
        return;
      }

      // クリック前の行の背景色を戻す
      if( this.selectedRowIndex >= 0 ) {
        // Restores the colour of the previously highlighted row before a new one is marked.
        this.registerSpread_Sheet.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.CellUnSelected;
      }

      selectedRowIndex = e.Row;
      this.registerSpread_Sheet.Rows[selectedRowIndex].BackColor = SalonFactoryCommon.Colors.Slip_CellSelected;
      this.registerUpdateButton.Enabled = true;

      // Only the edit column opens the detail form on a single click. Clicks in other columns just
      // select the row.
      if( e.Column != 2) {
        return;
      }

      ShowDetailForm(false);
    }

    /// <summary>
    /// [イベント]レジ一覧シート・セルダブルクリック処理
    /// </summary>
    private void registerSpread_CellDoubleClick(object sender, CellClickEventArgs e) {
      if( e.ColumnHeader || e.RowHeader ) {
        return;
      }

      // Sets only the index before opening the form; row colours and the update button are not
      // touched here.
      selectedRowIndex = e.Row;

      ShowDetailForm( false );
    }

    #region privateメソッド
    /// <summary>
    /// 初期化
    /// </summary>
    private void Initialize() {
      SuspendLayout();

      this.Text = "レジ一覧";

      InitializeForm(this.Text);
      InitializeSpread( this.registerSpread );
      // DesigneSpread reapplies the sheet settings, wires the click handlers and creates
      // cellButton. It has to come before the list is shown.
      DesigneSpread();

      // The title's availability follows whether the POS option is on.
      this.title1.IsAvailable = ( ResourceManager.Option.IsPosAvailable() );
      this.defaultMenu1.AddItem( DefaultMenu.MenuType.ReShow );

      // レジ一覧を表示
      ShowRegisterList();

      ResumeLayout( false );
      PerformLayout();
    }

    /// <summary>
    /// レジ登録・変更画面を表示する
    /// </summary>
    /// <param name="isNew">新規登録ならtrue</param>
    private void ShowDetailForm( bool isNew ) {
      // For an edit, the Register is taken from the row's Tag, which ShowRegisterList stored. For
      // a new register, null is passed on to RegisterDetailForm.
      Register selectedRegi = isNew ? null : this.registerSpread_Sheet.Rows[selectedRowIndex].Tag as Register;
      BeginInitialize();

      try {
        // Checks that the register still exists in the DAO before editing. Returning here still
        // runs EndInitialize in the finally block.
        if( !isNew && ( !this.registerDao.ExistData(selectedRegi)) ) {
          MessageForm.ShowWarning("他のＰＣで削除されているため\n変更できません。\n「再表示」ボタンで最新の内容に\nしてください。");
          return;
        }

        RegisterDetailForm form = new RegisterDetailForm(selectedRegi);
        form.ShowDialog();
      
        // On Cancel, the list is not reloaded and Result stays as it was.
        if( form.Result == DetailResult.Cancel ) {
          return;
        }

        // 変更結果が"キャンセル"でなければ一覧を更新する
        this.registerDao.Initialize();
        ShowRegisterList();
        // Set after both a new register and an edit, as long as the dialog was not cancelled.
        Result = DetailResult.Inserted;
      } finally {
        EndInitialize();
      }
    }

    /// <summary>
    /// レジ一覧を表示する
    /// </summary>
    private void ShowRegisterList() {
      // 一覧クリア。今選んでる行もクリア。
      this.registerSpread_Sheet.RowCount = 0;
      // Clearing the rows makes the old index meaningless, so the selection and the update button
      // are reset with them.
      selectedRowIndex = -1;
      this.registerUpdateButton.Enabled = false;

      // 一覧表示
      foreach( IDto dto in this.registerDao.GetDtoList() ) {
        Register regi = (Register)dto;

        // The sheet grows one row per DTO, and the new row is always the last one. For example,
        // two registers fill rows 0 and 1.
        this.registerSpread_Sheet.RowCount += 1;
        int row = this.registerSpread_Sheet.RowCount - 1;

        this.registerSpread_Sheet.Cells[ row, 0 ].Value = regi.Name;
        this.registerSpread_Sheet.Cells[ row, 1 ].Value = regi.Remark;
        cellButton.SetButton(row, 2, "ED");
        // The Register object is kept on the row so that ShowDetailForm can get it back from the
        // selected index.
        this.registerSpread_Sheet.Rows[row].Tag = regi;

      }
    }

    /// <summary>
    /// スプレッドのフォーマットを変更する
    /// </summary>
    private void DesigneSpread() {
      // 
      // registerSpread
      // 
      this.registerSpread.AccessibleDescription = "registerSpread, Sheet1, Row 0, Column 0, ";
      // Reapplies the designer settings with these differences: a single border, all columns
      // locked, column 2 labelled and given an image cell type, and click handlers wired here
      // rather than in InitializeComponent.
      this.registerSpread.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
      this.registerSpread.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.registerSpread.Name = "registerSpread";
      this.registerSpread.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.registerSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
          this.registerSpread_Sheet});
      this.registerSpread.TabIndex = 1;
      // Cell clicks only reach the handlers once Initialize has called this method.
      this.registerSpread.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.registerSpread_CellClick);
      this.registerSpread.CellDoubleClick += new CellClickEventHandler(this.registerSpread_CellDoubleClick);
      // 
      // registerSpread_Sheet
      // 
      this.registerSpread_Sheet.SheetName = "Sheet1";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.registerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.registerSpread_Sheet.ColumnCount = 3;
      this.registerSpread_Sheet.RowCount = 0;
      this.registerSpread_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "名前";
      this.registerSpread_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "備考";
      this.registerSpread_Sheet.ColumnHeader.Cells.Get(0, 2).Value = " ";
      this.registerSpread_Sheet.Columns.Get(0).Label = "名前";
      this.registerSpread_Sheet.Columns.Get(0).Width = 146F;
      this.registerSpread_Sheet.Columns.Get(0).Locked = true;
      this.registerSpread_Sheet.Columns.Get(1).Label = "備考";
      this.registerSpread_Sheet.Columns.Get(1).Width = 229F;
      this.registerSpread_Sheet.Columns.Get(1).Locked = true;
      this.registerSpread_Sheet.Columns.Get(2).Label = "編集";
      this.registerSpread_Sheet.Columns.Get(2).Width = 40F;
      // The image cell type in column 2 is where cellButton places its button for each row.
      this.registerSpread_Sheet.Columns.Get(2).CellType = new FarPoint.Win.Spread.CellType.ImageCellType();
      this.registerSpread_Sheet.Columns.Get(2).Locked = true;
      this.registerSpread_Sheet.Columns.Get(2).Resizable = false;
      this.registerSpread_Sheet.RowHeader.Columns.Default.Resizable = false;
      this.registerSpread_Sheet.RowHeader.Visible = false;
      this.registerSpread_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      this.registerSpread.SetActiveViewport(0, 1, 0);
      this.registerSpread_Sheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat);

      // The button helper is tied to this spread and given the Edit type before ShowRegisterList
      // calls SetButton on it.
      this.cellButton = new SpreadCellButton(this.registerSpread);
      this.cellButton.AddItem(SpreadCellButton.ButtonType.Edit);
    }

    #endregion

  }
}
