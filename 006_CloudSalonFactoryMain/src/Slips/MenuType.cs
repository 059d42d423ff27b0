/*
 * Enum telling a service menu item apart from goods.
 */
namespace Cloud.SalonFactory.Main.Slips
{
	public enum MenuType
	{
		/// <summary>サービス</summary>
		Service,
		/// <summary>商品</summary>
		Goods,
	}
}
