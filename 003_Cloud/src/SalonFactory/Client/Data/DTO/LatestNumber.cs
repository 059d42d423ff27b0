/*
 * Holds the last number issued for one kind of code, and exposes it raw, formatted with the kind's
 * format string, or as a key. The key and the formatted text are computed on each read from the
 * two fields, so changing either property changes both.
 */
namespace Cloud.SalonFactory.Client.Data.DTO {
    using Cloud.SalonFactory.Common.Types;
    
    /// <summary>
    /// 新規採番最終番号
    /// </summary>
    public sealed class LatestNumber : AbstractDtoBase {
        
        /// <summary>
        /// コード番号種別
        /// </summary>
        private CodeNumberKind codeNumberKind = CodeNumberKind.CustomerCode;
        /// <summary>
        /// 新規採番最終番号
        /// </summary>
        private int latestCodeNumber = 1;
    
        #region プロパティ

        public CodeNumberKind CodeNumberKind {
            get {
                return this.codeNumberKind;
            }
            set {
                this.codeNumberKind = value;
            }
        }
        
        public int LatestCodeNumber {
            get {
                return this.latestCodeNumber;
            }
            set {
                this.latestCodeNumber = value;
            }
        }

        public string ForamtedLatestCodeNumber {
            get {
                // Formats the int with the kind's Foramt string; for example, with a format of
                // "00000", 12 would become "00012".
                return latestCodeNumber.ToString(codeNumberKind.Foramt);
            }
        }

        public override string Key {
            get {
                // The kind code is concatenated with the unformatted number, so a kind "A" and
                // number 12 give "A12".
                return this.codeNumberKind.Kind + latestCodeNumber.ToString();
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns>クローン</returns>
        public LatestNumber Clone() {
            LatestNumber clone = new LatestNumber();
            // A null kind stays null in the copy; any other kind is cloned, so the copy does not
            // share it.
            clone.CodeNumberKind = this.codeNumberKind == null ? null : this.codeNumberKind.Clone();
            clone.LatestCodeNumber = this.latestCodeNumber;
            clone.RowID = this.rowId;
            return clone;
        }

        #endregion

    }
}
