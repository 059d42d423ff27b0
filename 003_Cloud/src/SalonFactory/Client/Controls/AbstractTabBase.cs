/*
 * Implements a tab control base. Subclasses supply the panel area, hit testing and tab artwork,
 * while this class tracks the active index and which TabPanel children are visible. A click maps
 * to an index and goes through the ActiveIndex setter, which raises a cancellable
 * PanelIndexChanging, hides the old panel, redraws and then raises PanelIndexChanged. _Draw
 * rebuilds the panels array from Controls and shows the active panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Cloud.SalonFactory.Common.Sys;
using Cloud.SalonFactory.Client.Drawing;
using Cloud.SalonFactory.Client.ComponentModel;
using Cloud.SalonFactory.Client.Controls.Design;

namespace Cloud.SalonFactory.Client.Controls {

	[Designer(typeof(TabDesigner))]
	public abstract class AbstractTabBase : AbstractImageDrawBase {

		protected static readonly Brush ACTIVE_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR);
		protected static readonly Brush DEACTIVE_BRUSH = new SolidBrush(SalonFactoryCommon.FORE_COLOR_GRAY);

		protected Font BaseFont, BoldFont;
		protected int activeIndex;
		protected TabPanel[] panels;
		protected int tabHeight;
		protected abstract Rectangle GetPanelRect();
		protected abstract int GetIndex(Point point);
		protected abstract void DrawTab(Graphics g);

		public AbstractTabBase() {
			activeIndex = 0;
			panels = new TabPanel[0];
			BaseFont = new Font(Font.FontFamily, 10f);
			BoldFont = new Font(BaseFont, FontStyle.Bold);
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			BaseFont = new Font(Font.FontFamily, 10f);
			BoldFont = new Font(Font, FontStyle.Bold);
		}

		#region プロパティ
		public int ActiveIndex {
			get {
				return activeIndex;
			}
			// The requested index is clamped: a negative value becomes 0, and with three panels 7
			// becomes 2. With no panels the value is kept as given, and nothing happens when the
			// clamped index equals the current one.
			set {
				int i;
				
				// 選択を矯正する
				if (value < 0) {
					i = 0;
				} else if ((panels.Length > 0) && value >= panels.Length) {
					i = panels.Length - 1;
				} else {
					i = value;
				}

				if (activeIndex != i) {

					// 切り替えイベント
					PanelChangeEventArgs e = new PanelChangeEventArgs();
					e.CurrentIndex = activeIndex;
					e.NextIndex = i;

					// 切り替えイベント実行
					if (PanelIndexChanging != null) PanelIndexChanging(this, e);
					// If a handler sets Cancel, the index and visibility stay unchanged and
					// PanelIndexChanged is not raised.
					if (e.Cancel) return;

					// インデックス切替
					if (activeIndex < panels.Length) panels[activeIndex].Visible = false;
					activeIndex = i;
					base.Draw();

					// 切り替えイベント実行
					if (PanelIndexChanged != null) PanelIndexChanged(this, EventArgs.Empty);
				}
			}
		}

		public event PanelChangeEventHandler PanelIndexChanging;
		public event EventHandler PanelIndexChanged;
		#endregion

		#region コントロールコレクション
		protected override Control.ControlCollection CreateControlsInstance() {
			return new TabCollection(this);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		protected class TabCollection : Control.ControlCollection {

			public TabCollection(Control owner)
			    : base(owner) {
			}

			public override void Add(Control value) {
				// Only TabPanel children are accepted, so the panels array holds tab pages only.
				if (!(value is TabPanel)) throw new ArgumentException("TabPanel 以外は追加できません。");
				base.Add(value);
			}
		}
		#endregion

		#region サイズ変更イベント
		protected override void OnSizeChanged(EventArgs e) {

			base.OnSizeChanged(e);
			// Layout is skipped while the control has no area. Otherwise every child is stacked on
			// the same panel rectangle.
			if (Width <= 0 || Height <= 0) return;

			// パネルの配置を更新
			Rectangle panelRect = GetPanelRect();
			for (int p = 0; p < Controls.Count; p++) {
				Controls[p].Location = panelRect.Location;
				Controls[p].Size = panelRect.Size;
			}
		}
		#endregion

		#region マウスイベント
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);

			int newIndex = GetIndex(e.Location);
			// GetIndex returns -1 outside every tab, so such clicks leave the selection alone.
			if (newIndex > -1) ActiveIndex = newIndex;
		}

		protected Image backImage;

		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);
			// Saves the current image so OnMouseLeave can restore it after hover drawing.
			backImage = Image;
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);

			int newIndex = GetIndex(e.Location);
			// backIndex holds the last hovered tab, so moving within one tab draws the focus only
			// once.
			if (newIndex > -1 && newIndex != backIndex) {
				backIndex = newIndex;
				DrawFocusTab(newIndex);
			}
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			Image = backImage;
		}

		private int backIndex;
		protected virtual void DrawFocusTab(int index) { }
		#endregion

		#region 描画
		protected override void _Draw(Graphics g) {

			// パネルの配列を構築
			panels = new TabPanel[Controls.Count];
			// Each child's TabIndex is used as its array slot, so the TabIndex values must be
			// distinct and lie from 0 to Controls.Count - 1.
			for (int i = 0; i < Controls.Count; i++) panels[Controls[i].TabIndex] = Controls[i] as TabPanel;

			// アクティブパネルを表示する
			if (activeIndex < panels.Length) panels[activeIndex].Visible = true;

			DrawTab(g);
		}
		#endregion

		#region デザイン用
		[ReadOnly(true)]
		[Browsable(false)]
		public new Color ForeColor {
			get {
				return base.ForeColor;
			}
		}

		/// <summary>
		/// Shows every panel at once. SetNormalMode hides all but the active one and does nothing
		/// when the active index is out of range.
		/// </summary>
		public void SetEventMode() {
			for (int p = 0; p < panels.Length; p++) {
				panels[p].Visible = true;
			}
		}

		public void SetNormalMode() {
			if (activeIndex < 0 || activeIndex >= panels.Length) return;
			for (int p = 0; p < panels.Length; p++) {
				if (p != activeIndex) {
					panels[p].Visible = false;
				}
			}
		}
		#endregion
	}
}
