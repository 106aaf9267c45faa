namespace CB_Folder.Destination
{
	/// <summary>
	/// The transfer protocols, in the order of the setup dialog's protocol list.
	/// </summary>
	internal enum Protocol
	{
		Ftp,
		FtpsExplicit,
		FtpsImplicit,
		Sftp
	}
}
