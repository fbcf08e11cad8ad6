using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using ConeVoltageConversionClassLibrary.Properties;
using System.Globalization;

namespace ConeVoltageConversionClassLibrary
{
	/// <summary>
	/// Efficiently serializes and de-serializes an object.
	/// </summary>
	/// <typeparam name="T">The type of object.</typeparam>
	public static class Serializer<T>
	{
		private static readonly CultureInfo invCulture = 
			CultureInfo.InvariantCulture;

		/// <summary>
		/// Serializes the supplied <paramref name="obj"/> to the 
		/// the specified <paramref name="file"/>.
		/// If a serialized obj is already present in the specified <paramref name="file"/>,
		/// it will be over-written.
		/// </summary>
		/// <param name="obj">The object to be serialized.</param>
		/// <param name="file">Name of the file.</param>
		public static void SaveData(T obj, string file)
		{
			// A null or empty file name saves nothing and raises no error.
			if (!string.IsNullOrEmpty(file))
			{
				if (File.Exists(file))
				{
					// Clears read-only so that FileMode.Create can truncate and overwrite an
					// existing file.
					File.SetAttributes(file, FileAttributes.Normal);
				}
				using (FileStream fs = new FileStream(file, FileMode.Create))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(T));
					serializer.Serialize(fs, obj);
				}
			}
		}

		/// <summary>
		/// Constructs an object from the specified <paramref name="file"/>.
		/// </summary>
		/// <param name="file">Name of the file containing the serialized version of an object.</param>
		/// <returns>The serialized object instance.</returns>
		public static T GetData(string file)
		{
			// Whitespace-only names are rejected here, unlike in SaveData.
			if (file == null || file.Trim().Length <= 0) { throw new ArgumentException(Resources.EmptyFileNameSuppliedError); }
			if (!File.Exists(file)) { throw new FileNotFoundException(file); }

			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// DOCTYPE declarations are rejected, and no external resources are resolved while
				// reading.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(fs, settings))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(T));
					return (T)serializer.Deserialize(reader);
				}
			}
		}
	}
}
