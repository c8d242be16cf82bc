/*
 * Declares kernel32 entry points for loading a native library, looking up an exported procedure,
 * freeing the library, reading the OS version and product type, and getting a module handle, with
 * constants for reading their results. The int handle that LoadLibrary returns is what
 * GetProcAddress and FreeLibrary take, so loading comes first and freeing last. GetVersionExA
 * fills an OsVersionInfoEx passed by ref, and its StructSize must be set before the call so the
 * native side knows which layout it received.
 */
using System;
using System.Runtime.InteropServices;

namespace App
{
    public class Kernel32Methods
    {
        /// <summary>
        /// Five uint fields take 20 bytes and the 128-character version string adds 128, giving
        /// 148; the extended form adds two bytes each for three ushorts and one for each of two
        /// bytes, so 148 + 8 = 156.
        /// </summary>
        public const uint OsVersionInfoExSize = 156u;
        public const uint OsVersionInfoSize = 148u;

        /// <summary>
        /// Compared against OsVersionInfoEx.PlatformId after GetVersionExA returns.
        /// </summary>
        public const byte PlatformWin32s = 0;
        public const byte PlatformWin32Windows = 1;
        public const byte PlatformWin32NT = 2;

        /// <summary>
        /// Bit flags tested with a bitwise AND against SuiteMask, not compared for equality.
        /// </summary>
        public const short SuitePersonal = 512;
        public const short SuiteDataCenter = 128;
        public const short SuiteEnterprise = 2;
        public const short SuiteBlade = 1024;

        /// <summary>
        /// Compared against the productType that GetProductInfo writes to its out parameter.
        /// </summary>
        public const uint ProductBusiness = 6u;
        public const uint ProductEnterprise = 4u;
        public const uint ProductHomeBasic = 2u;
        public const uint ProductHomePremium = 3u;
        public const uint ProductUltimate = 1u;
        public const uint ProductUndefined = 0u;

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CallingConvention = CallingConvention.StdCall)]
        public static extern int LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string libraryName);

        [DllImport("kernel32.dll", EntryPoint = "FreeLibrary", CallingConvention = CallingConvention.StdCall)]
        public static extern bool FreeLibrary(int libraryHandle);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr GetProcAddress(int libraryHandle, [MarshalAs(UnmanagedType.LPStr)] string procedureName);

        /// <summary>
        /// The ANSI entry point matches the struct's string marshalling, so CsdVersion takes one
        /// byte per character and the 156-byte size holds.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVersionExA", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetVersionExA(ref OsVersionInfoEx versionInfo);

        [DllImport("Kernel32.dll", EntryPoint = "GetProductInfo")]
        public static extern bool GetProductInfo(int osMajorVersion, int osMinorVersion, int spMajorVersion, int spMinorVersion, out uint productType);

        [DllImport("Kernel32.dll", EntryPoint = "GetModuleHandle")]
        public static extern IntPtr GetModuleHandle(string moduleName);

        /// <summary>
        /// Field order follows the native layout, so reordering or retyping a field changes every
        /// later offset.
        /// </summary>
        public struct OsVersionInfoEx
        {
            public uint StructSize;
            public uint MajorVersion;
            public uint MinorVersion;
            public uint BuildNumber;
            public uint PlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string CsdVersion;
            public ushort ServicePackMajor;
            public ushort ServicePackMinor;
            public ushort SuiteMask;
            public byte ProductType;
            public byte Reserved;
        }
    }
}
