/*
 * Calls the Initialize export of a native library, choosing the 32-bit or 64-bit library by the
 * process's pointer size.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Native
{
	internal static class NativeInitializer
	{
		[DllImport("DeCryptDll", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Initialize")]
		private static extern void Initialize32();
		[DllImport("DeCryptDll64", CallingConvention = CallingConvention.Cdecl, SetLastError = true, EntryPoint = "Initialize")]
		private static extern void Initialize64();
		internal static void InitializeNative()
		{
			// IntPtr.Size is 4 only in a 32-bit process; any other size goes to the 64-bit
			// library.
			if (IntPtr.Size == 4)
			{
				CallInitialize32();
				return;
			}
			CallInitialize64();
		}
		/// <summary>
		/// NoInlining keeps each import call in its own method, so InitializeNative does not absorb
		/// the import for the other bitness.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CallInitialize32()
		{
			NativeInitializer.Initialize32();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CallInitialize64()
		{
			NativeInitializer.Initialize64();
		}
	}
}
