using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client.ComponentModel;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 業務メニューのクラスです。
	/// </summary>
	public class ImageMenu : Control, IOriginalDraw
	{
		#region 定数
		/// <summary>
		/// 上マージン
		/// </summary>
		private const int MARGIN_TOP = 10;
		/// <summary>
		/// 左マージン
		/// </summary>
		private const int MARGIN_LEFT = 10;
		/// <summary>
		/// 右マージン
		/// </summary>
		private const int MARGIN_RIGHT = 10;
		/// <summary>
		/// 項目間マージン
		/// </summary>
		private const int MARGIN_ITEM = 2;
		#endregion
		#region メンバ
		/// <summary>
		/// メニュー項目テーブル
		/// </summary>
		private IDictionary<string, MenuItem> menuItemTable;
		/// <summary>
		/// R用のメニュー項目テーブル
		/// </summary>
		private IDictionary<string, MenuItem> menuItemTableR;
		/// <summary>
		/// メニュークリックイベントハンドラー
		/// </summary>
		private MenuClickEventHandler menuClick;
		/// <summary>
		/// アクティブなコントロール
		/// </summary>
		private Control activeControl;
		#endregion
		#region メンバプロパティ
		/// <summary>
		/// メニュークリック イベント
		/// </summary>
		[Description("メニューがクリックされた時に発生します。")]
		[Category("アクション")]
		public event MenuClickEventHandler MenuClick
		{
			add { menuClick = (MenuClickEventHandler)Delegate.Combine(menuClick, value); }
			remove { menuClick = (MenuClickEventHandler)Delegate.Remove(menuClick, value); }
		}
		#endregion
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public ImageMenu()
		{
			Dock = DockStyle.Top;
			menuItemTable = new Dictionary<string, MenuItem>();
			menuItemTableR = new Dictionary<string, MenuItem>();

			// Called with empty tables, this only sets up the starting position state.
			CalcSize();
		}

		/// <summary>
		/// メニュー項目テーブルを取得します。
		/// </summary>
		/// <returns>IDictionary</returns>
		protected IDictionary<string, MenuItem> GetMenuItemTable()
		{
			return menuItemTable;
		}

		/// <summary>
		/// メニュー項目を追加します。
		/// </summary>
		/// <param name="id">メニューID</param>
		/// <param name="defaultImage">既定画像</param>
		/// <param name="focusImage">フォーカス画像</param>
		/// <param name="disableImage">アクティブでない時の画像</param>
		/// <param name="isR">Rかどうか</param>
		public void AddItem(String id, Image defaultImage, Image focusImage, Image disableImage, Boolean isR)
		{
			MenuItem item = new MenuItem(id, defaultImage, focusImage, disableImage);

			// 上マージン
			item.Top = MARGIN_TOP;

			// メニュークリックイベント
			item.MenuClick += delegate(Object sender, MenuClickEventArgs e)
			{
				OnMenuClick(e);
			};

			// アイテム変更イベント
			item.VisibleChanged += delegate(Object sender, EventArgs e)
			{
				// A visibility change on any item triggers a relayout, so hidden items leave no
				// gap.
				CalcSize();
			};

			// コントロールを追加
			Controls.Add(item);
			// メニュー項目テーブルに追加
			menuItemTable.Add(id, item);

			if (isR)
			{
				// Items flagged isR sit in both tables, and membership in menuItemTableR decides
				// right alignment in CalcSize.
				menuItemTableR.Add(id, item);
			}

			// サイズを再計算
			CalcSize();
		}

		/// <summary>
		/// メニュー項目を追加します。
		/// </summary>
		/// <param name="id">メニューID</param>
		/// <param name="defaultImage">既定画像</param>
		/// <param name="focusImage">フォーカス画像</param>
		/// <param name="disableImage">アクティブでない時の画像</param>
		public void AddItem(String id, Image defaultImage, Image focusImage, Image disableImage)
		{
			AddItem(id, defaultImage, focusImage, disableImage, false);
		}

		/// <summary>
		/// メニュークリックイベントをオーバーライド可能な形で発生させます。
		/// </summary>
		/// <param name="e">MenuClickEventArgs</param>
		protected virtual void OnMenuClick(MenuClickEventArgs e)
		{
			if (menuClick != null)
			{
				menuClick(this, e); // イベントの発生
			}
		}

		/// <summary>
		/// メニューの位置を計算します。
		/// </summary>
		protected void CalcSize()
		{
			// 左マージンを設定
			int pos = MARGIN_LEFT;

			int rCount = 0;

			foreach (KeyValuePair<String, MenuItem> pair in menuItemTableR)
			{
				if (pair.Value.Visible)
				{
					rCount++;
				}
			}

			// 右側から配置開始位置を割り出す
			int rPos = Width - (MARGIN_LEFT + MenuItem.WIDTH * rCount + MARGIN_ITEM * (rCount - 1));

			// Items are placed in Controls order and only visible ones take a slot; every child is
			// assumed to be a MenuItem, since a null from the cast would throw on item.Visible.
			foreach (Control control in Controls)
			{
				MenuItem item = control as MenuItem;

				if (item.Visible)
				{
					if (menuItemTableR.ContainsKey(item.Id))
					{
						item.Left = rPos;
						item.Draw();
						rPos += MenuItem.WIDTH + MARGIN_ITEM;
					}
					else
					{
						item.Left = pos;
						item.Draw();
						pos += MenuItem.WIDTH + MARGIN_ITEM;
					}
				}
			}
		}

		/// <summary>
		/// リサイズすると高さを80pxに設定します。。
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
            base.OnResize(e);
			// Height is forced to 80 after every resize, which fits a 65 px item below the 10 px
			// top margin.
			Height = 80;

			// サイズを再計算
			CalcSize();
		}

		/// <summary>
		/// メニューの有効属性を取得します。
		/// </summary>
		/// <param name="id">メニューID</param>
		/// <returns>有効属性</returns>
		protected Boolean GetMenuEnabled(String id)
		{
			// GetMenuEnabled, GetMenuVisible and SetMenuVisible throw KeyNotFoundException for an
			// unknown id, while SetMenuEnabled ignores it.
			return GetMenuItemTable()[id].Enabled;
		}

		/// <summary>
		/// メニューの有効属性を設定します。
		/// </summary>
		/// <param name="id">メニューID</param>
		/// <param name="enabled">有効属性</param>
		protected void SetMenuEnabled(String id, Boolean enabled)
		{
			if (GetMenuItemTable().ContainsKey(id))
			{
				GetMenuItemTable()[id].Enabled = enabled;
			}
		}

		/// <summary>
		/// メニューの表示属性を取得します。
		/// </summary>
		/// <param name="id">メニューID</param>
		protected Boolean GetMenuVisible(String id)
		{
			return GetMenuItemTable()[id].Visible;
		}

		/// <summary>
		/// メニューの表示属性を設定します。
		/// </summary>
		/// <param name="id">メニューID</param>
		/// <param name="visible">表示属性</param>
		protected void SetMenuVisible(String id, Boolean visible)
		{
			GetMenuItemTable()[id].Visible = visible;
		}

		/// <summary>
		/// アクティブなコントロールを取得または設定します。
		/// </summary>
		public Control ActiveControl
		{
			get { return activeControl; }
			set { activeControl = value; }
		}

		#region IOriginalDraw メンバー
		/// <summary>
		/// コントロールを描画します。
		/// </summary>
		public void Draw()
		{
			foreach (Control control in Controls)
			{
				MenuItem item = control as MenuItem;

				if (item.Visible)
				{
					item.Draw();
				}
			}
		}
		#endregion

		/// <summary>
		/// テキストを取得します。
		/// </summary>
		[ReadOnly(true)]
		[Browsable(false)]
		public new string Text
		{
			get { return base.Text; }
		}

		#region メニュー項目クラス
		/// <summary>
		/// メニュー項目クラスです。
		/// </summary>
		protected class MenuItem : AbstractRealDrawBase
		{
			/// <summary>
			/// 幅
			/// </summary>
			public const int WIDTH = 65;
			/// <summary>
			/// 高さ
			/// </summary>
			public const int HEIGHT = 65;

			/// <summary>
			/// メニューID
			/// </summary>
			public String Id;
			/// <summary>
			/// 既定画像
			/// </summary>
			public Image DefaultImage;
			/// <summary>
			/// フォーカス時画像
			/// </summary>
			public Image FocusImage;
			/// <summary>
			/// アクティブでない時の画像
			/// </summary>
			public Image DisableImage;
			/// <summary>
			/// フォーカスフラグ
			/// </summary>
			protected Boolean isFocus;
			/// <summary>
			/// クリックイベントハンドラ
			/// </summary>
			private MenuClickEventHandler menuClick;

			/// <summary>
			/// クリックイベント
			/// </summary>
			public event MenuClickEventHandler MenuClick
			{
				add { menuClick = (MenuClickEventHandler)Delegate.Combine(menuClick, value); }
				remove { menuClick = (MenuClickEventHandler)Delegate.Remove(menuClick, value); }
			}

			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="id">メニューID</param>
			/// <param name="defaultImage">既定画像</param>
			/// <param name="focusImage">フォーカスの当たった時の画像</param>
			/// <param name="disableImage">アクティブでない時の画像</param>
			public MenuItem(String id, Image defaultImage, Image focusImage, Image disableImage)
			{
				Width = WIDTH;
				Height = HEIGHT;

				Id = id;
				DefaultImage = defaultImage;
				FocusImage = focusImage;
				DisableImage = disableImage;

				TabStop = true;
				SetStyle(ControlStyles.Selectable, true);
			}

			/// <summary>
			/// コントロール選択の順序を取得または設定する。
			/// </summary>
			[Browsable(true)]
			public new Int32 TabIndex
			{
				get { return base.TabIndex; }
				set { base.TabIndex = value; }
			}

			/// <summary>
			/// ユーザーがコントロールにフォーカスを設定すると発生します。
			/// </summary>
			/// <param name="e">EventArgs</param>
			protected override void OnGotFocus(EventArgs e)
			{
				base.OnGotFocus(e);

				// Focus changes on a disabled item do not change isFocus, so it keeps its disabled
				// image.
				if (Enabled)
				{
					// フォーカスを与える
					isFocus = true;
					SetActive();
					Draw();
				}
			}

			/// <summary>
			/// ユーザーがコントロールからフォーカスを失った時に発生します。
			/// </summary>
			/// <param name="e">EventArgs</param>
			protected override void OnLostFocus(EventArgs e)
			{
				base.OnLostFocus(e);

				if (Enabled)
				{
					// フォーカスを外す
					isFocus = false;
					Draw();
				}
			}

			/// <summary>
			/// 自分自身をアクティブにする。
			/// </summary>
			private void SetActive()
			{
				ImageMenu imageMenu = Parent as ImageMenu;
				if (imageMenu != null)
				{
					imageMenu.ActiveControl = this;
				}
			}

			/// <summary>
			/// コントロールを描画します。
			/// </summary>
			/// <param name="g">Grapics</param>
			protected override void _Draw(Graphics g)
			{
				// Images are drawn unscaled from their top-left 65x65 area, and a null image
				// leaves the item blank in that state.
				Rectangle rect = new Rectangle(0, 0, WIDTH, HEIGHT);

				if (Enabled)
				{
					if (isFocus)
					{
						// フォーカスがある状態の画像
						if (FocusImage != null)
						{
							g.DrawImage(FocusImage, rect, rect, GraphicsUnit.Pixel);
						}
					}
					else
					{
						// ボタンを押す前
						if (DefaultImage != null)
						{
							g.DrawImage(DefaultImage, rect, rect, GraphicsUnit.Pixel);
						}
					}
				}
				else
				{
					// アクティブでない時の画像
					if (DisableImage != null)
					{
						g.DrawImage(DisableImage, rect, rect, GraphicsUnit.Pixel);
					}
				}
			}

			/// <summary>
			/// マウスが移動した時に発生します。
			/// </summary>
			/// <param name="e">MouseEventArgs</param>
			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);

				isFocus = true;

				ImageMenu imageMenu = Parent as ImageMenu;

				if (imageMenu != null)
				{
					// Hovering one item clears the hover look of the previously active item, so
					// only one item appears highlighted.
					if (imageMenu.ActiveControl is MenuItem && imageMenu.ActiveControl != this)
					{
						(imageMenu.ActiveControl as MenuItem).OnLostFocus(EventArgs.Empty);
					}
				}

				Draw();
			}

			/// <summary>
			/// コントロールにフォーカスがなく、ユーザーがクリックしたときに発生します。
			/// </summary>
			/// <param name="e">MouseEventArgs</param>
			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				Focus();
			}

			/// <summary>
			/// マウスがコントロールから離れた時に発生します。
			/// </summary>
			/// <param name="e">EventArgs</param>
			protected override void OnMouseLeave(EventArgs e)
			{
				base.OnMouseLeave(e);

				isFocus = false;

				ImageMenu imageMenu = Parent as ImageMenu;

				if (imageMenu != null)
				{
					// When the mouse leaves, the highlight goes back to the active item, so the
					// keyboard-focused item shows as focused again.
					if (imageMenu.ActiveControl is MenuItem)
					{
						(imageMenu.ActiveControl as MenuItem).OnGotFocus(EventArgs.Empty);
					}
				}

				Draw();
			}

			/// <summary>
			/// コントロールをクリックした時に発生します。
			/// </summary>
			/// <param name="e">EventArgs</param>
			protected override void OnClick(EventArgs e)
			{
				base.OnClick(e);

				// The clicked item becomes active before the event is raised, so handlers see it
				// as ActiveControl.
				SetActive();

				MenuClickEventArgs ee = new MenuClickEventArgs();
				ee.Id = Id;
				OnMenuClick(ee);
			}

			/// <summary>
			/// メニュークリックイベントをオーバーライド可能な形で発生させます。
			/// </summary>
			/// <param name="e">MenuClickEventArgs</param>
			protected void OnMenuClick(MenuClickEventArgs e)
			{
				if (menuClick != null)
				{
					menuClick(this, e); // イベントの発生
				}
			}

			/// <summary>
			/// コントロールにフォーカスがあり、ユーザーがキーを押したときに発生します。
			/// </summary>
			/// <param name="e">KeyPressEventArgs</param>
			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				base.OnKeyPress(e);
				// Any key press while the item is focused and enabled acts as a click.
				if (Enabled && isFocus)
				{
					OnClick(EventArgs.Empty);
				}
			}

			/// <summary>
			/// EnabledPropertyが変更された時に発生します。
			/// </summary>
			/// <param name="e">EventArgs</param>
			protected override void OnEnabledChanged(EventArgs e)
			{
				base.OnEnabledChanged(e);
				Draw();
			}
		}
		#endregion
	}
}
