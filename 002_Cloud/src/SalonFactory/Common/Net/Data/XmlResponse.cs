/*
 * Response message whose Return, Count and MaxCount travel as XML attributes and whose Data
 * travels as the element's text; Create parses received bytes back into one.
 */
namespace Cloud.SalonFactory.Common.Net.Data {
    using System.Xml.Serialization;
    using Cloud.SalonFactory.Common.Sys;

    public sealed class XmlResponse : AbstractXmlDataBase, IResponse {
        /// <summary>
        /// Returns null for null or empty bytes or for XML that fails to parse. The throwaway
        /// instance only selects the XmlResponse serializer.
        /// </summary>
        public static XmlResponse Create(byte[] bytes) {
            object ret = _Create(bytes, new XmlResponse());
            if (ret == null) {
                return null;
            }
            return ret as XmlResponse;
        }
        
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to build instances while
        /// deserializing; every field starts at zero or empty.
        /// </summary>
        public XmlResponse() {
            _return = 0;
            count = 0;
            maxCount = 0;
            data = "";
        }
        
        [XmlAttribute]
        public int Return {
            get { return _return; }
            set { _return = value; }
        }
        
        [XmlAttribute]
        public int Count {
            get { return count; }
            set { count = value; }
        }

        [XmlAttribute]
        public int MaxCount {
            get { return maxCount; }
            set { maxCount = value; }
        }

        [XmlText]
        public string Data {
            get { return data; }
            set { data = value; }
        }
        
        private int _return;
        private int count;
        private int maxCount;
        private string data;
    }
}
