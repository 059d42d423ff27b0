/*
 * Maps two-digit address codes to Japanese prefecture names and back. A code is an index into
 * NAMES formatted with "00", so index 13 becomes "13", and "00" is the no-selection entry at index
 * 0. The list builders produce code/name pairs for selection lists. Name and IsKind check and
 * resolve a held code. ToKind matches the start of a free-form address against the full and short
 * name tables and builds a new instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// 住所区分
    /// </summary>
    public sealed class AddressKind : AbstractKindBase
    {
        /// <summary>
        /// 初期表示文字
        /// </summary>
        public const string NO_SELECT = "00";

		/// <summary>
		/// 住所区分名
		/// </summary>
		private static readonly string[] NAMES = new string[] {
                "",
				"北海道",
				"青森県",
				"岩手県",
				"宮城県",
				"秋田県",
				"山形県",
				"福島県",
				"茨城県",
				"栃木県",
				"群馬県",
				"埼玉県",
				"千葉県",
				"東京都",
				"神奈川県",
				"山梨県",
				"新潟県",
				"長野県",
				"富山県",
				"石川県",
				"福井県",
				"岐阜県",
				"静岡県",
				"愛知県",
				"三重県",
				"滋賀県",
				"京都府",
				"大阪府",
				"兵庫県",
				"奈良県",
				"和歌山県",
				"鳥取県",
				"島根県",
				"岡山県",
				"広島県",
				"山口県",
				"徳島県",
				"香川県",
				"愛媛県",
				"高知県",
				"福岡県",
				"佐賀県",
				"長崎県",
				"熊本県",
				"大分県",
				"宮崎県",
				"鹿児島県",
				"沖縄県",
                "その他"
                                                    };
        /// <summary>
        /// ArrayList copy of NAMES that gives ToKind Contains and IndexOf; its order must match
        /// NAMES because the position is the code.
        /// </summary>
        private static ArrayList namesList = new ArrayList(NAMES);
        /// <summary>
        /// 都道府県短縮名称
        /// </summary>
        private static readonly string[] SHORT_NAMES = new string[] {
				"",
				"北海道",
				"青森",
				"岩手",
				"宮城",
				"秋田",
				"山形",
				"福島",
				"茨城",
				"栃木",
				"群馬",
				"埼玉",
				"千葉",
				"東京",
				"神奈川",
				"山梨",
				"新潟",
				"長野",
				"富山",
				"石川",
				"福井",
				"岐阜",
				"静岡",
				"愛知",
				"三重",
				"滋賀",
				"京都",
				"大阪",
				"兵庫",
				"奈良",
				"和歌山",
				"鳥取",
				"島根",
				"岡山",
				"広島",
				"山口",
				"徳島",
				"香川",
				"愛媛",
				"高知",
				"福岡",
				"佐賀",
				"長崎",
				"熊本",
				"大分",
				"宮崎",
				"鹿児島",
				"沖縄",
		                             };
        /// <summary>
        /// Copy of SHORT_NAMES for the same lookups; it lacks the final "その他" entry, so its indices
        /// match NAMES only up to the last prefecture.
        /// </summary>
        private static ArrayList shortNamesList = new ArrayList(SHORT_NAMES);

        public enum Type : int
        {
            All = 0,

            Flag = 1,

            /// <summary>絞り込みなし（All と同じ）</summary>
            None = All
        }

        #region Constructor
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AddressKind()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="kind">文字列</param>
        public AddressKind(string kind): base(kind)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// 全住所区分リストを取得します
        /// </summary>
        public static IList<DictionaryEntry> GetAllAddressKinds()
        {
            IList<DictionaryEntry> allAddressKindsList = new List<DictionaryEntry>();
            // The "00" entry with an empty name always comes first, as the no-selection option.
            allAddressKindsList.Add(new DictionaryEntry(NO_SELECT, NAMES[0]));
            for (int i = 1; i < NAMES.Length; i++)
            {
                // The "00" format pads to two digits, e.g. index 1 becomes "01" and 48 stays "48".
                allAddressKindsList.Add(new DictionaryEntry(i.ToString(NO_SELECT), NAMES[i]));
            }
            return allAddressKindsList;
        }

        /// <summary>
        /// Builds the same list as GetAllAddressKinds but keeps only the indices for which
        /// addressFlag.IsInclude returns true; the no-selection entry is always added, and
        /// addressFlag must not be null.
        /// </summary>
        public static IList<DictionaryEntry> GetFlagAddressKinds(AddressFlag addressFlag)
        {
            IList<DictionaryEntry> flagAddressKindsList = new List<DictionaryEntry>();
            flagAddressKindsList.Add(new DictionaryEntry(NO_SELECT, NAMES[0]));
            for (int i = 1; i < NAMES.Length; i++)
            {
                if (addressFlag.IsInclude(i))
                {
                    flagAddressKindsList.Add(new DictionaryEntry(i.ToString(NO_SELECT), NAMES[i]));
                }
            }
            return flagAddressKindsList;
        }

        /// <summary>
        /// 住所区分名を取得します
        /// </summary>
        public string Name
        {
            get
            {
                if (this.kind == AddressKind.NO_SELECT)
                {
                    return NAMES[0];
                }
                else if (AddressKind.IsKind(this.kind))
                {
                    // IsKind accepts any string that parses into the valid range, so "1" and "01"
                    // both resolve to the same name here.
                    return NAMES[Int32.Parse(this.kind)];
                }
                else
                {
                    logger.Warn("不正な住所区分:" + this.kind);
                    // A code outside the table yields a placeholder name rather than an exception.
                    return "？";
                }
            }
        }

        /// <summary>
        /// 住所区分かどうか
        /// </summary>
        /// <param name="kind">住所区分</param>
        /// <returns>住所区分ならtrue</returns>
        public static bool IsKind(string kind)
        {
            if (kind == AddressKind.NO_SELECT)
            {
                return true;
            }
            else
            {
                int k = 0;
                // A failed parse, including a null kind, leaves k at 0, and the range check then
                // rejects it.
                Int32.TryParse(kind, out k);
                // Valid numeric codes run from 1 to 48 with the 49-entry NAMES table; "00" passes
                // only through the exact match above, so "0" is rejected.
                return k > 0 && k < NAMES.Length;
            }
        }

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>AddressKindインスタンス</returns>
        public AddressKind Clone()
        {
            return new AddressKind(this.kind);
        }

        /// <summary>
        /// 住所文字列から住所区分への変換
        /// </summary>
        public static AddressKind ToKind(string str)
        {
            // Prefixes are tried longest first: four-character full names such as 神奈川県, then
            // three-character full names, then three- and two-character short names. str must not
            // be null. Example: "東京都新宿区" fails the four-character check, matches 東京都 at index 13
            // and returns code "13".
            if (str.Length >= 4)
            {
                if (namesList.Contains(str.Substring(0, 4)))
                {
                    int i = namesList.IndexOf(str.Substring(0, 4));
                    return new AddressKind(i.ToString(AddressKind.NO_SELECT));
                }
            }
            if (str.Length >= 3)
            {
                if (namesList.Contains(str.Substring(0, 3)))
                {
                    int i = namesList.IndexOf(str.Substring(0, 3));
                    return new AddressKind(i.ToString(AddressKind.NO_SELECT));
                }

                // Reached when no full name matched; e.g. "神奈川横浜" matches the short name at index
                // 14 and gives "14".
                if (shortNamesList.Contains(str.Substring(0, 3)))
                {
                    int i = shortNamesList.IndexOf(str.Substring(0, 3));
                    return new AddressKind(i.ToString(AddressKind.NO_SELECT));
                }
            }
            if (str.Length >= 2)
            {
                // Catches addresses that have no prefecture suffix; e.g. "大阪市北区" fails both
                // three-character checks, and "大阪" then gives index 27 and code "27".
                if (shortNamesList.Contains(str.Substring(0, 2)))
                {
                    int i = shortNamesList.IndexOf(str.Substring(0, 2));
                    return new AddressKind(i.ToString(AddressKind.NO_SELECT));
                }
            }
            // A string shorter than two characters, or one with no matching prefix, gives null.
            return null;
        }
        #endregion
    }
}
