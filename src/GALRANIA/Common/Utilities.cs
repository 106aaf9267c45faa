using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common
{
	internal static class Utilities
	{
		internal enum SpecialName
		{
			ExportLogDirectory
		}

		#region Host

		/// <summary>
		/// "major.minor" of the host SDK.
		/// </summary>
		internal static string ExpressVer()
		{
			Version version = typeof(IExporter).Assembly.GetName().Version;
			return string.Format("{0}.{1}", version.Major, version.Minor);
		}

		internal static byte[] SerializeExporter(IExporter exporter)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				exporter.SerializeSettings(stream);
				return stream.ToArray();
			}
		}

		internal static void DeserializeExporter(IExporter exporter, byte[] data)
		{
			using (MemoryStream stream = new MemoryStream(data))
			{
				exporter.DeserializeSettings(stream);
			}
		}

		internal static int BatchPageCount(IBatch batch)
		{
			int pages = 0;
			for (int i = 1; i <= batch.DocumentCount; i++)
			{
				pages += batch.GetDocument(i).PageCount;
			}
			return pages;
		}

		internal static int BatchSheetCount(IBatch batch)
		{
			// The host tells no duplex pages apart: one sheet per page.
			return BatchPageCount(batch);
		}

		#endregion

		#region Clipboard

		/// <summary>
		/// Puts the [Serializable] object on the clipboard as text: its type's name, a colon, then
		/// the Base64 of its binary serialization.
		/// </summary>
		internal static void ToClipboard(object value)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				new BinaryFormatter().Serialize(stream, value);
				Clipboard.SetText(Marker(value) + Convert.ToBase64String(stream.ToArray()));
			}
		}

		/// <summary>
		/// The object on the clipboard when it is of the prototype's type, else null.
		/// </summary>
		internal static object FromClipboard(object prototype)
		{
			string text = Clipboard.ContainsText() ? Clipboard.GetText() : string.Empty;
			if (!text.StartsWith(Marker(prototype), StringComparison.Ordinal))
			{
				return null;
			}
			try
			{
				using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text.Substring(Marker(prototype).Length))))
				{
					object value = new BinaryFormatter().Deserialize(stream);
					return prototype.GetType() == value.GetType() ? value : null;
				}
			}
			catch (Exception)
			{
				// Text that only looks like ours holds no settings
				return null;
			}
		}

		private static string Marker(object value)
		{
			return value.GetType().FullName + ":";
		}

		#endregion

		#region Names

		/// <summary>
		/// "major.minor.build" of the type's assembly.
		/// </summary>
		internal static string GetAssemblyVersion(Type type)
		{
			return type.Assembly.GetName().Version.ToString(3);
		}

		/// <summary>
		/// A folder of the connector named by its string id; created when missing.
		/// </summary>
		internal static string GetSpecialName(SpecialName name, string stringId)
		{
			// ExportLogDirectory is the only special name
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), stringId, "Log");
			Directory.CreateDirectory(path);
			return path;
		}

		#endregion
	}
}
