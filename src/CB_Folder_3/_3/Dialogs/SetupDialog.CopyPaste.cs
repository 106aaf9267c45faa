/*
 * Copies the dialog's configuration to the clipboard and pastes it back, along with a few control
 * handlers. Copy gathers the base settings through Save and adds each exporter's serialized
 * settings, keyed by exporter Id. Paste reverses this: it shows the base settings through Display,
 * then hands each exporter its own stored bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Kofax.Eclipse.Base;
using GALRANIA.Common;

namespace CB_Folder_3._3.Dialogs
{
	public partial class SetupDialog : DevExpress.XtraEditors.XtraForm
	{
		#region Copy/Paste Configuration

		private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SecureSettings secureSettings = new SecureSettings();
			this.Save(secureSettings.BaseSettings);
			secureSettings.ExpressExportersSettings = this.SerializeExportersSettings();

			Utilities.ToClipboard(secureSettings);
		}

		/// <summary>
		/// Each exporter writes its settings into a separate memory stream. Add throws if two
		/// exporters share an Id.
		/// </summary>
		private IDictionary<Guid, byte[]> SerializeExportersSettings()
		{
			IDictionary<Guid, byte[]> expressExportersSettings = new Dictionary<Guid, byte[]>();
			foreach (IExporter exporter in m_Exporters)
			{
				using (var stream = new MemoryStream())
				{
					exporter.SerializeSettings(stream);
					expressExportersSettings.Add(exporter.Id, stream.ToArray());
				}
			}
			return expressExportersSettings;
		}

		private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// If the clipboard yields null, nothing in the dialog changes.
			SecureSettings secureSettings = (SecureSettings)Utilities.FromClipboard(new SecureSettings()); 
			if (secureSettings != null)
			{
				this.Display(secureSettings.BaseSettings);
				// Runs after Display, so the field holds the pasted exporter settings rather than
				// the earlier ones.
				m_ExporterSettings = secureSettings.BaseSettings.ExporterSettings;
				this.DeserializeExportersSettings(secureSettings.ExpressExportersSettings);
			}
		}

		private void DeserializeExportersSettings(IDictionary<Guid, byte[]> expressExportersSettings)
		{
			foreach (IExporter exporter in m_Exporters)
			{
				// Exporters with no entry in the pasted data keep their current settings. Entries
				// whose Id matches no exporter are ignored.
				if (expressExportersSettings.ContainsKey(exporter.Id))
				{
					using (var stream = new MemoryStream(expressExportersSettings[exporter.Id]))
					{
						exporter.DeserializeSettings(stream);
					}
				}
			}
		}

		private void chkNoList_CheckedChanged(object sender, EventArgs e)
		{
			this.btnImageFileFolder.Enabled = !this.NoList;
		}

		private void lstFtpPassword_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Only the Password choice enables the password box. Any other choice enables the
            // key-file controls instead, so only one set is active.
            this.txtPassword.Enabled = (this.lstFtpPassword.SelectedIndex == (int)FtpPasswordType.Password);
			this.txtFtpKeyFileName.Enabled = this.btnFtpKeyFileName.Enabled = this.lstFtpPassword.SelectedIndex != (int)FtpPasswordType.Password;
		}

		private void btnFtpKeyFileName_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
            // Uses the Personal folder when the text box does not name an existing file.
            dlg.InitialDirectory =!File.Exists(txtFtpKeyFileName.Text) ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Path.GetDirectoryName(this.txtFtpKeyFileName.Text);
			

			if (DialogResult.OK == dlg.ShowDialog())
			{
				this.txtFtpKeyFileName.Text = dlg.FileName;
			}
		}


		#endregion Copy/Paste Configuration

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container only on an explicit dispose, not during
			// finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion Dispose
	}
}
