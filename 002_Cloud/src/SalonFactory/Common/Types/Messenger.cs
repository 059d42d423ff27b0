/*
 * Plain holder that pairs an arbitrary data payload with an optional sender object; each is null
 * unless passed to a constructor or set through its property.
 */
namespace Cloud.SalonFactory.Common.Types {
    /// <summary>
    /// Messengerメッセージクラス
    /// </summary>
    public class Messenger {
        public Messenger() {
        }
        public Messenger(object data) {
            this.data = data;
        }
        public Messenger(object sender, object data) {
            this.sender = sender;
            this.data = data;
        }
        private object data;
        public object Data {
            get { return data; }
            set { data = value; }
        }
        private object sender;
        public object Sender {
            get { return sender; }
            set { sender = value; }
        }
    }
}
