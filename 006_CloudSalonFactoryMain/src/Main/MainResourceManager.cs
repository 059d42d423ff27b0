/*
 * Static holder for the main screen's shared drawing resources: a semi-transparent image attribute
 * set, a Graphics factory with fixed quality settings, four parallel arrays of top-menu images for
 * the normal, hidden, hover and clicked states, and the status-transition icons. The static
 * constructor builds all of it once, when the class is first accessed. For main users it also
 * replaces the config image at index 9.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing.Imaging;


namespace Cloud.SalonFactory.Main.Main
{
	internal static class MainResourceManager
	{
		private static readonly string IMAGEPATH = Application.StartupPath + @"\";
		/// <summary>
		/// Applies the color matrix built in the static constructor, so images drawn with it keep
		/// their colors but get 80% of their alpha.
		/// </summary>
		public static readonly ImageAttributes Attributes;

		// プルダウン画像 右から左
		public static Image[] TopSubMenus;
		public static Image[] TopSubMenusD;	// 表示されていないとき
		public static Image[] TopSubMenusF;	// マウスが触っているとき
		public static Image[] TopSubMenusG;	// クリックしたとき

		// 状態遷移ボタン用
		public static Image[] InstateIcons;


		/// <summary>
		/// Returns a new Graphics over the image; the caller is responsible for disposing it.
		/// </summary>
		public static Graphics GetGraphics( Image image)
		{
			Graphics g = Graphics.FromImage( image );
			// Nearest-neighbor interpolation keeps scaled bitmap pixels hard-edged, while shapes
			// and text are antialiased.
			g.InterpolationMode = InterpolationMode.NearestNeighbor;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			return g;
		}

		#region constructer
		static MainResourceManager()
		{
			// Red, green and blue pass through unchanged and alpha is scaled by 0.8, so a pixel
			// with alpha 255 is drawn with alpha 204. Matrix44 is the homogeneous term and must
			// stay 1.
			ColorMatrix m = new ColorMatrix();
			m.Matrix00 = 1;
			m.Matrix11 = 1;
			m.Matrix22 = 1;
			m.Matrix33 = 0.8f;
			m.Matrix44 = 1;

			Attributes = new ImageAttributes();
			Attributes.SetColorMatrix( m );

			// All four state arrays share the same index layout, so one index selects the same
			// menu item in every state. Index 5 is null in each array, so consumers must handle an
			// empty slot.
			TopSubMenus = new Image[]{
					Properties.Resources.MainMenu_Control,		// 右
					Properties.Resources.MainMenu_Customer,
					Properties.Resources.MainMenu_DMR,
					Properties.Resources.MainMenu_Reserve,
					Properties.Resources.MainMenu_SlipR,
					null,
					Properties.Resources.MainMenu_Employee,
					Properties.Resources.MainMenu_ShopR,
					Properties.Resources.MainMenu_RegiR,
					Properties.Resources.MainMenu_ConfigR,		// 左
			};
			TopSubMenusD = new Image[]{
					Properties.Resources.MainMenu_ControlD,		// 右
					Properties.Resources.MainMenu_CustomerD,
					Properties.Resources.MainMenu_DMRD,
					Properties.Resources.MainMenu_ReserveD,
					Properties.Resources.MainMenu_SlipRD,
					null,
					Properties.Resources.MainMenu_EmployeeD,
					Properties.Resources.MainMenu_ShopRD,
					Properties.Resources.MainMenu_RegiRD,
					Properties.Resources.MainMenu_ConfigRD,		// 左
			};
			TopSubMenusF = new Image[]{
					Properties.Resources.MainMenu_ControlF,		// 右
					Properties.Resources.MainMenu_CustomerF,
					Properties.Resources.MainMenu_DMRF,
					Properties.Resources.MainMenu_ReserveF,
					Properties.Resources.MainMenu_SlipRF,
					null,
					Properties.Resources.MainMenu_EmployeeF,
					Properties.Resources.MainMenu_ShopRF,
					Properties.Resources.MainMenu_RegiRF,
					Properties.Resources.MainMenu_ConfigRF,		// 左
			};
			TopSubMenusG = new Image[]{
					Properties.Resources.MainMenu_ControlG,		// 右
					Properties.Resources.MainMenu_CustomerG,
					Properties.Resources.MainMenu_DMRG,
					Properties.Resources.MainMenu_ReserveG,
					Properties.Resources.MainMenu_SlipRG,
					null,
					Properties.Resources.MainMenu_EmployeeG,
					Properties.Resources.MainMenu_ShopRG,
					Properties.Resources.MainMenu_RegiRG,
					Properties.Resources.MainMenu_ConfigRG,		// 左
			};

			// メインユーザかどうか
			if( Cloud.SalonFactory.Client.Sys.ResourceManager.IsMainUser) {
				// IsMainUser is read only once, when the static constructor runs; a later change
				// to it does not update these images.
				TopSubMenus[9]  = Properties.Resources.MainMenu_Config2R;
				TopSubMenusD[9] = Properties.Resources.MainMenu_Config2RD;
				TopSubMenusF[9] = Properties.Resources.MainMenu_Config2RF;
				TopSubMenusG[9] = Properties.Resources.MainMenu_Config2RG;
			}
			// 状態遷移ボタン用
			InstateIcons = new System.Drawing.Image[]{
					Properties.Resources.Main_InstateIcon1,
					Properties.Resources.Main_InstateIcon2,
					Properties.Resources.Main_InstateIcon3,
					Properties.Resources.Main_InstateIcon4,
					Properties.Resources.Main_InstateIcon5,
					Properties.Resources.Main_InstateIcon6,
					Properties.Resources.Main_InstateIcon7,
					Properties.Resources.Main_InstateIcon8,
					Properties.Resources.Main_InstateIcon9,
			};
		}
		#endregion
	}
}
