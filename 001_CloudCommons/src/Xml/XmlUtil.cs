using System;
using System.IO;
using System.Xml.Serialization;

namespace Cloud.Commons.Xml
{
	/// <summary>
	/// xml文字列をオブジェクト化します。
	/// </summary>
	public static class XmlUtil
	{
		public static object Load(string filePath, Type type)
		{
			// Each invalid argument yields null instead of an exception, so callers cannot tell a
			// missing file from a bad argument.
			if(filePath == null)
			{
				return null;
			}
			if(filePath.Length == 0)
			{
				return null;
			}
			//ファイルが無い場合は中止します。
			if(File.Exists(filePath) == false)
			{
				return null;
			}

			if(type == null)
			{
				return null;
			}
			XmlSerializer serializer = new XmlSerializer(type);
			using(FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
			{
				// The XML root must match the given type or Deserialize throws an
				// InvalidOperationException.
				return serializer.Deserialize(fs);
			}
		}
		public static void Save(string filePath, Type type, object target)
		{
			if(type == null)
			{
				return;
			}
			if(filePath == null)
			{
				return;
			}
			if(filePath.Length == 0)
			{
				return;
			}
			XmlSerializer serializer = new XmlSerializer(type);
			// FileMode.Create truncates any existing file, so a failed serialization leaves a
			// partial file behind.
			using(FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write))
			{
				serializer.Serialize(fs, target);
			}
		}
	}
}
