/*
 * Static helpers for the native library loader. They pack file versions into one comparable 64-bit
 * number, locate the running DLL and executable, check that a file carries a valid Authenticode
 * signature from the expected publisher, and move UTF-8 strings and byte arrays into and out of
 * unmanaged memory. Every unmanaged block here comes from AllocHGlobal and must be released with
 * FreeHGlobal, either directly or through FreeUnmanagedPtr. The enum helpers map values to and
 * from DescriptionAttribute text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ComponentModel;

namespace Autodesk
{
    class CommonUtil
    {
        public static UInt64 GetVersionFromParts(UInt64 major, UInt64 minor, UInt64 patch, UInt64 build)
        {
            // Each part gets 16 bits, with major highest, so comparing the numbers orders versions
            // part by part. Shift binds tighter than &, which binds tighter than |. Example:
            // 1,2,3,4 gives 0x0001000200030004. Bits above 16 in minor, patch or build are masked
            // off.
            UInt64 version = major << 48
                | minor << 32 & 0x0000FFFF00000000
                | patch << 16 & 0x00000000FFFF0000
                | build << 0 & 0x000000000000FFFF;
            return version;
        }

        public static UInt64 GetFileVersion(string inFile)
        {
            UInt64 nVersion = 0;
            try
            {
                // A missing or unreadable file throws here, and the catch leaves 0, so any
                // versioned file compares as newer than an absent one. The third and fourth file
                // version fields become patch and build.
                var FileVer = FileVersionInfo.GetVersionInfo(inFile);
                nVersion = CommonUtil.GetVersionFromParts((UInt64)FileVer.FileMajorPart, (UInt64)FileVer.FileMinorPart, (UInt64)FileVer.FileBuildPart, (UInt64)FileVer.FilePrivatePart);
            }
            catch { }
            return nVersion;
        }
        public static string GetParentDirectory(string inPath)
        {
            string sParentDirectory = null;
            try
            {
                // Gives null when GetParent returns null, as for a root path, or when the path is
                // invalid, because the exception is swallowed.
                sParentDirectory = Directory.GetParent(inPath).FullName;
            }
            catch (Exception)
            {
            }
            return sParentDirectory;
        }
        public static string GetCurrentDllPath()
        {
            string path = new UriBuilder(typeof(CommonUtil).Assembly.Location).Path;
            return Path.GetFullPath(Uri.UnescapeDataString(path));
        }
        public static string GetCurrentExePath()
        {
            string path = "";
            // The entry assembly is null when unmanaged code started the process, for example a
            // native host loading this library. The main module's file name is used in that case.
            if (null == Assembly.GetEntryAssembly())
            {
                return Process.GetCurrentProcess().MainModule.FileName;
            }
            else
            {
                path = new UriBuilder(Assembly.GetEntryAssembly().Location).Path;
            }
            return Path.GetFullPath(Uri.UnescapeDataString(path));
        }
        /// <summary>
        /// True only when the file's signature matches its contents, the signing chain builds and
        /// a DNS name on the leaf or a chain element matches the expected publisher name. Any
        /// exception, including an unsigned file, yields false.
        /// </summary>
        public static bool VerifyCertificate(string inFileName)
        {
            // Names are collected only after a successful chain build, so a failed build or any
            // exception leaves the set without the expected publisher name.
            HashSet<string> certAuthorityNames = new HashSet<string>();

            try
            {
                if (!VerifyFileSignature(inFileName))
                {
                    return false;
                }
                X509Certificate2 cert = new X509Certificate2(X509Certificate.CreateFromSignedFile(inFileName));

                X509Chain x509Chain = new X509Chain();
                {
                    // Revocation is checked online for every certificate in the chain, waiting up
                    // to one minute to fetch lists. Expired or not-yet-valid certificates are
                    // still accepted.
                    x509Chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                    x509Chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                    x509Chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                    x509Chain.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreNotTimeValid;
                }
                if (x509Chain.Build(cert))
                {
                    // The leaf's subject (false) and issuer (true) DNS names are collected, then
                    // each chain element's subject name, so the publisher name may match at any
                    // level.
                    certAuthorityNames.Add(cert.GetNameInfo(X509NameType.DnsName, false));
                    certAuthorityNames.Add(cert.GetNameInfo(X509NameType.DnsName, true));
                    foreach (X509ChainElement a in x509Chain.ChainElements)
                    {
                        certAuthorityNames.Add(a.Certificate.GetNameInfo(X509NameType.DnsName, false));
                    }
                }
            }
            catch (Exception)
            {
            }
            return certAuthorityNames.Contains("Autodesk, Inc.");
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WinTrustFileInfo
        {
            public uint cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WinTrustData
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            public IntPtr pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
        }

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, ref WinTrustData pWVTData);

        /// <summary>
        /// Checks the file's Authenticode signature against its contents (WINTRUST_ACTION_GENERIC_VERIFY_V2,
        /// no UI); where wintrust.dll is missing the call throws.
        /// </summary>
        private static bool VerifyFileSignature(string inFileName)
        {
            WinTrustFileInfo fileInfo = new WinTrustFileInfo { cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustFileInfo)), pcwszFilePath = inFileName };
            // The file info is copied to unmanaged memory because the trust data refers to it only
            // through the pFile pointer.
            IntPtr pFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WinTrustFileInfo)));
            try
            {
                Marshal.StructureToPtr(fileInfo, pFile, false);
                // dwUIChoice 2 is WTD_UI_NONE, dwUnionChoice 1 is WTD_CHOICE_FILE.
                WinTrustData data = new WinTrustData { cbStruct = (uint)Marshal.SizeOf(typeof(WinTrustData)), dwUIChoice = 2, dwUnionChoice = 1, pFile = pFile };
                // Only a zero result counts as a verified signature; any other value gives false.
                return WinVerifyTrust(new IntPtr(-1), new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE"), ref data) == 0;
            }
            finally
            {
                // DestroyStructure frees the unmanaged copy of the path string that StructureToPtr
                // made, and FreeHGlobal then frees the block. Both run even when the call throws.
                Marshal.DestroyStructure(pFile, typeof(WinTrustFileInfo));
                Marshal.FreeHGlobal(pFile);
            }
        }

        public static IntPtr NativeUtf8FromString(string managedString)
        {
            int len = Encoding.UTF8.GetByteCount(managedString);
            // The extra byte stays zero and ends the string. Example: "é" needs 2 UTF-8 bytes, so
            // 3 are allocated. The caller owns the buffer and must free it with FreeHGlobal; a
            // null string throws.
            byte[] buffer = new byte[len + 1];
            Encoding.UTF8.GetBytes(managedString, 0, managedString.Length, buffer, 0);
            IntPtr nativeUtf8 = Marshal.AllocHGlobal(buffer.Length);
            Marshal.Copy(buffer, 0, nativeUtf8, buffer.Length);
            return nativeUtf8;
        }

        public static string StringFromNativeUtf8(IntPtr nativeUtf8)
        {
            int len = 0;
            while (Marshal.ReadByte(nativeUtf8, len) != 0) ++len;
            byte[] buffer = new byte[len];
            Marshal.Copy(nativeUtf8, buffer, 0, buffer.Length);
            return Encoding.UTF8.GetString(buffer);
        }
        public static IntPtr UnmanagedPtrFromBytes(byte[] inputData)
        {
            // Null or empty input gives IntPtr.Zero rather than a zero-length allocation, and
            // FreeUnmanagedPtr ignores IntPtr.Zero.
            if (null == inputData || inputData.Length == 0)
                return IntPtr.Zero;



            IntPtr unmanagedByteArray = Marshal.AllocHGlobal(inputData.Length);
            Marshal.Copy(inputData, 0, unmanagedByteArray, inputData.Length);

            return unmanagedByteArray;

        }
        public static void FreeUnmanagedPtr(IntPtr unmanagedPointer)
        {
            if (unmanagedPointer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(unmanagedPointer);
            }
        }

        public static byte[] ByteFromString(string inString)
        {
            if (inString == null)
                return null;

            // Unlike NativeUtf8FromString, this appends no terminating zero.
            byte[] byteArray = Encoding.UTF8.GetBytes(inString);
            return byteArray;
        }
        public static string GetEnumDescription(Enum value)
        {
            // Reads the DescriptionAttribute on the enum field whose name matches the value.
            // Without one, the member name itself is returned.
            var attribute = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            
            if (attribute != null && attribute.Length > 0)
                return attribute[0].Description;
            else
                return value.ToString();
        }

        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();
            // A field that has a DescriptionAttribute matches only on its description; any other
            // field matches only on its name. The first match wins, and no match returns
            // default(T), the enum's zero value.
            foreach (var field in type.GetFields())
                if (Attribute.GetCustomAttribute(field,
                    typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            return default(T);
        }
        public static int GetTickCount()
        {
            // Milliseconds since system start as a signed int. It wraps to negative after about
            // 24.9 days, so only differences between readings are meaningful.
            return Environment.TickCount;
        }


    }



}
