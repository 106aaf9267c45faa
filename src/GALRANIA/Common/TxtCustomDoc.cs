using System.IO;

namespace GALRANIA.Common
{
	/// <summary>
	/// A text file written in the chosen encoding, piece by piece.
	/// </summary>
	internal class TxtCustomDoc
	{
		internal enum Encoding
		{
			UTF8,
			Unicode,
			ASCII,
			ANSI
		}

		private readonly StreamWriter m_Writer;

		internal TxtCustomDoc(string fileName, Encoding encoding)
		{
			m_Writer = new StreamWriter(fileName, false, ToSystem(encoding));
		}

		/// <summary>
		/// Appends the text as is; null appends nothing.
		/// </summary>
		internal void Append(string text)
		{
			m_Writer.Write(text);
		}

		internal void Close()
		{
			m_Writer.Close();
		}

		private static System.Text.Encoding ToSystem(Encoding encoding)
		{
			switch (encoding)
			{
				case Encoding.Unicode: return System.Text.Encoding.Unicode;
				case Encoding.ASCII: return System.Text.Encoding.ASCII;
				// ANSI is the system's default code page
				case Encoding.ANSI: return System.Text.Encoding.Default;
				default: return System.Text.Encoding.UTF8;
			}
		}
	}
}
