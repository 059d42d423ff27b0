/*
 * Writes the application's data to a backup file in a folder the user chooses, through one dialog
 * with three panels: a setting panel, a progress panel and a completion panel, switched by
 * SetPanel. The backup button, or in Auto mode the first Activated event, runs Backup. Backup
 * makes sure the destination folder exists, then has GetBackupFile ask BackupRestoreDao for a
 * temporary file under a relative name, then has TempMove copy that file to the destination and
 * delete it. The progress control is advanced in stages as each step finishes. A folder picked in
 * the dialog is saved to the user config, so later runs reuse it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;
using System.Drawing;
using Point = System.Drawing.Point;
using log4net;

using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Common;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Controls;
using Button = Cloud.SalonFactory.Client.Controls.Button;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DTO;

namespace Cloud.SalonFactory.Main.Exports{
	/// <summary>
	/// データのバックアップを行うフォームです。
	/// </summary>
	public class BackupForm : PanelsFormBase {
		// ============================================================================
		// == クラス共有メンバ
		// ============================================================================
		#region クラス共有メンバ
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

    /// <summary>
    /// フォームモード
    /// </summary>
    public enum FormMode {
      /// <summary>
      /// Nomal waits for the user to press the backup button.
      /// </summary>
      Nomal,
      /// <summary>
      /// Auto starts the backup on the first activation and closes the form once it succeeds,
      /// without showing the completion panel.
      /// </summary>
      Auto
    }

    /// <summary>
    /// 自動バックアップからの起動
    /// </summary>
    protected FormMode  formMode = FormMode.Nomal;

    //テンポラリファイル名
    private const string TEMP_BAK_FILE_NAME = "backup.sfd";

    /// <summary>
    /// Size used for the progress and completion panels, which are 274 high in the designer;
    /// settingSize is shorter because the setting panel is only 200 high.
    /// </summary>
    private Size    formBaseSize = new Size(436, 327);
    private Size    settingSize  = new Size(436, 251);

    /// <summary>
    /// The three display states; SetPanel maps each one to exactly one visible panel.
    /// </summary>
    private enum PanelTypes{
      Setting,
      Backuping,
      Backuped
    }

		// ============================================================================
		// == コンポーネント定義
		// ============================================================================
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		#region コンポーネント定義
		private System.ComponentModel.IContainer components = null;
    private Frame settingPanel;
    private Button backupButton;
    private Button cancelButton;
    private OptionTitle titleLabel1;
    private Frame2 progressFrame;
    private LayoutLabel layoutLabel1;
    private Label label11;
    private ProgressControl progressBar;
    private Frame backupingPanel;
    private OptionTitle titleLabel2;
    private Frame backupedPanel;
    private Frame2 frame21;
    private Button okeyButton;
    private Label label5;
    private OptionTitle titleLabel3;
    private Label percentLabel;
    private Label label6;
    private ButtonSS folderOpenButton;
    private ButtonSS folderOpenButton2;
    private Label fileNameLabel;
    private Label label1;
    private TextBox backupFolderPathTextBox;
     #endregion
		// ============================================================================
		// == 初期処理
		// ============================================================================
		#region コンストラクタ
    #region BackupForm
    public BackupForm(FormMode formMode): base() {
      // This must be set before the form is first activated, because BackupForm_Activated reads it
      // to decide whether to start a backup.
      this.formMode = formMode;
      //このフォームのサイズは記憶させる必要がないので
      this.saveSize = false;
      // この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

      Initialize();
		}
    #endregion

    /// <summary>
    /// フォームの初期処理
    /// </summary>
    private void Initialize() {
      // All three panels are moved to the same point, so they overlap; the designer leaves them
      // apart, and only the Visible flags set by SetPanel decide which one is seen.
      PanelLocation = new Point(12, 12);

      settingPanel.Location   = PanelLocation;
      backupingPanel.Location = PanelLocation;
      backupedPanel.Location  = PanelLocation;

      this.Size = formBaseSize;
      this.SuspendLayout();
      InitializeForm(this.Text);

      //解錠されているかを取得しロック画像を表示させるかどうかを判断する
      bool isExportAvairy = ResourceManager.Option.IsExportAvailable();
      // Each title label shows whether export is unlocked; backupButton_Click repeats these steps
      // after the lock dialog closes.
      titleLabel1.IsAvailable = isExportAvairy;
      titleLabel2.IsAvailable = isExportAvairy;
      titleLabel3.IsAvailable = isExportAvairy;

      backupFolderPathTextBox.Text = ResourceManager.UserConfig.Backup.BackupFolder;

      //フォームを初期表示に変更
      SetPanel(PanelTypes.Setting);

      // フォームサイズのリサイズ処理を再開します。
      this.ResumeLayout(false);
      this.PerformLayout();
    }
    #endregion

    /// <summary>
    /// 表示パネル切り替え
    /// </summary>
    /// <param name="panelType"></param>
    private void SetPanel(PanelTypes panelType){
      // Each case shows one panel, hides the other two and resizes the form to fit the panel it
      // shows.
      switch(panelType){
        case PanelTypes.Setting:
          BringToFront(settingPanel);
          settingPanel.Visible  = true;
          backupingPanel.Visible = false;
          backupedPanel.Visible = false;
          this.Size = settingSize;
          break;
        case PanelTypes.Backuping:
          BringToFront(backupingPanel);
          backupingPanel.Visible = true;
          settingPanel.Visible  = false;
          backupedPanel.Visible = false;
          this.Size = formBaseSize;
          break;
        case PanelTypes.Backuped:
          BringToFront(backupedPanel);
          backupedPanel.Visible = true;
          settingPanel.Visible  = false;
          backupingPanel.Visible = false;
          this.Size = formBaseSize;
          break;
      }
      // Lets pending messages run, so the panel change is painted before Backup continues its long
      // synchronous work on the UI thread.
      Application.DoEvents();
    }

    private void BackupForm_Activated(object sender, EventArgs e) {
      // Unsubscribing first means the automatic backup runs once; otherwise each later activation,
      // for example after a message box closes, would start another backup.
      this.Activated -= new EventHandler(BackupForm_Activated);
      if(this.formMode == FormMode.Auto){
        this.Visible = true;
        SetPanel(PanelTypes.Backuping);
        Backup();
      }
    }

		// ============================================================================
		// == ボタンアクション
		// ============================================================================
    #region ボタンアクション
		#region キャンセル
    private void cancelButton_Click(object sender, EventArgs e) {
      this.Close();
    }
		#endregion

		#region OK
    private void okeyButton_Click(object sender, EventArgs e) {
      this.Close();
    }
		#endregion

    #region 保存先のフォルダを開く
    private void folderOpenButton_Click(object sender, EventArgs e) {
      string path = backupFolderPathTextBox.Text;
      if(!Directory.Exists(path)){
        // A missing default folder, StartupPath\backup, is created without asking; any other
        // missing folder asks whether to choose a new location.
        if(path != Application.StartupPath + "\\backup"){
          DialogResult res = MessageForm.ShowQuestion("設定されているバックアップファイルの\r\n保存先が見つかりません。\r\n\r\n保存先を設定し直しますか？");
          if(res != DialogResult.Yes){
            return;
          }
          FolderBrowserDialog fbd = new FolderBrowserDialog();
          fbd.Description = "設定されているバックアップファイルの保存先\r\n"+ path +"\r\nが見つかりません。保存先を設定し直してください。";
          DialogResult ret = fbd.ShowDialog();
          if (ret != DialogResult.OK){
            //CONFIG 選択しない場合は上書きせず終了
            return;
          }
          ResourceManager.UserConfig.Backup.BackupFolder = fbd.SelectedPath;
          ResourceManager.SaveUserConfig();
          backupFolderPathTextBox.Text = ResourceManager.UserConfig.Backup.BackupFolder;
          path = backupFolderPathTextBox.Text;
        }else{
          Directory.CreateDirectory(path);
        }
      }
      // Opens the folder in the Windows shell.
      Process.Start(path);
    }
    #endregion

		#region バックアップ
    /// <summary>
    /// バックアップ ボタン処理
    /// </summary>
    private void backupButton_Click(object sender, EventArgs e){
      // While export is locked, the lock form is shown and the labels are refreshed, but no backup
      // runs even if the dialog unlocked it; the user has to press the button again.
      if(!ResourceManager.Option.IsExportAvailable()) {
        OptionLockForm lockForm = new OptionLockForm("EXP");
        lockForm.ShowDialog();
        //解錠されているかを取得しロック画像を表示させるかどうかを判断する
        bool isExportAvairy = ResourceManager.Option.IsExportAvailable();
        titleLabel1.IsAvailable = isExportAvairy;
        titleLabel2.IsAvailable = isExportAvairy;
        titleLabel3.IsAvailable = isExportAvairy;
        return;
      }
      Backup();
    }

    /// <summary>
    /// バックアップ
    /// </summary>
    private void Backup(){
      // Resolves the folder the same way as folderOpenButton_Click, except that it skips the
      // yes/no question, and cancelling returns to the setting panel.
      string path = backupFolderPathTextBox.Text;
      if(!Directory.Exists(path)){
        if(path != Application.StartupPath + "\\backup"){
          FolderBrowserDialog fbd = new FolderBrowserDialog();
          fbd.Description = "設定されているバックアップファイルの保存先\r\n"+ path +"\r\nが見つかりません。保存先を設定し直してください。";
          DialogResult ret = fbd.ShowDialog();
          if (ret != DialogResult.OK){
            //CONFIG 選択しない場合は上書きせず終了
            SetPanel(PanelTypes.Setting);
            return;
          }
          ResourceManager.UserConfig.Backup.BackupFolder = fbd.SelectedPath;
          ResourceManager.SaveUserConfig();
          backupFolderPathTextBox.Text = ResourceManager.UserConfig.Backup.BackupFolder;
          path = backupFolderPathTextBox.Text;
        }else{
          Directory.CreateDirectory(path);
        }
      }
      // Progress stages: 0 to 5 while the folder is checked, 5 to 90 while the backup file is
      // built, 90 to 95 while it is copied, then stopped at 100.
      progressBar.Interval = 500;
      progressBar.Start(0, 5);

      //タブの切り替え
      SetPanel(PanelTypes.Backuping);
      
      // The work folder under the startup path is created if it is missing, before the backup is
      // requested.
      if(!Directory.Exists(Application.StartupPath + "\\work")){
        Directory.CreateDirectory(Application.StartupPath + "\\work");
      }

      progressBar.Start(5, 90);
      //バックアップファイル作成
      BackupInfo backupInfo = this.GetBackupFile();
      // A null result means the DAO reported an error or returned nothing; the form goes back to
      // the setting panel.
      if(backupInfo == null){
        progressBar.Stop();
        MessageForm.ShowWarning("バックアップに失敗しました。");
        SetPanel(PanelTypes.Setting);
        return;
      }
      progressBar.Start(90, 95);

      //バックアップファイル出力
      string   nowDatetime = backupInfo.DatabaseDateTime.ToString("yyyyMMdd_HHmmss");
      // The name is "salonfactory_data_", then the database time as an 8-digit date, an underscore
      // and a 6-digit time, then the extension of a new BackupInfo. Two backups with the same
      // database time get the same name, and TempMove overwrites the older one.
      string   fileName    = "salonfactory_data_"+ nowDatetime + "" + (new BackupInfo()).FileExtension;
      string   zipPath     = path + "\\" + fileName;

      bool isSuccess = TempMove(zipPath);
      
      // TempMove has already stopped the progress bar and shown its own warning, so only the panel
      // is reset here.
      if(!isSuccess){
        //レイアウトを設定パネルに戻す
        SetPanel(PanelTypes.Setting);
        return;
      }

      progressBar.Stop(100);

      Thread.Sleep(100);

      //正常にバックアップが出来たので結果をセット
      this.fileNameLabel.Text = fileName;

      //自動モードであれば終了させる
      if(this.formMode == FormMode.Auto) {
        Close();
      } else {
        //処理終了
        SetPanel(PanelTypes.Backuped);
      }
    }

    /// <summary>
    /// バックアップファイルを一時ファイルに作成
    /// </summary>
    /// <returns></returns>
    private BackupInfo GetBackupFile() {
      //バックアップを作成する
      BackupRestoreDao imuseBackupRestore = BackupRestoreDao.Create();
      // Passes the temporary file name; TempMove later copies and deletes a file with this same
      // relative name.
      BackupInfo backupInfo = imuseBackupRestore.BackupDownload(TEMP_BAK_FILE_NAME);
      // An error reported by the DAO forces a null result even if an object was returned; when
      // SearchError returns false, a generic error message is shown.
      if(imuseBackupRestore.IsError()) {
        if(!SearchError(imuseBackupRestore)) {
          SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
        }
        backupInfo = null;
      }
      if(backupInfo == null) {
        logger.Debug ("バックアップに失敗しました。");
        return backupInfo;
      }

      // BackupUserDispose is called only for a successful result.
      imuseBackupRestore.BackupUserDispose(backupInfo);
      return backupInfo;
    }

    /// <summary>
    /// 一時ファイルの移動
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public bool TempMove(string fileName) {
      bool isSuccess = false;
      try {
        // Overwrite is on, so an existing file with the same name in the destination is replaced.
        File.Copy(TEMP_BAK_FILE_NAME, fileName, true);

        isSuccess = true;
      } catch(IOException ie) { 
        // The progress bar is stopped before the modal warning so it does not keep moving behind
        // the message.
        progressBar.Stop();
        //一時ファイルが占有状態のため
        string message = "ファイルを書き込めませんでした。";
        logger.Error(message, ie);
        MessageForm.ShowWarning(message + "\r\n\r\n別のプロセスで使用している場合は、\r\n一旦閉じてから 再度行ってください。");
        isSuccess = false;
      } catch(UnauthorizedAccessException ue) {
        progressBar.Stop();
        string message = "ファイルを書き込めませんでした。";
        logger.Error(message, ue);
        MessageForm.ShowWarning(message);
        isSuccess = false;
      }

      // Runs on success and on a caught IOException or access error, so the temporary file never
      // outlives this call; any other exception skips this delete and propagates.
      File.Delete(TEMP_BAK_FILE_NAME);
      logger.Debug("テンプレートファイルを削除しました。");

      return isSuccess;
    }
    #endregion
		#endregion

		#region Dispose
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing) {
      // Frees only the designer's component container; the controls themselves are disposed by the
      // base class.
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
		#endregion

		#region InitializeComponent
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupForm));
      this.settingPanel = new Frame();
      this.backupFolderPathTextBox = new System.Windows.Forms.TextBox();
      this.folderOpenButton = new ButtonSS();
      this.label6 = new System.Windows.Forms.Label();
      this.backupButton = new Button();
      this.cancelButton = new Button();
      this.titleLabel1 = new OptionTitle();
      this.progressFrame = new Frame2();
      this.percentLabel = new System.Windows.Forms.Label();
      this.progressBar = new ProgressControl();
      this.layoutLabel1 = new LayoutLabel();
      this.label11 = new System.Windows.Forms.Label();
      this.backupingPanel = new Frame();
      this.titleLabel2 = new OptionTitle();
      this.backupedPanel = new Frame();
      this.frame21 = new Frame2();
      this.fileNameLabel = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.folderOpenButton2 = new ButtonSS();
      this.okeyButton = new Button();
      this.label5 = new System.Windows.Forms.Label();
      this.titleLabel3 = new OptionTitle();
      ((System.ComponentModel.ISupportInitialize)(this.settingPanel)).BeginInit();
      this.settingPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.folderOpenButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.backupButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.titleLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressFrame)).BeginInit();
      this.progressFrame.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.backupingPanel)).BeginInit();
      this.backupingPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.titleLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.backupedPanel)).BeginInit();
      this.backupedPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.frame21)).BeginInit();
      this.frame21.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.folderOpenButton2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.titleLabel3)).BeginInit();
      this.SuspendLayout();
      // 
      // settingPanel
      // 
      this.settingPanel.BackColor = System.Drawing.Color.White;
      this.settingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("settingPanel.BackgroundImage")));
      this.settingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.settingPanel.Controls.Add(this.backupFolderPathTextBox);
      this.settingPanel.Controls.Add(this.folderOpenButton);
      this.settingPanel.Controls.Add(this.label6);
      this.settingPanel.Controls.Add(this.backupButton);
      this.settingPanel.Controls.Add(this.cancelButton);
      this.settingPanel.Controls.Add(this.titleLabel1);
      this.settingPanel.Location = new System.Drawing.Point(10, 11);
      this.settingPanel.Name = "settingPanel";
      this.settingPanel.Size = new System.Drawing.Size(407, 200);
      this.settingPanel.TabIndex = 2;
      // 
      // backupFolderPathTextBox
      // 
      this.backupFolderPathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.backupFolderPathTextBox.BackColor = System.Drawing.SystemColors.Window;
      this.backupFolderPathTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.backupFolderPathTextBox.Location = new System.Drawing.Point(31, 84);
      this.backupFolderPathTextBox.Multiline = true;
      this.backupFolderPathTextBox.Name = "backupFolderPathTextBox";
      this.backupFolderPathTextBox.ReadOnly = true;
      this.backupFolderPathTextBox.Size = new System.Drawing.Size(343, 44);
      this.backupFolderPathTextBox.TabIndex = 333;
      // 
      // folderOpenButton
      // 
      this.folderOpenButton.Location = new System.Drawing.Point(184, 58);
      this.folderOpenButton.Name = "folderOpenButton";
      this.folderOpenButton.Size = new System.Drawing.Size(100, 20);
      this.folderOpenButton.TabIndex = 332;
      this.folderOpenButton.Text = "フォルダを開く";
      this.folderOpenButton.Click += new System.EventHandler(this.folderOpenButton_Click);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label6.Location = new System.Drawing.Point(29, 62);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(149, 12);
      this.label6.TabIndex = 329;
      this.label6.Text = "バックアップファイルの保存先";
      // 
      // backupButton
      // 
      this.backupButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.backupButton.ForeImage = null;
      this.backupButton.Location = new System.Drawing.Point(141, 139);
      this.backupButton.Name = "backupButton";
      this.backupButton.Size = new System.Drawing.Size(130, 32);
      this.backupButton.TabIndex = 90;
      this.backupButton.Text = "バックアップ";
      this.backupButton.Click += new System.EventHandler(this.backupButton_Click);
      // 
      // cancelButton
      // 
      this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.cancelButton.ForeImage = null;
      this.cancelButton.Location = new System.Drawing.Point(274, 139);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(100, 32);
      this.cancelButton.TabIndex = 89;
      this.cancelButton.Text = "キャンセル";
      this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
      // 
      // titleLabel1
      // 
      this.titleLabel1.Location = new System.Drawing.Point(31, 22);
      this.titleLabel1.Name = "titleLabel1";
      this.titleLabel1.Size = new System.Drawing.Size(344, 26);
      this.titleLabel1.TabIndex = 2;
      this.titleLabel1.TabStop = false;
      this.titleLabel1.Text = "サロファクデータのバックアップ";
      this.titleLabel1.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.KankyoIcon;
      // 
      // progressFrame
      // 
      this.progressFrame.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.progressFrame.BackColor = System.Drawing.Color.White;
      this.progressFrame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progressFrame.BackgroundImage")));
      this.progressFrame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.progressFrame.Controls.Add(this.percentLabel);
      this.progressFrame.Controls.Add(this.progressBar);
      this.progressFrame.Controls.Add(this.layoutLabel1);
      this.progressFrame.Controls.Add(this.label11);
      this.progressFrame.Location = new System.Drawing.Point(29, 56);
      this.progressFrame.Name = "progressFrame";
      this.progressFrame.Size = new System.Drawing.Size(346, 189);
      this.progressFrame.TabIndex = 102;
      // 
      // percentLabel
      // 
      this.percentLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.percentLabel.Location = new System.Drawing.Point(224, 114);
      this.percentLabel.Name = "percentLabel";
      this.percentLabel.Size = new System.Drawing.Size(100, 12);
      this.percentLabel.TabIndex = 5;
      this.percentLabel.Text = "0 ％";
      this.percentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // progressBar
      // 
      this.progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.progressBar.CouplingLabel = this.percentLabel;
      this.progressBar.Interval = 100;
      this.progressBar.Location = new System.Drawing.Point(20, 137);
      this.progressBar.Name = "progressBar";
      this.progressBar.NextTarm = 100;
      this.progressBar.Size = new System.Drawing.Size(304, 32);
      this.progressBar.TabIndex = 4;
      // 
      // layoutLabel1
      // 
      this.layoutLabel1.BackColor = System.Drawing.Color.White;
      this.layoutLabel1.BackColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.BackColorTypes.None;
      this.layoutLabel1.EmptyTextHeight = 23;
      this.layoutLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(37)))), ((int)(((byte)(3)))));
      this.layoutLabel1.ForeColorType = Cloud.SalonFactory.Client.Controls.ColorLabel.ForeColorTypes.None;
      this.layoutLabel1.Location = new System.Drawing.Point(28, 47);
      this.layoutLabel1.Name = "layoutLabel1";
      this.layoutLabel1.Size = new System.Drawing.Size(225, 64);
      this.layoutLabel1.Space = 5;
      this.layoutLabel1.TabIndex = 3;
      this.layoutLabel1.Text = "データをバックアップ中です。\n\nこの処理は多少時間の掛かる場合があります。\n処理が完了するまでしばらくお待ちください。";
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label11.Location = new System.Drawing.Point(20, 13);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(236, 16);
      this.label11.TabIndex = 2;
      this.label11.Text = "データをバックアップしています ・・・";
      // 
      // backupingPanel
      // 
      this.backupingPanel.BackColor = System.Drawing.Color.White;
      this.backupingPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backupingPanel.BackgroundImage")));
      this.backupingPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.backupingPanel.Controls.Add(this.progressFrame);
      this.backupingPanel.Controls.Add(this.titleLabel2);
      this.backupingPanel.Location = new System.Drawing.Point(432, 12);
      this.backupingPanel.Name = "backupingPanel";
      this.backupingPanel.Size = new System.Drawing.Size(407, 274);
      this.backupingPanel.TabIndex = 3;
      // 
      // titleLabel2
      // 
      this.titleLabel2.Location = new System.Drawing.Point(31, 22);
      this.titleLabel2.Name = "titleLabel2";
      this.titleLabel2.Size = new System.Drawing.Size(344, 26);
      this.titleLabel2.TabIndex = 2;
      this.titleLabel2.TabStop = false;
      this.titleLabel2.Text = "サロファクデータのバックアップ";
      this.titleLabel2.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.KankyoIcon;
      // 
      // backupedPanel
      // 
      this.backupedPanel.BackColor = System.Drawing.Color.White;
      this.backupedPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("backupedPanel.BackgroundImage")));
      this.backupedPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.backupedPanel.Controls.Add(this.frame21);
      this.backupedPanel.Controls.Add(this.titleLabel3);
      this.backupedPanel.Location = new System.Drawing.Point(10, 299);
      this.backupedPanel.Name = "backupedPanel";
      this.backupedPanel.Size = new System.Drawing.Size(407, 274);
      this.backupedPanel.TabIndex = 4;
      // 
      // frame21
      // 
      this.frame21.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.frame21.BackColor = System.Drawing.Color.White;
      this.frame21.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("frame21.BackgroundImage")));
      this.frame21.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.frame21.Controls.Add(this.fileNameLabel);
      this.frame21.Controls.Add(this.label1);
      this.frame21.Controls.Add(this.folderOpenButton2);
      this.frame21.Controls.Add(this.okeyButton);
      this.frame21.Controls.Add(this.label5);
      this.frame21.Location = new System.Drawing.Point(29, 56);
      this.frame21.Name = "frame21";
      this.frame21.Size = new System.Drawing.Size(346, 189);
      this.frame21.TabIndex = 102;
      // 
      // fileNameLabel
      // 
      this.fileNameLabel.AutoSize = true;
      this.fileNameLabel.Location = new System.Drawing.Point(20, 73);
      this.fileNameLabel.Name = "fileNameLabel";
      this.fileNameLabel.Size = new System.Drawing.Size(77, 12);
      this.fileNameLabel.TabIndex = 335;
      this.fileNameLabel.Text = "fileNameLabel";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label1.Location = new System.Drawing.Point(21, 50);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(82, 12);
      this.label1.TabIndex = 334;
      this.label1.Text = "保存ファイル名";
      // 
      // folderOpenButton2
      // 
      this.folderOpenButton2.Location = new System.Drawing.Point(109, 46);
      this.folderOpenButton2.Name = "folderOpenButton2";
      this.folderOpenButton2.Size = new System.Drawing.Size(100, 20);
      this.folderOpenButton2.TabIndex = 333;
      this.folderOpenButton2.Text = "フォルダを開く";
      this.folderOpenButton2.Click += new System.EventHandler(this.folderOpenButton_Click);
      // 
      // okeyButton
      // 
      this.okeyButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.okeyButton.ForeImage = null;
      this.okeyButton.Location = new System.Drawing.Point(216, 131);
      this.okeyButton.Name = "okeyButton";
      this.okeyButton.Size = new System.Drawing.Size(100, 32);
      this.okeyButton.TabIndex = 90;
      this.okeyButton.Text = "ＯＫ";
      this.okeyButton.Click += new System.EventHandler(this.okeyButton_Click);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label5.Location = new System.Drawing.Point(20, 13);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(194, 16);
      this.label5.TabIndex = 2;
      this.label5.Text = "バックアップが完了しました。";
      // 
      // titleLabel3
      // 
      this.titleLabel3.Location = new System.Drawing.Point(31, 22);
      this.titleLabel3.Name = "titleLabel3";
      this.titleLabel3.Size = new System.Drawing.Size(344, 26);
      this.titleLabel3.TabIndex = 2;
      this.titleLabel3.TabStop = false;
      this.titleLabel3.Text = "サロファクデータのバックアップ";
      this.titleLabel3.TitleImage = global::Cloud.SalonFactory.Main.Properties.Resources.KankyoIcon;
      // 
      // BackupForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(851, 585);
      this.Controls.Add(this.backupedPanel);
      this.Controls.Add(this.backupingPanel);
      this.Controls.Add(this.settingPanel);
      this.MinimumSize = new System.Drawing.Size(200, 100);
      this.Name = "BackupForm";
      this.Text = "サロファクデータのバックアップ";
      this.Activated += new System.EventHandler(this.BackupForm_Activated);
      ((System.ComponentModel.ISupportInitialize)(this.settingPanel)).EndInit();
      this.settingPanel.ResumeLayout(false);
      this.settingPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.folderOpenButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.backupButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.titleLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.progressFrame)).EndInit();
      this.progressFrame.ResumeLayout(false);
      this.progressFrame.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.backupingPanel)).EndInit();
      this.backupingPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.titleLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.backupedPanel)).EndInit();
      this.backupedPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.frame21)).EndInit();
      this.frame21.ResumeLayout(false);
      this.frame21.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.folderOpenButton2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.okeyButton)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.titleLabel3)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
