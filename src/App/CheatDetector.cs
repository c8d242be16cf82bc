/*
 * Checks a game executable against a list of known SHA-256 digests and scans running processes for
 * names on a watch list, then turns both findings into a DetectionResult that blocks the start,
 * shows a warning, or reports clean. EvaluateExecutable hashes the file and stores the file
 * verdict in lastFileState under stateLock. It then scans processes and publishes its result
 * through CurrentResult. GetStatus reuses that stored verdict without rehashing but rescans
 * processes on every call, so its file part is only as fresh as the last EvaluateExecutable call.
 * Both lookup sets are built once, lowercased, from the literal arrays, and unexpected exceptions
 * end in a clean result rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace App
{
    public static class CheatDetector
    {
        public enum DetectionMode
        {
            Disabled = 0,
            Warning = 1,
            Blocking = 2
        }

        /// <summary>
        /// Outcome of one check. Status is a short code: "ok", "exe-modified", "exe-unreadable", or
        /// "tool:" followed by a process name. Message is text for the user, and the three flags
        /// tell the caller whether to stop the start, warn, or proceed.
        /// </summary>
        public sealed class DetectionResult
        {
            public string Status;
            public string Message;
            public bool IsClean;
            public bool BlocksStart;
            public bool ShowsWarning;

            /// <summary>
            /// Returns a new instance on each call, so EvaluateExecutable can overwrite Status on
            /// its copy without touching any other result.
            /// </summary>
            public static DetectionResult CreateClean()
            {
                return new DetectionResult
                {
                    Status = OkStatus, // "ok"
                    Message = "",
                    IsClean = true,
                    BlocksStart = false,
                    ShowsWarning = false
                };
            }
        }

        /// <summary>
        /// Digests an unmodified executable may have. BuildHashSet drops entries that don't
        /// normalize to 64 hex characters, and if none survive, the file is never hashed.
        /// </summary>
        private static readonly string[] KnownGameHashes = new string[]
        {
            "127e1f844317f6bee88a869f55a5392501b7ff26fde7cb0939a33d223584a192"
        };

        /// <summary>
        /// Process names without extension, matched case-insensitively against every running
        /// process. If the list is empty, FindRunningTool returns null at once.
        /// </summary>
        private static readonly string[] WatchedToolNames = new string[]
        {
            "cheatengine",
            "cheatengine-x86_64",
            "cheatengine-i386",
            "cheatengine-x86",
            "artmoney",
            "wemod",
            "gameguardian",
            "extremeinjector",
            "xenos64",
            "xenos",
            "processhacker",
            "processhacker2"
        };

        /// <summary>
        /// Static initializers run in textual order, so these two must stay below the arrays they
        /// read, or they would see null.
        /// </summary>
        private static readonly HashSet<string> knownHashes = BuildHashSet(KnownGameHashes);
        private static readonly HashSet<string> watchedTools = BuildNameSet(WatchedToolNames);

        private const string OkStatus = "ok";

        /// <summary>
        /// Guards lastFileState, which EvaluateExecutable writes and GetStatus reads, so the two
        /// can run on different threads.
        /// </summary>
        private static readonly object stateLock = new object();
        private static string lastFileState = "";

        /// <summary>
        /// Starts clean so readers of CurrentResult get a usable value before the first evaluation.
        /// </summary>
        private static DetectionResult currentResult = DetectionResult.CreateClean();

        /// <summary>
        /// Only EvaluateExecutable replaces this value; the getter reads the field without taking
        /// stateLock.
        /// </summary>
        public static DetectionResult CurrentResult
        {
            get
            {
                return currentResult;
            }
            private set
            {
                currentResult = value;
            }
        }

        public static DetectionResult EvaluateExecutable(string ayPath)
        {
            try
            {
                string state = "ok";

                // With no usable known digests the file is not read and the verdict stays "ok".
                if (knownHashes.Count > 0)
                {
                    string hash = ComputeFileHash(ayPath);

                    // ComputeFileHash returns null on any exception, such as a missing or locked
                    // file.
                    if (hash == null)
                    {
                        state = "exe-unreadable";
                    }
                    else if (!knownHashes.Contains(hash))
                    {
                        state = "exe-modified";
                    }
                }

                // Stored before the process scan, so GetStatus sees this verdict even if a later
                // step throws.
                lock (stateLock)
                {
                    lastFileState = state;
                }

                string tool = FindRunningTool();
                DetectionResult result;

                // Precedence is modified file, then running tool, then unreadable file. For
                // example, a modified exe with a watched tool running yields "exe-modified" with
                // BlocksStart set and no tool warning.
                if (state == "exe-modified")
                {
                    result = new DetectionResult()
                    {
                        Status = state,
                        IsClean = false,
                        BlocksStart = true,
                        ShowsWarning = false,
                        Message = "Happy Wars can't start: the game files don't match a known version (they look modified). " +
                             "Reinstall or verify the game files, then try again."
                    };
                }
                else if (tool != null)
                {
                    result = new DetectionResult()
                    {
                        Status = "tool:" + tool,
                        IsClean = false,
                        BlocksStart = false,
                        ShowsWarning = true,
                        Message = "Heads up: \"" + tool + "\" is running. Using cheat tools in online play can get you kicked or banned."
                    };
                }
                else
                {
                    result = DetectionResult.CreateClean();
                    // An unreadable file neither blocks nor warns; it only shows in Status, and
                    // IsClean stays true.
                    if (state == "exe-unreadable") result.Status = state;
                }

                CurrentResult = result;

                return result;
            }
            catch
            {
                // Any unexpected failure publishes and returns a clean result, so a broken check
                // never stops the start.
                var fallback = DetectionResult.CreateClean();
                CurrentResult = fallback;
                return fallback;
            }
        }

        /// <summary>
        /// Builds a status code from the stored file verdict plus a fresh process scan, using the
        /// same precedence as EvaluateExecutable; any exception returns "ok".
        /// </summary>
        public static string GetStatus()
        {
            try
            {
                string state;
                lock (stateLock)
                {
                    state = lastFileState;
                }

                if (state == "exe-modified")
                {
                    return state;
                }

                string tool = FindRunningTool();
                if (tool != null)
                {
                    return "tool:" + tool;
                }

                // lastFileState is empty before any evaluation, which maps to "ok"; otherwise this
                // returns "ok" or "exe-unreadable".
                return string.IsNullOrEmpty(state) ? OkStatus : state;
            }
            catch
            {
                return OkStatus;
            }
        }


        /// <summary>
        /// Streams the file through SHA-256 and returns 64 lowercase hex characters, the same form
        /// BuildHashSet stores, or null on any failure.
        /// </summary>
        private static string ComputeFileHash(string ayPath)
        {
            try
            {
                using (FileStream fileStream = File.OpenRead(ayPath))
                using (SHA256 sha256 = SHA256.Create())
                {
                    byte[] hashText = sha256.ComputeHash(fileStream);
                    StringBuilder fileHash = new StringBuilder(64);

                    foreach (byte value in hashText)
                    {
                        // "x2" writes two lowercase digits per byte, e.g. 10 becomes "0a", so 32
                        // bytes give 64 characters.
                        fileHash.Append(value.ToString("x2"));
                    }

                    return fileHash.ToString();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the first watched process in enumeration order, with its name as the OS reports
        /// it (original case), or null when none is found or the scan fails.
        /// </summary>
        private static string FindRunningTool()
        {
            if (watchedTools.Count == 0) return null;

            Process[] processes = null;
            try
            {
                processes = Process.GetProcesses();

                foreach (Process process in processes)
                {
                    string name;
                    // Reading ProcessName can throw, for example if the process has exited; such
                    // entries are skipped.
                    try { name = process.ProcessName; }         catch { continue; }

                    if (string.IsNullOrEmpty(name)) continue;

                    if (watchedTools.Contains(name.ToLowerInvariant()))
                    {
                        return name;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Runs on every exit path, including the early return of a match, and disposes
                // every Process object that was fetched.
                if (processes != null)
                {
                    foreach (Process process in processes)
                    {
                        try
                        {
                            process.Dispose();
                        }
                        catch
                        {
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Normalizes each entry by trimming, lowercasing and stripping a leading "0x", then keeps
        /// it only if exactly 64 lowercase hex characters remain. For example, " 0xAB…" with 64 hex
        /// digits after the prefix is stored lowercased without the prefix.
        /// </summary>
        private static HashSet<string> BuildHashSet(string[] values)
        {
            HashSet<string> result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (string value in values)
            {
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                string hash = value.Trim().ToLowerInvariant();

                if (hash.StartsWith("0x"))
                {
                    hash = hash.Substring(2);
                }

                if (hash.Length == 64 && IsLowerHex(hash))
                {
                    result.Add(hash);
                }
            }

            return result;
        }

        /// <summary>
        /// Trims and lowercases each non-empty name; duplicates collapse in the set.
        /// </summary>
        private static HashSet<string> BuildNameSet(string[] values)                                     
        {
            HashSet<string> result = new HashSet<string>(StringComparer.OrdinalIgnoreCase);    

            foreach (string value in values)
            {
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                result.Add(value.Trim().ToLowerInvariant());                                   
            }

            return result;
        }

        /// <summary>
        /// Accepts only 0-9 and a-f, so uppercase input fails; callers lowercase first. An empty
        /// string returns true, which is why BuildHashSet checks the length first.
        /// </summary>
        private static bool IsLowerHex(string text) 
        {
            string value = text;
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                bool isNumber = c >= '0' && c <= '9';
                bool isLower = c >= 'a' && c <= 'f';
                if (!isNumber && !isLower)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
