using System.Windows.Forms;

namespace Cloud.SalonFactory.Client.Controls
{
	/// <summary>
	/// 直前の操作の結果（登録しました・更新しました など）を表示するラベルです。
	/// </summary>
	public class MessageKindLabel : Label
	{
		/// <summary>
		/// Starts as None, which matches the empty text.
		/// </summary>
		private MessageType messageType = MessageType.None;

		/// <summary>
		/// 表示している操作の種類を取得します。
		/// </summary>
		public MessageType GetMessageType()
		{
			return this.messageType;
		}

		/// <summary>
		/// 操作の種類を設定し、その結果の文を表示します。
		/// </summary>
		public void SetMessageType(MessageType messageType)
		{
			this.messageType = messageType;
			switch (messageType)
			{
				case MessageType.Inserted: this.Text = "登録しました。"; break;
				case MessageType.Updated: this.Text = "更新しました。"; break;
				case MessageType.Deleted: this.Text = "削除しました。"; break;
				case MessageType.TurnedActive: this.Text = "使用中にしました。"; break;
				case MessageType.TurnedDeactive: this.Text = "使用停止にしました。"; break;
				// None, and any value not listed here, clears the text.
				default: this.Text = ""; break;
			}
		}

		/// <summary>
		/// 操作の結果の文を表示します（送信しました など、種類にない操作のとき）。
		/// </summary>
		public void SetMessage(string message)
		{
			// Free text resets the type, so GetMessageType never reports the kind of an earlier
			// message.
			this.messageType = MessageType.None;
			this.Text = message;
		}

		/// <summary>
		/// 表示を消します。
		/// </summary>
		public void MessageTypeClear()
		{
			this.SetMessageType(MessageType.None);
		}
	}
}
