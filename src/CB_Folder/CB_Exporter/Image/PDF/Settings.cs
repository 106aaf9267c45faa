/*
 * Reads and writes the PDF export settings as a versioned binary record, and lets the user edit
 * them through a setup dialog. Deserialize reads a leading version number from 0 to 5, then only
 * the fields that version stored, so the rest keep their PdfSettings defaults. Serialize always
 * writes the version 5 layout, so a record loaded from an older version is upgraded the next time
 * it is saved. Setup copies every field into the dialog and copies them back only when the user
 * confirms. The field order in Serialize must match case 5 in Deserialize exactly.
 */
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
	/// Provides methods for storing/loading common export settings
	/// </summary>
	internal class Settings
	{
		internal static PdfSettings Deserialize(Stream input)
		{
			PdfSettings settings = new PdfSettings();

			using (Deserializer des = new Deserializer(input))
			{
				// Author, Subject and Keywords exist only in version 5 records, so they are set to
				// empty here and stay empty when an older version is read or reading fails.
				settings.Author = string.Empty;
				settings.Subject = string.Empty;
				settings.Keywords = string.Empty;

				// Any read error is swallowed, including a short stream or an unknown version.
				// Fields read before the failure are kept, so the caller gets a partly filled
				// object and no error.
				try
				{
					int version = des.ReadInt32();
					switch (version)
					{
						case 0:
						{
							// Version 0 stored the passwords with ReadString. Later versions use
							// ReadPassword, and each reader must match the writer that produced
							// that version.
							settings.UserPassword = des.ReadString();
							settings.OwnerPassword = des.ReadString();
							settings.Allowed = (PdfSettings.Permissions) des.ReadInt32();

							break;
						}
						case 1:
						{
							settings.UserPassword = des.ReadPassword();
							settings.OwnerPassword = des.ReadPassword();
							settings.Allowed = (PdfSettings.Permissions) des.ReadInt32();

							break;
						}
						case 2:
						{
							settings.UserPassword = des.ReadPassword();
							settings.OwnerPassword = des.ReadPassword();
							settings.Allowed = (PdfSettings.Permissions) des.ReadInt32();

							settings.FullScreen = des.ReadBoolean();
							settings.ResizeToPage = des.ReadBoolean();
							settings.Center = des.ReadBoolean();
							settings.Layout = (PdfSettings.PageLayout) des.ReadInt32();
							settings.StartPage = des.ReadInt32();

							int index = des.ReadInt32();
							// Versions 2 and 3 stored the magnification as an index that has no
							// slot for enum value 5. Indices up to 4 map directly and larger ones
							// shift up by one, so a stored 5 becomes Magnification 6. From version
							// 4 on, the enum value is stored as is.
							settings.Magnify = (PdfSettings.Magnification) (index <= 4 ? index : index + 1);

							settings.Title = des.ReadString();
							settings.ShowTitle = des.ReadBoolean();
							settings.ShowMenuBar = des.ReadBoolean();
							settings.ShowToolBars = des.ReadBoolean();
							// Version 2 stored navigation as a boolean, so true becomes Navigation
							// value 1 and false becomes 0. From version 3 on it is a full int.
							settings.Navigate = (PdfSettings.Navigation) (des.ReadBoolean() ? 1 : 0);
							settings.ShowWindowControls = des.ReadBoolean();

							break;
						}
						case 3:
						{
							// Version 3 changed the field order: Flavour, Title and Bookmarks come
							// first, and the display flags follow the permissions.
							settings.Flavour = des.ReadGuid();
							settings.Title = des.ReadString();
							settings.Bookmarks = des.ReadString();
							settings.UserPassword = des.ReadPassword();
							settings.OwnerPassword = des.ReadPassword();
							settings.Allowed = (PdfSettings.Permissions) des.ReadInt32();
							settings.FullScreen = des.ReadBoolean();
							settings.ResizeToPage = des.ReadBoolean();
							settings.Center = des.ReadBoolean();
							settings.ShowTitle = des.ReadBoolean();
							settings.ShowMenuBar = des.ReadBoolean();
							settings.ShowToolBars = des.ReadBoolean();
							settings.ShowWindowControls = des.ReadBoolean();
							settings.Navigate = (PdfSettings.Navigation) des.ReadInt32();
							settings.Layout = (PdfSettings.PageLayout) des.ReadInt32();
							settings.StartPage = des.ReadInt32();

							int index = des.ReadInt32();
							settings.Magnify = (PdfSettings.Magnification) (index <= 4 ? index : index + 1);

							break;
						}
						case 4:
						{
							settings.Flavour = des.ReadGuid();
							settings.Title = des.ReadString();
							settings.Bookmarks = des.ReadString();
							settings.UserPassword = des.ReadPassword();
							settings.OwnerPassword = des.ReadPassword();
							settings.Allowed = (PdfSettings.Permissions) des.ReadInt32();
							settings.FullScreen = des.ReadBoolean();
							settings.ResizeToPage = des.ReadBoolean();
							settings.Center = des.ReadBoolean();
							settings.ShowTitle = des.ReadBoolean();
							settings.ShowMenuBar = des.ReadBoolean();
							settings.ShowToolBars = des.ReadBoolean();
							settings.ShowWindowControls = des.ReadBoolean();
							settings.Navigate = (PdfSettings.Navigation) des.ReadInt32();
							settings.Layout = (PdfSettings.PageLayout) des.ReadInt32();
							settings.StartPage = des.ReadInt32();
							settings.Magnify = (PdfSettings.Magnification) des.ReadInt32();

							break;
						}
						case 5:
						{
							// This is the current layout and matches Serialize field for field.
							// Adding a field means a new version number, a new case here and the
							// matching write in Serialize.
							settings.Flavour = des.ReadGuid();
							settings.Title = des.ReadString();
							settings.Author = des.ReadString();
							settings.Subject = des.ReadString();
							settings.Keywords = des.ReadString();
							settings.Bookmarks = des.ReadString();
							settings.UserPassword = des.ReadPassword();
							settings.OwnerPassword = des.ReadPassword();
							settings.Allowed = (PdfSettings.Permissions) des.ReadInt32();
							settings.FullScreen = des.ReadBoolean();
							settings.ResizeToPage = des.ReadBoolean();
							settings.Center = des.ReadBoolean();
							settings.ShowTitle = des.ReadBoolean();
							settings.ShowMenuBar = des.ReadBoolean();
							settings.ShowToolBars = des.ReadBoolean();
							settings.ShowWindowControls = des.ReadBoolean();
							settings.Navigate = (PdfSettings.Navigation) des.ReadInt32();
							settings.Layout = (PdfSettings.PageLayout) des.ReadInt32();
							settings.StartPage = des.ReadInt32();
							settings.Magnify = (PdfSettings.Magnification) des.ReadInt32();

							break;
						}
						// The exception thrown here is caught below, so an unknown version leaves
						// only the defaults and empty strings set before the switch.
						default:
						{ throw (new Exception("Deserialization: Unexpected version.")); }
					}
				}
				catch (Exception)
				{
					// Ignore any deserialization error
				}
			}

			// The result is never null. On error it holds whatever was read before the failure.
			return settings;
		}

		internal static void Serialize(Stream output, PdfSettings settings)
		{
			using (Serializer ser = new Serializer(output))
			{
				// This version tag must equal the newest case handled in Deserialize, or saved
				// records would be read with the wrong layout.
				ser.Write(5);
				ser.Write(settings.Flavour);
				ser.Write(settings.Title);
				ser.Write(settings.Author);
				ser.Write(settings.Subject);
				ser.Write(settings.Keywords);
				ser.Write(settings.Bookmarks);
				ser.WritePassword(settings.UserPassword);
				ser.WritePassword(settings.OwnerPassword);
				ser.Write((int) settings.Allowed);
				ser.Write(settings.FullScreen);
				ser.Write(settings.ResizeToPage);
				ser.Write(settings.Center);
				ser.Write(settings.ShowTitle);
				ser.Write(settings.ShowMenuBar);
				ser.Write(settings.ShowToolBars);
				ser.Write(settings.ShowWindowControls);
				ser.Write((int) settings.Navigate);
				ser.Write((int) settings.Layout);
				ser.Write(settings.StartPage);
				ser.Write((int) settings.Magnify);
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
			// The dialog receives the exporter list, job, index fields, release data and image
			// level as context. The settings values themselves are passed in through properties
			// below.
			SetupDialog dialog = new SetupDialog(exporters, job, indexFieldNames, releaseData, imageLevel);

			dialog.Flavour = settings.Flavour;
			dialog.Title = settings.Title;
			dialog.Author = settings.Author;
			dialog.Subject = settings.Subject;
			dialog.Keywords = settings.Keywords;
			dialog.Bookmarks = settings.Bookmarks;
			dialog.UserPassword = settings.UserPassword;
			dialog.OwnerPassword = settings.OwnerPassword;
			dialog.Allowed = settings.Allowed;
			dialog.FullScreen = settings.FullScreen;
			dialog.ResizeToPage = settings.ResizeToPage;
			dialog.Center = settings.Center;
			dialog.ShowTitle = settings.ShowTitle;
			dialog.ShowMenuBar = settings.ShowMenuBar;
			dialog.ShowToolBars = settings.ShowToolBars;
			dialog.ShowWindowControls = settings.ShowWindowControls;
			dialog.Navigate = settings.Navigate;
			dialog.Layout = settings.Layout;
			dialog.StartPage = settings.StartPage;
			dialog.Magnify = settings.Magnify;

			// On any result other than OK, settings is left untouched, so cancelling discards
			// every edit made in the dialog.
			if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
			{
				// The caller's object is updated in place; Setup returns nothing, so the caller
				// sees the new values only through this instance.
				settings.Flavour = dialog.Flavour;
				settings.Title = dialog.Title;
				settings.Author = dialog.Author;
				settings.Subject = dialog.Subject;
				settings.Keywords = dialog.Keywords;
				settings.Bookmarks = dialog.Bookmarks;
				settings.UserPassword = dialog.UserPassword;
				settings.OwnerPassword = dialog.OwnerPassword;
				settings.Allowed = dialog.Allowed;
				settings.FullScreen = dialog.FullScreen;
				settings.ResizeToPage = dialog.ResizeToPage;
				settings.Center = dialog.Center;
				settings.ShowTitle = dialog.ShowTitle;
				settings.ShowMenuBar = dialog.ShowMenuBar;
				settings.ShowToolBars = dialog.ShowToolBars;
				settings.ShowWindowControls = dialog.ShowWindowControls;
				settings.Navigate = dialog.Navigate;
				settings.Layout = dialog.Layout;
				settings.StartPage = dialog.StartPage;
				settings.Magnify = dialog.Magnify;
			}
		}
	}
}
