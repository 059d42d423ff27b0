/*
 * Picks one of nineteen fixed named colors at random. Each call makes a new Random seeded from
 * Environment.TickCount and uses it to index the color table.
 */
using System;
using System.Drawing;

namespace Cloud.SalonFactory.Client.Drawing
{
    /// <summary>
    /// カラー関連のユーティリティクラス
    /// </summary>
    public static class ColorUtil
    {
        
        /// <summary>
        /// 固定の色
        /// フォントがみやすい色にしたかった
        /// </summary> 
        static readonly Color[] COLORS = new Color[]{
Color.Olive,
Color.Aquamarine,
Color.Bisque,
Color.BlueViolet,
Color.Brown,
Color.BurlyWood,
Color.CadetBlue,
Color.Chocolate,
Color.Coral,
Color.CornflowerBlue,
Color.Cornsilk,
Color.Crimson,
Color.DeepSkyBlue,
Color.Gold,
Color.PaleVioletRed,
Color.PeachPuff,
Color.SkyBlue,
Color.Turquoise,
Color.YellowGreen,
};
        /// <summary>
        /// 固定の色からランダムで色を取得する
        /// </summary>
        /// <returns></returns>
        public static Color RandomColor()
        {
            int seed = Environment.TickCount;
            Random seeds = new Random(seed++);
            // Next(n) returns 0 to n-1, so the index always falls within the table. For example, a
            // draw of 18 gives the last entry, YellowGreen.
            return COLORS[seeds.Next(COLORS.Length)];
        }
    }
}
