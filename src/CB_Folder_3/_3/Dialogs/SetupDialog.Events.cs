/*
 * Event handlers for a DevExpress setup form that configures how image, batch header, batch index,
 * document index and full text files are named and exported to a remote folder over FTP, FTPS or
 * SFTP. Each file kind follows the same pattern: a check box enables its panel, a type list
 * enables a customize button, and the name text is evaluated into a sample name that turns red
 * when it fails or still contains '<'. The exporter settings in m_ExporterSettings are shared by
 * every type list: sample refreshes deserialize them into the selected exporter, and Setup and
 * FullTextSetup deserialize, run the exporter's own setup, then serialize the result back. Connect
 * builds a destination from the connection fields, and btnOK validates the connection and file
 * names before Save. Activation events from ExportConnectorSettings refresh the activate button
 * and caption, and FormClosing detaches those handlers.
 */
namespace CB_Folder_3._3.Dialogs
{
	/// <summary>
	/// Summary description for SetupDialog.
	/// </summary>
	public partial class SetupDialog : DevExpress.XtraEditors.XtraForm
	{
		#region Form event handlers

		/// <summary>
		/// The events are reached through the ExportConnectorSettings type itself, so removing the
		/// handlers here stops them from calling into a closed form. Removing with a new delegate
		/// works because delegate equality compares the target and the method.
		/// </summary>
		private void SetupDialog_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			GALRANIA.Common.ExportConnectorSettings.Activated -= new System.EventHandler(OnActivated);
			GALRANIA.Common.ExportConnectorSettings.Expired -= new System.EventHandler(OnExpired);
		}

		#endregion

