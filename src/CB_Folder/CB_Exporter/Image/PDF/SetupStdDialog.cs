/*
 * This dialog picks a flavour from the list SetupDialog.Flavours gives for the job, plus a PDF
 * compliance level. The Flavour and Compliance properties read and write the two combos.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using CB_Folder_3._3;
using DevExpress.XtraEditors;
using GALRANIA.Common.PdfLib;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter.Image.PDF {

	/// <summary>
	/// The standard PDF settings: the flavour and the compliance level.
	/// </summary>
	internal class SetupStdDialog : ExporterDialog {

		private ComboBoxEdit lstFlavour;
		private ComboBoxEdit lstCompliance;

		internal SetupStdDialog(IList<IExporter> exporters, IJob job, ICollection indexFieldNames, IDictionary<string, string> releaseData, FolderSettings.ImageLevel imageLevel) {
			InitializeDialog("PDF - Settings", 400, 110);
			lstFlavour= AddCombo("Flavour", 12);
			// In PdfWriter.Compliance order, so the index is the value.
			lstCompliance= AddCombo("Compliance", 38, "PDF", "PDF/A-1b");

			List<Flavour> flavours= SetupDialog.Flavours(exporters, job, releaseData);
			// The flavours are sorted before they are added, so the list order does not follow the
			// order of the exporters.
			flavours.Sort();
			lstFlavour.Properties.Items.AddRange(flavours);
		}

		internal Guid Flavour {
			get { return SetupDialog.SelectedFlavour(lstFlavour); }
			set { SetupDialog.SelectFlavour(lstFlavour, value); }
		}

		internal PdfWriter.Compliance Compliance {
			// The index is cast directly, so with nothing selected the value is -1, which names
			// neither entry.
			get { return (PdfWriter.Compliance) lstCompliance.SelectedIndex; }
			set { lstCompliance.SelectedIndex= (int) value; }
		}
	}
}
