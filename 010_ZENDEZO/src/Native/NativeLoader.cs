namespace Native;

using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


/// <summary>
/// Sets up the environment for the decryption DLL.
/// </summary>
internal static class NativeLoader
{
    /// <summary>
    /// Initializes the decryption system.
    /// </summary>
    [DllImport( "DeCryptDll", EntryPoint = "Initialize", SetLastError = true,    CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
    private static extern void InitializeNative32();

    /// <summary>
    /// Initializes 64-bit decryption system.
    /// </summary>
    [DllImport( "DeCryptDll64", EntryPoint = "Initialize", SetLastError = true, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
    private static extern void InitializeNative64();

    /// <summary>
    /// Bootstraps the decryption system by utilizing 32-bit or 64-bit version based on the current platform.
    /// </summary>
    internal static void InitializeForPlatform()
    {
#pragma warning disable        S1066
#pragma warning disable        CS0162
        // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one, so any size other than 4
        // takes the 64-bit path.
        if (IntPtr.Size == 4)
        {
            // Only the library matching the process bitness is ever called, so the other build is
            // never loaded; loading a mismatched build would throw BadImageFormatException.
            Initialize32();
            return;
        }
        Initialize64();
    }

    /// <summary>
    /// Calls the Initialize function of the 32-bit decryption DLL.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    private static void Initialize32()
    {
        InitializeNative32();
    }

    /// <summary>
    /// Calls the Initialize function of the 64-bit decryption DLL.
    /// </summary>
    [MethodImpl( MethodImplOptions.NoInlining )]
    private static void Initialize64()
    {
        InitializeNative64();
    }
}
