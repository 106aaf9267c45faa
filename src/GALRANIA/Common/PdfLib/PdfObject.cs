/*
 * Describes one PDF object entry: either its bytes with a stream offset, or a plain integer value,
 * each with a generation number.
 */
namespace GALRANIA.Common.PdfLib
{
	internal class PdfObject
	{
		internal byte[] Bytes;
		internal long StreamOffset;
		internal int Value;
		/// <summary>
		/// Stays -1 only after the parameterless constructor, since both other constructors set it.
		/// </summary>
		internal int GenerationNumber = -1;
		
		internal PdfObject()
		{
			Bytes = new byte[0];
		}
		
		// For normal objects containing bytes
		internal PdfObject(int generationNumber, byte[] bytes, long streamOffset)
		{
			GenerationNumber = generationNumber;
			Bytes = bytes;
			StreamOffset = streamOffset;
		}

		// For FreeXRef objects containing a value
		internal PdfObject(int generationNumber, int value)
		{
			GenerationNumber = generationNumber;
			// Bytes stays null here, unlike the parameterless constructor, which gives an empty
			// array.
			Value = value;
		}
	}
}
