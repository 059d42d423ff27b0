/*
 * Hosts the registration-flow control and reacts to its three events: showing registration
 * instructions in one reusable browser window, closing that window along with the form, and
 * running the registration dialog. Registration opens an input dialog between BeginCommunication
 * and EndCommunication. Only when that dialog returns OK does it disable the register button, tell
 * the user to restart and log in again, and set the shared registered-user flag. A size-change
 * handler forces a fixed size, so the form cannot effectively be resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Cloud.SalonFactory;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Options
{
    /// <summary>
    /// ユーザー登録の画面を表す
    /// </summary>
    public partial class UserRegFlowForm : SalonFactoryFormBase
    {
        // *************************************************************************
        //                         コンストラクタ
        // *************************************************************************

        public UserRegFlowForm()
        {
            // InitializeComponent wires the three control events and the SizeChanged handler, so
            // none of the handlers below run without it.
            InitializeComponent();
        }


        // *************************************************************************
        //                       コントロールイベント
        // *************************************************************************

        //
        // ユーザー登録の方法を表示するためのコントロールイベント
        //
        private void userRegFlowControl1_UserRegMethodLinkClick(object sender, EventArgs e)
        {
            // 初期化中はほかの処理を受け付けない
            BeginInitialize();

            // The try/finally keeps EndInitialize paired with BeginInitialize even if creating or
            // showing the browser throws.
            try
            {
                // ユーザー登録の方法をブラウザで表示する
                if (this.webBrowser == null || webBrowser.IsDisposed)
                    this.webBrowser = new Cloud.SalonFactory.Main.Common.BrowserForm("ユーザー登録の方法", ResourceManager.ClientConfigs.Urls.UserRegMethod, "");
                // Both a new window and an existing open one reach these two calls, so a repeated
                // click raises the existing window rather than opening another.
                webBrowser.Show();
                webBrowser.BringToFront();
            }
            finally
            {
                // 初期化中に停止した処理を行う
                EndInitialize();
            }
        }


        //
        // 閉じるボタンが押された時の処理
        //
        private void userRegFlowControl1_CloseButtonClick(object sender, EventArgs e)
        {
            // The browser field stays null until the instructions link is first clicked.
            if (this.webBrowser != null)
                this.webBrowser.Close();
            this.Close();
        }

        //
        // 利用登録ボタンが押された時の処理
        //
        private void userRegFlowControl1_UserRegButtonClick(object sender, EventArgs e)
        {
            // 通信中な場合は登録ボタンを連打されたくないので、
            // 先に通信ランプを開始しておく
            BeginCommunication();
            try
            {
                // ユーザー登録情報を入力する
                UserRegInfoForm form = new UserRegInfoForm(null);
                // Any result other than OK leaves the button enabled and the flag unchanged; the
                // return still passes through finally, so EndCommunication runs.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // 登録中 ⇒ ボタンを使用不可
                userRegFlowControl1.UserRegButtonEnabled = false;

                // 登録が成功したらフラグを更新しておく
                MessageForm.ShowInfo("本登録ユーザーとしてご利用になるには\r\nサロンファクトリーを再起動後\r\n再度ログインしてください。");
                ResourceManager.RegisterdUser = true;
            }
            finally
            {
                // 通信が終わった
                EndCommunication();
            }
        }


        // *************************************************************************
        //                    リサイズ時にサイズを戻す
        // *************************************************************************

        private void UserRegFlowForm_SizeChanged(object sender, EventArgs e)
        {
            // Whatever size the user drags to, the outer size snaps back to 402x724, which differs
            // from the 396x692 ClientSize set in the designer.
            this.Size = new System.Drawing.Size(402, 724);
        }
    }
}
