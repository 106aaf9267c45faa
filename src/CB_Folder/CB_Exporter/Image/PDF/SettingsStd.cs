using System;
using System.IO;
using System.Collections.Generic;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using CB_Folder_3._3;

#pragma warning disable 108

namespace CB_Folder.CB_Exporter.Image.PDF
{
	/// <summary>
	/// Provides methods for storing/loading standard export settings
	/// </summary>
	internal class SettingsStd
	{
		/// <summary>
		/// Reads the standard PDF settings, versions 0 and 1. Any read failure keeps the defaults.
		/// </summary>
		internal static PdfSettings Deserialize(Stream input)
		{
			PdfSettings settings = new PdfSettings();
			// Version 0 has no compliance field, so it falls back to plain PDF. This default also
			// applies when the stream cannot be read.
			settings.Compliance = PdfWriter.Compliance.Pdf;

			using (Deserializer des = new Deserializer(input))
			{
				try
				{
					// Version 1 adds the compliance level after the flavour, which was the only
					// field in version 0.
					switch (des.ReadInt32())
					{
						case 0:
						{
							settings.Flavour = des.ReadGuid();
							break;
						}
						case 1:
						{
							settings.Flavour = des.ReadGuid();
							settings.Compliance = (PdfWriter.Compliance) des.ReadInt32();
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
		/// Always writes version 1, in the same field order as case 1 of Deserialize.
		/// </summary>
		internal static void Serialize(Stream output, PdfSettings settings)
		{
			using (Serializer ser = new Serializer(output))
			{
				ser.Write(1);
				ser.Write(settings.Flavour);
				ser.Write((int) settings.Compliance);
			}
		}

		/// <summary>
		/// Opens setup dialog for exporter settings and applies them
		/// </summary>
		/// <param name="settings">Current settings, default value</param>
		/// <param name="exporters">List of all existing exporters</param>
		/// <param name="job">Current job</param>
		/// <param name="indexFieldNames">List of existing index fields</param>
		/// <param name="releaseData">List of release data</param>
		internal static void Setup(PdfSettings settings, IList<IExporter> exporters, IJob job, System.Collections.ICollection indexFieldNames, IDictionary<string, string> releaseData, FolderSettings.ImageLevel imageLevel)
		{
			SetupStdDialog dialog = new SetupStdDialog(exporters, job, indexFieldNames, releaseData, imageLevel);

			dialog.Flavour = settings.Flavour;
			dialog.Compliance = settings.Compliance;

			// The settings change only when the dialog returns OK.
			if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
			{
				settings.Flavour = dialog.Flavour;
				settings.Compliance = dialog.Compliance;
			}
		}
	}
}
