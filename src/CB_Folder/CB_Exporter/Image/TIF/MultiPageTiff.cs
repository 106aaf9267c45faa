using System;
using System.Collections.Generic;
using System.IO;

namespace CB_Folder.CB_Exporter.Image.TIF {

	/// <summary>
	/// Writes one multi-page TIFF from TIFF files by copying every page (image file directory)
	/// of each, in order, with its image data as it is encoded, so nothing is decoded or
	/// recompressed. (System.Drawing under Mono cannot add frames: Image.SaveAdd is not
	/// implemented there.) The output is little-endian; big-endian input is turned around.
	/// </summary>
	internal static class MultiPageTiff {

		/// <summary>
		/// One field of a page: its value bytes are little-endian.
		/// </summary>
		private class Entry {
			internal ushort Tag;
			internal ushort Type;
			internal uint Count;
			internal byte[] Value;
			internal uint Offset;
		}

		// Bytes per value of each field type (1 BYTE to 13 IFD), and the unit whose byte order
		// differs between big- and little-endian files (a RATIONAL is two LONGs).
		private static readonly int[] s_Size= { 0, 1, 1, 2, 4, 8, 1, 1, 2, 4, 8, 4, 8, 4 };
		private static readonly int[] s_Unit= { 0, 1, 1, 2, 4, 4, 1, 1, 2, 4, 4, 4, 8, 4 };

		// Fields that point at other directories or data that the copy does not carry along
		// (SubIFDs, old-style JPEG tables, Exif, GPS, Interoperability).
		private static readonly ushort[] s_Dropped= { 330, 513, 514, 34665, 34853, 40965 };

		internal static void Write(IEnumerable<string> pages, string fileName) {
			using (BinaryWriter output= new BinaryWriter(new FileStream(fileName, FileMode.Create))) {
				output.Write(new byte[] { (byte) 'I', (byte) 'I', 42, 0 });
				// Where the offset of the next page goes: the header's, then each page's.
				long link= output.BaseStream.Position;
				output.Write(0u);

				foreach (string page in pages) {
					byte[] input= File.ReadAllBytes(page);
					bool bigEndian= 'M' == input[0];
					uint ifd= (uint) Number(input, 4, 4, bigEndian);
					while (0 != ifd) {
						int count= (int) Number(input, (int) ifd, 2, bigEndian);
						link= CopyPage(input, Read(input, (int) ifd + 2, count, bigEndian), output, link);
						ifd= (uint) Number(input, (int) ifd + 2 + 12 * count, 4, bigEndian);
					}
				}
			}
		}

		private static List<Entry> Read(byte[] input, int position, int count, bool bigEndian) {
			List<Entry> entries= new List<Entry>();
			for (int i= 0; i < count; i++, position+= 12) {
				Entry entry= new Entry { Tag= (ushort) Number(input, position, 2, bigEndian), Type= (ushort) Number(input, position + 2, 2, bigEndian), Count= (uint) Number(input, position + 4, 4, bigEndian) };
				if (0 == entry.Type || s_Size.Length <= entry.Type || 0 <= Array.IndexOf(s_Dropped, entry.Tag)) {
					continue;
				}
				int size= s_Size[entry.Type] * (int) entry.Count;
				int start= size <= 4 ? position + 8 : (int) Number(input, position + 8, 4, bigEndian);
				entry.Value= new byte[size];
				Array.Copy(input, start, entry.Value, 0, size);
				if (bigEndian) {
					for (int unit= 0; unit < size; unit+= s_Unit[entry.Type]) {
						Array.Reverse(entry.Value, unit, s_Unit[entry.Type]);
					}
				}
				entries.Add(entry);
			}
			return entries;
		}

		/// <summary>
		/// Writes the page's image data, then its longer values, then the page itself, linked
		/// from the previous one. Returns where the offset of the next page goes.
		/// </summary>
		private static long CopyPage(byte[] input, List<Entry> entries, BinaryWriter output, long link) {
			// Strips, or tiles in a tiled image.
			Entry offsets= entries.Find(entry => 273 == entry.Tag) ?? entries.Find(entry => 324 == entry.Tag);
			Entry counts= entries.Find(entry => (273 == offsets.Tag ? 279 : 325) == entry.Tag);
			uint[] from= Numbers(offsets), length= Numbers(counts);
			offsets.Type= 4;
			offsets.Value= new byte[4 * from.Length];
			for (int i= 0; i < from.Length; i++) {
				BitConverter.GetBytes((uint) output.BaseStream.Position).CopyTo(offsets.Value, 4 * i);
				output.Write(input, (int) from[i], (int) length[i]);
			}

			foreach (Entry entry in entries) {
				if (4 < entry.Value.Length) {
					Align(output);
					entry.Offset= (uint) output.BaseStream.Position;
					output.Write(entry.Value);
				}
			}

			Align(output);
			long page= output.BaseStream.Position;
			output.Seek((int) link, SeekOrigin.Begin);
			output.Write((uint) page);
			output.Seek(0, SeekOrigin.End);

			output.Write((ushort) entries.Count);
			foreach (Entry entry in entries) {
				output.Write(entry.Tag);
				output.Write(entry.Type);
				output.Write(entry.Count);
				if (4 < entry.Value.Length) {
					output.Write(entry.Offset);
				} else {
					output.Write(entry.Value);
					output.Write(new byte[4 - entry.Value.Length]);
				}
			}
			link= output.BaseStream.Position;
			output.Write(0u);
			return link;
		}

		/// <summary>
		/// The values of a SHORT or LONG field.
		/// </summary>
		private static uint[] Numbers(Entry entry) {
			uint[] numbers= new uint[entry.Count];
			for (int i= 0; i < numbers.Length; i++) {
				numbers[i]= 3 == entry.Type ? BitConverter.ToUInt16(entry.Value, 2 * i) : BitConverter.ToUInt32(entry.Value, 4 * i);
			}
			return numbers;
		}

		private static long Number(byte[] input, int position, int size, bool bigEndian) {
			long number= 0;
			for (int i= 0; i < size; i++) {
				number|= (long) input[position + i] << (8 * (bigEndian ? size - 1 - i : i));
			}
			return number;
		}

		// Values start on a word boundary.
		private static void Align(BinaryWriter output) {
			if (0 != output.BaseStream.Position % 2) {
				output.Write((byte) 0);
			}
		}
	}
}
