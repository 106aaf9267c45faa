/*
 * Implements IDestination on an SSH.NET SftpClient and logs each call through LogFile, which
 * writes nothing when no log file name is given. The constructor builds the login from a password
 * or a key file, connects and keeps the login folder. CreateFolder resolves relative paths against
 * that folder. Close and Dispose both dispose the client.
 */
using System.Collections.Generic;
using Renci.SshNet;

namespace CB_Folder.Destination.SFTP
{
	/// <summary>
	/// SFTP, on SSH.NET.
	/// </summary>
	internal class DestRebexSftp : IDestination
	{
		private readonly SftpClient m_Client;
		private readonly LogFile m_Log;
		private readonly string m_CurrentFolder;

		/// <summary>
		/// Connects and logs in with the password or the private key file; a failure throws with
		/// the server's reason. There is no listing to spare in SFTP, so noList changes nothing.
		/// </summary>
		public DestRebexSftp(string host, int timeout, int port, string userName, bool usePassword, string password,
			string keyFileName, int proxyType, string proxyHost, int proxyPort, string proxyUserName, string proxyPassword,
			bool highSpeed, bool noList, string logFile)
		{
			m_Log= new LogFile(logFile);
			AuthenticationMethod login= usePassword ?
				(AuthenticationMethod)new PasswordAuthenticationMethod(userName, password) :
				new PrivateKeyAuthenticationMethod(userName, new PrivateKeyFile(keyFileName));
			// Rebex.Net.ProxyType and ProxyTypes list the same kinds in the same order.
			ConnectionInfo info= new ConnectionInfo(host, port, userName, (ProxyTypes)proxyType, proxyHost, proxyPort, proxyUserName, proxyPassword, login);
			// timeout is in seconds and limits both the connection and each later operation.
			info.Timeout= System.TimeSpan.FromSeconds(timeout);
			m_Client= new SftpClient(info);
			m_Client.OperationTimeout= info.Timeout;
			if (highSpeed)
			{
				// Larger read and write requests; the library caps them at what the server takes.
				m_Client.BufferSize= 64 * 1024;
			}

			// Only the login method is logged, never the password itself.
			m_Log.Write("Connect " + host + ":" + port + " as " + userName + (usePassword ? " with password" : " with key file " + keyFileName));
			try
			{
				m_Client.Connect();
				m_CurrentFolder= m_Client.WorkingDirectory;
				m_Log.Write("Connected to " + m_Client.ConnectionInfo.ServerVersion + ", folder " + m_CurrentFolder);
			}
			catch (System.Exception exc)
			{
				m_Log.Write("Error: " + exc.Message);
				// The client is disposed before rethrowing, because the failed constructor hands
				// no object back to the caller.
				m_Client.Dispose();
				throw;
			}
		}

		#region IDestination

		public string CurrentFolder { get { return m_CurrentFolder; } }

		public IList<string> ListFolders(string folder)
		{
			m_Log.Write("List " + folder);
			List<string> result= new List<string>();
			foreach (Renci.SshNet.Sftp.ISftpFile item in m_Client.ListDirectory(folder))
			{
				// SFTP listings include the "." and ".." entries, which are not sub-folders.
				if (item.IsDirectory && item.Name != "." && item.Name != "..")
				{
					result.Add(item.Name);
				}
			}
			return result;
		}

		public void CreateFolder(string folder)
		{
			m_Log.Write("Create folder " + folder);
			// A relative folder starts from the login folder. With login "/home/u/" and folder
			// "a/b", the path becomes "/home/u/a" and then "/home/u/a/b", each created only if
			// missing. An absolute "/x/y" starts from empty and gives "/x", then "/x/y".
			string path= folder.StartsWith("/") ? "" : m_CurrentFolder.TrimEnd('/');
			foreach (string name in folder.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
			{
				path += "/" + name;
				if (!m_Client.Exists(path))
				{
					m_Client.CreateDirectory(path);
				}
			}
		}

		public long GetSize(string file)
		{
			m_Log.Write("Size " + file);
			// Two requests: Exists first, so that a missing file gives -1 rather than the error
			// GetAttributes would raise.
			return m_Client.Exists(file) ? m_Client.GetAttributes(file).Size : -1;
		}

		public void Upload(string localFile, string remoteFile)
		{
			m_Log.Write("Upload " + localFile + " -> " + remoteFile);
			using (System.IO.Stream input= System.IO.File.OpenRead(localFile))
			{
				// true lets the upload overwrite an existing remote file.
				m_Client.UploadFile(input, remoteFile, true);
			}
		}

		public void Download(string remoteFile, string localFile)
		{
			m_Log.Write("Download " + remoteFile + " -> " + localFile);
			// File.Create makes the local file, or empties an existing one, before the transfer
			// starts.
			using (System.IO.Stream output= System.IO.File.Create(localFile))
			{
				m_Client.DownloadFile(remoteFile, output);
			}
		}

		public void Close(bool quit)
		{
			m_Log.Write("Close");
			// Disconnect is called only when asked and still connected; the client is disposed
			// either way.
			if (quit && m_Client.IsConnected)
			{
				m_Client.Disconnect();
			}
			m_Client.Dispose();
		}

		public void Dispose()
		{
			Close(false);
		}

		#endregion
	}
}
