using System;
using Cloud.SalonFactory.Common.Types;

namespace Cloud.SalonFactory.Common.Util
{
    /// <summary>
    /// Static helpers that escape text for XML and undo that escaping.
    /// </summary>
    public static class XMLUtil
    {
        private static readonly string AMPERSAND = "&amp;";
        private static readonly string LEFT_ANGLE_BRACKET = "&lt;";
        private static readonly string RIGHT_ANGLE_BRACKET = "&gt;";
        private static readonly string DOUBLE_QUOT = "&quot;";
        private static readonly string SINGLE_QUOT = "&apos;";

        /// <summary>
        /// XMLエスケープを行う。
        /// </summary>
        public static string ConvertEscape(string text)
        {
            // A null input returns null rather than throwing, so callers can pass optional fields
            // straight through.
            if (text == null) { return null; }
            // The ampersand must be replaced first. Otherwise the "&" inside entities added by
            // later steps would be escaped again, e.g. "<" would end up as "&amp;lt;".
            if (text.Contains("&")) { text = text.Replace("&", AMPERSAND); }
            if (text.Contains("<")) { text = text.Replace("<", LEFT_ANGLE_BRACKET); }
            if (text.Contains(">")) { text = text.Replace(">", RIGHT_ANGLE_BRACKET); }
            if (text.Contains("\"")) { text = text.Replace("\"", DOUBLE_QUOT); }
            if (text.Contains("'")) { text = text.Replace("'", SINGLE_QUOT); }
            // A backslash becomes a full-width yen sign, e.g. C:\a becomes C:￥a. The ReverseEscape
            // method below does not map it back, so this step is one-way.
            if (text.Contains(@"\")) { text = text.Replace(@"\", "￥"); }
            return text;
        }
        /// <summary>
        /// XMLエスケープを元に戻す。
        /// </summary>
        public static string ReverseEscape(string text)
        {
            if (text == null) { return null; }
            // Only the five entities produced by ConvertEscape are recognised. Any other entity
            // text is left as it is.
            if (text.Contains(LEFT_ANGLE_BRACKET)) { text = text.Replace(LEFT_ANGLE_BRACKET, "<"); }
            if (text.Contains(RIGHT_ANGLE_BRACKET)) { text = text.Replace(RIGHT_ANGLE_BRACKET, ">"); }
            if (text.Contains(DOUBLE_QUOT)) { text = text.Replace(DOUBLE_QUOT, "\""); }
            if (text.Contains(SINGLE_QUOT)) { text = text.Replace(SINGLE_QUOT, "'"); }
            // The ampersand is restored last. That way "&amp;lt;" becomes the literal text "&lt;"
            // and not "<", which keeps a round trip through ConvertEscape exact apart from the
            // backslash.
            if (text.Contains(AMPERSAND)) { text = text.Replace(AMPERSAND, "&"); }
            return text;
        }
    }
}
