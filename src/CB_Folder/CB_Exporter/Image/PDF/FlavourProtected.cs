/*
 * A Flavour for the password-protected exporter that also exposes its user password, owner
 * password and permissions, reading and writing them in the wrapped exporter.
 */
using System;
using System.Collections.Generic;

using Kofax.Eclipse.Base;
using GALRANIA.Common.PdfLib;

namespace CB_Folder.CB_Exporter.Image.PDF {

	class FlavourProtected : Flavour {

		readonly ExporterImageProtectedPdf m_Exporter;

		internal FlavourProtected(String label, IExporterEx exporter, IJob job, IDictionary<String, String> releaseData) : base(label, exporter, job, releaseData) {
			// Expects an ExporterImageProtectedPdf; with any other exporter the cast gives null.
			m_Exporter= exporter as ExporterImageProtectedPdf;
		}

		internal string UserPassword {
			get { return m_Exporter.UserPassword; }
			set { m_Exporter.UserPassword = value; }
		}

		internal string OwnerPassword {
			get { return m_Exporter.OwnerPassword; }
			set { m_Exporter.OwnerPassword = value; }
		}

		internal PdfSettings.Permissions Allowed {
			get { return m_Exporter.Allowed; }
			set { m_Exporter.Allowed = value; }
		}
	}
}
