/*
 * Selects how consumption-tax fractions are rounded. Each kind code maps to one of three MathUtil
 * rounding calls in ToRound and to a display name in Name, and RoundKinds lists the three values
 * in a fixed order. An unknown code is logged as a warning rather than thrown; Name then returns a
 * placeholder and ToRound falls back to half-adjust rounding.
 */
namespace Cloud.SalonFactory.Common.Types {
    using System.Collections;
    using System.Collections.Generic;
    using log4net;

    using Cloud.Commons;
    using Cloud.SalonFactory.Common.Util;

    /// <summary>
    /// 消費税の端数処理に使うまるめ区分クラスです。
    /// </summary>
    public sealed class RoundKind : AbstractKindBase {
        /// <summary>四捨五入</summary>
        public const string ROUND = "O";
        /// <summary>切上</summary>
        public const string UP    = "U";
        /// <summary>切捨</summary>
        public const string DOWN  = "D";

        /// <summary>四捨五入まるめ区分</summary>
        public static RoundKind Round {
            get { return new RoundKind(ROUND); }
        }

        /// <summary>切上まるめ区分</summary>
        public static RoundKind Up {
            get { return new RoundKind(UP); }
        }

        /// <summary>切下まるめ区分</summary>
        public static RoundKind Down {
            get { return new RoundKind(DOWN); }
        }

        private RoundKind(string kind) : base(kind) {
        }

        private RoundKind() {
        }

        #region Public Methods ---------------

        /// <summary>
        /// まるめ区分の一覧を返します。
        /// </summary>
        public static IList<RoundKind> RoundKinds {
            get {
                // A new list of new instances on every read, so callers may change it without
                // affecting others; the order Round, Up, Down is fixed.
                IList<RoundKind> rounds = new List<RoundKind>();
                rounds.Add(Round);
                rounds.Add(Up);
                rounds.Add(Down);
                return rounds;
            }
        }

        /// <summary>
        /// まるめ区分の名称を返します。
        /// </summary>
        public string Name {
            get {
                // One Japanese label per code; anything else falls through to the warning below.
                switch (kind) {
                case ROUND:
                    return "四捨五入";
                case UP:
                    return "切上";
                case DOWN:
                    return "切捨";
                }

                logger.Warn("不正なまるめ区分:" + kind);
                return "？";
            }
        }

        /// <summary>
        /// インスタンスを複製して返します。
        /// </summary>
        /// <returns>複製されたまるめ区分</returns>
        public RoundKind Clone() {
            // Copies only the code, giving an independent instance of the same kind.
            return new RoundKind(this.kind);
        }

        /// <summary>
        /// 値をまるめ区分に従ってまるめて返します。
        /// </summary>
        /// <param name="dValue">まるめる前の値</param>
        /// <returns>まるめ後の値</returns>
        public decimal ToRound(double dValue) {
            switch (kind) {
            case ROUND:
                return MathUtil.ToHalfAdjust(dValue);
            case UP:
                return MathUtil.ToRoundUp(dValue);
            case DOWN:
                return MathUtil.ToRoundDown(dValue);
            }

            // Unknown codes are rounded half-adjust as well, so a bad stored value still yields a
            // result instead of an exception.
            logger.Warn("不正なまるめ区分:" + kind);
            return MathUtil.ToHalfAdjust(dValue);
        }
        #endregion
    }
}
