/*
 * Base for XML message objects. ToArray serializes the instance with its XmlSerializer into bytes,
 * Xml decodes those bytes using the shared default encoding, and _Create turns bytes back into an
 * object. Failures are logged and become null.
 */
namespace Cloud.SalonFactory.Common.Net.Data {

    using log4net;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml.Serialization;
    
    using Cloud.SalonFactory.Common.Sys;

    public abstract class AbstractXmlDataBase : IXmlData {
        protected static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The instance passed in is used only to supply a serializer for the target type. Null or
        /// empty input returns null without trying, and a deserialization error is logged and also
        /// returns null, so callers must check the result.
        /// </summary>
        protected static object _Create(byte[] bytes, IXmlData xmlData) {
            if (bytes == null) {
                return null;
            }
            if (bytes.Length == 0) {
                return null;
            }
            object ret = null;
            try {
                using (MemoryStream stream = new MemoryStream()) {
                    stream.Write(bytes, 0, bytes.Length);
                    // Write leaves the position at the end, so the stream is rewound before the
                    // serializer reads from it.
                    stream.Seek(0, SeekOrigin.Begin);
                    XmlSerializer serializer = xmlData.XmlSerializer;
                    ret = serializer.Deserialize(stream);
                }
            } catch (Exception e) {
                logger.Error("_Create", e);
            }
            return ret;
        }

        public virtual string Xml {
            get {
                return SalonFactoryCommon.DefaultEncoding.GetString(this.ToArray());
            }
        }

        public virtual XmlSerializer XmlSerializer {
            get {
                // A new serializer is built on each call from the runtime type, so a subclass
                // serializes its own public members.
                return new XmlSerializer(this.GetType());
            }
        }

        public byte[] ToArray() {
            byte[] bytes = null;
            try {
                using (MemoryStream stream = new MemoryStream()) {
                    XmlSerializer serializer = this.XmlSerializer;
                    serializer.Serialize(stream, this);
                    bytes = stream.ToArray();
                }
            } catch (Exception e) {
                logger.Error("ToArray", e);
            }
            return bytes;
        }
    }
}
