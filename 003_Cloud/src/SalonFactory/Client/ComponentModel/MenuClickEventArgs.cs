using System;

namespace Cloud.SalonFactory.Client.ComponentModel
{
	/// <summary>
	/// Provides data for the Click event.
	/// </summary>
	public sealed class MenuClickEventArgs : EventArgs
	{
		#region プロパティ

		/// <summary>
		/// Gets or sets a identifier
		/// </summary>
		public string Id
		{
			get { return this.id; }
			set { this.id = value; }
		}
		/// <summary>
		/// Gets or sets a index
		/// </summary>
		public int Index
		{
			get { return this.index; }
			set { this.index = value; }
		}
		#endregion		//プロパティ

		#region 変数
		/// <summary>
		/// Id starts as an empty string, not null; Index defaults to 0.
		/// </summary>
		private string id = "";
		private int index;
		#endregion
	}
}
