/*
 * Asks a version endpoint for the minimum supported launcher version and reports whether this
 * assembly's version is below it, using the message and download link from the response. The
 * endpoint comes from the VersionUrl app setting or the built-in constant, and the current version
 * is sent as query parameter v. A network error, an unparsable version or a missing field yields a
 * not-outdated result, so a check that can't finish doesn't hold up the launcher.
 * ComputeRequestSignature separately builds an HMAC-SHA256 hex signature over version, user id and
 * current hour.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace App
{
    public static class UpdateChecker
    {
        internal const string SigningKey = "YOUR_SIGNING_KEY";

        private const string VersionUrl = "https://api.launcher-gate.example/discord/launcher/version.php";

        /// <summary>
        /// Used for both the response wait and stream reads, in milliseconds.
        /// </summary>
        private const int TimeoutMs = 4000;

        public static string LauncherVersion
        {
            get
            {
                try
                {
                    return Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                catch
                {
                    return "0.0.0.0";
                }
            }
        }

        /// <summary>
        /// Whole seconds since the Unix epoch in UTC, or 0 on failure.
        /// </summary>
        private static long GetUnixSeconds()
        {
            try
            {
                TimeSpan span = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                return (long)span.TotalSeconds;
            }
            catch
            {
                return 0;
            }
        }

        public static string ComputeRequestSignature(ulong userId)
        {
            try
            {
                long hour = GetUnixSeconds() / 3600;
                string message = LauncherVersion + "|" + userId.ToString() + "|" + hour.ToString();
                using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(SigningKey)))
                {
                    byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(message));
                    StringBuilder hex = new StringBuilder(64);
                    foreach (byte b in hash)
                    {
                        hex.Append(b.ToString("x2"));
                    }
                    return hex.ToString();
                }
            }
            catch
            {
                return "";
            }
        }

        public sealed class UpdateCheckResult
        {
            public bool IsOutdated;
            public string Message;
            public string DownloadUrl;
        }

        public static UpdateChecker.UpdateCheckResult CheckForUpdate()
        {
            UpdateChecker.UpdateCheckResult result = new UpdateChecker.UpdateCheckResult
            {
                IsOutdated = false,
                Message = "",
                DownloadUrl = ""
            };

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create((ConfigurationManager.AppSettings["VersionUrl"] ?? VersionUrl) + "?v=" + Uri.EscapeDataString(LauncherVersion));
                request.Method = "GET";
                request.UserAgent = "HappyWarsLauncher-Gate/1.0";
                request.Timeout = TimeoutMs;
                request.ReadWriteTimeout = TimeoutMs;
                request.KeepAlive = false;

                string json;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream))
                {
                    json = reader.ReadToEnd() ?? "";
                }

                // A missing or empty min_version means no requirement, so the result is not
                // outdated.
                string minV = ReadJsonString(json, "min_version");
                if (string.IsNullOrEmpty(minV))
                {
                    return result;
                }

                Version current;
                Version minimumVersion;
                if (!Version.TryParse(LauncherVersion, out current) || !Version.TryParse(minV, out minimumVersion))
                {
                    return result;
                }

                if (current.CompareTo(minimumVersion) >= 0)
                {
                    return result;
                }

                string apiMessage = ReadJsonString(json, "message");
                string url = ReadJsonString(json, "url");
                return new UpdateChecker.UpdateCheckResult
                {
                    IsOutdated = true,
                    Message = string.IsNullOrEmpty(apiMessage)
                        ? "This launcher (" + LauncherVersion + ") is out of date. The minimum supported version is " + minV + ". Please download the latest launcher to play."
                        : apiMessage,
                    DownloadUrl = url ?? ""
                };
            }
            catch
            {
                return result;
            }
        }

        /// <summary>
        /// Returns the first "key": "value" pair found anywhere in the text, regardless of nesting.
        /// The value may not contain a double quote, and non-string values or absent keys give "".
        /// </summary>
        private static string ReadJsonString(string json, string key)
        {
            if (string.IsNullOrEmpty(json))
            {
                return "";
            }
            Match m = Regex.Match(json, "\"" + Regex.Escape(key) + "\"\\s*:\\s*\"([^\"]*)\"");
            if (!m.Success)
            {
                return "";
            }
            return m.Groups[1].Value;
        }
    }
}
