/*
 * Reads strings stored in the length-prefixed layout used by MFC archives from a BinaryReader.
 * ReadCString gets a character count from ReadStringLength. If that count is the special marker,
 * it switches to two-byte characters and reads a second count. It then reads and converts that
 * many one-byte or two-byte characters.
 */
using System.IO;
using System.Text;

namespace RaltaLia
{
	/// <summary>	
	/// The LVMFCStringReader class contains only static methodes and is not intended to be created.
	/// </summary>
	public static class LVMFCStringReader
	{
		/// <summary>	
		/// Reads a counted string from a stream and converts it to C# format.
		/// This method implements the specificity of the string storage when using MFC.
		/// </summary>
		/// <param name="reader"> the stream reader object used to read the string.</param>
		public static string ReadCString(BinaryReader reader)
		{
			string str = "";

			//sdConvert == 1 means one byte per character
			//sdConvert == 0 means two bytes per character (Unicode)
			int sdConvert = 1;

			// The prefix works as follows. A byte below 0xFF is the length itself. 0xFF is
			// followed by a UInt16, where 0xFFFE is the two-byte marker and 0xFFFF means a UInt32
			// length follows. For example, bytes FF 2C 01 give 300.
			uint nchars = ReadStringLength(reader);
	
			//Unicode marker?
			if (nchars == uint.MaxValue)
			{
				//Switch to two bytes per character
				sdConvert = 1 - sdConvert;
				nchars = ReadStringLength(reader);

				// A second marker in a row is read as an empty string.
				if (nchars == uint.MaxValue)
					return str;
					
			}

			uint nchars2 = nchars;
			//Number of bytes to read
			nchars2 += ((uint)(nchars2 * (1 - sdConvert)));
			if (nchars != 0)
			{
				StringBuilder sb = new StringBuilder();
				// The loops index by character count. If the stream ends early, ReadBytes returns
				// fewer bytes and indexing throws IndexOutOfRangeException.
				byte[] buffer = reader.ReadBytes((int)nchars2);
				if (sdConvert != 0) 
				{
					for (int i = 0; i < nchars; i++) 
					{
						// Each byte becomes the character with the same code, 0 to 255, without
						// any code-page conversion.
						sb.Append((char)buffer[i]);
					}
				}
				else 
				{
					for (int i = 0; i < nchars; i++) 
					{
						// For example, bytes 41 00 give 0x41 + 0*256, which is 'A'.
						sb.Append((char)(buffer[i*2] + buffer[i*2+1]*256)); // little-endian 16-bit character
					}
				}
				
				str = sb.ToString();
			}

			return str;

		}

		/// <summary>	
		/// Determines the number of characters in the string stored in the stream.
		/// This methode understands the internal MFC representation of strings, witch 
		/// uses a variable number of bytes in the stream.
		/// </summary> 
		/// <param name="reader"> the stream reader object used to read the string.</param>
		/// <returns> the number of characters that are in the string stored in the stream.</returns>
		private static uint ReadStringLength(BinaryReader reader)
		{

			byte nStringLength = reader.ReadByte();
  
			if(nStringLength < 0xFF)
				return nStringLength;
  
			ushort nTmp = reader.ReadUInt16();
			if(nTmp == 0xfffe)
				return uint.MaxValue;
  
			if(nTmp == 0xffff)
				return reader.ReadUInt32();
  
			return nTmp;
		}
	}
}
