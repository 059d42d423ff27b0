/*
 * Shows one common-name record of a given name kind so it can be created, edited, activated,
 * deactivated or deleted through the menu strip, reporting the outcome to the caller through
 * Result. The constructor takes the mode and record, then Initialize builds the menus for the
 * mode, copies the record into the text boxes and only then attaches the change handlers. The
 * first edit enables the Insert or Update menu and sets valueChanged, which stays set until a
 * successful update or a Clear resets it. The active/deactive state is kept in the separate
 * activeKind field, which the AC and DA menus change before the update runs. Each save reads the
 * fields into a clone of commonName, and commonName is replaced only after the DAO call succeeds.
 */
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Common.Types;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cloud.SalonFactory.Main.Shops
{
    /// <summary>
    /// 名称の詳細画面クラスです。
    /// </summary>
    public partial class CommonNameDetailForm : SalonFactoryDetailFormBase
    {
        #region メンバ変数定義

        // データアクセスオブジェクト
        private CommonNameDao commonNameDao = CommonNameDao.Create();

        // 名称　データトランスファーオブジェクト
        private CommonName commonName;

        // 有効区分
        private ActiveKind activeKind;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// オブジェクトを初期化するコンストラクタです。
        /// </summary>
        /// <param name="mode">画面の操作モード</param>
        /// <param name="commonName">名称　データトランスファーオブジェクト</param>
        public CommonNameDetailForm(DetailMode mode, CommonName commonName)
        {
            // Must run before any field is touched, because Initialize and the handlers below use
            // the controls it creates.
            InitializeComponent();

            // パラメータを設定する
            this.mode = mode;
            // Used as given, even though Initialize reads commonName.NameKind before
            // SetCommonNameDetail checks it for null.
            this.commonName = commonName;

            // 画面の戻り値を設定する
            Result = DetailResult.Cancel;

            // 値を初期化する
            Initialize();
        }

        /// <summary>
        /// 値を初期化する
        /// </summary>
        private void Initialize()
        {
            // Layout is suspended while the menus and field values are changed, and resumed at the
            // end of Initialize.
            SuspendLayout();

            // タイトルをセットする
            Text = GetTitle(commonName.NameKind.ItemName);
            // The same text is both the window caption and the in-frame title.
            titleLabel.Text = Text;

            // 詳細画面の初期化
            InitializeForm(Text);

            // 画面の表示形態設定
            DesignCommonNameDetailForm();

            // 制限文字数設定
            longNameTextBox.LimitType = LimitType.None;
            // LimitType.None is set on all three LimitTextBox fields; their MaxLength values come
            // from the designer (100, 25 and 100).
            shortNameTextBox.LimitType = LimitType.None;
            remarkTextBox.LimitType = LimitType.None;

            // 処理解除
            messageKindLabel.MessageTypeClear();

            // 名称の詳細データを設定する
            SetCommonNameDetail();

            // 値変更の監視
            AddValueChangeEvents();

            // The change handlers were attached just above, after SetCommonNameDetail, so filling
            // in the stored values does not count as an edit.
            ResumeLayout(false);
            PerformLayout();
        }


        /// <summary>
        /// コード名称の詳細を設定する
        /// </summary>
        private void SetCommonNameDetail()
        {
            // 値が無かったら
            if (commonName == null)
            {
                // 新規登録の場合は有効を設定
                activeKind = ActiveKind.Active;

                // コード自動を設定する
                codeTextBox.Auto = true;

                // コード名称オブジェクトを生成する
                commonName = new CommonName();
            }
            else
            {
                // 更新の場合
                if (mode == DetailMode.Update)
                {
                    // コードを設定する
                    codeTextBox.Code = commonName.NameCode;
                }
                else
                {
                    // コード自動を設定する
                    codeTextBox.Auto = true;
                }
                // 設定値ごとに表示
                longNameTextBox.Text = commonName.LongName;
                // Assigning Text here raises TextChanged, and Clear relies on valueChanged being
                // true at that point so control_ValueChanged ignores it.
                shortNameTextBox.Text = commonName.ShortName;
                remarkTextBox.Text = commonName.Remark;

                // 有効区分を設定
                activeKind = commonName.ActiveKind.Clone();
            }
        }

        /// <summary>
        /// 画面の表示形態設定
        /// </summary>
        private void DesignCommonNameDetailForm()
        {
            // Update mode gets Update, Active, Deactive and Delete menus; any other mode gets
            // Insert and Clear. In both cases the save menu starts disabled until an edit is made.
            bool updateMode = (mode == DetailMode.Update);

            // In update mode the code is fixed, because it identifies the stored row.
            if (updateMode)
            {
                // 更新登録の場合

                // メニューを表示
                defaultMenu.AddItem(DefaultMenu.MenuType.Update);
                // メニューを無効に設定
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                // 活性化メニューを表示
                defaultMenu.AddItem(DefaultMenu.MenuType.Active);
                // 非活性化メニューを表示
                defaultMenu.AddItem(DefaultMenu.MenuType.Deactive);
                // 削除メニューを表示
                defaultMenu.AddItem(DefaultMenu.MenuType.Delete);

                // コードを操作不可に設定する
                codeTextBox.Enabled = false;

                // 活性/非活性で画面コントロールを連動させる
                this.SetEnabled(commonName.ActiveKind.IsActive());
            }
            else
            {
                // 新規登録の場合

                // 新規登録
                defaultMenu.AddItem(DefaultMenu.MenuType.Insert);
                // 新規登録メニューを無効に設定
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);
                // クリアメニューを表示
                defaultMenu.AddItem(DefaultMenu.MenuType.Clear);

                // コード自動を設定する
                codeTextBox.Auto = true;
            }
        }


        /// <summary>
        /// 活性/非活性で画面コントロールを連動させる
        /// </summary>
        /// <param name="enabled">活性/非活性</param>
        private void SetEnabled(bool enabled)
        {
            // Only the action that changes the current state is shown: an active record shows
            // Deactive, an inactive one shows Active.
            if (enabled)
            {
                // 活性化メニューを非表示
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Active, false);
                // 非活性化メニューを表示
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactive, true);
            }
            else
            {
                // 非活性化メニューを非表示
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Deactive, false);
                // 活性化メニューを表示
                defaultMenu.SetMenuVisible(DefaultMenu.MenuType.Active, true);
            }
            // 項目別に活性/非活性を設定
            longNameTextBox.Enabled = enabled;
            // The code box is not affected here; update mode has already disabled it in
            // DesignCommonNameDetailForm.
            shortNameTextBox.Enabled = enabled;
            remarkTextBox.Enabled = enabled;
        }




        /// <summary>
        /// 項目変更イベントの設定
        /// </summary>
        private void AddValueChangeEvents()
        {
            // All four fields share one handler. The code box reports through CheckedChanged,
            // while the text boxes report through TextChanged.
            codeTextBox.CheckedChanged += new EventHandler(this.control_ValueChanged);
            longNameTextBox.TextChanged += new EventHandler(this.control_ValueChanged);
            shortNameTextBox.TextChanged += new EventHandler(this.control_ValueChanged);
            remarkTextBox.TextChanged += new EventHandler(this.control_ValueChanged);
        }

        /// <summary>
        /// 名称の値変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void control_ValueChanged(object sender, EventArgs e)
        {
            // 値変更済みなら処理しない
            if (this.valueChanged)
            {
                // Once valueChanged is set, further edits are skipped, so the message label is
                // cleared only on the first edit after a save or Clear.
                return;
            }

            // 処理解除
            messageKindLabel.MessageTypeClear();

            // 画面の表示形態設定
            // 更新モードの場合
            if (mode == DetailMode.Update)
            {
                // 更新メニューを有効に設定
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            }
            else
            {
                // 新規登録メニューを有効に設定
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, true);
            }

            // 値が変更されたことを設定
            this.valueChanged = true;
        }

        /// <summary>
        /// メニュークリックイベントの設定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void defaultMenu_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e)
        {
            // 処理ボタンに対応する処理を呼び出す
            switch (e.Id)
            {
                // 閉じる
                case "CL": base.Close(); break;

                // クリア
                case "CR": Clear(); break;

                // 非活性化
                case "DA": this.activeKind.SetDeactive(); UpdateCommonName("DA"); break;

                // 活性化
                case "AC": this.activeKind.SetActive(); UpdateCommonName("AC"); break;

                // 更新
                case "UP": UpdateCommonName("UP"); break;

                // 削除
                case "DL": DeleteCommonName(); break;

                // 新規登録
                case "IN":
                    // InsertCommonName returns false on a failed check or save, and has already
                    // shown its own message in that case.
                    bool result = InsertCommonName();
                    if (!result)
                    {
                        // Returning here leaves the entered values on screen so they can be
                        // corrected.
                        return;
                    }

                    // 登録完了メッセージを表示
                    messageKindLabel.SetMessageType(MessageType.Inserted);

                    // クリアする
                    Clear();
                    // The Inserted message stays visible after Clear, because Clear blocks
                    // control_ValueChanged while it resets the fields.
                    break;
            }
        }

        /// <summary>
        /// 新規登録後の画面クリア処理を実行します
        /// </summary>
        private void Clear()
        {
            // This is set first so the TextChanged events raised by SetCommonNameDetail do not
            // enable Insert or clear the message label.
            this.valueChanged = true;

            // Only the name kind is carried over to the blank record, so the next insert stays in
            // the same kind.
            CommonNameKind kind = new CommonNameKind(this.commonName.NameKind.Kind);

            // 名称の詳細データを初期化
            this.commonName = new CommonName();
            // commonName is no longer null, so SetCommonNameDetail takes its else branch, sets the
            // code back to auto and empties the text boxes.
            this.commonName.NameKind = kind;
            // SetCommonNameDetail clones this value into activeKind, so the next insert starts as
            // active.
            this.commonName.ActiveKind = ActiveKind.Active;

            // コード自動を設定する
            this.codeTextBox.Auto = true;

            // 名称の詳細データを設定する
            SetCommonNameDetail();

            // 画面の表示形態設定
            defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Insert, false);

            // 値が変更されたことを設定
            this.valueChanged = false;
        }

        /// <summary>
        /// 名称情報を更新します。
        /// </summary>
        private void UpdateCommonName(string menuID)
        {
            // 入力値チェック処理
            if (!InputValueCheck())
            {
                // InputValueCheck has already shown a tooltip on the first empty required field.
                return;
            }

            // 画面入力値を組換オブジェクトに展開する
            CommonName updateCommonName = ReadCommonNameDetailForm();

            // 通信中アイコンを表示する
            BeginCommunication();

            // The finally block always runs, so EndCommunication is called on every return below,
            // including the warning and error exits.
            try
            {
                // 対象データが他で更新されていないかチェック
                if (!commonNameDao.ExistData(updateCommonName))
                {
                    // ExistData returning false means the row was changed or removed elsewhere, so
                    // nothing is written.
                    MessageForm.ShowWarning(Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.Messages.WARNING_ROWID_UPDATE);
                    return;
                }
                // UpdateError below decides the result after this call, so the DAO's error state
                // must reflect this call.
                commonNameDao.Update(updateCommonName);

                // エラーならメッセージを表示して終わる
                if (UpdateError(commonNameDao))
                {
                    // When the update fails, commonName and Result are left unchanged, and the
                    // Update menu stays enabled.
                    return;
                }

                // 同一処理で使用できるよう、更新元データに更新後データを反映
                this.commonName = updateCommonName;

                // 戻り地を設定
                this.Result = DetailResult.Updated;

                // 処理定義に従ってメッセージを定義
                switch (menuID)
                {
                    // 更新成功
                    case "UP": messageKindLabel.SetMessageType(MessageType.Updated); break;
                    // 活性化成功
                    case "AC": messageKindLabel.SetMessageType(MessageType.TurnedActive); break;
                    // 非活性化成功
                    case "DA": messageKindLabel.SetMessageType(MessageType.TurnedDeactive); break;
                }

                // 処理定義に従って画面の表示を行う
                // 活性/非活性で画面コントロールを連動させる
                SetEnabled(commonName.ActiveKind.IsActive());

                // 更新ボタンを無効に設定
                defaultMenu.SetMenuEnabled(DefaultMenu.MenuType.Update, false);

                // 値の変更フラグを元に戻す
                this.valueChanged = false;
            }
            finally
            {
                // 通信中アイコンを非表示にする
                EndCommunication();
            }
        }

        /// <summary>
        /// 名称情報を新規登録します。
        /// </summary>
        private bool InsertCommonName()
        {
            // 入力値チェック処理
            if (!InputValueCheck())
            {
                // The caller in defaultMenu_MenuClick then returns without clearing the fields.
                return false;
            }

            // 画面入力値を組換オブジェクトに展開する
            CommonName insertCommonName = ReadCommonNameDetailForm();

            // 通信中アイコンを表示する
            BeginCommunication();

            // The finally block calls EndCommunication on each of the false returns below.
            try
            {
                // コード自動採番の場合自動生成したコードをセット
                if (codeTextBox.Auto)
                {
                    // The code is generated only at save time, from the record's name kind.
                    string code = commonNameDao.GetNewNameCode(insertCommonName.NameKind);

                    // The error state is checked before the returned code is looked at.
                    if (commonNameDao.IsError())
                    {
                        // SearchError handles known errors; any other error falls through to the
                        // generic message.
                        if (!SearchError(commonNameDao))
                        {
                            Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                        }
                        return false;
                    }

                    // A null code with no error means no code is left for this kind, so the record
                    // cannot be inserted.
                    if (code == null)
                    {
                        Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.MessageError("名称コードが最大値を超えました。新規名称コードを自動で作成できません。");
                        return false;
                    }

                    // The generated code goes onto the clone only, so commonName is not changed if
                    // the insert then fails.
                    insertCommonName.NameCode = code;
                }
                else
                {
                    // A manually entered code is used as is; a duplicate is detected by the insert
                    // below.
                    insertCommonName.NameCode = codeTextBox.Code;
                }

                // 登録処理を実行する
                if (commonNameDao.Insert(insertCommonName) != 1)
                {
                    // 重複エラーなら
                    if (commonNameDao.IsDuplicate())
                    {
                        // The warning names the entered code and the kind's item name, and the
                        // tooltip then points the user at the code box.
                        MessageForm.ShowWarning(Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.Messages.GetWarningDuplicate("コード( " + codeTextBox.Code + " )", commonName.NameKind.ItemName));
                        ShowInputErrorInputToolTip("コード", codeTextBox);
                    }
                    else
                    {
                        // Any non-duplicate failure is reported through InsertError.
                        InsertError(commonNameDao);
                    }

                    // Any row count other than 1 is treated as a failure.
                    return false;
                }

                // 一覧で使用できるように情報を保存する
                this.commonName = insertCommonName;

                // 戻り値を登録終了にする
                this.Result = DetailResult.Inserted;

                // Result is set to Inserted before returning, and the caller then clears the form
                // for the next entry.
                return true;
            }
            finally
            {
                // 通信中アイコンを非表示にする
                EndCommunication();
            }
        }


        /// <summary>
        /// コード名称情報を削除します。
        /// </summary>
        private void DeleteCommonName()
        {
            // 通信中アイコンを表示する
            BeginCommunication();

            // The outer finally calls EndCommunication even though the inner block around Delete
            // also calls it.
            try
            {
                //対象データが他で更新されていないかチェック
                if (!commonNameDao.ExistData(commonName))
                {
                    // The record was changed or removed elsewhere since it was loaded, so the
                    // delete is not attempted.
                    MessageForm.ShowWarning(Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.Messages.WARNING_ROWID_DELETE);

                    return;
                }

                //削除処理の前に削除対象使用中データかチェック
                IList<string> dataKindNameList = commonNameDao.UsingCheck(this.commonName.NameKind, this.codeTextBox.Code); 
                // useChecking is assigned only after the error check, from the number of usages
                // found.
                bool useChecking;
                // Error state from UsingCheck is tested before its list is used.
                if (commonNameDao.IsError())
                {
                    if (!SearchError(commonNameDao))
                    {
                        Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.MessageError("予期せぬエラーが発生しました。");
                    }
                    return;
                }

                // 名称使用中かつDBアプリ共通設定の【検索一覧にて削除可能なマスタを限定する】が
                // 「はい」でないなら処理を終了する。
                useChecking = dataKindNameList.Count > 0;
                // & evaluates both sides, but neither side changes anything, so the result is the
                // same as &&. Deletion is blocked only when the record is in use and DeleteMaster
                // is off.
                if (useChecking & !ResourceManager.UserConfig.Data.DeleteMaster)
                {
                    // The list starts with a line break, and each name adds another. For names A
                    // and B, this gives a blank line and then A and B on their own lines.
                    string parentMessage = "\r\n";
                    foreach (string dataKindName in dataKindNameList)
                    {
                        parentMessage = parentMessage + "\r\n" + dataKindName;
                    }
                    MessageForm.ShowWarning("他のデータで既に使用されているため、このデータを削除することはできません。" + parentMessage);
                    // The record is left untouched and the form stays open.
                    return;
                }

                // 削除確認ダイアログを表示する
                DialogResult dr = MessageForm.ShowQuestion(Cloud.SalonFactory.Common.Sys.SalonFactoryCommon.Messages.GetQuestionDelete(useChecking));

                // 処理を中断したら
                if (dr != DialogResult.Yes)
                {
                    // Any answer other than Yes cancels, with nothing deleted.
                    return;
                }

                // 削除処理を実行する
                BeginCommunication();

                // This inner try/finally wraps only the Delete call with its own begin/end pair.
                try
                {
                    // UsingCheck used codeTextBox.Code, but the delete is given the loaded
                    // commonName record.
                    commonNameDao.Delete(commonName);
                }
                finally
                {
                    EndCommunication();
                }

                // エラーが無いか確認
                if (DeleteError(commonNameDao))
                {
                    // DeleteError has shown the problem, and the form stays open with its record.
                    return;
                }

                // 削除したデータを破棄する
                commonName = null;

                // 戻り値を削除終了にする
                this.Result = DetailResult.Deleted;

                // 削除メッセージを表示する
                MessageForm.ShowInfo("削除しました");

                // 画面を閉じる。
                Close();
            }
            finally
            {
                // 通信中アイコンを非表示にする
                EndCommunication();
            }
        }

        /// <summary>
        /// 入力値をチェックする
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool InputValueCheck()
        {
            // コードが空白なら
            if (codeTextBox.IsEmpty())
            {
                // The checks run in screen order, and only the first empty field gets a tooltip.
                ShowInputErrorInputToolTip("コード", codeTextBox);
                return false;
            }

            // 正式名称が空白なら
            if (longNameTextBox.Text.Trim() == "")
            {
                // Trim means a name made only of spaces counts as empty.
                ShowInputErrorInputToolTip("正式名称", longNameTextBox);
                return false;
            }
            
            // 略式名称が空白なら
            if (shortNameTextBox.Text.Trim() == "")
            {
                ShowInputErrorInputToolTip("略式名称", shortNameTextBox);
                return false;
            }
            // The remark is optional and is not checked.
            return true;
        }

        /// <summary>
        /// 画面入力値を組換オブジェクトに展開する
        /// </summary>
        /// <returns></returns>
        private CommonName ReadCommonNameDetailForm()
        {
            // Edits go onto a clone, so the form's commonName changes only when a save succeeds.
            CommonName read = this.commonName.Clone();
            read.LongName = longNameTextBox.Text;
            read.ShortName = shortNameTextBox.Text;
            read.Remark = remarkTextBox.Text;
            // The AC and DA menus change activeKind before the update, and that state reaches the
            // saved record here. NameCode is not read here; it comes from the clone or from
            // InsertCommonName.
            read.ActiveKind.Kind = activeKind.Kind;
            return read;
        }
        #endregion

        /// <summary>
        /// The designer wires this empty handler to the remark box. Change tracking for that box
        /// goes through control_ValueChanged instead.
        /// </summary>
        private void remarkTextBox_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
