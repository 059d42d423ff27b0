/*
 * Shows common-name entries of one kind, loaded through CommonNameDao, as a checkable list that
 * displays ShortName and uses NameCode as the value. SetKind stores the kind and reloads every
 * entry. The setters reload only active entries of the stored kind and check those that match a
 * list or a comma-separated code string. The getters return the checked items, their codes joined
 * by commas, or their short names joined by "、". SetKind should run before the setters, because
 * they read the stored kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Data.DTO;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Main.Customers.Controls {
    public class CommonNameCheckedList : CheckedListControl {
        /// <summary>
        /// Kind read by every reload; until SetKind runs it is a fresh CommonNameKind.
        /// </summary>
        private CommonNameKind commonNameKind;

        public CommonNameCheckedList() {
            commonNameKind = new CommonNameKind();

            this.SuspendLayout();
            this.FormattingEnabled = true;
            this.Size = new System.Drawing.Size(120, 46);
            this.DisplayMember = "ShortName";
            this.TabIndex = 0;
            this.ValueMember = "NameCode";
            this.CheckOnClick = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// 區分を取得します。
        /// </summary>
        public CommonNameKind GetKind() {
            return commonNameKind;
        }

        /// <summary>
        /// 区分を設定します。
        /// </summary>
        public void SetKind(CommonNameKind kind) {
            this.commonNameKind = kind;
            // The list is cleared first, so a null result from the DAO leaves it empty and raises
            // no OnItemChecked.
            this.Items.Clear();

            CommonNameDao dao = CommonNameDao.Create();
            // Unlike the setters, this load keeps entries whatever their ActiveKind.
            IList<CommonName> commonNameList = dao.GetSubCommonNameList(kind);
            if (commonNameList == null) { return; }

            for (int i = 0; i < commonNameList.Count; i++) {
                Items.Add(commonNameList[i]);
            }

            // Raised once after the whole list is rebuilt, not once per added item.
            OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックリストでチェックされた値リストを取得する
        /// </summary>
        public IList<CommonName> GetCheckedCommonNameList() {
            IList<CommonName> checkedList = new List<CommonName>();
            foreach (CommonName item in CheckedItems) {
                checkedList.Add(item);
            }
            return checkedList;
        }

        /// <summary>
        /// チェックリストにチェックするカスタマイズタイプをしてする
        /// </summary>
        public void SetCheckedCommonNameList(IList<CommonName> checkedList) {
            CommonNameDao dao = CommonNameDao.Create();
            IList<CommonName> commonNameList = dao.GetSubCommonNameList(commonNameKind);

            Items.Clear();
            if (commonNameList == null) { return; }

            foreach (CommonName item in commonNameList) {
                if (item.ActiveKind.IsActive()) {
                    // Matching uses checkedList.Contains, so it depends on CommonName equality
                    // rather than on NameCode; checkedList must not be null.
                    Items.Add(item, checkedList.Contains(item));
                }
            }

            OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックリストでチェックされた数値リストを取得する
        /// </summary>
        public string GetCheckedText() {

            StringBuilder checkedTextSb = new StringBuilder();
            foreach (CommonName item in CheckedItems) {
                checkedTextSb.Append(item.NameCode + ",");
            }

            // Drops the trailing comma: codes "01" and "03" build "01,03," and return "01,03";
            // with nothing checked the result is "".
            if (checkedTextSb.Length >= 1) {
                checkedTextSb = checkedTextSb.Remove(checkedTextSb.Length - 1, 1);
            }
            return checkedTextSb.ToString();
        }
        /// <summary>
        /// チェックリストにチェックする数値リストをしてする
        /// </summary>
        public void SetCheckedText(string checkedText) {

            // checkedText must not be null; "01,03" splits into "01" and "03".
            IList<string> checkedTextList = new List<string>(checkedText.Split(','));

            CommonNameDao dao = CommonNameDao.Create();
            IList<CommonName> commonNameList = dao.GetSubCommonNameList(commonNameKind);

            Items.Clear();
            if (commonNameList == null) { return; }

            foreach (CommonName item in commonNameList) {
                if (item.ActiveKind.IsActive()) {
                    // Codes must match exactly, with no trimming, so "01, 03" checks "01" but not
                    // "03".
                    Items.Add(item, checkedTextList.Contains(item.NameCode));
                }
            }

            OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックリストでチェックされた値リストを、短縮名称を「、」を区切り記号として取得する
        /// </summary>
        public string GetText() {
            StringBuilder checkedTextSb = new StringBuilder();
            foreach (CommonName item in CheckedItems) {
                checkedTextSb.Append(item.ShortName + "、");
            }

            if (checkedTextSb.Length >= 1) {
                // Removing one character works because the "、" separator is a single character.
                checkedTextSb = checkedTextSb.Remove(checkedTextSb.Length - 1, 1);
            }
            return checkedTextSb.ToString();
        }

        /// <summary>
        /// Hides the inherited Text behind a read-only property that the designer does not show.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new string Text {
            get { return base.Text; }
        }
    }
}
