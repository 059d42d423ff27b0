/*
 * A Frame whose constructor receives the SlipPointFrame resource; the class adds nothing else.
 */
using Cloud.SalonFactory.Client.Controls;
using Cloud.SalonFactory.Main.Properties;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
	/// <summary>
	/// PointFrame の概要の説明です。
	/// </summary>
	public class PointFrame : Frame
	{
		public PointFrame()
			: base(Resources.SlipPointFrame)
		{
		}
	}
}
