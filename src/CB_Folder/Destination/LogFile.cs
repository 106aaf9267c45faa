namespace CB_Folder.Destination
{
	/// <summary>
	/// The log of a connection: one time-stamped line per event, appended to the file. No file
	/// name, no log.
	/// </summary>
	internal class LogFile
	{
		private readonly string m_FileName;

		public LogFile(string fileName)
		{
			m_FileName= fileName;
		}

		public void Write(string text)
		{
			if (string.IsNullOrEmpty(m_FileName))
			{
				return;
			}
			// The library may log from its own threads.
			lock (this)
			{
				System.IO.File.AppendAllText(m_FileName, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + System.Environment.NewLine);
			}
		}
	}
}
