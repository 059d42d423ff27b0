/*
 * Shows one register's name and remark, either to create a new entry or to edit an existing one;
 * the mode depends on whether the constructor got a Register. The constructor sets the mode and
 * the DAO, then Initilize fills the fields before it hooks TextChanged, so loading values does not
 * mark the form as edited. The first edit enables the menus once through the shared valueChanged
 * flag. Menu ids route to Insert, Update or Delete, and each wraps its DAO calls in
 * BeginCommunication/EndCommunication and sets Result on success.
 */
using System;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Slips {
    public partial class RegisterDetailForm : SalonFactoryDetailFormBase {

        /// <summary>
        /// Created once per form by RegisterDao.Create and used for every code fetch, write and
        /// check; the *Error helpers are passed it after each write.
        /// </summary>
        RegisterDao registerDao;

        /// <summary>
        /// Null in New mode. In Update mode it holds the loaded entry, which is used for the
        /// conflict checks and replaced by the saved copy after each successful update.
        /// </summary>
        Register register;

        /// <summary>
        /// 新規用
        /// </summary>
        public RegisterDetailForm()
            : this(null) {
        }

        public RegisterDetailForm(Register register) {
            // InitializeComponent must run before Initilize, which writes to the designer-created
            // controls.
            InitializeComponent();

            // FF　ウィンドウのサイズ記憶機能を使わないように成ります。
            this.saveSize = false;

            this.register = register;
            // A null register selects New mode, and this matters because Update and Delete
            // dereference register.
            this.mode = (register == null) ? DetailMode.New : DetailMode.Update;
            registerDao = RegisterDao.Create();
            Initilize();
        }

        private void Initilize() {
            this.SuspendLayout();

            Text = GetTitle("レジ");
            title1.Text = Text;
            InitializeForm(Text);

            // POSの場合。
            title1.IsAvailable = ResourceManager.Option.IsPosAvailable();

            // メニューバー
            defaultMenu1.AddItem(DefaultMenu.MenuType.Clear);
            defaultMenu1.AddItem(DefaultMenu.MenuType.Update);
            defaultMenu1.AddItem(DefaultMenu.MenuType.Delete);
            // Clear and Update start disabled until value_Changed runs; New mode shows only Clear,
            // while Update mode shows Update and Delete.
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Clear, false);
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
            defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Clear, mode == DetailMode.New);
            defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Update, mode == DetailMode.Update);
            defaultMenu1.SetMenuVisible(DefaultMenu.MenuType.Delete, mode == DetailMode.Update);

            messageKindLabel1.MessageTypeClear();

            // The fields are filled before the TextChanged handlers are attached below, so this
            // load does not count as an edit.
            if (mode == DetailMode.Update) {
                nameTextBox.Text = register.Name;
                remarkTextBox.Text = register.Remark;
            }

            nameTextBox.TextChanged += new EventHandler(value_Changed);
            remarkTextBox.TextChanged += new EventHandler(value_Changed);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void value_Changed(object sender, EventArgs e) {
            // Only the first edit after loading or saving does work here; later keystrokes return
            // early until Insert or Update resets valueChanged.
            if (valueChanged) {
                return;
            }
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Clear, true);
            defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, true);
            messageKindLabel1.MessageTypeClear();
            valueChanged = true;
        }

        #region button_Click

        /// <summary>
        /// Dispatches on the menu item's string id; unknown ids match no case and do nothing.
        /// </summary>
        private void defaultMenu1_MenuClick(object sender, Cloud.SalonFactory.Client.ComponentModel.MenuClickEventArgs e) {
            switch (e.Id) {
                case "CL":
                    Close();
                    break;
                case "IN":
                    Insert();
                    break;
                case "UP":
                    Update();
                    break;
                case "DL":
                    Delete();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Copies the two text boxes onto the given DTO and returns that same instance; Insert
        /// passes a fresh Register and Update passes a clone.
        /// </summary>
        private Register GetRegister(Register dto) {
            dto.Name = nameTextBox.Text;
            dto.Remark = remarkTextBox.Text;
            return dto;
        }

        #region 各処理

        private void Insert() {
            // An empty name stops here with a tooltip, but a name of only spaces passes this
            // check.
            if (nameTextBox.Text == "") {
                ShowInputErrorInputToolTip("名前", nameTextBox);
                return;
            }

            Register dto = GetRegister(new Register());
            BeginCommunication();
            try {

                // レジコードを取得
                dto.RegisterCode = registerDao.GetNewRegisterCode();
                // A null code ends the insert with nothing written, and the finally block still
                // calls EndCommunication.
                if (dto.RegisterCode == null)
                    return;

                // レジの登録
                registerDao.Insert(dto);
                if(InsertError(registerDao))
                    return;

                // Clearing the boxes runs value_Changed, which returns early while valueChanged is
                // still true; the flag and the Clear menu are reset below, so the next typed
                // character counts as a new edit.
                nameTextBox.Text = "";
                remarkTextBox.Text = "";

                messageKindLabel1.SetMessageType(MessageType.Inserted);
                valueChanged = false;
                defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Clear, false);
                // Result stays Inserted while the form remains open for another entry.
                Result = DetailResult.Inserted;
            } finally {
                EndCommunication();
            }
        }

        private void Update() {
            if (nameTextBox.Text == "") {
                ShowInputErrorInputToolTip("名前", nameTextBox);
                return;
            }

            // Edits go onto a clone, so the held entry stays as loaded until the update succeeds;
            // only then does the update below replace it.
            Register dto = this.GetRegister(register.Clone());

            BeginCommunication();
            try {
                // This check uses the held pre-edit register; when it returns false, a warning is
                // shown and nothing is written.
                if (!registerDao.ExistData(register)) {
                    // 競合チェック
                    MessageForm.ShowWarning("他のＰＣで変更されているため\n変更できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、変更作業をしてください。");
                    return;
                }

                // レジの更新
                registerDao.Update(dto);
                if (UpdateError(registerDao))
                    return;

                messageKindLabel1.SetMessageType(MessageType.Updated);
                // The next ExistData check then compares against what was just written.
                this.register = dto;
                valueChanged = false;
                defaultMenu1.SetMenuEnabled(DefaultMenu.MenuType.Update, false);
                Result = DetailResult.Updated;
            } finally {
                EndCommunication();
            }
        }

        private void Delete() {
            BeginCommunication();
            try {
                if (!registerDao.ExistData(register)) {
                    // 競合チェック
                    MessageForm.ShowWarning("他のＰＣで変更されているため\n削除できません。\n\n選択元画面の「再表示」ボタンで\n最新の内容にしてから、\n再度、削除作業をしてください。");
                    return;
                }

                // データチェック
                if (registerDao.IsUse(register.RegisterCode)) {
                    MessageForm.ShowWarning("他のデータで既に使用されているため、このデータを削除することはできません。");
                    return;
                }


                // Confirmation comes only after both server checks pass, so the user is never
                // asked about an entry that cannot be deleted.
                DialogResult res = MessageForm.ShowQuestion("削除してもよろしいですか？");
                if (res != System.Windows.Forms.DialogResult.Yes)
                    return;

                // レジの削除
                registerDao.Delete(register.Clone());
                // On failure the form stays open and Result is not set to Deleted.
                if (DeleteError(registerDao))
                    return;

                messageKindLabel1.SetMessageType(MessageType.Deleted);
                Result = DetailResult.Deleted;

                // Close runs inside the try block, so EndCommunication in the finally block still
                // runs afterwards.
                Close();
            } finally {
                EndCommunication();
            }
        }

         #endregion
    }
}
