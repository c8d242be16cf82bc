/*
 * Declares Win32 kernel32 imports for loading and freeing DLLs, finding exported functions and
 * module handles, and reading the OS version and product type, plus the constants and the ANSI
 * struct those calls use. Before calling GetVersionExA, set dwOSVersionInfoSize in the struct to
 * one of the size constants.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
using System.Security;  
using System.Security.Permissions;
using System.Security.Cryptography; 

/// <summary>
/// Kernel32Dllクラス
/// </summary>
public class Kernel32Dll
{
	/// <summary>
	/// 156 is 148 plus the bytes of the five trailing fields (2+2+2+1+1). Store it in
	/// dwOSVersionInfoSize to ask for the extended layout with service pack, suite and product
	/// type.
	/// </summary>
	public const uint OSVERSIONINFOEX_SIZE = 156;
	/// <summary>
	/// 148 is five 4-byte uints (20 bytes) plus the 128-byte ANSI szCSDVersion buffer, which is the
	/// basic layout without the trailing fields.
	/// </summary>
	public const uint OSVERSIONINFO_SIZE = 148;
	public const byte VER_PLATFORM_WIN32s = 0;
	public const byte VER_PLATFORM_WIN32_WINDOWS = 1;
	public const byte VER_PLATFORM_WIN32_NT = 2;
	/// <summary>
	/// Suite values are bit flags, tested against wSuiteMask with bitwise AND, so several can be
	/// set at once.
	/// </summary>
	public const short VER_SUITE_PERSONAL = 0x00000200;
	public const short VER_SUITE_DATACENTER = 0x00000080;
	public const short VER_SUITE_ENTERPRISE = 0x00000002;
	public const short VER_SUITE_BLADE = 0x00000400;

	/// <summary>
	/// Values compared against the product type that GetProductInfo writes to its out parameter.
	/// </summary>
	public const uint PRODUCT_BUSINESS = 0x00000006;
	public const uint PRODUCT_ENTERPRISE = 0x00000004;
	public const uint PRODUCT_HOME_BASIC = 0x00000002;
	public const uint PRODUCT_HOME_PREMIUM = 0x00000003;
	public const uint PRODUCT_ULTIMATE = 0x00000001;
	public const uint PRODUCT_UNDEFINED = 0x00000000;

	/// <summary>
	/// Sequential ANSI layout keeps the field order and one-byte characters in line with what
	/// GetVersionExA writes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Ansi)]   
	public struct OSVERSIONINFOEXA
	{
	   /// <summary>
	   /// The API reads this before filling the struct to decide which layout it was given, so it
	   /// must hold 148 or 156.
	   /// </summary>
	   public uint dwOSVersionInfoSize;
	   public uint dwMajorVersion;
	   public uint dwMinorVersion;
	   public uint dwBuildNumber;
	   public uint dwPlatformId;
	   /// <summary>
	   /// Inline buffer of 128 characters, which is 128 bytes under CharSet.Ansi; this is what
	   /// produces the 148 and 156 sizes.
	   /// </summary>
	   [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
	   public string szCSDVersion;
	   public ushort wServicePackMajor;
	   public ushort wServicePackMinor;
	   public ushort wSuiteMask;
	   public byte wProductType;
	   public byte wReserved;
	}

	/// <summary>
	/// LoadLibrary APIの動的リンク与える.
	/// </summary>
    [DllImport("kernel32.dll", EntryPoint = "LoadLibrary", CallingConvention=CallingConvention.StdCall)]
 	public static extern int LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpLibFileName);
 	
	/// <summary>
	/// FreeLibrary APIの動的リンク与える.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint = "FreeLibrary", CallingConvention=CallingConvention.StdCall)]
  	public static extern bool FreeLibrary(int hModule);
 
	/// <summary>
	/// GetProcAddress APIの動的リンク与える.
	/// </summary>
  	[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CallingConvention=CallingConvention.StdCall)]
  	public static extern IntPtr GetProcAddress(int hModule,  [MarshalAs(UnmanagedType.LPStr)] string lpProcName);
 
	/// <summary>
	/// GetVersionExA APIの動的リンク与える.
	/// </summary>
	[DllImport("kernel32.dll", EntryPoint="GetVersionExA", CallingConvention=CallingConvention.StdCall)]
	public static extern int GetVersionExA(ref OSVERSIONINFOEXA versionInfo);
	
	
	/// <summary>
	/// GetProductInfo APIの動的リンク与える.
	/// </summary>
	[DllImport("Kernel32.dll")]
	public static extern bool GetProductInfo(  int  dwOSMajorVersion, int dwOSMinorVersion, 
    int dwSpMajorVersion, int dwSpMinorVersion, out uint pdwReturnedProductType);

	/// <summary>
	/// GetModuleHandle APIの動的リンク与える.
	/// </summary>
	[DllImport("Kernel32.dll")]
	public static extern IntPtr GetModuleHandle(string  lpModuleName);

}
