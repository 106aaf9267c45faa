/*
 * Exercises the IDestination connections (plain FTP, explicit and implicit FTPS, SFTP by password
 * or key file) and the setup dialog against the loopback servers that Servers starts. Port maps a
 * kind name to a server port, Open builds the matching destination for the test user, and Temp
 * gives unique local file names under Servers.Root. The tests upload, size-check and download a
 * file, use the server that refuses listings, fail a TLS handshake below the server's minimum, and
 * drive the dialog's Connect and Browse buttons. Ui.OnNextForm is always registered before the
 * click, because the form it handles opens during that click.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CB_Folder_3._3;
using CB_Folder_3._3.Dialogs;
using CB_Folder.Destination;
using CB_Folder.Destination.FTPS;
using CB_Folder.Destination.SFTP;
using Rebex.Net;
using Xunit;

namespace CB_Folder.Tests
{
	public class DestinationTests
	{
		/// <summary>The loopback server of that kind (Servers); NoList is the FTP one without listing.</summary>
		private static int Port(string kind)
		{
			// Both kinds that start with "Sftp" share the one SFTP server, and any unmatched name,
			// such as "Ftp", falls through to plain FTP; reading a Servers property starts that
			// server on its first use.
			return kind == "FtpsExplicit" ? Servers.FtpsExplicit : kind == "FtpsImplicit" ? Servers.FtpsImplicit :
				kind == "NoList" ? Servers.FtpNoList : kind.StartsWith("Sftp") ? Servers.Sftp : Servers.Ftp;
		}

		/// <summary>A connection to the loopback server of that kind; SftpKey logs in with the key file.</summary>
		internal static IDestination Open(string kind, string password = Servers.Password, TlsVersion tls = TlsVersion.Tls12, string log = "")
		{
			if (kind.StartsWith("Sftp"))
			{
				// The boolean after the user is true only for "Sftp"; "SftpKey" passes false, so
				// the login goes by Servers.KeyFile rather than the password.
				return new DestRebexSftp("127.0.0.1", 10, Port(kind), Servers.User, kind == "Sftp", password, Servers.KeyFile,
					0, "", 0, "", "", false, false, log);
			}
			// "Ftp" and "NoList" both get SslMode.None.
			SslMode mode = kind == "FtpsExplicit" ? SslMode.Explicit : kind == "FtpsImplicit" ? SslMode.Implicit : SslMode.None;
			// The last boolean before the log is true only for "NoList", the server that refuses
			// LIST, MLSD and NLST.
			return new DestRebexFtps("127.0.0.1", 10, Port(kind), Servers.User, password, mode, tls,
				0, "", 0, "", "", false, kind == "NoList", log);
		}

		private static string Temp(string name)
		{
			// The "N" format gives 32 hex digits with no dashes, and name is appended directly, so
			// ".txt" yields a unique name ending in ".txt".
			return Path.Combine(Servers.Root, Guid.NewGuid().ToString("N") + name);
		}

		[Theory]
		[InlineData("Ftp")]
		[InlineData("FtpsExplicit")]
		[InlineData("FtpsImplicit")]
		[InlineData("Sftp")]
		[InlineData("SftpKey")]
		public void LoginUploadDownload(string kind)
		{
			// The log path is handed to Open, and the log is only read after the destination has
			// been disposed.
			string local = Temp(".txt"), back = Temp(".back"), log = Temp(".log");
			File.WriteAllText(local, "hello " + kind);
			string remote = "up/" + kind + "/file.txt";
			using (IDestination dest = Open(kind, log: log))
			{
				Assert.Equal("/", dest.CurrentFolder.Substring(0, 1));
				// The nested folder must exist before Upload writes into it.
				dest.CreateFolder("up/" + kind);
				dest.Upload(local, remote);
				Assert.Equal(new FileInfo(local).Length, dest.GetSize(remote));
				// A missing remote file gives -1 rather than an exception.
				Assert.Equal(-1, dest.GetSize(remote + ".missing"));
				dest.Download(remote, back);
				dest.Close(true);
			}
			Assert.Equal("hello " + kind, File.ReadAllText(back));
			// The FTP server's root is Servers.Home, so the relative remote path lands there on
			// disk; this proves the file reached the server, not just that it round-tripped.
			Assert.Equal("hello " + kind, File.ReadAllText(Path.Combine(Servers.Home, "up", kind, "file.txt")));
			Assert.Contains("file.txt", File.ReadAllText(log));
		}

		[Fact]
		public void NoListUsesSizeAndCwd()
		{
			string local = Temp(".txt");
			File.WriteAllText(local, "12345");
			using (IDestination dest = Open("NoList"))
			{
				dest.CreateFolder("nolist/a");
				// Creating a folder that already exists must not throw.
				dest.CreateFolder("nolist/a");
				dest.Upload(local, "nolist/a/f.txt");
				// This server refuses every listing command, so these sizes cannot come from a
				// directory listing.
				Assert.Equal(5, dest.GetSize("nolist/a/f.txt"));
				Assert.Equal(-1, dest.GetSize("nolist/a/missing.txt"));
			}
		}

		/// <summary>
		/// The two flags are combined, so the client offers only TLS 1.0 and 1.1, and the handshake
		/// fails inside Open itself.
		/// </summary>
		[Fact]
		public void TlsVersionsAreLimitedToTheChosenOnes()
		{
			// The server takes TLS 1.2 or later only.
			Assert.Throws<System.Security.Authentication.AuthenticationException>(() => Open("FtpsExplicit", tls: TlsVersion.Tls10 | TlsVersion.Tls11));
		}

		/// <summary>The setup dialog on the loopback server of that kind (a Protocol name).</summary>
		private static SetupDialog Dialog(string kind, string password = Servers.Password)
		{
			// Enum.Parse needs kind to be an exact Protocol member name, so "NoList" or "SftpKey"
			// would throw ArgumentException here.
			FolderSettings settings = new FolderSettings { Host = "127.0.0.1", Port = Port(kind), Protocol = (Protocol)Enum.Parse(typeof(Protocol), kind), UserName = Servers.User, Password = password, Timeout = 10 };
			SetupDialog dlg = new SetupDialog(settings, false, new List<Kofax.Eclipse.Base.IExporter>(), new Kofax.Eclipse.Base.Job(),
				new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), settings.ExporterSettings);
			// Shown non-modally so the test can reach its controls and click them; the caller
			// disposes it.
			dlg.Show();
			return dlg;
		}

		[Theory]
		[InlineData("Ftp", Servers.Password, "Successfully connected.")]
		[InlineData("FtpsExplicit", Servers.Password, "Successfully connected.")]
		[InlineData("FtpsImplicit", Servers.Password, "Successfully connected.")]
		[InlineData("Sftp", Servers.Password, "Successfully connected.")]
		[InlineData("Ftp", "wrong", "530 Message: Authentication failed.")]
		[InlineData("Sftp", "wrong", "Permission denied")]
		public void ConnectReportsTheOutcome(string kind, string password, string message)
		{
			string shown = null;
			using (SetupDialog dlg = Dialog(kind, password))
			{
				// The handler reads the message label and closes the form so that PerformClick
				// returns.
				Ui.OnNextForm(f => { shown = f.Controls["lblMessage"].Text; f.Close(); });
				Ui.Field<Button>(dlg, "btnConnect").PerformClick();
			}
			// A wrong password yields the FTP server's reply on FTP, but an SSH error text on
			// SFTP.
			Assert.Contains(message, shown);
		}

		[Theory]
		[InlineData("Ftp")]
		[InlineData("Sftp")]
		public void BrowseListsAndReturnsAFolder(string kind)
		{
			using (IDestination dest = Open(kind))
			{
				dest.CreateFolder("browse/sub");
			}
			// SFTP paths are absolute in the file system, while FTP paths start at the home
			// folder, so both forms name the same folder.
			string root = kind == "Sftp" ? Servers.Home : "";
			string opened = null;
			using (SetupDialog dlg = Dialog(kind))
			{
				TextBox folder = Ui.Field<TextBox>(dlg, "txtImageFileFolder");
				folder.Text = root + "/browse";
				Ui.OnNextForm(f =>
				{
					TreeView tree = Ui.Field<TreeView>(f, "m_Tree");
					// Folder is read as the browse dialog opens, so it records the folder taken
					// from the text box.
					opened = ((BrowseFolderDialog)f).Folder;
					// The tree opens with the starting folder selected, and its child node is
					// looked up by the key "sub".
					tree.SelectedNode = tree.SelectedNode.Nodes["sub"];
					Ui.Field<Button>(f, "btnOK").PerformClick();
				});
				Ui.Field<Button>(dlg, "btnImageFileFolder").PerformClick();
				Assert.Equal(root + "/browse", opened);
				// OK writes the chosen path back into the text box.
				Assert.Equal(root + "/browse/sub", folder.Text);
			}
		}
	}
}
