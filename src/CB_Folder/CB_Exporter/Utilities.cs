using System;
using System.Collections.Generic;
using System.IO;

using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter {

	/// <summary>
	/// Moves an exporter's settings in and out of the stored settings, keyed by exporter Id. The
	/// exporters' own code names this class before GALRANIA.Common.Utilities, so it also hands on
	/// the calls they make to that one.
	/// </summary>
	internal static class Utilities {

		internal static string ExpressVer() {
			return GALRANIA.Common.Utilities.ExpressVer();
		}

		internal static byte[] SerializeExporter(IExporter exporter) {
			return GALRANIA.Common.Utilities.SerializeExporter(exporter);
		}

		internal static void DeserializeExporter(IExporter exporter, byte[] data) {
			GALRANIA.Common.Utilities.DeserializeExporter(exporter, data);
		}

		/// <summary>
		/// An exporter with no stored bytes reads an empty stream and so takes its defaults.
		/// </summary>
		internal static void Deserialize(ICBExporter exporter, IDictionary<Guid, byte[]> settings) {
			byte[] data;
			if (!settings.TryGetValue(exporter.Id, out data)) {
				data= new byte[0];
			}
			using (MemoryStream stream= new MemoryStream(data)) {
				exporter.DeserializeSettings(stream);
			}
		}

		internal static void Serialize(ICBExporter exporter, ref IDictionary<Guid, byte[]> settings) {
			if (null == settings) {
				settings= new Dictionary<Guid, byte[]>();
			}
			using (MemoryStream stream= new MemoryStream()) {
				exporter.SerializeSettings(stream);
				settings[exporter.Id]= stream.ToArray();
			}
		}
	}
}
