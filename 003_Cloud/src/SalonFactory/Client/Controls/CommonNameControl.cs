/*
 * A composite control that shows the active code names of one kind in a drop-down list, with an
 * edit button beside it and a label that anchors a tooltip. SetKind rebuilds the bound list from
 * the DAO, with a blank first entry. The Code setter looks the code up and, when no record is
 * found, adds a placeholder entry before selecting it. The edit button checks the current user's
 * permission, opens an edit form created by reflection for the current kind, then reloads the list
 * and raises EditFormClosed. Combo selection changes update the stored code and are re-raised
 * through the control's own SelectedValueChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;

using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Client.Controls
{
    /// <summary>
    /// コード名称を操作するクラスです。
    /// </summary>
    public sealed class CommonNameControl : AbstractControlBase
    {
        private ComboBox comboBox;
        private ButtonSS button;
        private ToolTip toolTip;
        private Label label;
        private bool buttonVisible = true;
        private CommonNameKind commonNameKind;
        private string code;
        /// <summary>
        /// Created once per control and reused for every list reload and code lookup.
        /// </summary>
        private CommonNameDao dao = CommonNameDao.Create();
        /// <summary>
        /// Backing delegate for this control's SelectedValueChanged, which hides the base event, so
        /// handlers fire only when the combo's selection changes.
        /// </summary>
        private EventHandler selectedValueChanged;
        private EventHandler editFormClosed;
        /// <summary>
        /// Bound to the combo as its DataSource; it stays null until SetKind first runs, and the
        /// Code setter then only sets SelectedValue.
        /// </summary>
        private List<CommonName> dataList;

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public CommonNameControl()
        {
            // Defaults give GetKind and Code non-null values before SetKind is ever called.
            this.commonNameKind = new CommonNameKind();
            this.code = "";
            this.SuspendLayout();
            // 
            // comboBox
            // 
            this.comboBox = new ComboBox();
            this.comboBox.DisplayMember = "ShortName";
            this.comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox.TabIndex = 0;
            this.comboBox.ValueMember = "NameCode";
            this.comboBox.SelectedValueChanged += new EventHandler(comboBox_SelectedValueChanged);
            // 
            // button
            // 
            this.button = new ButtonSS();
            this.button.BeginInit();
            this.button.Size = new System.Drawing.Size(40, 20);
            // Placed against the initial width; OnLayout repositions the button once the real
            // width is known.
            this.button.Location = new System.Drawing.Point(this.Width - this.button.Width, 0);
            this.button.TabIndex = 1;
            this.button.Text = "編集";
            this.button.Click += new EventHandler(ButtonClick);
            this.button.EndInit();
            // 
            // label
            // 
            this.label = new Label();
            this.label.AutoSize = true;
            this.label.Text = "";
            // 
            // AbstractControl_CommonName
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.comboBox, this.button, this.label});
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // Stores the selected item's NameCode (the ValueMember) before notifying listeners, so
            // handlers that read Code see the new value.
            this.code = this.comboBox.SelectedValue.ToString();

            if(this.selectedValueChanged != null)
            {
                this.selectedValueChanged(this, EventArgs.Empty);
            }
        }
        
        /// <summary>
        /// Without the permission, a balloon tooltip on the label explains why and the edit form is
        /// not opened.
        /// </summary>
        private void ButtonClick(object sender, EventArgs e)
        {
            //権限がない旨をツールチップで表示
            if(!ResourceManager.CurrentUser.AuthorizeFlag.IsAble(92))
            {
                // Created on the first denied click and reused on later ones.
                if(this.toolTip == null)
                {
                    this.toolTip = new ToolTip();
                    this.toolTip.AutomaticDelay = 0;
                    this.toolTip.AutoPopDelay = 0;
                    this.toolTip.InitialDelay = 0;
                    this.toolTip.IsBalloon = true;
                    this.toolTip.ReshowDelay = 0;
                    this.toolTip.ToolTipIcon = ToolTipIcon.Info;
                }

                string text = "編集権限が設定されていません。";

                this.toolTip.SetToolTip(this.label, text);
                // Shown for 1000 ms over the label, which OnLayout centers under the button.
                this.toolTip.Show(text, this.label, 1000);

                return;
            }

            // Creates the form type named by CommonNameTypeName in the main assembly, passing the
            // current kind as the only constructor argument; if the result is not a Form, nothing
            // further happens.
            Form form = ResourceManager.MainAssembly.CreateInstance(ResourceManager.CommonNameTypeName, false, BindingFlags.CreateInstance, null, new object[] { this.commonNameKind }, null, null) as Form;

            if(form != null)
            {
                // ShowDialog blocks until the form closes, so the reload below sees any edits made
                // in it.
                form.ShowDialog();
                // Reloads from the DAO so edits appear; the DataSource is replaced and no
                // requested entry is passed, so any placeholder entry is dropped.
                this.SetKind(this.commonNameKind);

                if(editFormClosed != null)
                {
                    this.editFormClosed(this, EventArgs.Empty);
                }
            }
        }
        
        /// <summary>
        /// 編集ボタンを表示するかどうかを取得または設定します。
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [Description("「編集」ボタンを表示するかを指定します。")]
        [Category("表示")]
        public bool ButtonVisible
        {
            get
            {
                return this.buttonVisible;
            }
            set
            {
                this.buttonVisible = value;
                // Forces a layout pass so the visibility change applies immediately.
                this.OnLayout(new LayoutEventArgs(this, null));
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            // Layout is skipped while the width is zero, for example during construction.
            if(this.Width > 0)
            {
                this.button.Visible = this.buttonVisible;
                // The label is the tooltip anchor, so it is hidden together with the button.
                this.label.Visible = this.buttonVisible;

                //コンボボックスの高さがボタンより高ければこちらを基準にする
                if(this.comboBox.Height > this.button.Height)
                {
                    this.button.Top = 0;
                    this.Height = this.comboBox.Height;
                }
                else
                {
                    // Centers the combo vertically: with a button 20 high and a combo 16 high, Top
                    // = (20 - 16) / 2 = 2.
                    this.comboBox.Top = (this.button.Height - this.comboBox.Height) / 2;
                    this.Height = this.button.Height;
                }

                // Example: width 200 and button width 40 give a combo width of 155, button Left
                // 160 and label Left 180, the button's center.
                this.comboBox.Width = this.Width - (this.button.Width + 5);
                this.button.Left = this.comboBox.Width + 5;
                this.label.Left = this.button.Left + (this.button.Width / 2);
            }
        }
        
        /// <summary>
        /// コード名称の種別を取得します。
        /// </summary>
        /// <returns>コード名称の種別。</returns>
        public CommonNameKind GetKind()
        {
            return this.commonNameKind;
        }

        /// <summary>
        /// コード名称の種別を指定します。
        /// </summary>
        /// <param name="kind">コード名称の種別。</param>
        public void SetKind(CommonNameKind kind)
        {
            this.SetKind(kind, null);
        }

        /// <summary>
        /// コード名称の種別を指定します。
        /// </summary>
        /// <param name="kind">コード名称の種別。</param>
        /// <param name="commonName">表示対象のコード名称。</param>
        public void SetKind(CommonNameKind kind, CommonName commonName)
        {
            // A fresh list on each call; assigning it as the DataSource resets the combo's items
            // and selection.
            this.dataList = new List<CommonName>();
            this.commonNameKind = kind;

            // The blank first item gives the user an empty choice.
            this.dataList.Add(new CommonName());

            bool exist = false;
            IList<CommonName> list = this.dao.GetSubCommonNameList(kind);

            if(list != null)
            {
                foreach(var i in list)
                {
                    if(i.ActiveKind.IsActive())
                    {
                        this.dataList.Add(i);

                        // Records whether the requested entry is already among the active entries,
                        // so it is not added twice.
                        if(commonName != null && !exist && i.NameCode.Equals(commonName.NameCode))
                        {
                            exist = true;
                        }
                    }
                }
            }

            // An entry that is inactive or missing from the active list but has a non-empty code
            // is appended last, so it can still be shown and selected.
            if(commonName != null && !exist && commonName.NameCode != "")
            {
                this.dataList.Add(commonName);
            }

            this.comboBox.DataSource = this.dataList;
        }

        /// <summary>
        /// コードを取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("コードです。")]
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                try
                {
                    // When SetKind has not run yet, the value is only assigned to SelectedValue
                    // below.
                    if(this.dataList != null)
                    {
                        if(string.IsNullOrEmpty(value))
                        {
                            // Null or empty selects "" and returns without reloading the list.
                            this.comboBox.SelectedValue = "";
                            return;
                        }

                        // The lookup key is the kind's Kind followed by the code, e.g. Kind "K"
                        // and code "05" give "K05".
                        CommonName commonName = this.dao.GetCommonName(this.commonNameKind.Kind + value);

                        // For an unknown code, a placeholder labelled 削除(code) keeps the stored
                        // code visible and selectable.
                        if(commonName == null)
                        {
                            commonName = new CommonName();
                            commonName.NameCode = value;
                            commonName.ShortName = "削除(" + value + ")";
                        }

                        // Rebuilds the list so the found entry or the placeholder is present
                        // before it is selected.
                        SetKind(this.commonNameKind, commonName);
                    }

                    this.comboBox.SelectedValue = value;
                }
                catch
                {
                    // Any exception during lookup or selection falls back to selecting "".
                    this.comboBox.SelectedValue = "";
                }
            }
        }

        /// <summary>
        /// 名称を取得します。
        /// </summary>
        [Category("表示")]
        [Description("名称です。")]
        public string ShortName
        {
            get
            {
                return ((CommonName)this.comboBox.SelectedItem).ShortName;
            }
        }

        /// <summary>
        /// テキストを取得します。
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text
        {
            get
            {
                return base.Text;
            }
        }
        
        /// <summary>
        /// コード名称が選択された時に発生します。
        /// </summary>
        public new event EventHandler SelectedValueChanged
        {
            // Routes to the private delegate raised in comboBox_SelectedValueChanged, not to the
            // base control's event.
            add
            {
                this.selectedValueChanged += value;
            }
            remove
            {
                this.selectedValueChanged -= value;
            }
        }
        
        /// <summary>
        /// 編集が終了した場合に発生します。
        /// </summary>
        public event EventHandler EditFormClosed
        {
            // Raised only after the edit form closes and the list has been reloaded.
            add
            {
                this.editFormClosed += value;
            }
            remove
            {
                this.editFormClosed -= value;
            }
        }
    }
}
