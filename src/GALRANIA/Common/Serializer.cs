using System;
using System.IO;
using System.Text;

namespace GALRANIA.Common
{
	/// <summary>
	/// Writes settings fields one after the other; the stream stays open after Dispose.
	/// </summary>
	internal class Serializer : IDisposable
	{
		private readonly BinaryWriter m_Writer;

		internal Serializer(Stream output)
		{
			m_Writer = new BinaryWriter(output, Encoding.UTF8, true);
		}

		#region Write

		internal void Write(int value) { m_Writer.Write(value); }

		internal void Write(string value) { m_Writer.Write(value); }

		internal void Write(bool value) { m_Writer.Write(value); }

		internal void Write(Guid value) { m_Writer.Write(value.ToByteArray()); }

		/// <summary>
		/// Stores the password's bytes obfuscated (length, then the bytes), never as plain text.
		/// </summary>
		internal void WritePassword(string value)
		{
			byte[] bytes = Serializer.Scramble(Encoding.UTF8.GetBytes(value));
			m_Writer.Write(bytes.Length);
			m_Writer.Write(bytes);
		}

		/// <summary>
		/// Reversible obfuscation of stored passwords: each byte is XORed with a fixed key stream,
		/// so the same call turns plain bytes into stored bytes and back.
		/// </summary>
		internal static byte[] Scramble(byte[] bytes)
		{
			for (int i = 0; i < bytes.Length; i++)
			{
				bytes[i] ^= (byte) (m_Key[i % m_Key.Length] + i);
			}
			return bytes;
		}

		private static readonly byte[] m_Key = { 0x5A, 0xC3, 0x1F, 0x96, 0x2E, 0xB7, 0x64, 0xD8 };

		#endregion

		public void Dispose()
		{
			// Flushes only: the BinaryWriter was made with leaveOpen.
			m_Writer.Dispose();
		}
	}

	/// <summary>
	/// Reads settings fields in the order a Serializer wrote them; the stream stays open after
	/// Dispose.
	/// </summary>
	internal class Deserializer : IDisposable
	{
		private readonly BinaryReader m_Reader;

		internal Deserializer(Stream input)
		{
			m_Reader = new BinaryReader(input, Encoding.UTF8, true);
		}

		#region Read

		internal int ReadInt32() { return m_Reader.ReadInt32(); }

		internal string ReadString() { return m_Reader.ReadString(); }

		internal bool ReadBoolean() { return m_Reader.ReadBoolean(); }

		internal Guid ReadGuid() { return new Guid(ReadBytes(16)); }

		internal string ReadPassword()
		{
			int length = m_Reader.ReadInt32();
			return Encoding.UTF8.GetString(Serializer.Scramble(ReadBytes(length)));
		}

		private byte[] ReadBytes(int count)
		{
			byte[] bytes = m_Reader.ReadBytes(count);
			// ReadBytes returns fewer bytes at the end of the stream instead of throwing.
			if (bytes.Length != count)
			{
				throw new EndOfStreamException();
			}
			return bytes;
		}

		#endregion

		public void Dispose()
		{
			m_Reader.Dispose();
		}
	}
}
