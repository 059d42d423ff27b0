/*
 * Loads the customer's contract through optionDao and shows it on three tabs: options, application
 * details and payment details. The change button opens Option3Form on the matching page, and the
 * contract is reloaded once that dialog closes. The change button's label and enabled state follow
 * the tab being entered. The payment tab's links open configured addresses, either in the default
 * handler or in an in-app browser window.
 */
namespace Cloud.SalonFactory.Main.Options
{
  #region Option3ChabgeForm クラス
  /// <summary>
  /// オプション変更画面
  /// </summary>
  public partial class Option3ChabgeForm : SalonFactoryFormBase
  {
    /// <summary>オプション情報への接続オブジェクト</summary>
    private Cloud.SalonFactory.Client.Data.DAO.OptionDao optionDao;
    /// <summary>契約情報</summary>
    private Cloud.SalonFactory.Client.Data.DTO.Option3 option3;

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public Option3ChabgeForm()
    {
      // Must run before Initialize, because SetOption3 writes into the tab controls that
      // InitializeComponent creates.
      InitializeComponent();

      Initialize();
    }
    #endregion

    #region Initialize
    /// <summary>
    /// 初期化
    /// </summary>
    private void Initialize()
    {
      saveLocation = false;				// 初期値使用

      saveSize = false;							// 初期値使用

      // 画面の共通初期化メソッドをコールする
      InitializeForm("オプション");

      //画面の中央に表示
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

      //オプション情報への接続オブジェクトを生成
      optionDao = Cloud.SalonFactory.Client.Data.DAO.OptionDao.Create();

      // 契約情報
      SetOption3();

      // 入力エラーがあったら終了
      if (CheckInitializeError(optionDao))
      {
        return;
      }
    }
    #endregion

    #region OnResize
    /// <summary>
    /// OnResize
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnResize(System.EventArgs e)
    {
      // Base first so layout and events run before the background is rebuilt for the new size.
      base.OnResize(e);

      // サイズの取得
      int width = ClientRectangle.Width;
      // Bitmap throws on a zero or negative size, which a minimized form can report, so no image
      // is built then.
      if (width <= 0)
      {
        return;
      }
      int height = ClientRectangle.Height;
      if (height <= 0)
      {
        return;
      }

      // オフスクリーンの生成
      System.Drawing.Image image = new System.Drawing.Bitmap(width, height);
      // The background fills the client area less a margin; a 632x686 client gets a 628x682
      // rectangle at (1,3).
      using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(image))
      {
        // 背景画像の描画
        Client.Controls.ControlUtil.DrawBackgroud(g,
          new System.Drawing.Rectangle(1, 3, width - 4, height - 4));
      }

      // 値の保持
      BackgroundImage = image;
    }
    #endregion

    #region SetOption3
    /// <summary>
    /// 契約情報を設定します。
    /// </summary>
    private void SetOption3()
    {
      // 契約情報の取得
      option3 = optionDao.NewOption3();

      // エラーの確認
      if (optionDao.IsError())
      {
        // エラーの検索
        if (!SearchError(optionDao))
        {
          // 予期せぬエラー
          Cloud.SalonFactory.Common.Sys.SalonFactoryCommon
            .MessageError("予期せぬエラーが発生しました。");
        }

        // On error the three tab controls are not refreshed, so they keep the data they showed
        // before.
        return;
      }

      // コントロールにデータを設定
      option3OptionControl.SetOption3(option3);
      option3ApplyControl.SetOption3(option3);
      option3CreditControl.SetOption3(option3);
    }
    #endregion

    #region canselButton_Click

    /// <summary>
    /// キャンセルボタンのクリック
    /// </summary>
    private void canselButton_Click(object sender, System.EventArgs e)
    {
      // 画面を閉じる
      this.Close();
    }
    #endregion

    #region changeButton_Click
    /// <summary>
    /// オプション変更ボタンのクリック
    /// </summary>
    private void changeButton_Click(object sender, System.EventArgs e)
    {
      // ActiveIndex counts from 0 and Option3Form is given a number counting from 1, so the
      // options tab gives 1 and the payment tab gives 3.
      Option3Form frm = new Option3Form(c3Tab.ActiveIndex + 1);
      frm.ShowDialog(this);

      // ShowDialog blocks until the dialog closes, so this reload picks up whatever the dialog
      // saved.
      SetOption3();
    }
    #endregion

    #region c3Tab_PanelIndexChanging
    /// <summary>
    /// C3Tabの状態が変わる際に発生
    /// </summary>
    private void c3Tab_PanelIndexChanging(object sender, Client.ComponentModel.PanelChangeEventArgs e)
    {
      // Runs before the switch, using the index being entered; until the first switch, the label
      // set in the designer stays.
      switch (e.NextIndex)
      {
        case 0:
          changeButton.Text = "オプションの追加・変更";
          // Disabled only when both the server-type change and the license change are refused; if
          // either is allowed, the button stays usable.
          changeButton.Enabled = !option3.IsServerTypeChangeNG || !option3.IsLicenseChangeNG;
          break;
        case 1:
          changeButton.Text = "お申込情報の変更";
          changeButton.Enabled = true;
          break;
        case 2:
          changeButton.Text = "お支払情報の変更";
          changeButton.Enabled = false;
          break;
      }
      changeButton.EndInit();
    }
    #endregion

    #region pdfButton_Click
    /// <summary>
    /// 専用パスワード用振込票の表示ボタンのクリック
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void pdfButton_Click(object sender, System.EventArgs e)
    {
      // Process.Start hands the configured address to the shell, which opens it in the default
      // handler outside this application.
      System.Diagnostics.Process.Start(Client.Sys.ResourceManager.ClientConfigs.Urls.DebitForm);
    }

    #endregion

    #region sampleLabel_Click
    /// <summary>
    /// 専用パスワード用振込票の記入例のクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void sampleLabel_Click(object sender, System.EventArgs e)
    {
      // Unlike the PDF button, the sample opens inside the application, in a BrowserForm titled
      // with the given caption.
      Cloud.SalonFactory.Main.Common.BrowserForm.Show(
        Cloud.SalonFactory.Client.Sys.ResourceManager.ClientConfigs.Urls.DebitSample, "記入例");
    }
    #endregion

    /// <summary>
    /// AdobeReader最新版ダウンロードボタンのクリックイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void readerButton_Click(object sender, System.EventArgs e)
    {
      // readerButton is a PictureBox showing a logo, so this Click handler is what makes it act as
      // a button.
      System.Diagnostics.Process.Start(Client.Sys.ResourceManager.ClientConfigs.Urls.AdobeReader);
    }
  }
  #endregion
}
