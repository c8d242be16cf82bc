using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Launcher;
using Launcher.Properties;
using Session;

namespace App
{
    /// <summary>
    /// The launcher's own update: the version check before the UI, the signed update manifest and
    /// its files staged beside the launcher, and the staged files put in place after the UI closes.
    /// </summary>
    public static class UpdateService
    {
        private const string CompleteMarker = ".complete";

        private static readonly string[] AcceptedExtensions = { ".exe", ".dll", ".config" };

        internal static string LauncherFolder
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        internal static string StagingFolder
        {
            get { return Path.Combine(LauncherFolder, "update-staging"); }
        }

        /// <summary>
        /// True when the launcher must exit before its UI: it is older than the server allows.
        /// Otherwise a newer update from the manifest is staged.
        /// </summary>
        public static bool CheckForUpdate()
        {
            UpdateChecker.UpdateCheckResult check = UpdateChecker.CheckForUpdate();
            if (check.IsOutdated)
            {
                LauncherLog.LogWarning("UpdateService: launcher " + UpdateChecker.LauncherVersion + " is outdated.");
                MessageBox2.Show(check.Message + Environment.NewLine + check.DownloadUrl, Resources.kApplicationName);
                return true;
            }
            try
            {
                UpdateManifest manifest = ReadManifest(Download(Resources.kUpdateManifestURL));
                if (null != manifest && IsNewer(manifest.Version))
                {
                    Stage(manifest, StagingFolder);
                }
            }
            catch (ArchiveException e)
            {
                LauncherLog.LogError("UpdateService: update not staged, error " + e.ErrorCode().ToString() + ": " + e.Message);
            }
            catch (Exception e)
            {
                LauncherLog.LogException("UpdateService.CheckForUpdate", e);
            }
            return false;
        }

        /// <summary>
        /// Whether a complete update is staged.
        /// </summary>
        public static bool IsUpdateStaged()
        {
            return File.Exists(Path.Combine(StagingFolder, CompleteMarker));
        }

        /// <summary>
        /// Moves the staged files into the launcher's folder and starts the launcher again.
        /// </summary>
        public static void ApplyUpdate()
        {
            File.Delete(Path.Combine(StagingFolder, CompleteMarker));
            foreach (string staged in Directory.GetFiles(StagingFolder, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(LauncherFolder, staged.Substring(StagingFolder.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Delete(target);
                File.Move(staged, target);
            }
            Directory.Delete(StagingFolder, true);
            LauncherLog.LogInfo("UpdateService: update applied, restarting.");
            Process.Start(Assembly.GetEntryAssembly().Location);
        }

        /// <summary>
        /// The manifest inside a signed envelope, or null when the signature does not match.
        /// </summary>
        internal static UpdateManifest ReadManifest(byte[] envelopeJson)
        {
            UpdateEnvelope envelope = JsonStore<UpdateEnvelope>.Deserialize(Encoding.UTF8.GetString(envelopeJson));
            if (null == envelope || null == envelope.Payload || null == envelope.Signature)
            {
                LauncherLog.LogWarning("UpdateService: the update envelope is incomplete.");
                return null;
            }
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(UpdateChecker.SigningKey)))
            {
                if (!string.Equals(ToHex(hmac.ComputeHash(Encoding.UTF8.GetBytes(envelope.Payload))), envelope.Signature, StringComparison.OrdinalIgnoreCase))
                {
                    LauncherLog.LogWarning("UpdateService: the update manifest signature does not match.");
                    return null;
                }
            }
            return JsonStore<UpdateManifest>.Deserialize(envelope.Payload);
        }

        /// <summary>
        /// Downloads and checks every file into the folder, then marks it complete; on any failure
        /// the folder is removed and the error thrown.
        /// </summary>
        internal static void Stage(UpdateManifest manifest, string folder)
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            try
            {
                Directory.CreateDirectory(folder);
                foreach (UpdateFile file in manifest.Files ?? new UpdateFile[0])
                {
                    if (Array.IndexOf(AcceptedExtensions, Path.GetExtension(file.Path).ToLowerInvariant()) < 0)
                    {
                        throw new UnsupportedExtensionException(file.Path);
                    }
                    byte[] data;
                    try
                    {
                        data = Download(file.Url);
                    }
                    catch (WebException e)
                    {
                        throw new MissingFileException(file.Path, e);
                    }
                    if (data.LongLength != file.Size)
                    {
                        throw new LauncherLoadException(file.Path);
                    }
                    using (SHA256 sha256 = SHA256.Create())
                    {
                        if (!string.Equals(ToHex(sha256.ComputeHash(data)), file.Sha256, StringComparison.OrdinalIgnoreCase))
                        {
                            throw new LauncherInitException(file.Path);
                        }
                    }
                    string target = Path.Combine(folder, file.Path);
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.WriteAllBytes(target, data);
                }
                File.WriteAllText(Path.Combine(folder, CompleteMarker), manifest.Version);
                LauncherLog.LogInfo("UpdateService: update " + manifest.Version + " staged.");
            }
            catch (ArchiveException)
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                throw;
            }
        }

        private static bool IsNewer(string version)
        {
            Version offered;
            Version current;
            return Version.TryParse(version, out offered) && Version.TryParse(UpdateChecker.LauncherVersion, out current) && offered > current;
        }

        private static byte[] Download(string url)
        {
            using (WebClient client = new WebClient())
            {
                return client.DownloadData(url);
            }
        }

        private static string ToHex(byte[] bytes)
        {
            StringBuilder hex = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }
    }
}
