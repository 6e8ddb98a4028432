/*
 * Writes and reads objects as XML with DataContractSerializer, and refuses any type that lacks
 * DataContractAttribute, declared or inherited.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;

namespace Elravo.Libraries.ExecutionEnvironment
{
	public class Serializer
	{
		/// <summary>
		/// オブジェクトをxmlファイルにシリアル化
		/// </summary>
		/// <typeparam name="T">シリアル化するオブジェクトの型。</typeparam>
		/// <param name="xmlFile">xmlシリアル化したデータを格納するファイル。</param>
		/// <param name="obj">シリアル化するオブジェクト。</param>
		public static void SerializeAsXml<T>(string xmlFile, T obj)
		{
			// The check runs before File.Create, so an unsupported type throws FormatException
			// without truncating an existing file.
			if (!typeof(T).GetCustomAttributes(typeof(DataContractAttribute), true).Any())
			{
				throw new FormatException(
					"Serializer has assumed that T must have DataContract attribute, and could be serialized as Xml.");
			}

			using (var stream = File.Create(xmlFile))
			using (var writer = XmlWriter.Create(stream))
			{
				var serializer = new DataContractSerializer(typeof(T));
				serializer.WriteObject(writer, obj);
				// Flush pushes the buffered XML into the file stream before both using blocks
				// dispose it.
				writer.Flush();
			}
		}

		public static T DeserializeFromXml<T>(string xmlFile)
		{
			if (!typeof(T).GetCustomAttributes(typeof(DataContractAttribute), true).Any())
			{
				throw new FormatException(
					"Serializer has assumed that T must have DataContract attribute, and could be deserialized from Xml.");
			}

			// Opens the file read-only and throws if it is missing; ReadObject expects XML written
			// for the same T.
			using (var stream = File.Open(xmlFile, FileMode.Open, FileAccess.Read))
			using (var reader = XmlReader.Create(stream))
			{
				var serializer = new DataContractSerializer(typeof(T));
				return (T)serializer.ReadObject(reader);
			}
		}
	}
}
