/*
 * Wraps the native launcher library in static C# methods: result codes and string-id constants,
 * P/Invoke declarations, then thin wrappers that turn native int codes into bool or pass them
 * through. The byte-buffer helpers chain together: CreateProcessWithEncodedData signs the data,
 * encodes the signed buffer and hands an unmanaged copy to the native process launcher, and
 * DecodeBuffer does the reverse lookup of a payload. The Steam-facing wrappers each catch
 * DllNotFoundException, show an error box and end the process with DllNotFoundHResult, while the
 * remote-storage wrappers return raw native codes without that handling. Text comes back through
 * fixed-size StringBuilder or byte buffers, most of 5120, and display modes are fetched with
 * growing buffers until the JSON parses.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using Launcher;

namespace App
{
    /// <summary>
    /// Holds no instance state; every member is a constant, an extern declaration or a static
    /// wrapper, so callers use it only through the type name.
    /// </summary>
    public class LauncherNative
    {
        /// <summary>
        /// ResultTrue and ResultFalse are for native calls that answer yes or no; ResultFalse
        /// shares the value 0 with ResultSuccess, so a yes/no result is compared with ResultTrue
        /// instead of being passed to IsSucceeded.
        /// </summary>
        public const int ResultTrue = 1;

        public const int ResultFalse = 0;

        public const int ResultSuccess = 0;

        /// <summary>
        /// General failure codes run from -1 down to -5, and the file and key errors below start at
        /// -1000, so the two groups do not overlap.
        /// </summary>
        public const int ResultFailed = -1;

        public const int ResultInvalidArgument = -2;

        public const int ResultInvalidCall = -3;

        public const int ResultNotFound = -4;

        public const int ResultBadAlloc = -5;

        public const int ErrorCannotOpenFile = -1000;

        public const int ErrorCannotWriteToFile = -1001;

        public const int ErrorCannotReadFromFile = -1002;

        public const int ErrorInvalidEncryptedFileFormat = -1003;

        public const int ErrorInvalidHashFile = -1004;

        public const int ErrorInvalidFileSize = -1005;

        public const int ErrorInvalidTextKey = -1006;

        /// <summary>
        /// String ids of the server version and the SSL check, 20 and 30.
        /// </summary>
        public const int StringServerVersion = 0x14;
        public const int StringSslCheck = 0x1e;

        /// <summary>
        /// Each id is handed unchanged to the native string calls, so changing a value here selects
        /// a different string rather than renaming one.
        /// </summary>
        public const int StringGameRestApiMethod = 1000;

        public const int StringGameRestApiUrl = 1001;

        public const int StringGameRestApiHeaderAccept = 1011;

        public const int StringGameRestApiHeaderName1 = 1012;

        public const int StringGameRestApiHeaderFormat1 = 1013;

        public const int StringGameRestApiHeaderName2 = 1014;

        public const int StatusRolledBack = 1015;

        public const int StringCoreSaveDataCreate = 1100;

        public const int StringCoreSaveDataRestart = 1101;

        public const int StringUserExistence = 1102;

        public const int StringSslIssuerPolluxQa = 5000;

        public const int StringSslIssuerPolluxCi = 5001;

        public const int StringSslSubject = 5100;

        public const int ErrorHttpBody = 5102;

        /// <summary>
        /// String ids of the keys, 11000 and 11001 in decimal.
        /// </summary>
        public const int StringBlowfishKey = 0x00002AF8;

        public const int StringTextKey = 0x00002AF9;

        /// <summary>
        /// String ids of the file names, 12000 to 12002 in decimal.
        /// </summary>
        public const int StringFileNameLauncherOption = 0x00002EE0;

        public const int StringFileNameLauncherRefreshToken = 0x00002EE1;

        public const int StringFileNameLeaguePoint = 0x00002EE2;

        // HRESULT of DllNotFoundException; used as the exit code when the native library is missing.
        internal const int DllNotFoundHResult = -2146233052;

        /// <summary>
        /// Byte length of the build mode in SystemInfo, 32.
        /// </summary>
        public const int BuildModeLength = 0x00000020;

        /// <summary>
        /// 128 bytes, matching the fixed CorporateName array in SystemInfo.
        /// </summary>
        public const int CorporateNameLength = 0x00000080;

        // GetSystemInformation
        [DllImport("LauncherDll.dll", EntryPoint = "HW_GetSystemInformation")] public static extern int HwGetSystemInformation(System.IntPtr buffer, uint size);

        // Alloc
        [DllImport("LauncherDll.dll", EntryPoint = "HW_Allocate")] public static extern int HwAllocate(ref System.IntPtr pointer, uint size);

        // Dealloc
        [DllImport("LauncherDll.dll", EntryPoint = "HW_Deallocate")] public static extern int HwDeallocate(System.IntPtr pointer);

        // CreateProcess
        [DllImport("LauncherDll.dll", EntryPoint = "HW_CreateProcess")] public static extern int HwCreateProcess(string path, System.IntPtr data, uint size);
        
        [DllImport("LauncherDll.dll", EntryPoint = "HW_IsSucceeded")] public static extern bool HwIsSucceeded(int code);

        [DllImport("LauncherDll.dll", EntryPoint = "HW_IsFailed")] public static extern bool HwIsFailed(int code);

        // Length of a resource string
        [DllImport("LauncherDll.dll", EntryPoint = "HW_GetLengthOfRString")] public static extern uint HwGetLengthOfRString(uint id);

        // Load string from resource
        [DllImport("LauncherDll.dll", EntryPoint = "HW_LoadString")] public static extern int HwLoadString(uint id, StringBuilder buffer, uint size);

        // Get signature size
        [DllImport("LauncherDll.dll", EntryPoint = "HW_GetSignatureSize")] public static extern uint HwGetSignatureSize();

        // Sign into the signature buffer
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SignSignature")] public static extern bool HwSignSignature(byte[] output, uint outputSize, byte[] data, uint dataSize);

        // Encode
        [DllImport("LauncherDll.dll", EntryPoint = "HW_Encode")] public static extern int HwEncode(byte[] output, byte[] input, uint inputSize);

        // EncodeSize
        [DllImport("LauncherDll.dll", EntryPoint = "HW_GetEncodeDataSize")] public static extern uint HwGetEncodeDataSize(uint size);

        // Decode
        [DllImport("LauncherDll.dll", EntryPoint = "HW_Decode")] public static extern int HwDecode(byte[] data, uint size, ref uint decodedSize, ref uint decodedOffset, bool checkTextKey);

        // Delete file
        [DllImport("LauncherDll.dll", EntryPoint = "HW_RemoveFile")] public static extern int HwRemoveFile(string path);

        // Delete directory
        [DllImport("LauncherDll.dll", EntryPoint = "HW_RemoveDirectory")] public static extern int HwRemoveDirectory(string path, int onlyChildren);

        // Unzipper
        [DllImport("LauncherDll.dll", EntryPoint = "HW_Unzip")] public static extern int HwUnzip(byte[] buffer, ref uint bufferSize, byte[] data, uint dataSize);

        // IsStaging
        [DllImport("LauncherDll.dll", EntryPoint = "HW_IsStaging")] public static extern bool HwIsStaging();
        
        // CheckCert
        [DllImport("LauncherDll.dll", EntryPoint = "HW_CheckCert")] public static extern bool HwCheckCert(string subject, string issuer);

        // ResetIllegalValue
        [DllImport("LauncherDll.dll", EntryPoint = "HW_ResetIllegalValue")] public static extern int HwResetIllegalValue();

        // GetIllegalValue
        [DllImport("LauncherDll.dll", EntryPoint = "HW_GetIllegalValue")] public static extern int HwGetIllegalValue();

        // EnumDisplayMode
        [DllImport("LauncherDll.dll", EntryPoint = "HW_EnumDisplayMode")] public static extern uint HwEnumDisplayMode(uint displayIdx, string modeFormat, StringBuilder buffer, uint size);

        // CheckDisplayMode
        [DllImport("LauncherDll.dll", EntryPoint = "HW_CheckDisplayMode")] public static extern int HwCheckDisplayMode(uint displayIdx, string modeFormat, uint screenWidth, uint screenHeight, uint refreshRate);
        
        // ExistClient
        [DllImport("LauncherDll.dll", EntryPoint = "HW_ExistClient")] public static extern bool HwExistClient();

        // SteamAPI_IsSteamRunning.
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_IsSteamRunning")] public static extern int HwSteamApiIsSteamRunning();

        // SteamAPI_RestartAppIfNecessary
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RestartAppIfNecessary")] public static extern int HwSteamApiRestartAppIfNecessary(uint appId);

        // SteamAPI_Init
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_Init")] public static extern int HwSteamApiInit();

        // SteamAPI_ISteamUser_BLoggedOn
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_IsLoggedOn")] public static extern int HwSteamApiIsLoggedOn();

        // SteamAPI_ShutDown
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_Shutdown")] public static extern void HwSteamApiShutdown();

        // SteamAPI_ISteamFriends_GetPersonaName
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetPersonaName")] public static extern int HwSteamApiGetPersonaName(byte[] buffer, int length);

        // SteamAPI_ISteamUser_GetSteamID
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetSteamIDConvertToUint64")] public static extern ulong HwSteamApiGetSteamIdConvertToUint64();
        
        // HW_SteamAPI_GetUserDataFolder 
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetUserDataFolder")]
        public static extern int HwSteamApiGetUserDataFolder(StringBuilder buffer, int length);

        // HW_SteamAPI_CatUserFilePath
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_CatUserFilePath")]
        public static extern int HwSteamApiCatUserFilePath(StringBuilder buffer, int length, string attachName);

        // HW_SteamAPI_WriteFile
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_WriteFile")]
        public static extern int HwSteamApiWriteFile(string path, byte[] buffer, uint length);

        // SteamAPI_ISteamRemoteStorage_FileExists
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_IsFileExist")] public static extern int HwSteamApiIsFileExist(string path);
        
        // SteamAPI_ISteamRemoteStorage_GetFileSize
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetFileSize")] public static extern uint HwSteamApiGetFileSize(string path);

        // SteamAPI_ISteamRemoteStorage_FileRead
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_ReadFile")] public static extern int HwSteamApiReadFile(string path, byte[] buffer, uint length);

        // HTTP Request
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_HTTPRequest")] public static extern int HwSteamApiHttpRequest(string url, int httpMethod, string contentType, byte[] bodyData, uint bodySize);

        // Get Game Language
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetCurrentGameLanguage")] public static extern int HwSteamApiGetCurrentGameLanguage(StringBuilder buffer, uint size);

        // Get All Game Language
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetAvailableGameLanguages")] public static extern int HwSteamApiGetAvailableGameLanguages(StringBuilder buffer, uint size);

        // SteamAPI_ISteamRemoteStorage_FileExists with cloud.
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageFileExist")] public static extern int HwSteamApiRemoteStorageFileExist(string path);

        // SteamAPI_ISteamRemoteStorage_GetFileSize with cloud.
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageGetFileSize")] public static extern int HwSteamApiRemoteStorageGetFileSize(string path);

        // SteamAPI_ISteamRemoteStorage_FileWrite
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageFileWrite")] public static extern int HwSteamApiRemoteStorageFileWrite(string path, byte[] data, int size);

        // SteamAPI_ISteamRemoteStorage_FileRead
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageFileRead")] public static extern int HwSteamApiRemoteStorageFileRead(string path, byte[] buffer, int size);

        // SteamAPI_ISteamRemoteStorage_FileForget
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageFileForget")] public static extern int HwSteamApiRemoteStorageFileForget(string path);

        // SteamAPI_ISteamRemoteStorage_FileDelete
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageFileDelete")] public static extern int HwSteamApiRemoteStorageFileDelete(string path);

        // SteamAPI_ISteamRemoteStorage_GetFileCount
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageGetFileCount")] public static extern int HwSteamApiRemoteStorageGetFileCount();

        // SteamAPI_ISteamRemoteStorage_GetFileNameAndSize
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageGetFileName")] public static extern int HwSteamApiRemoteStorageGetFileName(int index, StringBuilder buffer, uint size);

        // SteamAPI_ISteamRemoteStorage_IsCloudEnabledForAccount
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageIsCloudEnabledForAccount")] public static extern int HwSteamApiRemoteStorageIsCloudEnabledForAccount();

        // SteamAPI_ISteamRemoteStorage_IsCloudEnabledForApp
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageIsCloudEnabledForApp")] public static extern int HwSteamApiRemoteStorageIsCloudEnabledForApp();

        // SteamAPI_ISteamRemoteStorage_SetCloudEnabledForApp
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_RemoteStorageSetCloudEnabledForApp")] public static extern int HwSteamApiRemoteStorageSetCloudEnabledForApp(int enable);

        // SteamAPI_ISteamUser_GetAuthTicket
        [DllImport("LauncherDll.dll", EntryPoint = "HW_SteamAPI_GetSteamAuthTicket")] public static extern int HwSteamApiGetSteamAuthTicket(StringBuilder buffer, uint size);

        // SystemInformationStruct
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct SystemInfo
        {
            /// <summary>
            /// U4 marshals each version field as a 4-byte unsigned integer, so the four fields take
            /// the first 16 bytes of the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public uint VersionMajor;
            [MarshalAs(UnmanagedType.U4)]
            public uint VersionMinor;
            [MarshalAs(UnmanagedType.U4)]
            public uint VersionTitleUpdate;
            [MarshalAs(UnmanagedType.U4)]
            public uint VersionRevision;

            /// <summary>
            /// ByValArray embeds a fixed 32-byte array inline instead of a pointer; with the
            /// 128-byte CorporateName after it, Marshal.SizeOf gives 16 + 32 + 128 = 176 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray,SizeConst = BuildModeLength)]
            public byte[] BuildMode;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = CorporateNameLength)]
            public byte[] CorporateName;
        }

        // GetSystemInformation
        // Get client pc's information.
        public static SystemInfo ReadSystemInformation()
        {
            // Starts from a default value: if the native call fails, the caller gets zeroed
            // version fields and null BuildMode and CorporateName arrays, so those arrays need a
            // null check before use.
            SystemInfo structure = new SystemInfo();

            // The unmanaged size, 176 bytes for this layout, sizes both the HGlobal block and the
            // size argument, so the native side is told exactly how much room it has.
            int propSize = System.Runtime.InteropServices.Marshal.SizeOf(structure);
            IntPtr buffer = Marshal.AllocHGlobal(propSize);

            try
            {
                // The struct is read back only on success, so a failed call never marshals the
                // uninitialized HGlobal block into the result.
                if (IsSucceeded(HwGetSystemInformation(buffer, (uint)Marshal.SizeOf(structure))))
                {
                    structure = (SystemInfo)Marshal.PtrToStructure(buffer, typeof(SystemInfo));
                }
            }
            finally
            {
                // Freed in finally so the block is released even when the native call or
                // PtrToStructure throws.
                Marshal.FreeHGlobal(buffer);
            }
            return structure;
        }

        // Alloc
        public static bool TryAllocate(ref IntPtr pointer, uint size)
        {
            // pointer receives the native allocation on success; pair it with TryDeallocate, the
            // matching native call, to release it.
            return IsSucceeded(HwAllocate(ref pointer, size));
        }

        // Dealloc
        public static bool TryDeallocate(IntPtr pointer)
        {
            return IsSucceeded(HwDeallocate(pointer));
        }

        // CreateProcess
        public static bool TryCreateProcess(string path, IntPtr data, uint size)
        {
            // data points to unmanaged memory of size bytes; CreateProcessWithEncodedData is the
            // shown caller that builds such a block.
            return IsSucceeded(HwCreateProcess(path, data, size));
        }

        public static bool CreateProcessWithEncodedData(string path, byte[] data)
        {
            // Order matters: the signature is added to the raw data first and the whole signed
            // buffer is then encoded. Example: 100 bytes of data with a signature size of 64
            // become a 164-byte signed buffer, whose encoded length is whatever
            // HwGetEncodeDataSize reports for 164.
            byte[] encodedData = EncodeBuffer(SignData(data));
            uint size = (uint)encodedData.Length;

            // The encoded bytes are copied into HGlobal memory because the native call takes a raw
            // pointer and a size instead of a managed array.
            IntPtr unmanagedData = Marshal.AllocHGlobal(encodedData.Length);
            Marshal.Copy(encodedData, 0, unmanagedData, encodedData.Length);

            bool status = TryCreateProcess(path, unmanagedData, size);

            // The block is released right after the call returns, so it lives only for the
            // duration of HwCreateProcess.
            Marshal.FreeHGlobal(unmanagedData);

            return status;
        }

        /// <summary>
        /// What counts as success is decided by the native HW_IsSucceeded, which keeps the
        /// code-to-bool rule in one place for every wrapper that uses it.
        /// </summary>
        public static bool IsSucceeded(int code)
        {
            return HwIsSucceeded(code);
        }

        public static bool IsFailed(int code)
        {
            return HwIsFailed(code);
        }

        // Length of a resource string
        public static uint GetStringLength(uint id)
        {
            // Reports the length of the resource string with that id, which a caller can use to
            // choose the capacity for LoadString.
            return HwGetLengthOfRString(id);
        }

        // Load string from resource
        public static string LoadString(int capacity, uint id)
        {
			// The limit passed to the native call is taken from sb.Capacity, so it matches the
			// builder's actual buffer rather than the requested number alone.
			var sb = new StringBuilder(capacity);
            if (!IsSucceeded(HwLoadString(id, sb, (uint)sb.Capacity)))
            {
                // Failure yields an empty string, so a caller cannot tell a failed load from a
                // string that is really empty.
                return "";
            }
            else
            {
                return sb.ToString();
            }
        }

        // SignSignature
        public static byte[] SignData(byte[] data)
        {
            byte[] sg = null;
            // The output buffer is sized for the signature plus the data, e.g. a signature size of
            // 64 and 100 data bytes give a 164-byte array.
            byte[] v = new byte[HwGetSignatureSize() + (uint)data.Length];

            if (HwSignSignature(v, (uint)v.Length, data, (uint)data.Length))
            {
                sg = v;
            }

            // Null when signing fails, otherwise the whole signed buffer; EncodeBuffer takes this
            // value directly in CreateProcessWithEncodedData.
            return sg;
        }
        
        // Encode ByteArray
        public static byte[] EncodeBuffer(byte[] data)
        {
            // Asks the native side how large the encoded form of data.Length bytes will be, so the
            // output array is allocated once at that size.
            byte[] encoded = new byte[HwGetEncodeDataSize((uint)data.Length)];

            // On failure the preallocated array is dropped and null is returned, so callers check
            // for null before using the result.
            if (!(IsSucceeded(HwEncode(encoded, data, (uint)data.Length))))
                encoded = null;
            
            return encoded;
        }

        // Decode ByteArray
        public static byte[] DecodeBuffer(byte[] data, bool checkTextKey)
        {
            // Both start at 0 and are filled by the native decoder with the payload length and its
            // starting index within data.
            uint bufferSize = 0;
            uint bufferPointerOffset = 0;

            // checkTextKey is passed through unchanged; on a failed decode the method returns null
            // and no output array is allocated.
            if (!(IsSucceeded(HwDecode(data, (uint)data.Length, ref bufferSize, ref bufferPointerOffset, checkTextKey))))
            {
                return null;
            }
            else
            {
                // The payload is read from the same array that was passed in, at the reported
                // offset. Example: size 10 and offset 8 copy data[8] through data[17] into a new
                // 10-byte array; Array.Copy throws if offset plus size runs past data.Length.
                byte[] decoded = new byte[bufferSize];

                // data pointer at bufferpointerOffset
                Array.Copy(data, bufferPointerOffset, decoded, 0, bufferSize);

                return decoded;
            }
        }

        // RemoveFile
        public static bool RemoveFile(string path)
        {
            // The result is reduced to success or failure, so which native error code came back is
            // not visible to the caller.
            return IsSucceeded(HwRemoveFile(path));
        }

        // RemoveDirectory
        public static bool RemoveDirectory(string path, bool onlyChildren)
        {
            // Native side takes an int flag: 1 removes only what the directory holds, 0 the
            // directory too.
            return IsSucceeded(HwRemoveDirectory(path, onlyChildren ? 1 : 0));
        }

        // Unzip 
        public static bool UnzipArchive(byte[] buffer, ref uint bufferSize, byte[] data, uint dataSize)
        {
            // bufferSize is passed by ref and may be updated by the native unzipper.
            return IsSucceeded(HwUnzip(buffer,ref bufferSize,data,dataSize));
        }

        // IfStaging
        public static bool IsStaging()
        {
            // Returns the native bool directly, with no code conversion.
            return HwIsStaging();
        }

        // CheckCert
        public static bool CheckCert(string subject, string issuer)
        {
            // The certificate decision is made on the native side from the subject and issuer
            // strings; this wrapper only forwards them.
            return HwCheckCert(subject, issuer);
        }

        // EnumerateDisplayMode
        // Tries increasingly large buffers until the reported mode list parses. Returns false when
        // the driver reports no modes or when even the largest buffer does not parse, so the caller
        // can carry on with the default resolution.
        public static bool EnumDisplayModes(ref DisplayModeList modes)
        {
            // Each size is four times the previous one, so at most four native calls are made, the
            // last with 327680 characters.
            int[] bufferSizes = { 5120, 20480, 81920, 327680 };

            for (int i = 0; i < bufferSizes.Length; i++)
            {
                // A fresh builder for each attempt, sized to the current step, whose Capacity is
                // the limit given to the native call.
                var sb = new StringBuilder(bufferSizes[i]);
                // Display index 0 and the backbuffer format from resources are fixed; a zero
                // return means no modes at all, so the method stops at once instead of trying a
                // larger buffer, leaving modes as the caller passed it.
                if (HwEnumDisplayMode(0, Launcher.Properties.Resources.kBackbufferFormat, sb, (uint)sb.Capacity) == 0)
                {
                    LauncherLog.LogWarning("LauncherDll.EnumDisplayMode: the driver reported no modes at "
                        + bufferSizes[i].ToString() + " characters.");
                    return false;
                }

                string modeString = sb.ToString();
                // A null from ParseDisplayModes is taken as text cut short by the buffer, so the
                // loop moves on to the next size.
                DisplayModeList parsed = ParseDisplayModes(modeString, bufferSizes[i]);
                if (parsed != null)
                {
                    // An info line is written only when the first 5120-character attempt was not
                    // enough, recording how much of the larger buffer was used.
                    if (i > 0)
                    {
                        LauncherLog.LogInfo("LauncherDll.EnumDisplayMode: mode list needed a " + bufferSizes[i].ToString()
                            + "-character buffer (" + modeString.Length.ToString() + " used).");
                    }
                    modes = parsed;
                    return true;
                }
            }

            // Reached only when all four sizes gave unparseable text; modes is not assigned, so
            // the caller keeps its default list.
            LauncherLog.LogError("LauncherDll.EnumDisplayMode: the display mode list would not parse even at "
                + bufferSizes[bufferSizes.Length - 1].ToString()
                + " characters. Carrying on with the default resolution.");
            return false;
        }

        // Deserialize an EnumerateDisplayMode buffer. null means truncated or malformed, and the
        // caller should retry with a bigger buffer rather than crash.
        private static DisplayModeList ParseDisplayModes(string modeString, int bufferSize)
        {
            // Any exception from decoding or deserializing, for example on truncated JSON, becomes
            // null after a warning, so the retry loop in EnumDisplayModes never sees it.
            try
            {
                // The string is turned back into UTF-8 bytes because DataContractJsonSerializer
                // reads from a stream, not from a string.
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(modeString)))
                {
                    var serializer = new DataContractJsonSerializer(typeof(DisplayModeList));
                    return (DisplayModeList)serializer.ReadObject(ms);
                }
            }
            catch (Exception e)
            {
                // Log which failure it was and let the caller decide.
                LauncherLog.LogWarning("LauncherDll.EnumDisplayMode: a " + bufferSize.ToString()
                    + "-character buffer did not parse (" + modeString.Length.ToString()
                    + " characters returned, " + e.GetType().Name + "); retrying with more room.");
                return null;
            }
        }

        // CheckDisplayMode
        public static bool CheckDisplayModes(uint screenWidth, uint screenHeight, uint refreshRate)
        {
            // Uses the same display index 0 and backbuffer format as EnumDisplayModes, so a mode
            // taken from that list is checked against the same display.
            return IsSucceeded(HwCheckDisplayMode(0, Launcher.Properties.Resources.kBackbufferFormat, screenWidth, screenHeight, refreshRate));
        }

        public static bool IsSteamRunning()
        {
            try
            {
                // Compared with ResultTrue instead of going through IsSucceeded, because this
                // native call answers yes or no and 0 means no here.
                return HwSteamApiIsSteamRunning() == ResultTrue;
            }
            catch (DllNotFoundException e)
            {
                // Only DllNotFoundException is caught: the user sees its message and the process
                // ends with DllNotFoundHResult as exit code. Other exceptions from the call, such
                // as a missing entry point, still propagate.
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                // Environment.Exit does not return; C# still requires a return statement on this
                // path, and the same holds in each wrapper below.
                return false;
            }
        }

        public static bool RestartAppIfNecessary(uint appId)
        {
            try
            {
                // The result goes through IsSucceeded, unlike IsSteamRunning, so true means the
                // native call reported success.
                return IsSucceeded(HwSteamApiRestartAppIfNecessary(appId));
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool InitSteamApi()
        {
            try
            {
                // Shares the missing-library handling of IsSteamRunning; true means the native
                // init reported success.
                return IsSucceeded(HwSteamApiInit());
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool IsLoggedOn()
        {
            try
            {
                // Another yes/no native answer, so only an exact ResultTrue counts as logged on.
                return HwSteamApiIsLoggedOn() == ResultTrue;
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool ShutdownSteamApi()
        {
            try
            {
                // The native shutdown returns nothing, so true only says the call completed
                // without throwing.
                HwSteamApiShutdown();
                return true;
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool TryGetPersonaName(out string name)
        {
            try
            {
                // The 5120-byte buffer receives the name as UTF-8 bytes, so its size is counted in
                // bytes, not characters.
                byte[] buffer = new byte[5120];
                // Any non-negative return is taken as success here rather than going through
                // IsSucceeded.
                if (HwSteamApiGetPersonaName(buffer, buffer.Length) >= 0)
                {
                    // details: https://msdn.microsoft.com/en-us/library/system.text.encoding.getstring.aspx
                    int nullTermIdx = Array.IndexOf(buffer, (byte)0);
                    // With no zero byte in the buffer all 5120 bytes are decoded; otherwise
                    // decoding stops at the first zero, e.g. bytes 41 42 00 give a two-character
                    // name.
                    if (nullTermIdx < 0)
                    {
                        nullTermIdx = buffer.Length;
                    }
                    name = Encoding.UTF8.GetString(buffer, 0, nullTermIdx);
                    return true;
                }
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
            }

            // Reached on a negative native result; name is set to empty so the out parameter is
            // assigned on every path that returns.
            name = "";
            return false;
        }
        
        public static ulong GetSteamId()
        {
            try
            {
                // Returns the native 64-bit value as is, with no success check of its own.
                return HwSteamApiGetSteamIdConvertToUint64();
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return 0;
            }
        }

        public static bool TryGetUserDataFolder(out string folder)
        {
            try
            {
                StringBuilder buffer = new StringBuilder(5120);
                // As in TryGetPersonaName, any non-negative result counts as success; the capacity
                // goes over as int to match this import.
                if(HwSteamApiGetUserDataFolder(buffer, buffer.Capacity) >= 0)
                {
                    folder = buffer.ToString();
                    return true;
                }
            }
			catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
            }
            folder = "";
            return false;
        }
        
        /// <summary>
        /// path is a ref parameter and keeps the caller's value when the native call reports
        /// failure, unlike the out-based Try methods, which reset theirs to empty.
        /// </summary>
        public static bool TryGetUserFilePath(ref string path, string fileName)
        {
            try
            {
                StringBuilder buffer = new StringBuilder(5120);
                // The native side builds the full path for fileName into a builder of up to 5120
                // characters.
                int result = HwSteamApiCatUserFilePath(buffer, buffer.Capacity, fileName);
                if (IsSucceeded(result))
                {
                    path = buffer.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
            }
            return false;
        }
        
        public static bool WriteFile(string path, byte[] data)
        {
            try
            {
                // The whole data array is written; data must not be null, since its Length is read
                // before the call.
                return IsSucceeded(HwSteamApiWriteFile(path, data, (uint)data.Length));
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool IsFileExist(string path)
        {
            try
            {
                // Exact match with ResultTrue, the same yes/no pattern as IsSteamRunning.
                return HwSteamApiIsFileExist(path) == ResultTrue;
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static uint GetFileSize(string path)
        {
            try
            {
                // No success check: the raw size is returned, so 0 for an empty file and 0 for a
                // failed lookup look the same through this method.
                return HwSteamApiGetFileSize(path);
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return 0;
            }
        }

        public static bool ReadFile(string path, ref byte[] buffer)
        {
            try
            {
                // Reads at most buffer.Length bytes into the caller's array; the reference is
                // never replaced, so the caller sizes the buffer, for example with GetFileSize,
                // before calling.
                return IsSucceeded(HwSteamApiReadFile(path, buffer, (uint)buffer.Length));
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool SendHttpRequest(string url, int httpMethod, string contentType, byte[] bodyData)
        {
            try
            {
                // bodyData must be non-null even with no body, as its Length is taken for the
                // size; an empty array gives a size of 0.
                return IsSucceeded(HwSteamApiHttpRequest(url, httpMethod, contentType, bodyData, (uint)bodyData.Length));
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
                return false;
            }
        }

        public static bool TryGetGameLanguage(out string language)
        {
            try
            {
                StringBuilder s = new StringBuilder(5120);
                // The current language is read into a 5120-character builder; on failure the out
                // parameter becomes empty.
                if (IsSucceeded(HwSteamApiGetCurrentGameLanguage(s, (uint)s.Capacity)))
                {
                    language = s.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
            }

            language = "";
            return false;
        }

        public static bool TryGetAvailableLanguages(out string languages)
        {
            try
            {
                StringBuilder s = new StringBuilder(5120);
                // Same pattern as TryGetGameLanguage; the list comes back as one string with no
                // splitting here.
                if (IsSucceeded(HwSteamApiGetAvailableGameLanguages(s, (uint)s.Capacity)))
                {
                    languages = s.ToString();
                    return true;
                }
            }
            catch (DllNotFoundException e)
            {
                MessageBox2.Show(e.Message, Launcher.Properties.Resources.kErrorTitle);
                System.Environment.Exit(DllNotFoundHResult);
            }
            languages = "";
            return false;
        }

        public static bool RemoteStorageFileExists(string path)
        {
            // Any nonzero code counts as existing here, while IsFileExist accepts only ResultTrue;
            // a native -1 is true here and false there. The remote-storage wrappers from here on
            // have no DllNotFoundException handling, so that exception reaches the caller.
            return HwSteamApiRemoteStorageFileExist(path) != ResultFalse;
        }

        public static int RemoteStorageFileSize(string path)
        {
            // Returns the native int unchanged; no success check is made.
            return HwSteamApiRemoteStorageGetFileSize(path);
        }

        public static int RemoteStorageWriteFile(string path, byte[] data)
        {
            // The whole array is written, its length passed as int to match this import.
            return HwSteamApiRemoteStorageFileWrite(path, data, data.Length);
        }

        public static int RemoteStorageReadFile(string path, ref byte[] buffer)
        {
            // The native code is passed back raw; as with ReadFile, the caller's array is filled
            // in place and never reassigned.
            return HwSteamApiRemoteStorageFileRead(path, buffer, buffer.Length);
        }

        public static int RemoteStorageForgetFile(string path)
        {
            // Forget and delete both return the raw native code, leaving its meaning to the
            // caller.
            return HwSteamApiRemoteStorageFileForget(path);
        }

        public static int RemoteStorageDeleteFile(string path)
        {
            return HwSteamApiRemoteStorageFileDelete(path);
        }

        public static int RemoteStorageFileCount()
        {
            return HwSteamApiRemoteStorageGetFileCount();
        }

        public static int RemoteStorageFileName(int index, ref string fileName)
        {
            StringBuilder path = new StringBuilder(5120);
            // fileName is overwritten only on success, so on failure it keeps the caller's value;
            // the raw code is returned either way.
            int errno = HwSteamApiRemoteStorageGetFileName(index, path, (uint)path.Capacity);
            if(IsSucceeded(errno))
                fileName = path.ToString();

            return errno;
        }

        public static bool IsCloudEnabledForAccount()
        {
            // Yes/no answer, so only ResultTrue counts as enabled, the same rule as in
            // IsCloudEnabledForApp.
            return HwSteamApiRemoteStorageIsCloudEnabledForAccount() == ResultTrue;
        }
        
        public static bool IsCloudEnabledForApp()
        {
            return HwSteamApiRemoteStorageIsCloudEnabledForApp() == ResultTrue;
        }
        
        public static int SetCloudEnabledForApp(bool enable)
        {
            // true becomes 1 and false 0; the native code comes back unconverted.
            return HwSteamApiRemoteStorageSetCloudEnabledForApp(enable ? 1 : 0);
        }

        public static int GetAuthTicket(out string ticket)
        {
            StringBuilder path = new StringBuilder(5120);
            int errno = HwSteamApiGetSteamAuthTicket(path, (uint)path.Capacity);
            // On failure ticket is set to empty so the out parameter is always assigned; the raw
            // code is still returned for the caller to examine.
            ticket = IsSucceeded(errno) == true ? path.ToString() : "";
            return errno;
        }
    }
}
