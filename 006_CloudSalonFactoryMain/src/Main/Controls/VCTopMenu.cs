/*
 * Draws and drives a top menu bar: a 971-pixel strip of top-level tabs, a submenu row beneath
 * them, tool icons on the right, and a row of tabs for minimized panels along the bottom edge.
 * View pre-renders one bitmap per menu, with the items the user may not open pasted over in gray,
 * and GetBitmap composes each frame from those bitmaps plus a hover highlight. OnMouseMove turns
 * the pointer position into the shared state menuID, subMenuID and tiID, and OnClick acts on that
 * state. The same pixel rectangles appear in View, GetBitmap and OnMouseMove, so a layout change
 * must be made in all three.
 */
using System.Drawing;
using System.Windows.Forms;
using Cloud.SalonFactory.Client;
using Cloud.SalonFactory.Client.Sys;
using Cloud.SalonFactory.Client.Data.DAO;
using Cloud.SalonFactory.Client.Logic;
using Cloud.SalonFactory.Main.Operations;
using Cloud.SalonFactory.Main.Options;
using Cloud.SalonFactory.Main.Common;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Main.Controls
{
    /// <summary>
    /// The control is CTL_HEIGHT tall, which is more than the menu art. The top HEIGHT pixels hold
    /// the menu art, and the strip below holds the VCMinimize tabs that AddMinimize places at y 82.
    /// View must run before a menu can be shown open, because GetBitmap reads the submenus array by
    /// menuID.
    /// </summary>
    class VCTopMenu : VCContainer
    {
        /// <summary>
        /// 各種サイズ
        /// </summary>
        public const int WIDTH = 971;
        /// <summary>
        /// Height of the menu art. The bitmaps View builds use this height, and so does the region
        /// GetBitmap copies.
        /// </summary>
        public const int HEIGHT = 91;
        /// <summary>
        /// Full control height: 82 (top of a minimized tab) plus 37 (VCMinimize.HEIGHT) gives 119,
        /// so the tabs end exactly at the bottom edge.
        /// </summary>
        public const int CTL_HEIGHT = 119;

        /// <summary>
        /// クリックイベント ハンドラ
        /// </summary>
        public event System.EventHandler MenuClick;

        /// <summary>
        /// 最小化コンポーネント数
        /// </summary>
        public int ComponentCount = 0;

        /// <summary>
        /// メニューID
        /// </summary>
        public int menuID = -1;
        /// <summary>
        /// サブメニューID
        /// </summary>
        public int subMenuID = -1;
        /// <summary>
        /// ツールチップID
        /// </summary>
        int tiID = -1;

        /// <summary>
        /// サブメニュー パネル
        /// </summary>
        System.Drawing.Image[] submenus;

        /// <summary>
        /// 生成
        /// </summary>
        public VCTopMenu(System.Drawing.Point p)
            : base(p.X, p.Y, WIDTH, CTL_HEIGHT)
        {
            // maxPoint is the primary screen's working-area size minus the menu width and the
            // 91-pixel art height, not CTL_HEIGHT. For example, a 1920x1040 working area gives
            // (949, 949).
            maxPoint = new System.Drawing.Point(System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width  - WIDTH, System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - HEIGHT);
        }

        /// <summary>
        /// 表示
        /// </summary>
        public void View()
        {
            // There are always ten slots, indexed by the top-menu constants, and a slot stays null
            // where TopSubMenusD has no image. Each call replaces the whole array, so the gray
            // overlays follow the current IsRightMenu answers; OnClick calls View again after
            // options change for this reason.
            submenus = new System.Drawing.Image[10];

			for (int i = 0; i < 10; i++)
			{
				if (MainResourceManager.TopSubMenusD[i] != null)
				{
					// Each menu gets its own WIDTH x HEIGHT copy, so the gray overlays drawn below
					// land on that copy and not on the TopSubMenusD art.
					submenus[i] = new System.Drawing.Bitmap(WIDTH, HEIGHT);

					using (System.Drawing.Graphics sg = MainResourceManager.GetGraphics(submenus[i]))
					{
						System.Drawing.Rectangle r = new System.Drawing.Rectangle(0, 0, WIDTH, HEIGHT);

						// The same rectangle is used as source and destination, which gives a 1:1
						// copy of the normal-state menu art.
						sg.DrawImage(MainResourceManager.TopSubMenusD[i], r, r, GraphicsUnit.Pixel);

						// gi is the gray version of the same menu. Pieces of it are pasted over
						// the items the user may not open.
						System.Drawing.Image gi = MainResourceManager.TopSubMenusG[i];

						// Each case tests every item of menu i with GetMenuId(i, item) and grays
						// that item's rectangle when IsRightMenu refuses it. All rectangles share
						// y 46 and height 39, matching the 45–85 band that OnMouseMove treats as
						// the submenu row. A menu constant with no case here keeps its plain art
						// with nothing grayed.
						switch (i)
						{
							case Cloud.SalonFactory.Client.Sys.Const.MENU_MASTER:
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SYSTEM)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(152, 46, 131, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_ENTRY_EXIT_0:
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.ENTRY)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(73, 46, 90, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.EXIT_0)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(163, 46, 90, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_MANAGE:
								// The Manage items sit side by side at 124–212, 213–301, 302–377
								// and 378–520, each span starting where the previous one ends.
								// These are the same edges OnMouseMove uses to pick an item.
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.DAILY)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(124, 46, 89, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.PLAN)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(213, 46, 89, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SALE)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(302, 46, 76, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.RESERVE)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(378, 46, 143, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_TICKET:
								// As in every case, a refused item's rectangle is copied from the
								// gray art at the same position, so only that item changes.
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.TICK)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(176, 46, 90, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.TICKET)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(266, 46, 76, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.STOCK)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(342, 46, 131, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.COURSE)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(473, 46, 118, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_REPORT:
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SYUKEITOPIC)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(230, 46, 113, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.CYUKIHOKAN)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(343, 46, 112, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.UMAKEIHYOU)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(455, 46, 103, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.GENBA)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(558, 46, 128, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_ANALYSE:
								// Analyse has five items spanning 253 to 808. The last edge, 809,
								// is the same X limit OnMouseMove uses for the whole submenu row.
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SALE_TARGET)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(253, 46, 76, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.PRICE_TARGET)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(329, 46, 143, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SALE_STOCK)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(472, 46, 143, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.BENCHMARKING)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(615, 46, 104, 39));
								}

								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.USER_TREND)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(719, 46, 90, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_REPORT:
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.KAIRYO_NENTAI)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(316, 46, 130, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.ENQUETE)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(446, 46, 119, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.KAIRYO_MAIL)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(565, 46, 147, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.CS_CHART)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(712, 46, 97, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_DATA:
								// Data has seven items, the most of any menu, ending at 808 just
								// like Analyse.
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.TOURIORAIN)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(238, 46, 79, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SALE_RESULT)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(317, 46, 77, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.PRODUCT_SALE)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(394, 46, 63, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.URIAGE_NENKAN)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(457, 46, 89, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.NIPPO)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(546, 46, 115, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.SORYO_NENKAN)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(661, 46, 100, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.NPS)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(761, 46, 48, 39));
								}
								break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_DATA:
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.CHART)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(449, 46, 72, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.KYAKKA)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(521, 46, 91, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.BEFORE)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(612, 46, 91, 39));
								}
								if (!ResourceManager.IsRightMenu(GetMenuId(i, Cloud.SalonFactory.Client.Sys.Const.KAIHAN)))
								{
									DrawGrayMenu(sg, gi, new Rectangle(703, 46, 77, 39));
								}
								break;
						}
					}
            	}
			}
        }

        /// <summary>
        /// Pastes the given rectangle of image onto g at the same position, so the gray piece lines
        /// up pixel for pixel with the art beneath.
        /// </summary>
        private void DrawGrayMenu(System.Drawing.Graphics g, System.Drawing.Image image, System.Drawing.Rectangle rect)
        {
            g.DrawImage(image, rect, rect, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// ビットマップを取得する。
        /// </summary>
        /// <returns>ビットマップ</returns>
        protected override System.Drawing.Bitmap GetBitmap()
        {
            // Renders a full frame on every call, in this order: base menu art, clock,
            // option-button state, notification badges, then at most one hover highlight. Later
            // layers paint over earlier ones.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(WIDTH, CTL_HEIGHT);

            using (System.Drawing.Graphics g = MainResourceManager.GetGraphics(bitmap))
            {
                System.Drawing.Image image;

                // While a menu is open, the base is its pre-rendered bitmap from View, with
                // refused items already gray. Otherwise the plain closed-menu art is used.
                if (menuID > -1)
                {
                    image = submenus[menuID];
                }
                else
                {
                    image = Resources.Main_MenuD;
                }

                // Only the top 971x91 is painted here. The strip below is left for the VCMinimize
                // tabs added as children.
                g.DrawImage(image, new System.Drawing.Rectangle(0, 0, WIDTH, HEIGHT), 0, 0, WIDTH, HEIGHT, GraphicsUnit.Pixel);

				// The time is formatted to the minute and read at render time, so the clock moves
				// only when something causes a redraw.
				TopForm.Instance.DrawEString(g, System.DateTime.Now.ToString("yyyy/MM/dd HH:mm"), 826, 59, 9);

				System.Drawing.Rectangle r = this.rectangle;
				// The option button occupies 680–809 by 4–39. This is the same rectangle
				// OnMouseMove uses as the tiID 9 zone and that the tiID 9 highlight uses below.
				r = new System.Drawing.Rectangle(680, 4, 130, 36);
				
				// The button has three states. Without the option right it shows the gray art.
				// With the right but the shop not using the option it shows the RD art. With the
				// right and the option in use, the base art is left unchanged.
				if (ResourceManager.IsRightOption())
				{  
					if (!ResourceManager.Shop.IsUseOption())
					{
						g.DrawImage(Resources.Main_MenuRD, r, r, GraphicsUnit.Pixel);
					}
				}
				else
				{
					g.DrawImage(Resources.Main_MenuG, r, r, GraphicsUnit.Pixel);
				}

                // A badge needs both flags to be true, and it is drawn with the same highlight art
                // as a hovered icon. The positions 847 and 874 are the warning (tiID 1) and notice
                // (tiID 2) icons; OnClick clears NewWarning when the warning dialog opens.
                if (TopForm.Instance.NewWarning && TopForm.Instance.NewWarning2)
                {
                    g.DrawImage(Resources.Main_MenuF, new System.Drawing.Rectangle(847, 8, 22, 22), 847, 8, 22, 22, GraphicsUnit.Pixel);
                }

                if (TopForm.Instance.NewInfomation && TopForm.Instance.NewInfomation2)
                {
                    g.DrawImage(Resources.Main_MenuF, new System.Drawing.Rectangle(874, 8, 22, 22), 874, 8, 22, 22, GraphicsUnit.Pixel);
                }

                // The hover highlight is either a submenu item, when a menu is open, or a tool
                // icon when none is. Because this is an if/else, the two never show together.
                if (menuID > -1)
                {
                    if (subMenuID > -1)
                    {
                        // These rectangles match those in View, so the highlight copied from
                        // TopSubMenusF covers exactly the hovered item. OnMouseMove only stores a
                        // subMenuID taken from the open menu's own list.
                        switch (menuID)
                        {
							case Cloud.SalonFactory.Client.Sys.Const.MENU_MASTER:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.OPERATOR:
										r = new Rectangle(21, 46, 131, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.SYSTEM:
										r = new Rectangle(152, 46, 131, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_ENTRY_EXIT_0:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.ENTRY:
										r = new Rectangle(73, 46, 90, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.EXIT_0:
										r = new System.Drawing.Rectangle(163, 46, 90, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_MANAGE:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.DAILY:
										r = new Rectangle(124, 46, 89, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.PLAN:
										r = new Rectangle(213, 46, 89, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.SALE:
										r = new Rectangle(302, 46, 76, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.RESERVE:
										r = new Rectangle(378, 46, 143, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_TICKET:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.TICK:
										r = new Rectangle(176, 46, 90, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.TICKET:
										r = new Rectangle(266, 46, 76, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.STOCK:
										r = new Rectangle(342, 46, 131, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.COURSE:
										r = new Rectangle(473, 46, 118, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_REPORT:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.SYUKEITOPIC:
										r = new Rectangle(230, 46, 113, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.CYUKIHOKAN:
										r = new Rectangle(343, 46, 112, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.UMAKEIHYOU:
										r = new Rectangle(455, 46, 103, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.GENBA:
										r = new Rectangle(558, 46, 128, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_ANALYSE:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.SALE_TARGET:
										r = new Rectangle(253, 46, 76, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.PRICE_TARGET:
										r = new Rectangle(329, 46, 143, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.SALE_STOCK:
										r = new Rectangle(472, 46, 143, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.BENCHMARKING:
										r = new Rectangle(615, 46, 104, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.USER_TREND:
										r = new Rectangle(719, 46, 90, 39);
                                        break;
                                }
                                break;
							case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_REPORT:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.KAIRYO_NENTAI:
										r = new Rectangle(316, 46, 130, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.ENQUETE:
										r = new Rectangle(446, 46, 119, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.KAIRYO_MAIL:
										r = new Rectangle(565, 46, 147, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.CS_CHART:
										r = new Rectangle(712, 46, 97, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_DATA:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.TOURIORAIN:
										r = new Rectangle(238, 46, 79, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.SALE_RESULT:
										r = new Rectangle(317, 46, 77, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.PRODUCT_SALE:
										r = new Rectangle(394, 46, 63, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.URIAGE_NENKAN:
										r = new Rectangle(457, 46, 89, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.NIPPO:
										r = new Rectangle(546, 46, 115, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.SORYO_NENKAN:
										r = new Rectangle(661, 46, 100, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.NPS:
										r = new Rectangle(761, 46, 48, 39);
                                        break;
                                }
                                break;

							case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_DATA:
                                switch (subMenuID)
                                {
									case Cloud.SalonFactory.Client.Sys.Const.CHART:
										r = new Rectangle(449, 46, 72, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.KYAKKA:
										r = new Rectangle(521, 46, 91, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.BEFORE:
										r = new Rectangle(612, 46, 91, 39);
                                        break;
									case Cloud.SalonFactory.Client.Sys.Const.KAIHAN:
										r = new Rectangle(703, 46, 77, 39);
                                        break;
                                }
                                break;
                        }

                        // Pasted from the open menu's highlight art at the same position as the
                        // item.
                        g.DrawImage(MainResourceManager.TopSubMenusF[menuID], r, r, GraphicsUnit.Pixel);
                    }
                }
                else if (tiID == 0 || tiID == 1 || tiID == 2 || tiID == 3 || tiID == 4 || tiID == 5 || tiID == 9)
                {
                    // The icon zones map to the OnClick actions as follows. 0 is help, 1 the
                    // warning dialog, 2 the notice dialog, 3 data reload, 4 TopForm.Reset, 5 the
                    // HP page, and 9 the option browser. tiID 6 is excluded by the condition
                    // above, so it never gets a highlight.
                    switch (tiID)
                    {
                        case 0: r = new System.Drawing.Rectangle(819, 6, 27, 27); break;
                        case 1: r = new System.Drawing.Rectangle(848, 8, 22, 22); break;
                        case 2: r = new System.Drawing.Rectangle(875, 8, 22, 22); break;
                        case 3: r = new System.Drawing.Rectangle(901, 8, 22, 22); break;
                        case 4: r = new System.Drawing.Rectangle(928, 8, 22, 22); break;
                        case 5: r = new System.Drawing.Rectangle(820, 34, 65, 18); break;
						case 9: r = new System.Drawing.Rectangle(680, 4, 130, 36); break;
                    }
					// When the shop is not using the option, the RD highlight art is used, so the
					// hover look matches the RD button state drawn earlier.
					if (tiID == 9 && !ResourceManager.Shop.IsUseOption())
					{
						g.DrawImage(Resources.Main_MenuRF, r, r, GraphicsUnit.Pixel);
					}
					else
					{
                    g.DrawImage(Resources.Main_MenuF, r, r, GraphicsUnit.Pixel);
                }
            }
            }

            return bitmap;
        }

        /// <summary>
        /// マウスが移動する。
        /// </summary>
        /// <param name="e">イベント パラメータ</param>
        public override void OnMouseMove(MouseEventArgs e)
        {
            // The base handler runs first. Everything below reads this.mousePoint in the control's
            // own coordinates; ShowToolTip adds the control's X and Y to reach form coordinates.
            base.OnMouseMove(e);

			// IsMove is cleared on every move and set again only in the edge strips X < 21 and X >
			// 949, which lie outside the menu art.
			this.IsMove = false;
			
            // The branches are tested in order and at most one runs, so a point in an edge strip
            // changes no menu or icon state. Points that match no branch leave menuID, subMenuID
            // and tiID as they were. Examples are X 677–680 with Y < 37, and X 21–680 with Y
            // 37–45.
            if (this.mousePoint.X < 21 || this.mousePoint.X > 949)
            {
                this.IsMove = true;
            }
            else if (this.mousePoint.X < 809 && this.mousePoint.Y > 45 && this.mousePoint.Y < 85)
            {
                // Submenu row: X is mapped to an item of the open menu using the edges from View.
                // For example, with MENU_MANAGE open, X 250 fails < 213 but passes < 302, giving
                // PLAN. Left of the first item, right of the last, or with no menu open, smi stays
                // -1.
                int smi = -1;

				switch (this.menuID)
                {
					case Cloud.SalonFactory.Client.Sys.Const.MENU_MASTER:
						if (this.mousePoint.X < 152) smi = Cloud.SalonFactory.Client.Sys.Const.OPERATOR;
						else if (this.mousePoint.X < 283) smi = Cloud.SalonFactory.Client.Sys.Const.SYSTEM;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_ENTRY_EXIT_0:
						if (this.mousePoint.X > 72)
						{
							if (this.mousePoint.X < 163) smi = Cloud.SalonFactory.Client.Sys.Const.ENTRY;
							else if (this.mousePoint.X < 253) smi = Cloud.SalonFactory.Client.Sys.Const.EXIT_0;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_MANAGE:
						if (this.mousePoint.X > 123)
						{
							if (this.mousePoint.X < 213) smi = Cloud.SalonFactory.Client.Sys.Const.DAILY;
							else if (this.mousePoint.X < 302) smi = Cloud.SalonFactory.Client.Sys.Const.PLAN;
							else if (this.mousePoint.X < 378) smi = Cloud.SalonFactory.Client.Sys.Const.SALE;
							else if (this.mousePoint.X < 521) smi = Cloud.SalonFactory.Client.Sys.Const.RESERVE;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_TICKET:
						if (this.mousePoint.X > 175)
						{
							if (this.mousePoint.X < 266) smi = Cloud.SalonFactory.Client.Sys.Const.TICK;
							else if (this.mousePoint.X < 342) smi = Cloud.SalonFactory.Client.Sys.Const.TICKET;
							else if (this.mousePoint.X < 473) smi = Cloud.SalonFactory.Client.Sys.Const.STOCK;
							else if (this.mousePoint.X < 591) smi = Cloud.SalonFactory.Client.Sys.Const.COURSE;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_REPORT:
						if (this.mousePoint.X > 229)
						{
							if (this.mousePoint.X < 343) smi = Cloud.SalonFactory.Client.Sys.Const.SYUKEITOPIC;
							else if (this.mousePoint.X < 455) smi = Cloud.SalonFactory.Client.Sys.Const.CYUKIHOKAN;
							else if (this.mousePoint.X < 558) smi = Cloud.SalonFactory.Client.Sys.Const.UMAKEIHYOU;
							else if (this.mousePoint.X < 686) smi = Cloud.SalonFactory.Client.Sys.Const.GENBA;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_ANALYSE:
						if (this.mousePoint.X > 252)
						{
							if (this.mousePoint.X < 329) smi = Cloud.SalonFactory.Client.Sys.Const.SALE_TARGET;
							else if (this.mousePoint.X < 472) smi = Cloud.SalonFactory.Client.Sys.Const.PRICE_TARGET;
							else if (this.mousePoint.X < 615) smi = Cloud.SalonFactory.Client.Sys.Const.SALE_STOCK;
							else if (this.mousePoint.X < 719) smi = Cloud.SalonFactory.Client.Sys.Const.BENCHMARKING;
							else if (this.mousePoint.X < 809) smi = Cloud.SalonFactory.Client.Sys.Const.USER_TREND;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_REPORT:
						if (this.mousePoint.X > 315)
						{
							if (this.mousePoint.X < 446) smi = Cloud.SalonFactory.Client.Sys.Const.KAIRYO_NENTAI;
							else if (this.mousePoint.X < 565) smi = Cloud.SalonFactory.Client.Sys.Const.ENQUETE;
							else if (this.mousePoint.X < 712) smi = Cloud.SalonFactory.Client.Sys.Const.KAIRYO_MAIL;
							else if (this.mousePoint.X < 809) smi = Cloud.SalonFactory.Client.Sys.Const.CS_CHART;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_DATA:
						if (this.mousePoint.X > 237)
						{
							if (this.mousePoint.X < 317) smi = Cloud.SalonFactory.Client.Sys.Const.TOURIORAIN;
							else if (this.mousePoint.X < 394) smi = Cloud.SalonFactory.Client.Sys.Const.SALE_RESULT;
							else if (this.mousePoint.X < 457) smi = Cloud.SalonFactory.Client.Sys.Const.PRODUCT_SALE;
							else if (this.mousePoint.X < 546) smi = Cloud.SalonFactory.Client.Sys.Const.URIAGE_NENKAN;
							else if (this.mousePoint.X < 661) smi = Cloud.SalonFactory.Client.Sys.Const.NIPPO;
							else if (this.mousePoint.X < 761) smi = Cloud.SalonFactory.Client.Sys.Const.SORYO_NENKAN;
							else if (this.mousePoint.X < 809) smi = Cloud.SalonFactory.Client.Sys.Const.NPS;
						}
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_DATA:
						if (this.mousePoint.X > 448)
						{
							if (this.mousePoint.X < 521) smi = Cloud.SalonFactory.Client.Sys.Const.CHART;
							else if (this.mousePoint.X < 612) smi = Cloud.SalonFactory.Client.Sys.Const.KYAKKA;
							else if (this.mousePoint.X < 703) smi = Cloud.SalonFactory.Client.Sys.Const.BEFORE;
							else if (this.mousePoint.X < 780) smi = Cloud.SalonFactory.Client.Sys.Const.KAIHAN;
						}
						break;
                }

				// A refused item is never selected, so it gets no highlight and a click on it
				// raises no MenuClick.
				if (smi > -1 && !ResourceManager.IsRightMenu(GetMenuId(this.menuID, smi)))
				{
					smi = -1;
				}

                if (this.subMenuID != smi)
                {
                    this.subMenuID = smi;
                }

                // menuID is not touched in this branch, so moving down from a tab into the submenu
                // row keeps that menu open.
                this.tiID = -1;
            }
            else if (this.mousePoint.X < 677 && this.mousePoint.Y < 37)
            {
				// Top-menu row. The open tab is drawn wider, so the tab edges shift. change holds
				// an offset for each tab, added to the closed-state right edges 73, 124, 176, 230,
				// 282, 341, 394, 449 and 521. All offsets are zero when no menu is open.
				int[] change = new int[10];

				for (int i = 0; i < 10; i++)
				{
					change[i] = 0;
				}

				// The pattern is the same for every open menu: a negative offset pulls the
				// previous tab's edge left, a larger offset pushes the open tab's own edge right,
				// and one shared offset moves every later edge.
				switch (this.menuID)
				{
					case Cloud.SalonFactory.Client.Sys.Const.MENU_MASTER:
						for (int i = 0; i < 10; i++)
						{
							change[i] = 37;
						}

						change[0] = 47;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_ENTRY_EXIT_0:
						for (int i = 1; i < 10; i++)
						{
							change[i] = 38;
						}

						change[0] = -8;
						change[1] = 46;
						break;

					// Example with MENU_MANAGE open: change is {0, -9, 49, 37, 37, …}. ENTRY_EXIT
					// ends at 115, MANAGE spans 115–224, TICKET ends at 267, and every later edge
					// moves right by 37.
					case Cloud.SalonFactory.Client.Sys.Const.MENU_MANAGE:
						for (int i = 2; i < 10; i++)
						{
							change[i] = 37;
						}

						change[1] = -9;
						change[2] = 49;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_TICKET:
						for (int i = 3; i < 10; i++)
						{
							change[i] = 35;
						}

						change[2] = -11;
						change[3] = 47;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_REPORT:
						for (int i = 4; i < 10; i++)
						{
							change[i] = 55;
						}

						change[3] = -12;
						change[4] = 70;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_ANALYSE:
						for (int i = 5; i < 10; i++)
						{
							change[i] = 32;
						}

						change[4] = -9;
						change[5] = 45;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_REPORT:
						for (int i = 6; i < 10; i++)
						{
							change[i] = 36;
						}

						change[5] = -12;
						change[6] = 48;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_DATA:
						for (int i = 7; i < 10; i++)
						{
							change[i] = 45;
						}

						change[6] = -10;
						change[7] = 55;
						break;

					case Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_DATA:
						for (int i = 8; i < 10; i++)
						{
							change[i] = 44;
						}

						change[7] = -12;
						break;
				}

                // An X past the last shifted edge leaves mi at -1, which closes the menu.
                int mi = -1;

                if (this.mousePoint.X < (73 + change[0])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_MASTER;
                else if (this.mousePoint.X < (124 + change[1])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_ENTRY_EXIT_0;
                else if (this.mousePoint.X < (176 + change[2])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_MANAGE;
                else if (this.mousePoint.X < (230 + change[3])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_TICKET;
                else if (this.mousePoint.X < (282 + change[4])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_REPORT;
                else if (this.mousePoint.X < (341 + change[5])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_ANALYSE;
                else if (this.mousePoint.X < (394 + change[6])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_REPORT;
                else if (this.mousePoint.X < (449 + change[7])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_DATA;
                else if (this.mousePoint.X < (521 + change[8])) mi = Cloud.SalonFactory.Client.Sys.Const.MENU_SHOP_DATA;

                if (this.menuID != mi)
                {
                    this.menuID = mi;
                }

                // Entering the top row always drops the submenu selection and the tool-icon
                // selection.
                this.subMenuID = -1;
                this.tiID = -1;
            }
            else if (this.mousePoint.X > 680)
            {
                // Tool area. lastTiID remembers the icon under the pointer before this move, so a
                // tooltip appears only when the pointer enters a different icon, not on every move
                // within one.
                int lastTiID = this.tiID;
                this.tiID = -1;

                if (this.mousePoint.Y > 7 && this.mousePoint.Y < 30)
                {
                    if (this.mousePoint.X > 818 && this.mousePoint.X < 846)
                    {
                        // The help icon can be selected only by the main user. For anyone else
                        // tiID stays -1 there, and OnClick's help case also checks IsMainUser.
                        if (ResourceManager.IsMainUser)
                        {
                            if (this.tiID != 0)
                            {
                                this.tiID = 0;
                                if (lastTiID != 0) this.ShowToolTip("ヘルプ");
                            }
                        }
                        else
                        {
                            this.tiID = -1;
                        }
                    }

                    // Warning, notice, reload and arrange zones, each 22 pixels wide, sit in a row
                    // at 848, 875, 901 and 928. The badge and highlight rectangles in GetBitmap
                    // use the same positions.
                    if (this.mousePoint.X > 847 && this.mousePoint.X < 870 && this.tiID != 1)
                    {
                        this.tiID = 1;
                        if (lastTiID != 1) this.ShowToolTip("警告");
                    }

                    if (this.mousePoint.X > 874 && this.mousePoint.X < 897 && this.tiID != 2)
                    {
                        this.tiID = 2;
                        if (lastTiID != 2) this.ShowToolTip("お知らせ");
                    }

                    if (this.mousePoint.X > 900 && this.mousePoint.X < 923 && this.tiID != 3)
                    {
                        this.tiID = 3;
                        if (lastTiID != 3) this.ShowToolTip("再度読み込み");
                    }

                    if (this.mousePoint.X > 927 && this.mousePoint.X < 950 && this.tiID != 4)
                    {
                        this.tiID = 4;
                        if (lastTiID != 4) this.ShowToolTip("パネル整列");
                    }
                }

                // Lower row. Zone 5 (820–884) gets a highlight but no tooltip. Zone 6 (885–949)
                // shows a tooltip, but GetBitmap draws no highlight for it.
                if (this.mousePoint.Y > 33 && this.mousePoint.Y < 52)
                {
                    if (this.mousePoint.X > 819 && this.mousePoint.X < 885 && this.tiID != 5)
                    {
                        this.tiID = 5;
                    }

                    if (this.mousePoint.X > 884 && this.mousePoint.X < 950 && this.tiID != 6)
                    {
                        this.tiID = 6;
                        if (lastTiID != 6) this.ShowToolTip("準備中です...");
                    }
               }

				// Same rectangle as the option button in GetBitmap. Without the option right, the
				// pointer over the button selects nothing.
				if (ResourceManager.IsRightOption() && this.mousePoint.Y > 4 && this.mousePoint.Y < 40 && this.mousePoint.X > 680 && this.mousePoint.X < 810 && this.tiID != 9)
				{
					this.tiID = 9;
				}
                
                // Move領域判定処理
                if (this.mousePoint.X < 21 || this.mousePoint.X > 949)
                {
                    this.IsMove = true;
                }

                // Moving into the tool area closes any open menu, so GetBitmap draws the icon
                // highlight rather than a submenu.
                this.menuID = -1;
                this.subMenuID = -1;
            }

            // Redraws after every move, since any of the three selections may have changed.
            this.Invalidate();
        }

        /// <summary>
        /// ツールチップを表示します。
        /// </summary>
        private void ShowToolTip(string text)
        {
            // mousePoint is local, so the control's X and Y are added to place the tooltip in
            // TopForm coordinates. The tooltip hides after 1000 ms.
            TopForm.Instance.ToolTip.Show(text, TopForm.Instance, new System.Drawing.Point(this.X + mousePoint.X, this.Y + mousePoint.Y), 1000);
        }

        /// <summary>
        /// クリックイベント
        /// </summary>
        /// <param name="e">イベント パラメータ</param>
        public override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);

            // This reads the MenuID property, which is non-negative only when both a menu and an
            // item are selected. A click on a tab alone, or on a refused item, goes to the else
            // branch; there tiID is -1 in the top row, so nothing happens.
            if (this.MenuID > -1)
            {
                // The event is raised before menuID is cleared, so a handler can still read MenuID
                // to learn which item was clicked. For example, menu 3 with item 2 reads 32.
                if (this.MenuClick != null)
                {
                    this.MenuClick(this, System.EventArgs.Empty);
                }

                // Clearing menuID closes the submenu once the click has been handled.
                this.menuID = -1;
            }
            else
            {
                switch (tiID)
                {
                    case 0:
                        if (ResourceManager.IsMainUser)
                        {
                            // Builds the parameter string for the member-login page from the
                            // shop's code and password, with a process value of login and the
                            // manual page as the next page.
                            string param = "shopCode=" + ResourceManager.Shop.Code +
                                     "&password=" + ResourceManager.Shop.ShopPassword +
                                     "&process=login" +
                                     "&nextPage=manual/index.html";
                            BrowserForm.Show(ResourceManager.ClientConfigs.Urls.MemeberLogin, "ヘルプ", param);
                        }
                        break;

                    case 1:
                        // The warning badge flag is cleared before the dialog opens, so the badge
                        // is gone on the next redraw.
                        TopForm.Instance.NewWarning = false;
                        TopForm.Instance.BeginCommunication();
                        // finally makes EndCommunication run even if creating or showing the
                        // dialog throws.
                        try
                        {
                            WarningForm warningForm = new WarningForm();
                            // The dialog is shown only if its own initialization reported no
                            // error.
                            if (!warningForm.IsInitializeError())
                            {
                                warningForm.ShowDialog();
                            }
                        }
                        finally
                        {
                            TopForm.Instance.EndCommunication();
                        }
                        break;

                    case 2:
                        TopForm.Instance.ShownInfomation();
                        // Uses the same Begin/End pairing and the same initialization check as the
                        // warning case.
                        TopForm.Instance.BeginCommunication();
                        try
                        {
                            InfomationForm infomationForm = new InfomationForm();
                            if (!infomationForm.IsInitializeError())
                            {
                                infomationForm.ShowDialog();
                            }
                        }
                        finally
                        {
                            TopForm.Instance.EndCommunication();
                        }
                        break;

                    case 3:
                        TopForm.Instance.BeginCommunication();

                        // Re-creates and initializes each data access object and the schedule
                        // logic in turn. After that the user, the options and the main view are
                        // refreshed from TopForm.
                        UserDao userDao = UserDao.Create(); userDao.Initialize();
                        HolidayDao holidayDao = HolidayDao.Create(); holidayDao.Initialize();
                        CommonNameDao commonNameDao = CommonNameDao.Create(); commonNameDao.Initialize();
                        EmployeeDao employeeDao = EmployeeDao.Create(); employeeDao.Initialize();
                        MenuDao menuDao = MenuDao.Create(); menuDao.Initialize();
                        ReserveMenuDao reserveMenuDao = ReserveMenuDao.Create(); reserveMenuDao.Initialize();
                        ScheduleLogic scheduleLogic = ScheduleLogic.Create(); scheduleLogic.Initialize();
                        ShopPlanDao shopPlanDao = ShopPlanDao.Create(); shopPlanDao.Initialize();
                        WorkPlanDao workPlanDao = WorkPlanDao.Create(); workPlanDao.Initialize();

                        TopForm.Instance.SetUser();
                        TopForm.Instance.SetOption();
                        TopForm.Instance.View();
                        break;

                    case 4:
                        TopForm.Instance.Reset();
                        break;

                    case 5:
                        BrowserForm.Show(ResourceManager.ClientConfigs.Urls.HP, "公式サイト");
                        break;

					case 9:
						if (ResourceManager.IsRightOption())
						{
							// The dialog runs between BeginCommunication and EndCommunication. The
							// finally block reapplies options and calls View to rebuild the
							// submenu bitmaps, so the graying reflects any change made in the
							// option browser, then ends communication.
							TopForm.Instance.BeginCommunication();
							try
							{
								OptionWebBrowser webBrowser = new OptionWebBrowser();
								webBrowser.ShowDialog();
							}
							finally
							{
								TopForm.Instance.SetOption();
								this.View();
								TopForm.Instance.EndCommunication();
							}
						}
						break;
                }

                // The tool selection is cleared after any tool click, so its highlight disappears
                // until the pointer moves again.
                this.tiID = -1;
            }
            
            // Clears the base image field before Invalidate, as Actived and the minimize methods
            // also do.
            image = null;
            this.Invalidate();
        }

        /// <summary>
        /// メニューIDを取得する。
        /// </summary>
        /// <returns>メニューID</returns>
        public int MenuID
        {
            get
            {
                // Both parts must be set. A tab hovered with no item under the pointer yields -1.
                if (this.menuID > -1 && this.subMenuID > -1)
                {
                    return GetMenuId(this.menuID, this.subMenuID);
                }

                return -1;
            }
        }

        /// <summary>
        /// メニューIDを取得する。
        /// </summary>
        /// <param name="mi">メニューID</param>
        /// <param name="smi">サブメニューID</param>
        /// <returns>メニューID</returns>
        public static int GetMenuId(int mi, int smi)
        {
            // Packs menu and item into one id, for example menu 4 with item 3 gives 43. The ids
            // stay distinct only while item values stay within 0–9.
            return mi * 10 + smi;
        }

        /// <summary>
        /// アクティブ判定
        /// </summary>
        public override bool Actived
        {
            set
            {
                actived = value;

                // On deactivation, menuID and tiID are cleared. subMenuID is left as it is, but
                // MenuID still reads -1 because it needs menuID.
                if (!value)
                {
                    this.menuID = -1;
                    this.tiID = -1;
                }

                image = null;
                this.Invalidate();
            }

            get
            {
                return actived;
            }
        }

        /// <summary>
        /// フォーカス判定
        /// </summary>
        public override bool IsForcus
        {
            get
            {
                // True inside the 91-pixel menu band, or below it only to the right of the
                // leftmost minimized tab. For example, with two tabs the edge is 971 − (20 +
                // 2·217) = 517, so for Y > 91 only X > 517 counts. The row Y = 91 itself is
                // excluded.
                return (this.mousePoint.Y < HEIGHT || (this.mousePoint.Y > HEIGHT && this.mousePoint.X > WIDTH - (20 + this.ComponentCount * VCMinimize.WIDTH)))
                    && base.IsForcus;
            }
        }

        /// <summary>
        /// 最小化コンポーネントを追加する。
        /// </summary>
        public void AddMinimize(VCComponent component)
        {
            // Tabs are laid out right to left: the n-th tab's left edge is 971 − (20 + n·217). The
            // first tab sits at 734 and the second at 517, all at y 82, which is why they overlap
            // the bottom of the menu art.
            this.ComponentCount++;
            this.Add(new VCMinimize(WIDTH - (20 + this.ComponentCount * VCMinimize.WIDTH), 82, component));

            image = null;
        }

        /// <summary>
        /// 最小化コンポーネントを再配置する。
        /// </summary>
        public void MinimizeRemove()
        {
            // Must be called after a tab has already been removed. The count drops by one and the
            // remaining tabs are repacked in child order from the right, so gaps close; the first
            // tab found goes back to 734.
            this.ComponentCount--;
            int count = 1;

            for (int i = 0; i < this.controls.Count; i++)
            {
                if (this.controls[i] is VCMinimize)
                {
                    (this.controls[i] as VCMinimize).X = WIDTH - (20 + (count++) * VCMinimize.WIDTH);
                }
            }

            image = null;
        }

        /// <summary>
        /// 最小化コンポーネントを削除する
        /// </summary>
        public void RemoveMinimize(VCComponent component)
        {
            // Looks up the first tab wrapping this component, comparing by reference, then removes
            // it and repacks the rest. If no tab matches, nothing is removed and ComponentCount is
            // unchanged.
            for (int i = 0; i < this.controls.Count; i++)
            {
                if (this.controls[i] is VCMinimize)
                {
                    VCMinimize vcMinimize = this.controls[i] as VCMinimize;

                    if (vcMinimize.Component == component)
                    {
                        this.Remove(vcMinimize);
                        this.MinimizeRemove();
                        break;
                    }
                }
            }

            image = null;
        }

        /// <summary>
        /// 最小化コンポーネント
        /// </summary>
        public class VCMinimize : VCContainer
        {

            /// <summary>
            /// 各種サイズ
            /// </summary>
            public const int WIDTH = 217;
            public const int HEIGHT = 37;
            /// <summary>
            /// 最小化コンポーネント
            /// </summary>
            public VCComponent Component;

            /// <summary>
            /// 最大化ボタン判定
            /// </summary>
            private bool maxButton;

            /// <summary>
            /// 生成
            /// </summary>
            public VCMinimize(int x, int y, VCComponent component)
                : base(x, y, WIDTH, HEIGHT)
            {
                this.Component = component;

                this.OnResize(System.EventArgs.Empty);
            }

            /// <summary>
            /// ビットマップを取得する。
            /// </summary>
            /// <returns>ビットマップ</returns>
            protected override System.Drawing.Bitmap GetBitmap()
            {
                // Inside this nested class, WIDTH and HEIGHT are the tab's own 217 and 37, which
                // hide the outer menu constants.
                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(WIDTH, HEIGHT);

                using (System.Drawing.Graphics g = MainResourceManager.GetGraphics(bitmap))
                {
                    // Copies a 217x37 piece of the tab art, starting at (19, 29) in the source
                    // image.
                    g.DrawImage(Resources.Main_MinTab, new System.Drawing.Rectangle(0, 0, WIDTH, HEIGHT), 19, 29, WIDTH, HEIGHT, GraphicsUnit.Pixel);

                    // The type label is drawn in white inside an 86x21 box, and the title follows
                    // at x 106.
                    TopForm.Instance.DrawEString(g, this.Component.TypeString, new System.Drawing.Rectangle(11, 4, 86, 21), 11, Brushes.White);
                    TopForm.Instance.DrawString(g, this.Component.TitleString, 106, 10, 11);

                    // The restore button appears only while the pointer is over it, as set by
                    // maxButton in OnMouseMove.
                    if (this.maxButton)
                    {
						g.DrawImage(Resources.Main_RestoreButton, 185, 8, 18, 17);
                    }
                }

                return bitmap;
            }
            /// <summary>
            /// マウスが移動する。
            /// </summary>
            /// <param name="e">イベント パラメータ</param>
            public override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);

                // The hit box is 186–201 by 9–23, just inside the 18x17 button drawn at (185, 8).
                this.maxButton = (this.mousePoint.X > 185 && this.mousePoint.X < 202 && this.mousePoint.Y > 8 && this.mousePoint.Y < 24);
                this.Invalidate();
            }

            /// <summary>
            /// クリックイベント
            /// </summary>
            /// <param name="e">イベント パラメータ</param>
            public override void OnClick(System.EventArgs e)
            {
                base.OnClick(e);

                if (this.maxButton)
                {
                    // The tab removes itself before the parent repacks, so MinimizeRemove does not
                    // place it again. Only then is the component maximized.
                    this.parent.Remove(this);
                    (this.parent as VCTopMenu).MinimizeRemove();
                    TopForm.Instance.Maximize(this.Component);
                }
            }
        }

    }
}
