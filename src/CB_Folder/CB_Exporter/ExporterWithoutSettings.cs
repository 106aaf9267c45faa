using System.Collections;
using System.Collections.Generic;
using System.IO;

using CB_Folder_3._3;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter {

	/// <summary>
	/// The ICBExporter members of an exporter with nothing to set up: no settings, no dialog.
	/// </summary>
	internal abstract class ExporterWithoutSettings {

		public bool IsCustomizable {
			get { return false; }
		}

		public void DeserializeSettings(Stream input) {
		}

		public void SerializeSettings(Stream output) {
		}

		public void Setup(IList<IExporter> exporters, IJob job, ICollection indexFieldNames, IDictionary<string, string> releaseData, IApplication licenseData, FolderSettings.ImageLevel imageLevel) {
		}
	}
}
