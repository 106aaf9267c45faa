/*
 * Tests the setup dialog and the serialization of its settings. Each test shows the real dialog,
 * sets its private controls through reflection, presses its buttons and then compares settings as
 * serialized bytes, so a field the dialog writes wrongly or skips shows up as a byte difference.
 * Open builds a job with one index field, "Invoice", which the file name and placeholder tests
 * rely on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CB_Folder_3._3;
using CB_Folder_3._3.Dialogs;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;
using Xunit;

namespace CB_Folder.Tests
{
	public class SetupDialogTests
	{
		/// <summary>
		/// Equal byte arrays from this serve as the equality check for whole settings objects.
		/// </summary>
		private static byte[] Bytes(FolderSettings settings)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				FolderSettings.Serialize(stream, settings);
				return stream.ToArray();
			}
		}

		private static SetupDialog Open(FolderSettings settings, List<IExporter> exporters = null)
		{
			Job job = new Job();
			job.Fields.Add(new IndexField("Invoice"));
			SetupDialog dlg = new SetupDialog(settings, true, exporters ?? new List<IExporter> { new PdfA1bConverter() }, job,
				new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), settings.ExporterSettings);
			// Show rather than ShowDialog, so the test keeps running and can drive the controls
			// itself.
			dlg.Show();
			return dlg;
		}

		private static DialogResult ClickOK(SetupDialog dlg)
		{
			// DialogResult stays None when validation stops the dialog from closing.
			Ui.Field<SimpleButton>(dlg, "btnOK").PerformClick();
			return dlg.DialogResult;
		}

		[Fact]
		public void Settings_RoundTrip_PasswordsHidden()
		{
			FolderSettings settings = new FolderSettings();
			// Gives each non-public instance field a distinct non-default value: strings become
			// name plus "Value", ints gain 5 (0 becomes 5), bools flip, Guids are new, enums
			// become 2, and other types stay as they are.
			foreach (FieldInfo f in typeof(FolderSettings).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			{
				object value = f.GetValue(settings);
				f.SetValue(settings, value is string ? f.Name + "Value" : value is int ? (object)((int)value + 5) : value is bool ? (object)!(bool)value
					: value is Guid ? (object)Guid.NewGuid() : value is Enum ? Enum.ToObject(f.FieldType, 2) : value);
			}
			settings.ExporterSettings.Add(Guid.NewGuid(), new byte[] { 1, 2, 3 });

			byte[] bytes = Bytes(settings);
			// The substring also matches "ProxyPasswordValue", so neither password may appear as
			// plain UTF-8 text.
			Assert.DoesNotContain("PasswordValue", Encoding.UTF8.GetString(bytes));
			FolderSettings read = FolderSettings.Deserialize(new MemoryStream(bytes));
			Assert.Equal("ProxyPasswordValue", read.ProxyPassword);
			// Serializing what was read back must give the same bytes, so the round trip neither
			// loses nor alters any field.
			Assert.Equal(bytes, Bytes(read));
		}

		[Fact]
		public void OK_WritesEveryField_Cancel_None()
		{
			FolderSettings settings = new FolderSettings { Host = "ftp.example.org", UserName = "user", Password = "secret" };
			SetupDialog dlg = Open(settings);
			Ui.Field<TextEdit>(dlg, "txtPort").Text = "2121";
			Ui.Field<ComboBoxEdit>(dlg, "lstOverwriteMode").SelectedIndex = 2;
			Ui.Field<TextEdit>(dlg, "txtImageFileName").Text = "<Invoice>_<PageCount>";
			Assert.Equal(DialogResult.OK, ClickOK(dlg));
			dlg.Close();

			// The <Invoice> placeholder is stored as <IndexField[1]>, and Log ends up true
			// although the test never touched it.
			FolderSettings expected = new FolderSettings { Host = "ftp.example.org", UserName = "user", Password = "secret", Port = 2121, OverwriteMode = 2, ImageFileName = "<IndexField[1]>_<PageCount>", Log = true };
			Assert.Equal(Bytes(expected), Bytes(settings));

			dlg = Open(settings);
			Ui.Field<TextEdit>(dlg, "txtHost").Text = "other.example.org";
			Ui.Field<CheckEdit>(dlg, "chkDownloadFile").Checked = true;
			// Cancel must discard both edits, leaving the settings byte-identical to the saved
			// ones.
			Ui.Field<SimpleButton>(dlg, "btnCancel").PerformClick();
			dlg.Close();
			Assert.Equal(Bytes(expected), Bytes(settings));
		}

		[Fact]
		public void EmptyServerAddress_StopsOK()
		{
			SetupDialog dlg = Open(new FolderSettings { UserName = "user" });
			string message = null;
			// Registered before the click because the message box runs modally inside it; closing
			// the box lets PerformClick return.
			Ui.OnNextForm(f => { message = f.Controls["lblMessage"].Text; f.Close(); });
			Assert.Equal(DialogResult.None, ClickOK(dlg));
			Assert.Equal("Please provide a Server address.", message);
			dlg.Close();
		}

		[Fact]
		public void PlaceholderMenu_InsertsPlaceholder_SampleFollows()
		{
			SetupDialog dlg = Open(new FolderSettings());
			TextEdit name = Ui.Field<TextEdit>(dlg, "txtImageFileName");
			name.Text = "X_";
			// Puts the caret after "X_", so the inserted placeholder lands at the end.
			name.SelectionStart = 2;
			foreach (BarItemLink link in Ui.Field<PopupMenu>(dlg, "popupMenuDocumentImageName").ItemLinks)
			{
				if ("Invoice" == link.Item.Caption) link.Item.PerformClick();
			}
			Assert.Equal("X_<Invoice>", name.Text);
			Assert.Equal(".../X_@Invoice.PDF", Ui.Field<LabelControl>(dlg, "txtSampleImageFileName").Text);
			dlg.Close();
		}

		[Fact]
		public void CopyPaste_CarriesSettingsAndExportersSettings()
		{
			FolderSettings first = new FolderSettings { Host = "ftp.example.org", UserName = "user", Password = "secret", Port = 990 };
			first.ExporterSettings.Add(Guid.NewGuid(), new byte[] { 4, 5 });
			PdfA1bConverter converter = new PdfA1bConverter { Compliance = "PCM_Pdfa_2b" };
			SetupDialog dlg = Open(first, new List<IExporter> { converter });
			// Copy in the first dialog and paste in the second must carry over the settings, their
			// exporter settings entry and the converter's Compliance.
			Ui.Field<BarButtonItem>(dlg, "mnuCopy").PerformClick();
			Assert.Equal(DialogResult.OK, ClickOK(dlg));
			dlg.Close();

			FolderSettings second = new FolderSettings();
			PdfA1bConverter pasted = new PdfA1bConverter();
			dlg = Open(second, new List<IExporter> { pasted });
			Ui.Field<BarButtonItem>(dlg, "mnuPaste").PerformClick();
			Assert.Equal(DialogResult.OK, ClickOK(dlg));
			dlg.Close();

			Assert.Equal(Bytes(first), Bytes(second));
			Assert.Equal("PCM_Pdfa_2b", pasted.Compliance);
		}
	}
}
