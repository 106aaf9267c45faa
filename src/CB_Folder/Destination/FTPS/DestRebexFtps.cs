/*
 * Implements IDestination on a FluentFTP client. The constructor picks the client type for the
 * proxy kind and maps the Rebex SSL mode and TLS flags onto FluentFTP's settings. It then connects
 * and keeps the login folder. Each other method passes one call to that client. Close and Dispose
 * both dispose the client, so the object cannot be used afterwards.
 */
using System.Collections.Generic;
using FluentFTP;
using FluentFTP.Proxy.SyncProxy;

namespace CB_Folder.Destination.FTPS
{
	/// <summary>
	/// FTP, FTPS explicit and FTPS implicit, on FluentFTP.
	/// </summary>
	internal class DestRebexFtps : IDestination
	{
		private readonly FtpClient m_Client;
		private readonly bool m_NoList;
		private readonly string m_CurrentFolder;

		/// <summary>
		/// Connects and logs in; a failure throws with the server's reason.
		/// </summary>
		public DestRebexFtps(string host, int timeout, int port, string userName, string password, Rebex.Net.SslMode sslMode,
			Rebex.Net.TlsVersion tlsVersions, int proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword,
			bool highSpeed, bool noList, string logFile)
		{
			m_NoList= noList;
			FtpProxyProfile proxy= new FtpProxyProfile
			{
				ProxyHost= proxyHost, ProxyPort= proxyPort, ProxyCredentials= new System.Net.NetworkCredential(proxyUserName, proxyPassword),
				FtpHost= host, FtpPort= port, FtpCredentials= new System.Net.NetworkCredential(userName, password)
			};
			// proxyType is read as a Rebex FtpProxyType. Any value not listed here gives a direct
			// connection, and the proxy settings in the profile go unused.
			switch ((Rebex.Net.FtpProxyType)proxyType)
			{
				case Rebex.Net.FtpProxyType.Socks4: m_Client= new FtpClientSocks4Proxy(proxy); break;
				case Rebex.Net.FtpProxyType.Socks4a: m_Client= new FtpClientSocks4aProxy(proxy); break;
				case Rebex.Net.FtpProxyType.Socks5: m_Client= new FtpClientSocks5Proxy(proxy); break;
				case Rebex.Net.FtpProxyType.HttpConnect: m_Client= new FtpClientHttp11Proxy(proxy); break;
				case Rebex.Net.FtpProxyType.FtpUser: m_Client= new FtpClientUserAtHostProxy(proxy); break;
				case Rebex.Net.FtpProxyType.BlueCoat: m_Client= new FtpClientBlueCoatProxy(proxy); break;
				default: m_Client= new FtpClient(host, userName, password, port); break;
			}

			// Any SSL mode other than Explicit or Implicit gives plain FTP.
			m_Client.Config.EncryptionMode= sslMode == Rebex.Net.SslMode.Explicit ? FtpEncryptionMode.Explicit :
				sslMode == Rebex.Net.SslMode.Implicit ? FtpEncryptionMode.Implicit : FtpEncryptionMode.None;
			m_Client.Config.SslProtocols= SslProtocols(tlsVersions);
			// No certificate store to check against: the server's certificate is taken as it is.
			m_Client.Config.ValidateAnyCertificate= true;
			// timeout is in seconds and FluentFTP takes milliseconds, so 30 becomes 30000. The
			// same value applies to the control and data connections, both for connecting and for
			// reading.
			m_Client.Config.ConnectTimeout= m_Client.Config.ReadTimeout=
				m_Client.Config.DataConnectionConnectTimeout= m_Client.Config.DataConnectionReadTimeout= timeout * 1000;
			if (highSpeed)
			{
				// Larger blocks per read and write on the data connection.
				m_Client.Config.TransferChunkSize= 1024 * 1024;
			}
			if (!string.IsNullOrEmpty(logFile))
			{
				LogFile log= new LogFile(logFile);
				// The level is dropped, so every message becomes one time-stamped line in the log
				// file.
				m_Client.LegacyLogger= (level, text) => log.Write(text);
			}

			try
			{
				m_Client.Connect();
				m_CurrentFolder= m_Client.GetWorkingDirectory();
			}
			catch
			{
				// The constructor will not finish, so no caller can reach the client to close it.
				// It is disposed here before the error is rethrown.
				m_Client.Dispose();
				throw;
			}
		}

		/// <summary>
		/// The chosen versions; none chosen gives None, the system's default.
		/// </summary>
		private static System.Security.Authentication.SslProtocols SslProtocols(Rebex.Net.TlsVersion tlsVersions)
		{
			System.Security.Authentication.SslProtocols result= System.Security.Authentication.SslProtocols.None;
			// Each chosen version adds its flag, so Tls11 and Tls12 chosen give Tls11 | Tls12.
			// Flags other than these four are ignored.
			if ((tlsVersions & Rebex.Net.TlsVersion.Ssl30) != 0) result |= System.Security.Authentication.SslProtocols.Ssl3;
			if ((tlsVersions & Rebex.Net.TlsVersion.Tls10) != 0) result |= System.Security.Authentication.SslProtocols.Tls;
			if ((tlsVersions & Rebex.Net.TlsVersion.Tls11) != 0) result |= System.Security.Authentication.SslProtocols.Tls11;
			if ((tlsVersions & Rebex.Net.TlsVersion.Tls12) != 0) result |= System.Security.Authentication.SslProtocols.Tls12;
			return result;
		}

		#region IDestination

		public string CurrentFolder { get { return m_CurrentFolder; } }

		public IList<string> ListFolders(string folder)
		{
			List<string> result= new List<string>();
			foreach (FtpListItem item in m_Client.GetListing(folder))
			{
				// Only directory entries are returned; files and links are skipped.
				if (item.Type == FtpObjectType.Directory)
				{
					result.Add(item.Name);
				}
			}
			return result;
		}

		public void CreateFolder(string folder)
		{
			// true makes FluentFTP create any missing parent folders as well.
			m_Client.CreateDirectory(folder, true);
		}

		public long GetSize(string file)
		{
			// The size comes from the server's SIZE reply, and -1 is returned when no size can be
			// had, keeping the interface's not-found value.
			if (m_NoList)
			{
				// SIZE, no listing.
				return m_Client.GetFileSize(file, -1);
			}
			FtpListItem item= m_Client.GetObjectInfo(file);
			// GetObjectInfo returns null for a missing file, which maps to -1.
			return item == null ? -1 : item.Size;
		}

		public void Upload(string localFile, string remoteFile)
		{
			// OverwriteInPlace writes over an existing remote file of the same name.
			m_Client.UploadFile(localFile, remoteFile, FtpRemoteExists.OverwriteInPlace);
		}

		public void Download(string remoteFile, string localFile)
		{
			// FluentFTP takes the local path first, the reverse of this method's parameter order.
			// Overwrite replaces an existing local file.
			m_Client.DownloadFile(localFile, remoteFile, FtpLocalExists.Overwrite);
		}

		public void Close(bool quit)
		{
			// quit decides whether QUIT is sent before the connection closes. Dispose passes
			// false.
			m_Client.Config.DisconnectWithQuit= quit;
			m_Client.Dispose();
		}

		public void Dispose()
		{
			Close(false);
		}

		#endregion
	}
}
