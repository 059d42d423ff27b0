/*
 * Wraps a reservation panel color number, held as one of the strings "1" through "10". Every
 * static property builds a fresh instance. PanelColorNumberKinds builds a new list on each access,
 * always in ascending order from Color1 to Color10, so a caller may modify its list without
 * affecting anyone else's. Name turns each number into a display label, and Clone copies the code
 * into a separate instance.
 */
using System.Collections.Generic;


namespace Cloud.SalonFactory.Common.Types
{
    /// <summary>
    /// 予約パネル色番号(0～9)
    /// </summary>
    public sealed class PanelColorNumberKind : AbstractKindBase
    {
        public const string COLOR1 = "1";
        public const string COLOR2 = "2";
        public const string COLOR3 = "3";
        public const string COLOR4 = "4";
        public const string COLOR5 = "5";
        public const string COLOR6 = "6";
        public const string COLOR7 = "7";
        public const string COLOR8 = "8";
        public const string COLOR9 = "9";
        /// <summary>
        /// COLOR10 is two characters long, so the codes do not all share a fixed width.
        /// </summary>
        public const string COLOR10 = "10";


        private PanelColorNumberKind(string kind)
            : base(kind)
        {
        }
        private PanelColorNumberKind()
            : base()
        {
        }
        /// <summary>
        /// None is built through the base default constructor rather than with any of the ten
        /// codes.
        /// </summary>
        public static PanelColorNumberKind None
        {
            get { return new PanelColorNumberKind(); }
        }
        public static PanelColorNumberKind Color1
        {
            get { return new PanelColorNumberKind(COLOR1); }
        }
        public static PanelColorNumberKind Color2
        {
            get { return new PanelColorNumberKind(COLOR2); }
        }
        public static PanelColorNumberKind Color3
        {
            get { return new PanelColorNumberKind(COLOR3); }
        }
        public static PanelColorNumberKind Color4
        {
            get { return new PanelColorNumberKind(COLOR4); }
        }
        public static PanelColorNumberKind Color5
        {
            get { return new PanelColorNumberKind(COLOR5); }
        }
        public static PanelColorNumberKind Color6
        {
            get { return new PanelColorNumberKind(COLOR6); }
        }
        public static PanelColorNumberKind Color7
        {
            get { return new PanelColorNumberKind(COLOR7); }
        }
        public static PanelColorNumberKind Color8
        {
            get { return new PanelColorNumberKind(COLOR8); }
        }
        public static PanelColorNumberKind Color9
        {
            get { return new PanelColorNumberKind(COLOR9); }
        }
        public static PanelColorNumberKind Color10
        {
            get { return new PanelColorNumberKind(COLOR10); }
        }
        public static IList<PanelColorNumberKind> PanelColorNumberKinds
        {
            get
            {
                IList<PanelColorNumberKind> result = new List<PanelColorNumberKind>();
                result.Add(Color1);
                result.Add(Color2);
                result.Add(Color3);
                result.Add(Color4);
                result.Add(Color5);
                result.Add(Color6);
                result.Add(Color7);
                result.Add(Color8);
                result.Add(Color9);
                result.Add(Color10);
                return result;
            }
        }
        public string Name
        {
            get
            {
                // Matching uses the exact string, so "01" or " 1" is not treated as color 1; such
                // a value logs a warning and yields "？". The label for 10 uses half-width digits,
                // while 1 to 9 use one full-width digit.
                switch (this.kind)
                {
                    case COLOR1:
                        return "カラー１";
                    case COLOR2:
                        return "カラー２";
                    case COLOR3:
                        return "カラー３";
                    case COLOR4:
                        return "カラー４";
                    case COLOR5:
                        return "カラー５";
                    case COLOR6:
                        return "カラー６";
                    case COLOR7:
                        return "カラー７";
                    case COLOR8:
                        return "カラー８";
                    case COLOR9:
                        return "カラー９";
                    case COLOR10:
                        return "カラー10";
                    default:
                        logger.Warn("不正な予約パネル色番号:" + this.kind);
                        return "？";
                }
            }
        }
        /// <summary>
        /// The copy has the same code but is a different object, so a reference comparison between
        /// the original and the clone is false.
        /// </summary>
        public PanelColorNumberKind Clone()
        {
            return new PanelColorNumberKind(this.kind);
        }
    }
}
