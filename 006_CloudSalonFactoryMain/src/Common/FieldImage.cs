using System.Drawing;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Common
{
    /// <summary>
    /// 表項目（ImageField）の表示画像です。先頭の線画像と項目名を一枚の画像に描きます（描画は Title が行います）。
    /// </summary>
    public class FieldImage : Title
    {
        /// <summary>画像の幅</summary>
        private const int WIDTH = 220;

        /// <param name="headIcon">先頭の線画像</param>
        /// <param name="name">項目名</param>
        /// <param name="isTitle">見出しかどうか（見出しは濃い色で描きます）</param>
        public FieldImage(Image headIcon, string name, bool isTitle)
        {
            Width = WIDTH;
            if (!isTitle) TitleColor = Color.Black;
            Text = name;
            TitleImage = headIcon;
        }
    }
}
