/*
 * Tests of the connector's shared code. They cover four cases: PDF settings written and read back,
 * a hand-built version-3 settings stream read by today's reader, settings copied to and pasted
 * from the clipboard by type, and the activation dialog against the licence server. The activation
 * test registers callbacks with Ui.OnNextForm before calling ShowDialog. The first callback types
 * a code, registers a second callback for the message box, clicks Activate and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CB_Folder.CB_Exporter.Image.PDF;
using CB_Folder_3._3;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using Xunit;

namespace CB_Folder.Tests
{
	public class CommonTests
	{
		[Fact]
		public void PdfSettingsRoundTripHidesThePassword()
		{
			PdfSettings settings = new PdfSettings { Title = "Title", Author = "Author", Keywords = "a b", Bookmarks = "<Field1>",
				UserPassword = "UserSecret42", OwnerPassword = "OwnerSecret42", Allowed = PdfSettings.Permissions.Print,
				FullScreen = true, ShowMenuBar = false, Navigate = PdfSettings.Navigation.Bookmarks,
				Layout = PdfSettings.PageLayout.TwoColumnLeft, StartPage = 3, Magnify = PdfSettings.Magnification.Scale75 };
			MemoryStream stream = new MemoryStream();
			Settings.Serialize(stream, settings);
			byte[] bytes = stream.ToArray();

			// Neither password may appear literally in the UTF-8 text of the stream, yet both must
			// come back after Deserialize.
			Assert.DoesNotContain("UserSecret42", Encoding.UTF8.GetString(bytes));
			Assert.DoesNotContain("OwnerSecret42", Encoding.UTF8.GetString(bytes));
			PdfSettings read = Settings.Deserialize(new MemoryStream(bytes));
			Assert.Equal(new object[] { "Title", "Author", "a b", "<Field1>", "UserSecret42", "OwnerSecret42", PdfSettings.Permissions.Print, true, false,
					PdfSettings.Navigation.Bookmarks, PdfSettings.PageLayout.TwoColumnLeft, 3, PdfSettings.Magnification.Scale75 },
				new object[] { read.Title, read.Author, read.Keywords, read.Bookmarks, read.UserPassword, read.OwnerPassword, read.Allowed, read.FullScreen, read.ShowMenuBar,
					read.Navigate, read.Layout, read.StartPage, read.Magnify });
		}

		[Fact]
		public void PdfSettingsVersion3ShiftsTheMagnification()
		{
			MemoryStream stream = new MemoryStream();
			using (Serializer ser = new Serializer(stream))
			{
				// The stream is written field by field in the order the reader expects: version 3,
				// a Guid (the PDF/A-1a converter's id), title, bookmarks, two passwords,
				// permissions, seven flags, navigation, layout, start page, then the
				// magnification.
				ser.Write(3);
				ser.Write(new Guid("{b8ed3080-72c5-4f2b-976d-3629dd70cd48}"));
				ser.Write("Old title");
				ser.Write("<Field1>");
				ser.WritePassword("pw");
				ser.WritePassword(string.Empty);
				ser.Write((int) PdfSettings.Permissions.Copy);
				foreach (bool flag in new[] { false, true, false, false, true, true, true })
				{
					ser.Write(flag);
				}
				ser.Write((int) PdfSettings.Navigation.None);
				ser.Write((int) PdfSettings.PageLayout.OneColumn);
				ser.Write(2);
				ser.Write(5);	// Version 3 had no value between FitVertical (4) and Scale25
			}

			PdfSettings read = Settings.Deserialize(new MemoryStream(stream.ToArray()));

			// The raw 5 must come back as Scale25, not as the value that now sits at 5.
			Assert.Equal(PdfSettings.Magnification.Scale25, read.Magnify);
			// The version-3 stream holds no author, so Author is expected to be empty;
			// ResizeToPage is expected true from one of the seven flags.
			Assert.Equal(new object[] { "Old title", "<Field1>", "pw", true, PdfSettings.PageLayout.OneColumn, 2, string.Empty },
				new object[] { read.Title, read.Bookmarks, read.UserPassword, read.ResizeToPage, read.Layout, read.StartPage, read.Author });
		}

		[Fact]
		public void ClipboardPastesOnlyTheCopiedType()
		{
			SecureSettings copied = new SecureSettings();
			copied.ExpressExportersSettings = new Dictionary<Guid, byte[]> { { Guid.NewGuid(), new byte[] { 1, 2, 3 } } };

			Utilities.ToClipboard(copied);

			// Given an instance of the copied type, the test expects the pasted copy's byte array
			// under the same Guid; given a string, it expects null.
			SecureSettings pasted = (SecureSettings) Utilities.FromClipboard(new SecureSettings());
			Assert.Equal(copied.ExpressExportersSettings.Single().Value, pasted.ExpressExportersSettings[copied.ExpressExportersSettings.Single().Key]);
			Assert.Null(Utilities.FromClipboard(string.Empty));
		}

		[Fact]
		public void ActivationIsRefused()
		{
			// The host says it is activated, but the licence server stub refuses every code, so a
			// "refused" message is expected and the code must not be stored.
			ActivationDialog dialog = new ActivationDialog(new Kofax.Eclipse.Base.Application { IsActivated = true });
			string message = null;
			Ui.OnNextForm(form =>
			{
				Ui.Field<DevExpress.XtraEditors.TextEdit>(form, "txtActivationCode").Text = "1234-5678-9ABC";
				Ui.OnNextForm(box => { message = AllText(box); box.Close(); });
				Ui.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnActivate").PerformClick();
				form.Close();
			});

			dialog.ShowDialog();

			Assert.Contains("refused", message);
			Assert.False(ExportConnectorSettings.Instance.IsActivated);
			Assert.NotEqual("1234-5678-9ABC", ExportConnectorSettings.Instance.ActivationCode);
		}

		/// <summary>
		/// Joins the text of the control and of every descendant, depth first, so that the message
		/// label inside the box is searched too.
		/// </summary>
		private static string AllText(Control control)
		{
			return control.Text + string.Concat(control.Controls.Cast<Control>().Select(AllText));
		}
	}
}
