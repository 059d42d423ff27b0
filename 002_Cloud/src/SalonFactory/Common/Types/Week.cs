using System.Drawing;
using Cloud.SalonFactory.Common.Sys;

namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// 曜日（0オリジン：日曜 0 ～ 土曜 6、祝日 7）
    /// </summary>
    public class Week {
        /// <summary>曜日の文字</summary>
        private const string NAMES = "日月火水木金土祝";

        private int index;

        /// <summary>
        /// 曜日番号（未選択は -1）
        /// </summary>
        public int Index {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// 曜日の文字（日～土、祝）を取得する。範囲外は空文字。
        /// </summary>
        public static string GetString(int index) {
            // Index 7 is a valid slot and gives "祝". Negative values, such as the unselected -1,
            // give an empty string, as do values of 8 or more.
            return (index >= 0 && index < NAMES.Length) ? NAMES.Substring(index, 1) : "";
        }

        /// <summary>
        /// 曜日の文字色を取得する（日曜・祝日は赤、土曜は青）
        /// </summary>
        public static Color GetWeekColor(int index) {
            // Sunday (0) and holiday (7) share red. Any other value, including -1, gets the normal
            // fore color.
            switch (index) {
                case 0:
                case 7:
                    return SalonFactoryCommon.FORE_COLOR_RED;
                case 6:
                    return SalonFactoryCommon.FORE_COLOR_BLUE;
                default:
                    return SalonFactoryCommon.FORE_COLOR;
            }
        }
    }
}
