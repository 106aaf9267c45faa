using System;
using System.IO;
using System.Collections.Generic;
using GALRANIA.Common;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The connector's settings: the server, the export folder and the files to write.
	/// </summary>
	[Serializable]
	internal class FolderSettings
	{
		internal enum ImageLevel
		{
			Batch,
			Document,
			Page
		}

		internal enum FullTextLevel
		{
			Document,
			Page
		}

		#region Server

		internal string Host = string.Empty;
		internal int Timeout = 30;
		internal int Port = 21;
		internal CB_Folder.Destination.Protocol Protocol = CB_Folder.Destination.Protocol.Ftp;
		internal Rebex.Net.TlsVersion SslAllowedVersions = Rebex.Net.TlsVersion.Tls12;
		internal string UserName = string.Empty;
		internal bool UsePassword = true;
		internal string Password = string.Empty;
		internal string KeyFileName = string.Empty;
		internal int ProxyType = 0;
		internal string ProxyHost = string.Empty;
		internal int ProxyPort = 0;
		internal string ProxyUserName = string.Empty;
		internal string ProxyPassword = string.Empty;
		internal bool HighSpeed = false;
		internal bool NoList = false;
		internal bool Log = false;

		#endregion

		#region Folder

		internal string ExportFolder = "/";
		internal bool DownloadFile = false;
		// 0 abort if the file exists, 1 always overwrite, 2 overwrite if the size differs.
		internal int OverwriteMode = 0;

		#endregion

		#region Files

		// A new settings object selects a file type in each list, so OK works on first use:
		// PDF, batch header XML, batch index TXT, document index TXT, full text TXT.
		internal bool ImageFileCreate = true;
		internal ImageLevel ImageFileLevel = ImageLevel.Document;
		internal Guid ImageFileType = new Guid("{C54A0141-B5B4-4b8f-A31B-3885473ABD94}");
		internal string ImageFileName = "<BatchName>_<DocumentNumber>";

		internal bool BatchHeaderCreate = false;
		internal Guid BatchHeaderFileType = new Guid("{D707F618-838A-4076-812E-87D4F009D663}");
		internal string BatchHeaderFileName = "<BatchName>_Header";

		internal bool BatchIndexCreate = false;
		internal Guid BatchIndexFileType = new Guid("{822A07EB-1284-40B9-9772-1BA703F1CEB7}");
		internal string BatchIndexFileName = "<BatchName>";

		internal bool DocumentIndexCreate = false;
		internal Guid DocumentIndexFileType = new Guid("{AD8A2464-20AB-45EF-9A3C-C72AAFC5B059}");
		internal string DocumentIndexFileName = "<BatchName>_<DocumentNumber>";

		internal bool FullTextCreate = false;
		internal FullTextLevel FullTextFileLevel = FullTextLevel.Document;
		internal Guid FullTextFileType = new Guid("{61647B3A-4380-438B-8BCB-C771A5D9ACEE}");
		internal string FullTextFileName = "<BatchName>_<DocumentNumber>_Text";

		// The exporters' own settings, keyed by exporter Id.
		internal IDictionary<Guid, byte[]> ExporterSettings = new Dictionary<Guid, byte[]>();

		#endregion

		#region Serialization

		/// <summary>
		/// Reads settings of any known version; an empty or unreadable stream leaves the defaults
		/// (and the fields read so far), as Settings.cs of the PDF exporter does.
		/// </summary>
		internal static FolderSettings Deserialize(Stream input)
		{
			FolderSettings settings = new FolderSettings();

			using (Deserializer des = new Deserializer(input))
			{
				try
				{
					int version = des.ReadInt32();
					switch (version)
					{
						case 0:
						{
							// Must match Serialize field for field.
							settings.Host = des.ReadString();
							settings.Timeout = des.ReadInt32();
							settings.Port = des.ReadInt32();
							settings.Protocol = (CB_Folder.Destination.Protocol) des.ReadInt32();
							settings.SslAllowedVersions = (Rebex.Net.TlsVersion) des.ReadInt32();
							settings.UserName = des.ReadString();
							settings.UsePassword = des.ReadBoolean();
							settings.Password = des.ReadPassword();
							settings.KeyFileName = des.ReadString();
							settings.ProxyType = des.ReadInt32();
							settings.ProxyHost = des.ReadString();
							settings.ProxyPort = des.ReadInt32();
							settings.ProxyUserName = des.ReadString();
							settings.ProxyPassword = des.ReadPassword();
							settings.HighSpeed = des.ReadBoolean();
							settings.NoList = des.ReadBoolean();
							settings.Log = des.ReadBoolean();

							settings.ExportFolder = des.ReadString();
							settings.DownloadFile = des.ReadBoolean();
							settings.OverwriteMode = des.ReadInt32();

							settings.ImageFileCreate = des.ReadBoolean();
							settings.ImageFileLevel = (ImageLevel) des.ReadInt32();
							settings.ImageFileType = des.ReadGuid();
							settings.ImageFileName = des.ReadString();

							settings.BatchHeaderCreate = des.ReadBoolean();
							settings.BatchHeaderFileType = des.ReadGuid();
							settings.BatchHeaderFileName = des.ReadString();

							settings.BatchIndexCreate = des.ReadBoolean();
							settings.BatchIndexFileType = des.ReadGuid();
							settings.BatchIndexFileName = des.ReadString();

							settings.DocumentIndexCreate = des.ReadBoolean();
							settings.DocumentIndexFileType = des.ReadGuid();
							settings.DocumentIndexFileName = des.ReadString();

							settings.FullTextCreate = des.ReadBoolean();
							settings.FullTextFileLevel = (FullTextLevel) des.ReadInt32();
							settings.FullTextFileType = des.ReadGuid();
							settings.FullTextFileName = des.ReadString();

							settings.ExporterSettings = new Dictionary<Guid, byte[]>();
							int count = des.ReadInt32();
							for (int i = 0; i < count; ++i)
							{
								Guid id = des.ReadGuid();
								settings.ExporterSettings[id] = Convert.FromBase64String(des.ReadString());
							}

							break;
						}
						default:
						{ throw (new Exception("Deserialization: Unexpected version.")); }
					}
				}
				catch (Exception)
				{
					// Ignore any deserialization error
				}
			}

			return settings;
		}

		/// <summary>
		/// Always writes version 0. Adding a field means raising the version, writing it here, and
		/// adding a matching case in Deserialize.
		/// </summary>
		internal static void Serialize(Stream output, FolderSettings settings)
		{
			using (Serializer ser = new Serializer(output))
			{
				ser.Write(0);
				ser.Write(settings.Host);
				ser.Write(settings.Timeout);
				ser.Write(settings.Port);
				ser.Write((int) settings.Protocol);
				ser.Write((int) settings.SslAllowedVersions);
				ser.Write(settings.UserName);
				ser.Write(settings.UsePassword);
				// Passwords go through WritePassword so they are never stored as plain text.
				ser.WritePassword(settings.Password);
				ser.Write(settings.KeyFileName);
				ser.Write(settings.ProxyType);
				ser.Write(settings.ProxyHost);
				ser.Write(settings.ProxyPort);
				ser.Write(settings.ProxyUserName);
				ser.WritePassword(settings.ProxyPassword);
				ser.Write(settings.HighSpeed);
				ser.Write(settings.NoList);
				ser.Write(settings.Log);

				ser.Write(settings.ExportFolder);
				ser.Write(settings.DownloadFile);
				ser.Write(settings.OverwriteMode);

				ser.Write(settings.ImageFileCreate);
				ser.Write((int) settings.ImageFileLevel);
				ser.Write(settings.ImageFileType);
				ser.Write(settings.ImageFileName);

				ser.Write(settings.BatchHeaderCreate);
				ser.Write(settings.BatchHeaderFileType);
				ser.Write(settings.BatchHeaderFileName);

				ser.Write(settings.BatchIndexCreate);
				ser.Write(settings.BatchIndexFileType);
				ser.Write(settings.BatchIndexFileName);

				ser.Write(settings.DocumentIndexCreate);
				ser.Write(settings.DocumentIndexFileType);
				ser.Write(settings.DocumentIndexFileName);

				ser.Write(settings.FullTextCreate);
				ser.Write((int) settings.FullTextFileLevel);
				ser.Write(settings.FullTextFileType);
				ser.Write(settings.FullTextFileName);

				// The exporters' settings: the count, then each Id with its bytes as Base64.
				ser.Write(settings.ExporterSettings.Count);
				foreach (KeyValuePair<Guid, byte[]> pair in settings.ExporterSettings)
				{
					ser.Write(pair.Key);
					ser.Write(Convert.ToBase64String(pair.Value));
				}
			}
		}

		#endregion
	}
}