		private void lstImageFileLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Batch disables both index-file groups and Document and Page enable them. Any other
			// index leaves them unchanged, but the sample is still refreshed.
			switch (lstImageFileLevel.SelectedIndex)
			{
				// The list order must match the ImageLevel enum values, because the selected index
				// is compared with the casted enum members.
				case (int)FolderSettings.ImageLevel.Batch:
					grpBatchIndexFile.Enabled = false;
					grpDocumentIndexFile.Enabled = false;
					break;
				case (int)FolderSettings.ImageLevel.Document:
					grpBatchIndexFile.Enabled = true;
					grpDocumentIndexFile.Enabled = true;
					break;
				case (int)FolderSettings.ImageLevel.Page:
					grpBatchIndexFile.Enabled = true;
					grpDocumentIndexFile.Enabled = true;
					break;
				default:
					break;
			}
			// The refresh is needed because Batch uses a different name evaluator from Document
			// and Page.
			UpdateSampleImageFileName();
		}

		private void txtImageFileFolder_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSampleImageFileName();
			UpdateSampleBatchHeaderName();
		}

		private void btnImageFileFolder_Click(object sender, System.EventArgs e)
		{
			// Passing true suppresses the success message. A null result means the connection
			// failed and Connect has already shown the error.
			CB_Folder.Destination.IDestination dest = Connect(true);
			if (dest != null)
			{
				BrowseFolderDialog dlg = new BrowseFolderDialog(dest);
				dlg.Folder = txtImageFileFolder.Text;
				if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
				{
					// Leading and trailing slashes are stripped and exactly one leading slash is
					// added, so "in/scans/" becomes "/in/scans" and an empty folder becomes "/".
					txtImageFileFolder.Text = "/" + dlg.Folder.Trim(new char[] { '/' });
				}

				// The connection is closed after browsing whether the user confirmed a folder or
				// cancelled.
				dest.Close(true);
			}
		}

		private void chkImageFile_CheckedChanged(object sender, System.EventArgs e)
		{
			panelImageFile.Enabled = chkImageFile.Checked;
		}

		private void lstImageFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The null check short-circuits before the cast, so with nothing selected the
			// customize button is simply disabled.
			btnImageFileType.Enabled = (lstImageFileType.SelectedItem != null) && ((CB_Folder.CB_Exporter.ICBExporter)lstImageFileType.SelectedItem).IsCustomizable;
			UpdateSampleImageFileName();
		}

		/// <summary>
		/// The order matters. Stored settings are loaded into the exporter first so its setup
		/// starts from the saved values, and the edited values are then written back by ref into
		/// the shared settings.
		/// </summary>
		private void Setup(CB_Folder.CB_Exporter.ICBExporter exporter)
		{
			CB_Folder.CB_Exporter.Utilities.Deserialize(exporter, m_ExporterSettings);
			exporter.Setup(m_Exporters, m_Job, m_IndexFieldNames, m_ReleaseData, m_LicenseData, ImageLevel);
			CB_Folder.CB_Exporter.Utilities.Serialize(exporter, ref m_ExporterSettings);
		}
		/// <summary>
		/// Same sequence as Setup, but the full text level is mapped to an image level: Document
		/// stays Document and any other level becomes Page.
		/// </summary>
		private void FullTextSetup(CB_Folder.CB_Exporter.ICBExporter exporter)
		{
			CB_Folder.CB_Exporter.Utilities.Deserialize(exporter, m_ExporterSettings);
			exporter.Setup(
				m_Exporters, m_Job, m_IndexFieldNames, m_ReleaseData, m_LicenseData,
				FullTextFileLevel == FolderSettings.FullTextLevel.Document ? FolderSettings.ImageLevel.Document : FolderSettings.ImageLevel.Page);
			CB_Folder.CB_Exporter.Utilities.Serialize(exporter, ref m_ExporterSettings);
		}

		private void btnImageFileType_Click(object sender, System.EventArgs e)
		{
			Setup((CB_Folder.CB_Exporter.ICBExporter)lstImageFileType.SelectedItem);
			UpdateSampleImageFileName();
		}

		private void txtImageFileName_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSampleImageFileName();
		}

		private void UpdateSampleImageFileName()
		{
			try
			{
				// Deserializing first makes the selected exporter carry the stored settings when
				// its DefaultExtension is read below.
				CB_Folder.CB_Exporter.Utilities.Deserialize((CB_Folder.CB_Exporter.ICBExporter)lstImageFileType.SelectedItem, m_ExporterSettings);
				// Batch level evaluates with only the batch name, setup start time, a count and
				// the extension. Every other level uses the document evaluator with fixed sample
				// values, so the preview is illustrative rather than real data.
				string imageName = (ImageLevel == FolderSettings.ImageLevel.Batch) ?
					EvaluateBatchImageName.Instance.Evaluate(EvaluateBatchImageName.Instance.Normalize(txtImageFileName.Text), "Batch001", m_SetupStart, 2, ((CB_Folder.CB_Exporter.ICBExporter)lstImageFileType.SelectedItem).DefaultExtension) :
					EvaluateDocumentImageName.Instance.Evaluate(EvaluateDocumentImageName.Instance.Normalize(txtImageFileName.Text), "Batch001", m_SetupStart, 12345, 456, System.DateTime.Now, m_IndexFieldValues, "Original File Name", 2, ((CB_Folder.CB_Exporter.ICBExporter)lstImageFileType.SelectedItem).DefaultExtension);
				// An empty result is shown as is. Any other result gets a ".../" prefix to show
				// that it sits below the chosen folder.
				txtSampleImageFileName.Text = string.IsNullOrEmpty(imageName) ? imageName : (".../" + imageName);
				// Any '<' left in the sample turns the name red. Otherwise the colour is copied
				// from lstImageFileType, which all the sample methods use as the normal colour.
				txtImageFileName.Properties.Appearance.ForeColor = (txtSampleImageFileName.Text.Contains("<")) ? System.Drawing.Color.Red : lstImageFileType.Properties.Appearance.ForeColor;
			}
			catch (System.Exception)
			{
				// Any exception clears the sample and marks the name red. This includes having no
				// type selected, which fails when DefaultExtension is read on null.
				txtSampleImageFileName.Text = string.Empty;
				txtImageFileName.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnImageFileName_Click(object sender, System.EventArgs e)
		{
			// The button location is relative to its container. Adding each enclosing container's
			// location plus the button height gives a form-relative point just below the button,
			// which PointToScreen then converts.
			System.Drawing.Point rel = btnImageFileName.Location;
			rel.Offset(tab.Location);
			rel.Offset(tabFiles.Location);
			rel.Offset(0, btnImageFileName.Height);
			rel.Offset(panelImageFile.Location);
			rel.Offset(grpImageFile.Location);
			// The menu chosen here matches the evaluator used in UpdateSampleImageFileName, so the
			// offered placeholders fit the current level.
			if (ImageLevel == FolderSettings.ImageLevel.Batch)
			{
				popupMenuBatchImageName.ShowPopup(PointToScreen(rel));
			}
			else
			{
				popupMenuDocumentImageName.ShowPopup(PointToScreen(rel));
			}
		}

		private void popupMenuBatchImageName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Both image name menus insert into the same text box, and any text change is then
			// previewed through txtImageFileName_EditValueChanged.
			GALRANIA.Common.EvaluateText.UpdateText(txtImageFileName, e.Item);
		}
		private void popupMenuDocumentImageName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtImageFileName, e.Item);
		}
		private void chkBatchHeader_CheckedChanged(object sender, System.EventArgs e)
		{
			panelBatchHeader.Enabled = chkBatchHeader.Checked;
		}

		private void lstBatchHeaderType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnBatchHeaderType.Enabled = (lstBatchHeaderType.SelectedItem != null) && ((CB_Folder.CB_Exporter.ICBExporter)lstBatchHeaderType.SelectedItem).IsCustomizable;
			UpdateSampleBatchHeaderName();
		}

		private void btnBatchHeaderType_Click(object sender, System.EventArgs e)
		{
			Setup((CB_Folder.CB_Exporter.ICBExporter)lstBatchHeaderType.SelectedItem);
			UpdateSampleBatchHeaderName();
		}

		private void txtBatchHeaderName_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSampleBatchHeaderName();
		}

		private void UpdateSampleBatchHeaderName()
		{
			try
			{
				CB_Folder.CB_Exporter.Utilities.Deserialize((CB_Folder.CB_Exporter.ICBExporter)lstBatchHeaderType.SelectedItem, m_ExporterSettings);
				// The batch header name is evaluated with the same batch index evaluator that
				// UpdateSampleBatchIndex uses.
				string fileName = EvaluateBatchIndexName.Instance.Evaluate(EvaluateBatchIndexName.Instance.Normalize(txtBatchHeaderName.Text), "Batch001", m_SetupStart, ((CB_Folder.CB_Exporter.ICBExporter)lstBatchHeaderType.SelectedItem).DefaultExtension);
				txtSampleBatchHeaderName.Text = string.IsNullOrEmpty(fileName) ? fileName : (".../" + fileName);
				txtBatchHeaderName.Properties.Appearance.ForeColor = (txtSampleBatchHeaderName.Text.Contains("<")) ? System.Drawing.Color.Red : lstImageFileType.Properties.Appearance.ForeColor;
			}
			catch (System.Exception)
			{
				txtSampleBatchHeaderName.Text = string.Empty;
				txtBatchHeaderName.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Same positioning as btnImageFileName_Click, but the batch header has a single menu
		/// regardless of level.
		/// </summary>
		private void btnBatchHeaderName_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Point rel = btnBatchHeaderName.Location;
			rel.Offset(tab.Location);
			rel.Offset(tabFiles.Location);
			rel.Offset(0, btnBatchHeaderName.Height);
			rel.Offset(panelBatchHeader.Location);
			rel.Offset(grpBatchHeader.Location);
			popupMenuBatchHeader.ShowPopup(PointToScreen(rel));
		}

		private void popupMenuBatchHeader_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtBatchHeaderName, e.Item);
		}

		private void chkBatchIndexFile_CheckedChanged(object sender, System.EventArgs e)
		{
			panelBatchIndexFile.Enabled = chkBatchIndexFile.Checked;
		}

		private void lstBatchIndexFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnBatchIndexFileType.Enabled = (lstBatchIndexFileType.SelectedItem != null) && ((CB_Folder.CB_Exporter.ICBExporter)lstBatchIndexFileType.SelectedItem).IsCustomizable;
			UpdateSampleBatchIndex();
		}

		private void btnBatchIndexFileType_Click(object sender, System.EventArgs e)
		{
			Setup((CB_Folder.CB_Exporter.ICBExporter)lstBatchIndexFileType.SelectedItem);
			UpdateSampleBatchIndex();
		}

		private void txtBatchIndexFileName_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSampleBatchIndex();
		}

		private void UpdateSampleBatchIndex()
		{
			try
			{
				// Same flow as the batch header preview, applied to the batch index controls.
				CB_Folder.CB_Exporter.Utilities.Deserialize((CB_Folder.CB_Exporter.ICBExporter)lstBatchIndexFileType.SelectedItem, m_ExporterSettings);
				string fileName = EvaluateBatchIndexName.Instance.Evaluate(EvaluateBatchIndexName.Instance.Normalize(txtBatchIndexFileName.Text), "Batch001", m_SetupStart, ((CB_Folder.CB_Exporter.ICBExporter)lstBatchIndexFileType.SelectedItem).DefaultExtension);
				txtSampleBatchIndexFileName.Text = string.IsNullOrEmpty(fileName) ? fileName : (".../" + fileName);
				txtBatchIndexFileName.Properties.Appearance.ForeColor = (txtSampleBatchIndexFileName.Text.Contains("<")) ? System.Drawing.Color.Red : lstImageFileType.Properties.Appearance.ForeColor;
			}
			catch (System.Exception)
			{
				txtSampleBatchIndexFileName.Text = string.Empty;
				txtBatchIndexFileName.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnBatchIndexFileName_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Point rel = btnBatchIndexFileName.Location;
			rel.Offset(tab.Location);
			rel.Offset(tabFiles.Location);
			rel.Offset(0, btnBatchIndexFileName.Height);
			rel.Offset(panelBatchIndexFile.Location);
			rel.Offset(grpBatchIndexFile.Location);
			popupMenuBatchIndex.ShowPopup(PointToScreen(rel));
		}

		private void popupMenuBatchIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtBatchIndexFileName, e.Item);
		}

		private void chkDocumentIndexFile_CheckedChanged(object sender, System.EventArgs e)
		{
			panelDocumentIndexFile.Enabled = chkDocumentIndexFile.Checked;
		}

		private void lstDocumentIndexFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnDocumentIndexFileType.Enabled = (lstDocumentIndexFileType.SelectedItem != null) && ((CB_Folder.CB_Exporter.ICBExporter)lstDocumentIndexFileType.SelectedItem).IsCustomizable;
			UpdateSampleDocumentIndex();
		}

		private void btnDocumentIndexFileType_Click(object sender, System.EventArgs e)
		{
			Setup((CB_Folder.CB_Exporter.ICBExporter)lstDocumentIndexFileType.SelectedItem);
			UpdateSampleDocumentIndex();
		}

		private void txtDocumentIndexFileName_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSampleDocumentIndex();
		}

		private void UpdateSampleDocumentIndex()
		{
			try
			{
				CB_Folder.CB_Exporter.Utilities.Deserialize((CB_Folder.CB_Exporter.ICBExporter)lstDocumentIndexFileType.SelectedItem, m_ExporterSettings);
				// Uses the same fixed sample values as the document image name preview.
				string fileName = EvaluateDocumentIndexName.Instance.Evaluate(EvaluateDocumentIndexName.Instance.Normalize(txtDocumentIndexFileName.Text), "Batch001", m_SetupStart, 12345, 456, System.DateTime.Now, m_IndexFieldValues, "Original File Name", 2, ((CB_Folder.CB_Exporter.ICBExporter)lstDocumentIndexFileType.SelectedItem).DefaultExtension);
				txtSampleDocumentIndexFileName.Text = string.IsNullOrEmpty(fileName) ? fileName : (".../" + fileName);
				txtDocumentIndexFileName.Properties.Appearance.ForeColor = (txtSampleDocumentIndexFileName.Text.Contains("<")) ? System.Drawing.Color.Red : lstImageFileType.Properties.Appearance.ForeColor;
			}
			catch (System.Exception)
			{
				txtSampleDocumentIndexFileName.Text = string.Empty;
				txtDocumentIndexFileName.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnDocumentIndexFileName_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Point rel = btnDocumentIndexFileName.Location;
			rel.Offset(tab.Location);
			rel.Offset(tabFiles.Location);
			rel.Offset(0, btnDocumentIndexFileName.Height);
			rel.Offset(panelDocumentIndexFile.Location);
			rel.Offset(grpDocumentIndexFile.Location);
			popupMenuDocumentIndex.ShowPopup(PointToScreen(rel));
		}

		private void popupMenuDocumentIndex_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtDocumentIndexFileName, e.Item);
		}

		private void chkFullTextFile_CheckedChanged(object sender, System.EventArgs e)
		{
			panelFullTextFile.Enabled = chkFullTextFile.Checked;
		}

		/// <summary>
		/// Only the sample is refreshed here. The popup menu for the level is chosen when the name
		/// button is clicked.
		/// </summary>
		private void lstFullTextLevel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateSampleFullText();
		}

		private void lstFullTextFileType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			btnFullTextFileType.Enabled = (lstFullTextFileType.SelectedItem != null) && ((CB_Folder.CB_Exporter.ICBExporter)lstFullTextFileType.SelectedItem).IsCustomizable;
			UpdateSampleFullText();
		}

		private void btnFullTextFileType_Click(object sender, System.EventArgs e)
		{
			FullTextSetup((CB_Folder.CB_Exporter.ICBExporter)lstFullTextFileType.SelectedItem);
			UpdateSampleFullText();
		}

		private void txtFullTextFileName_EditValueChanged(object sender, System.EventArgs e)
		{
			UpdateSampleFullText();
		}

		private void UpdateSampleFullText()
		{
			try
			{
				CB_Folder.CB_Exporter.Utilities.Deserialize((CB_Folder.CB_Exporter.ICBExporter)lstFullTextFileType.SelectedItem, m_ExporterSettings);
				// The page evaluator takes one more sample value than the document evaluator. Both
				// get the extension from the selected full text exporter.
				string fileName =
					(FullTextFileLevel == FolderSettings.FullTextLevel.Document) ?
					EvaluateDocumentFullTextName.Instance.Evaluate(EvaluateDocumentFullTextName.Instance.Normalize(txtFullTextFileName.Text), "Batch001", m_SetupStart, 12345, 456, 789, System.DateTime.Now, m_IndexFieldValues, "Original File Name", 2, ((CB_Folder.CB_Exporter.ICBExporter)lstFullTextFileType.SelectedItem).DefaultExtension) :
					EvaluatePageFullTextName.Instance.Evaluate(EvaluatePageFullTextName.Instance.Normalize(txtFullTextFileName.Text), "Batch001", m_SetupStart, 12345, 456, 789, System.DateTime.Now, m_IndexFieldValues, 135, "Original File Name", 2, ((CB_Folder.CB_Exporter.ICBExporter)lstFullTextFileType.SelectedItem).DefaultExtension);
				txtSampleFullTextFileName.Text = string.IsNullOrEmpty(fileName) ? fileName : (".../" + fileName);
				txtFullTextFileName.Properties.Appearance.ForeColor = (txtSampleFullTextFileName.Text.Contains("<")) ? System.Drawing.Color.Red : lstImageFileType.Properties.Appearance.ForeColor;
			}
			catch (System.Exception)
			{
				txtSampleFullTextFileName.Text = string.Empty;
				txtFullTextFileName.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
			}
		}

		private void btnFullTextFileName_Click(object sender, System.EventArgs e)
		{
			System.Drawing.Point rel = btnFullTextFileName.Location;
			rel.Offset(tab.Location);
			rel.Offset(tabFiles.Location);
			rel.Offset(0, btnFullTextFileName.Height);
			rel.Offset(panelFullTextFile.Location);
			rel.Offset(grpFullTextFile.Location);
			// Document level shows the document full text menu, and any other level shows the page
			// menu, matching the evaluator used in UpdateSampleFullText.
			if (FullTextFileLevel == FolderSettings.FullTextLevel.Document)
			{
				popupMenuDocumentFullText.ShowPopup(PointToScreen(rel));
			}
			else
			{
				popupMenuPageFullText.ShowPopup(PointToScreen(rel));
			}
		}

		private void popupMenuDocumentFullText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtFullTextFileName, e.Item);
		}
		private void popupMenuPageFullText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			GALRANIA.Common.EvaluateText.UpdateText(txtFullTextFileName, e.Item);
		}

		private void btnActivate_Click(object sender, System.EventArgs e)
		{
			// The dialog opens only when express activation is available and the connector is
			// either not activated or expiring, the same conditions that make btnActivate enabled.
			// It is pre-filled with the stored activation code.
			if (GALRANIA.Common.ExportConnectorSettings.Instance.ExpressActivated &&
				(!GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated || GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring))
			{
				new GALRANIA.Common.ActivationDialog(m_LicenseData)
				{
					ActivationCode = GALRANIA.Common.ExportConnectorSettings.Instance.ActivationCode
				}.ShowDialog();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// No need to add more specific validation - the dialog will not be closed if an exception is thrown in Save()
			DialogResult = System.Windows.Forms.DialogResult.None;

			// Connection checks run first, then each name in turn, and the first failure stops
			// validation. Reading a name property is the check: a getter that throws makes the
			// handler switch to the Files tab, focus the field and rethrow with a specific
			// message.
			try
			{
				CheckConnectionSettings();

				try
				{
					_ = ImageFileName;
				}
				catch (System.Exception) { tab.SelectedTabPage = tabFiles; txtImageFileName.Focus(); throw new System.Exception("Invalid Image File name"); }
				try
				{
					_ = BatchHeaderFileName;
				}
				catch (System.Exception) { tab.SelectedTabPage = tabFiles; txtBatchHeaderName.Focus(); throw new System.Exception("Invalid Batch header File name"); }
				try
				{
					_ = BatchIndexFileName;
				}
				catch (System.Exception) { tab.SelectedTabPage = tabFiles; txtBatchIndexFileName.Focus(); throw new System.Exception("Invalid Batch index File name"); }
				try
				{
					_ = DocumentIndexFileName;
				}
				catch (System.Exception) { tab.SelectedTabPage = tabFiles; txtDocumentIndexFileName.Focus(); throw new System.Exception("Invalid Document index File name"); }

				// Settings are saved only after every check passes, and OK is set only if Save
				// does not throw.
				Save(m_Settings);

				DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			catch (System.Exception exc)
			{
				// Every failure ends here. DialogResult is left as None, so the form stays open
				// with the message shown.
				DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, Text);
			}
		}

		private void OnActivated(object sender, System.EventArgs e)
		{
			// Activation and expiry both recompute the button state and caption from the current
			// settings.
			InitExportConnectorSettings();
		}

		private void OnExpired(object sender, System.EventArgs e)
		{
			InitExportConnectorSettings();
		}

		private void InitExportConnectorSettings()
		{
			// The button is shown while the connector is unactivated or expiring, but it is
			// enabled only if express activation is also available.
			btnActivate.Visible = !GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated || GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring;
			btnActivate.Enabled = GALRANIA.Common.ExportConnectorSettings.Instance.ExpressActivated && btnActivate.Visible;

			// The caption format receives the assembly version and then a suffix. Expiring gives "
			// - Trial mode", or " - Trial mode (Expired)" once expired; otherwise an unactivated
			// connector gives " - Demonstration mode", and an activated one gives no suffix.
			Text = string.Format(
				m_CaptionFormat,
				GALRANIA.Common.Utilities.GetAssemblyVersion(GetType()),
				(GALRANIA.Common.ExportConnectorSettings.Instance.IsExpiring) ? " - Trial mode" + (GALRANIA.Common.ExportConnectorSettings.Instance.IsExpired ? " (Expired)" : "") :
				(GALRANIA.Common.ExportConnectorSettings.Instance.IsActivated ? "" : " - Demonstration mode"));
		}

		private void barManagerForPopupMenu_HighlightedLinkChanged(object sender, DevExpress.XtraBars.HighlightedLinkChangedEventArgs e)
		{
			// Shows a tooltip for whichever popup menu link is currently highlighted.
			GALRANIA.Common.EvaluateText.ToolTip(barManagerForPopupMenu, e.Link);
		}

		private void CheckConnectionSettings()
		{
			// Each property is read and written back so its setter is applied to the current value
			// before the checks below read it.
			Host = Host;
			UserName = UserName;
			Password = Password;
			// Only Host and UserName must be non-empty; Password is not checked. Each failure
			// focuses its field and throws, and the caller catches it to show the message.
			if (string.IsNullOrEmpty(Host))
			{
				txtHost.Focus();
				throw new System.Exception("Please provide a Server address.");
			}
			if (string.IsNullOrEmpty(UserName))
			{
				txtUserName.Focus();
				throw new System.Exception("Please enter a valid User name.");
			}
		}

		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			// Connect(false) reports success through its own message box. The destination is
			// disposed as soon as it is returned, and using does nothing when it is null.
			using (CB_Folder.Destination.IDestination dest = Connect(false))
			{
			}
		}

		private CB_Folder.Destination.IDestination Connect(bool noSuccessMessage)
		{
			string logDir = GALRANIA.Common.Utilities.GetSpecialName(GALRANIA.Common.Utilities.SpecialName.ExportLogDirectory, ExportConnector.StringId);
			// When logging is on, each connection gets its own log file named from the current
			// local time. When it is off, the path is empty.
			string log = Log ? System.IO.Path.Combine(logDir, System.DateTime.Now.ToString("yyyy MM dd - HH.mm.ss") + ".log") : string.Empty;

			CB_Folder.Destination.IDestination dest = null;
			// The wait cursor covers the whole connection attempt. It is closed in the catch
			// before the message box so the message is not shown under a busy cursor.
			using (GALRANIA.Common.WaitCursor waitCursor = new GALRANIA.Common.WaitCursor(this))
			{
				try
				{
					CheckConnectionSettings();
					if (CB_Folder.Destination.Protocol.Ftp == Protocol)
					{
						// Plain FTP passes SslMode.None and TlsVersion.None, so SslAllowedVersions
						// applies only to the two FTPS modes. SFTP instead takes UsePassword and
						// KeyFileName for authentication.
						dest = new CB_Folder.Destination.FTPS.DestRebexFtps(
							Host, Timeout, Port, UserName, Password, Rebex.Net.SslMode.None, Rebex.Net.TlsVersion.None,
							ProxyType, ProxyHost, ProxyPort, ProxyUserName, ProxyPassword,
							HighSpeed, NoList,
							log);
					}
					else if (CB_Folder.Destination.Protocol.FtpsExplicit == Protocol)
					{
						dest = new CB_Folder.Destination.FTPS.DestRebexFtps(
							Host, Timeout, Port, UserName, Password, Rebex.Net.SslMode.Explicit, SslAllowedVersions,
							ProxyType, ProxyHost, ProxyPort, ProxyUserName, ProxyPassword,
							HighSpeed, NoList,
							log);
					}
					else if (CB_Folder.Destination.Protocol.FtpsImplicit == Protocol)
					{
						dest = new CB_Folder.Destination.FTPS.DestRebexFtps(
							Host, Timeout, Port, UserName, Password, Rebex.Net.SslMode.Implicit, SslAllowedVersions,
							ProxyType, ProxyHost, ProxyPort, ProxyUserName, ProxyPassword,
							HighSpeed, NoList,
							log);
					}
					else if (CB_Folder.Destination.Protocol.Sftp == Protocol)
					{
						dest = new CB_Folder.Destination.SFTP.DestRebexSftp(
							Host, Timeout, Port, UserName, UsePassword, Password, KeyFileName,
							ProxyType, ProxyHost, ProxyPort, ProxyUserName, ProxyPassword,
							HighSpeed, NoList,
							log);
					}
					else
					{
						throw new System.Exception("Unknown protocol: " + Protocol.ToString());
					}

					// On success
					if (!noSuccessMessage)
					{
						throw new System.Exception("Successfully connected.");
					}
				}
				catch (System.Exception exc)
				{
					waitCursor.Close();
					DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, Text);
				}
			}

			// Returns null if validation or construction failed; otherwise the caller owns the
			// destination and must close or dispose it.
			return dest;
		}

		#region Log files

		private void chkLog_CheckedChanged(object sender, System.EventArgs e)
		{
			// The open-log button is shown and enabled only while logging is checked.
			btnOpenLog.Enabled = btnOpenLog.Visible = chkLog.Checked;
		}

		private void btnOpenLog_Click(object sender, System.EventArgs e)
		{
			// Opens the export log directory through the shell.
			System.Diagnostics.Process.Start(GALRANIA.Common.Utilities.GetSpecialName(GALRANIA.Common.Utilities.SpecialName.ExportLogDirectory, ExportConnector.StringId));
		}

		#endregion

		#region Protocol and Proxy

		private void lstProtocol_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// TLS versions can only be chosen for the two FTPS protocols.
			lblTlsVersions.Enabled = lstTlsVersions.Enabled = (((int)CB_Folder.Destination.Protocol.FtpsExplicit == lstProtocol.SelectedIndex) || ((int)CB_Folder.Destination.Protocol.FtpsImplicit == lstProtocol.SelectedIndex));
			// The proxy index is saved before the list is rebuilt. It is restored if it still fits
			// the new list and reset to 0 otherwise, so index 4 becomes 0 when the new list has
			// fewer than five entries.
			int proxyIndex = lstProxyType.SelectedIndex;

			lstProxyType.Properties.Items.Clear();
			switch (Protocol)
			{
				case CB_Folder.Destination.Protocol.Ftp:
				case CB_Folder.Destination.Protocol.FtpsExplicit:
				case CB_Folder.Destination.Protocol.FtpsImplicit:
					// The FTP and FTPS protocols list the FtpProxyType names, and SFTP lists the
					// ProxyType names.
					foreach (Rebex.Net.FtpProxyType proxyType in System.Enum.GetValues(typeof(Rebex.Net.FtpProxyType)))
					{
						lstProxyType.Properties.Items.Add(proxyType.ToString());
					}
					break;
				case CB_Folder.Destination.Protocol.Sftp:
					foreach (Rebex.Net.ProxyType proxyType in System.Enum.GetValues(typeof(Rebex.Net.ProxyType)))
					{
						lstProxyType.Properties.Items.Add(proxyType.ToString());
					}
					break;
				default:
					break;
			}
			lstProxyType.SelectedIndex = (proxyIndex < lstProxyType.Properties.Items.Count) ? proxyIndex : 0;

			// Password options are enabled only when the last protocol entry is selected. For any
			// other protocol the choice is forced back to the password.
			lstFtpPassword.Enabled = (lstProtocol.Properties.Items.Count - 1 == lstProtocol.SelectedIndex);
			if (!lstFtpPassword.Enabled)
			{
				lstFtpPassword.SelectedIndex = (int)FtpPasswordType.Password;
			}
		}

		private void lstProxyType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 0, the first value of either proxy enum, disables every proxy field, and any
			// other index enables them all.
			bool proxyEnabled = (lstProxyType.SelectedIndex != 0);
			lblProxyHost.Enabled = txtProxyHost.Enabled = lblProxyPort.Enabled = txtProxyPort.Enabled = lblProxyUserName.Enabled = txtProxyUserName.Enabled = lblProxyPassword.Enabled = txtProxyPassword.Enabled = proxyEnabled;
		}

		#endregion

		#region Settings

		private void btnSettings_Click(object sender, System.EventArgs e)
		{
			// The popup is placed just below the settings button, offset by the button height
			// only.
			System.Drawing.Point loc = btnSettings.Location;
			loc.Offset(0, btnSettings.Height);
			popupMenuSettings.ShowPopup(PointToScreen(loc));
		}
		private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs each time before the menu opens, so Paste is enabled only when the clipboard
			// currently yields a settings object.
			mnuPaste.Enabled = GALRANIA.Common.Utilities.FromClipboard(new SecureSettings()) != null;
		}

		#endregion
	}
}
