using System.Collections.Generic;

namespace CB_Folder.Destination
{
	/// <summary>
	/// An open, logged-in connection to the server that the files are released to.
	/// </summary>
	internal interface IDestination : System.IDisposable
	{
		/// <summary>quit: log out politely first.</summary>
		void Close(bool quit);

		/// <summary>The login folder, "/..." form.</summary>
		string CurrentFolder { get; }

		/// <summary>Names of the sub-folders.</summary>
		IList<string> ListFolders(string folder);

		/// <summary>Creates the folder with its missing parents.</summary>
		void CreateFolder(string folder);

		/// <summary>-1 when the file doesn't exist (works with NoList).</summary>
		long GetSize(string file);

		void Upload(string localFile, string remoteFile);

		void Download(string remoteFile, string localFile);
	}
}
