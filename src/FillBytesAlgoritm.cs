/*
 * Produces the bytes written on each pass of a wipe. ShredBuff chooses a fill from the method of
 * Algo.CurrentAlgoritm and the zero-based pass number, and usually overwrites the caller's buffer
 * in place. Repeating three-byte patterns come instead from CacheBytesForGutmann, which builds
 * each one once per length and keeps it in a static table. Random fills draw from RandomNumber.
 * The stepping fills of the 35-pass scheme use the static ByteSelect, so state carries over
 * between calls and files.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace SecureDataEraser
{
	public class FillBytesAlgoritm
	{
		/// <summary>
		/// Keyed by the three pattern bytes and the block length, so a different buffer size builds
		/// and stores another array.
		/// </summary>
		private static Hashtable catchBytes = new Hashtable();
		/// <summary>
		/// Stepping value for passes 9 to 27 of the 35-pass scheme. Nothing here resets it, so it
		/// carries over between files. After one full run starting from 0 it holds 0xFF, so the
		/// next run's pass 9 writes 0xFF and its pass 10 writes 0x10.
		/// </summary>
		public static byte ByteSelect = 0;
		/// <summary>
		/// Returns an array of fileBlock bytes that cycles through the three arguments; for (0x92,
		/// 0x49, 0x24, 5) that is 92 49 24 92 49. Every later call with the same arguments returns
		/// the same array object, so a caller that modifies it changes what all later passes write.
		/// </summary>
		private static byte[] CacheBytesForGutmann(byte byte2write1, byte byte2write2, byte byte2write3, int fileBlock)
		{
			string key = "key" + byte2write1 + "_" + byte2write2 + "_" + byte2write3 + "_" + fileBlock;
			byte[] bBlock = new byte[fileBlock];
			int current = 1;

			if (!catchBytes.ContainsKey(key))
			{
				for (int n = 0; n < fileBlock; n++)
				{
					switch (current)
					{
						case 1:
							bBlock[n] = byte2write1;
							current = 2;
							break;
						case 2:
							bBlock[n] = byte2write2;
							current = 3;
							break;
						case 3:
							bBlock[n] = byte2write3;
							current = 1;
							break;
					}
				}
				catchBytes.Add(key, bBlock);
				return bBlock;
			}
			else
			{
				return (byte[])catchBytes[key];
			}
		}
		static byte RandomByte()
		{

			// Next(255) returns 0 to 254, so the byte is never 0xFF and Convert.ToByte cannot
			// overflow.
			byte RandomByte = Convert.ToByte(RandomNumber.Next(255));
			return RandomByte;
		}
		/// <summary>
		/// Returns the buffer to write for the given pass. Most cases overwrite bytes in place and
		/// return it. The three-byte pattern cases return the cached array instead, so callers must
		/// write the return value rather than their own buffer. Cases that simply return bytes, and
		/// any pass number without a case, leave the caller's contents as they were.
		/// </summary>
		public static byte[] ShredBuff(byte[] bytes, int pase)
		{
			switch (Algo.CurrentAlgoritm.method)
			{
				case Shredder.ShredMethod.Simple:
					return bytes;
				case Shredder.ShredMethod.British_HMG_IS5_Base_Line:
					for (int i = 0; i < bytes.Length; i++)
					{
						bytes[i] = 0;
					}
					return bytes;
				case Shredder.ShredMethod.Russian_GOST_P50739:
					for (int i = 0; i < bytes.Length; i++)
					{
						bytes[i] = RandomByte();
					}
					return bytes;
				case Shredder.ShredMethod.US_Air_Force_5020:
					switch (pase)
					{
						case 0:
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0;
							}
							return bytes;
						case 2:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] =0xAA;
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.British_HMG_IS5_Enhanced:
					switch (pase)
					{
						case 0:
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0;
							}
							return bytes;
						case 2:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.US_DOD_5220_22_M:
					switch (pase)
					{
						case 0:
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0;
							}
							return bytes;
						case 2:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x97;
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.US_Army_AR380_19:
					switch (pase)
					{
						case 0:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								// 0xB4 on the next pass is the bitwise complement of this 0x4B.
								bytes[i] = 0x4B;
							}
							return bytes;
						case 2:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0xB4;
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.German_VSITR:
					switch (pase)
					{
						// Even passes leave the buffer as the caller supplied it. Odd passes 1, 3
						// and 5 zero it, and pass 6 writes 0xAA.
						case 0:
						case 2:
						case 4:
							return bytes;
						case 1:
						case 3:
						case 5:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0;
							}
							return bytes;
						case 6:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0xAA;
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.Canadian_RCMP_TSSIT_OPS_II:
					switch (pase)
					{
						case 0:
						case 2:
						case 4:
							return bytes;
						case 1:
						case 3:
						case 5:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0;
							}
							return bytes;
						case 6:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.USDOD_5220_22_M_E_C_E:
					switch (pase)
					{
						case 0:
							for (int i = 0; i < bytes.Length; i++)
							{
								// Passes 0 and 1 write 0xD3 and its complement 0x2C. Passes 4 and
								// 5 do the same with 0x95 and 0x6A.
								bytes[i] = 0xD3;
							}
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x2C;
							}
							return bytes;
						case 2:
						case 3:
						case 6:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
						case 4:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x95;
							}
							return bytes;
						case 5:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x6A;
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.Bruce_Schneier:
					switch (pase)
					{
						case 0:
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0;
							}
							return bytes;
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.Peter_Gutmann_Lite:
					switch (pase)
					{
						case 0:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
						case 1:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x55;
							}
							return bytes;
						case 2:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0xAA;
							}
							return bytes;
						case 3:
							// Taken in sequence, 0x92, 0x49 and 0x24 repeat the bit pattern 100.
							// The next two passes rotate the starting byte, giving the patterns
							// 010 and 001.
							return CacheBytesForGutmann(0x92, 0x49, 0x24, bytes.Length);
						case 4:
							return CacheBytesForGutmann(0x49, 0x24, 0x92, bytes.Length);
						case 5:
							return CacheBytesForGutmann(0x24, 0x92, 0x49, bytes.Length);
						case 6:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x4b;
							}
							return bytes;
						case 7:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0xb4;
							}
							return bytes;
						case 8:
							return bytes;
						case 9:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x00;
							}
							return bytes;
					}
					return bytes;
				case Shredder.ShredMethod.Peter_Gutmann:
					switch (pase)
					{
						case 0:
						case 1:
						case 2:
						case 3:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
						case 4:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0x55;
							}
							return bytes;
						case 5:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = 0xAA;
							}
							return bytes;
						case 6:
							return CacheBytesForGutmann(0x92, 0x49, 0x24, bytes.Length);
						case 7:
						case 25:
							return CacheBytesForGutmann(0x49, 0x24, 0x92, bytes.Length);
						case 8:
						case 26:
							return CacheBytesForGutmann(0x24, 0x92, 0x49, bytes.Length);
						// Pass 9 writes the current value unchanged. Passes 10 to 24 each add 17
						// first, wrapping modulo 256 in an unchecked context, so starting from 0
						// they give 0x11, 0x22 and so on up to 0xFF after fifteen steps. Pass 27
						// repeats the last value.
						case 9:
						case 27:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = ByteSelect;
							}
							return bytes;
						case 10:
						case 11:
						case 12:
						case 13:
						case 14:
						case 15:
						case 16:
						case 17:
						case 18:
						case 19:
						case 20:
						case 21:
						case 22:
						case 23:
							ByteSelect += 17;
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = ByteSelect;
							}
							return bytes;
						case 24:
							ByteSelect += 17;
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = ByteSelect;
							}
							return bytes;
						case 28:
							// Same rotation scheme as passes 6 to 8, but 0x6D, 0xB6 and 0xDB
							// together repeat the bit pattern 011.
							return CacheBytesForGutmann(0x6D, 0xB6, 0xDB, bytes.Length);
						case 29:
							return CacheBytesForGutmann(0xB6, 0xDB, 0x6D, bytes.Length);
						case 30:
							return CacheBytesForGutmann(0xDB, 0x6D, 0xB6, bytes.Length);
						case 31:
						case 32:
						case 33:
						case 34:
							for (int i = 0; i < bytes.Length; i++)
							{
								bytes[i] = RandomByte();
							}
							return bytes;
					}
					return bytes;
			}
			return bytes;
		}
	}
}
