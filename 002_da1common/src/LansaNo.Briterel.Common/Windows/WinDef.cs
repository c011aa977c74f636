/*
 * Extracts signed 16-bit words from bits 0-15 and 16-31 of a pointer-sized value.
 */
using System;

namespace LansaNo.Briterel.Common.Windows
{
	public static class WinDef
	{
		public static int HighWord(IntPtr dword)
		{
			return (short)(dword.ToInt64() >> 16);
		}

		public static int LowWord(IntPtr dword)
		{
			return (short)(dword.ToInt64() & 0xffff);
		}
	}
}
