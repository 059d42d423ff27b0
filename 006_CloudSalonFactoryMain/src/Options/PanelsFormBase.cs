/*
 * A base form for screens that stack several panels in the same spot and show one at a time. A
 * subclass calls BringToFront to raise a panel, which records it as the front panel and raises
 * FrontPanelChanged. FrontPanelIndex reads that panel's Tag as an integer. GetFormSize turns a
 * panel's size plus the PanelLocation margin into a window size, so each panel can size the form
 * around itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Properties;
using Point = System.Drawing.Point;

namespace Cloud.SalonFactory.Main.Options
{
    /// <summary>
    /// サロンフォームベース
    /// </summary>
    public partial class PanelsFormBase : SalonFactoryDetailFormBase
    {
        #region プライベート変数

        /// <summary>
        /// The offset of the panels inside the form, also used as the margin on each side by
        /// GetFormSize.
        /// </summary>
        private Point panelLoation = new Point(14, 12);

        private Panel frontPanel = null;

        private OptionType optionType;

        #endregion

        #region プロパティ

        /// <summary>
        /// 現在表示しているパネルのタグを取得する
        /// </summary>
        public int FrontPanelIndex
        {
            // Valid only after BringToFront has set a front panel whose Tag holds integer text,
            // for example "2" giving 2; otherwise the property throws.
            get { return int.Parse(this.frontPanel.Tag.ToString()); }
        } 

        /// <summary>
        /// パネル表示位置
        /// </summary>
        public Point PanelLocation
        {
            get { return this.panelLoation; }
            set { this.panelLoation = value; }
        }

        /// <summary>
        /// 種別
        /// </summary>
        public OptionType OptionType
        {
            get { return this.optionType; }
            set { this.optionType = value; }
        }

        #endregion

        #region イベント

        /// <summary>
        /// FrontPanelが変更した。
        /// </summary>
        protected event EventHandler FrontPanelChanged;

        #endregion
    
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PanelsFormBase()
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 表示するパネルを一番上に表示する
        /// </summary>
        /// <param name="panel">表示するパネル</param>
        protected void BringToFront(Panel panel)
        {
            panel.BringToFront();
            // The panel is recorded before the event fires, so handlers reading FrontPanelIndex
            // see the new panel.
            this.frontPanel = panel;

            // Null when no subclass has subscribed.
            if (this.FrontPanelChanged != null)
            {
                this.FrontPanelChanged(this, System.EventArgs.Empty);
            }
        }

        /// <summary>
        /// 表示するパネルから、画面サイズを取得する
        /// </summary>
        /// <param name="panel">表示するパネル</param>
        /// <returns>画面サイズ</returns>
        protected Size GetFormSize(Panel panel)
        {
            // The margin is added on both sides, plus the caption bar height. For example, a
            // 300×200 panel with the default (14, 12) margin gives a width of 300 + 28 = 328 and a
            // height of caption + 200 + 24.
            return new Size(panel.Width + this.panelLoation.X * 2,
                            SystemInformation.CaptionHeight + panel.Height + this.panelLoation.Y * 2);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード 

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "PanelForm";
        }

        #endregion
    }
}
