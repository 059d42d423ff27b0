/*
 * A checked list of address kinds, with each row a DictionaryEntry taken from
 * AddressKind.GetAllAddressKinds after its first entry is dropped. Each reload method clears the
 * items, refills them and then raises OnItemChecked. Check state can be set from a key list or
 * from comma-separated keys. It can be read back as AddressKind objects, as comma-separated keys
 * or as display values joined with "、". Two scrolling helpers set TopIndex to the first checked
 * row or to the first flagged include number.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Sys;

namespace Cloud.SalonFactory.Main.Customers.Controls
{
    /// <summary>
    /// 住所種別リストコントロールクラス
    /// </summary>
	public class AddressKindCheckedList : Cloud.SalonFactory.Client.Controls.CheckedListControl
	{
		public AddressKindCheckedList()
		{
            this.SuspendLayout();
			// 
			// AddressKindCheckedList
			// 
			this.FormattingEnabled = true;
			this.Size = new System.Drawing.Size(120, 46);
			this.TabIndex = 0;
            // These names match the Key and Value properties of the DictionaryEntry items that the
            // reload methods add.
            this.DisplayMember = "Value";
            this.ValueMember = "Key";
            this.CheckOnClick = true;

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// With only a getter, callers cannot assign a data source, so rows come only from the
        /// reload methods.
        /// </summary>
        [Browsable(false)]
        [ReadOnly(true)]
        public new object DataSource { get { return base.DataSource; } } 
        
        /// <summary>
        /// フィルタのチェック状態をクリアします。
        /// </summary>
		public void ClearChecked()
		{
            IList<DictionaryEntry> list = AddressKind.GetAllAddressKinds();

            this.Items.Clear();
            // When the list is null, the control is left empty and OnItemChecked is not raised.
            if (list == null) return;

            // The first returned entry is never shown, and this step needs the list to hold at
            // least one entry.
            list.RemoveAt(0);

            foreach (DictionaryEntry item in list)
            {   
                this.Items.Add(item);
            }
            // Listeners are notified after the rebuild, so they see that every check is now
            // cleared.
            base.OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// 住所種別選択対象フラグの最初のアイテムへ移動します。
        /// </summary>
		public void SelectIncludeFlagsTop()
		{   
            int no = ResourceManager.Shop.AddressFlag.GetFirstIncludeNo();
            if (no != -1)
            {
                // The number is treated as 1-based and -1 means none, so a value of 3 scrolls to
                // index 2.
                this.TopIndex = no - 1;
            }
		}

        /// <summary>
        /// チェックされている最初のアイテムへ移動します。
        /// なければ、住所種別選択対象フラグの最初のアイテムへ移動
        /// </summary>
		public void SelectCheckedFlagsTop()
		{
            if (this.CheckedIndices.Count > 0)
            {
                // CheckedIndices is in ascending order, so index 0 is the checked row nearest the
                // top.
                this.TopIndex = this.CheckedIndices[0];
            }
            else
            {
                SelectIncludeFlagsTop();
            }
		}

        /// <summary>
        /// チェックされてる住所種別を取得します。
        /// </summary>
        /// <returns>住所選別クラスリストオブジェクト</returns>
        /// <returns name="AddressKind">住所選別クラスリストオブジェクト</returns>
		public IList<AddressKind> GetCheckedAddressKindList()
		{
			IList<AddressKind> ret = new List<AddressKind>();
            foreach (DictionaryEntry entry in this.CheckedItems)
            {
                // A key that is not a string becomes null here through the as cast.
                ret.Add(new AddressKind(entry.Key as string));
            }
            return ret;
		}

        /// <summary>
        /// 指定したリストに対応するものにチェックを付けます。
        /// </summary>
        /// <param name="checkedList">キーのリスト</param>
		public void SetCheckedAddressKindList(IList<string> checkedList)
		{
            IList<DictionaryEntry> list = AddressKind.GetAllAddressKinds();

            this.Items.Clear();
            if (list == null) return;

            list.RemoveAt(0);

            foreach (DictionaryEntry item in list)
            {   
                // Keys are matched by their ToString form, so checkedList must hold string keys
                // and cannot be null.
                this.Items.Add(item, checkedList.Contains(item.Key.ToString()));
            }
            base.OnItemChecked(EventArgs.Empty);
        }


        /// <summary>
        /// チェックされてる住所種別を返します。
        /// </summary>
        /// <returns>カンマ区切りキー文字列</returns>
        /// <returns name="string">カンマ区切りキー文字列</returns>
        public string GetCheckedText()
		{
            StringBuilder sb = new StringBuilder();

            foreach (DictionaryEntry entry in this.CheckedItems)
            {
                sb.Append(entry.Key + ",");
            }
            // 最後の「,」を削除
            if (sb.Length >= 1)
            {
                // With keys A and B checked, "A,B," becomes "A,B", and with nothing checked the
                // result stays empty.
                sb = sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 指定したリストに対応するものにチェックを付けます。
        /// </summary>
        /// <param name="checkedText">カンマ区切りキー文字列</param>
		public void SetCheckedText(string checkedText)
		{
            // Pieces are not trimmed, so "01, 03" checks key "01" but does not check "03".
            IList<string> checkedList = new List<string>(checkedText.Split(','));

            IList<DictionaryEntry> list = AddressKind.GetAllAddressKinds();

            this.Items.Clear();
            if (list == null) return;

            list.RemoveAt(0);

            foreach (DictionaryEntry item in list)
            {
                this.Items.Add(item, checkedList.Contains(item.Key.ToString()));
            }
            base.OnItemChecked(EventArgs.Empty);
        }

        /// <summary>
        /// チェックされてる住所種別を返します。
        /// </summary>
        /// <returns>読点区切り文字列</returns>
        /// <returns name="string">読点区切り文字列</returns>
        public string GetText()
		{
            StringBuilder sb = new StringBuilder();

            foreach (DictionaryEntry entry in this.CheckedItems)
            {
                sb.Append(entry.Value + "、");
            }
            // 最後の「、」を削除
            if (sb.Length >= 1)
            {
                // This strips the single trailing "、", in the same way GetCheckedText strips its
                // trailing comma.
                sb = sb.Remove(sb.Length - 1, 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// With only a getter, Text cannot be set, and GetText gives the joined labels of the
        /// checked rows.
        /// </summary>
        [Browsable(false), ReadOnly(true)]
        public new string Text
        {   
            get { return base.Text; }
        }

	}
}
