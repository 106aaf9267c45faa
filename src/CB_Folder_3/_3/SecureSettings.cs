using System;
using System.IO;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CB_Folder_3._3
{
	/// <summary>
	/// What the setup dialog's Copy puts on the clipboard: the settings and the host exporters'
	/// settings. The settings are stored through FolderSettings.Serialize, so the passwords are
	/// not in plain text.
	/// </summary>
	[Serializable]
	internal class SecureSettings : ISerializable
	{
		internal FolderSettings BaseSettings = new FolderSettings();
		internal IDictionary<Guid, byte[]> ExpressExportersSettings = new Dictionary<Guid, byte[]>();

		internal SecureSettings()
		{
		}

		private SecureSettings(SerializationInfo info, StreamingContext context)
		{
			using (MemoryStream stream = new MemoryStream((byte[])info.GetValue("BaseSettings", typeof(byte[]))))
			{
				BaseSettings = FolderSettings.Deserialize(stream);
			}
			ExpressExportersSettings = (Dictionary<Guid, byte[]>)info.GetValue("ExpressExportersSettings", typeof(Dictionary<Guid, byte[]>));
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				FolderSettings.Serialize(stream, BaseSettings);
				info.AddValue("BaseSettings", stream.ToArray());
			}
			info.AddValue("ExpressExportersSettings", new Dictionary<Guid, byte[]>(ExpressExportersSettings));
		}
	}
}
