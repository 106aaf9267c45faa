namespace CB_Folder_3._3
{
	/// <summary>
	/// How an SFTP login proves itself; the values are the item indices of lstFtpPassword.
	/// </summary>
	internal enum FtpPasswordType
	{
		Password,
		KeyFile
	}
}
