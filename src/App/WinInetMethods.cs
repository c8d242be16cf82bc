/*
 * Declares wininet entry points for setting internet options, reading and writing cookies,
 * deleting URL cache entries and cache groups, and setting or clearing per-site cookie decisions.
 * Every declaration sets SetLastError, so after a false return Marshal.GetLastWin32Error reads the
 * failure code. The string-taking calls use the ANSI entry points, except InternetGetCookieEx,
 * whose CharSet.Auto lets the runtime pick the character set. The nested enum gives the values
 * passed to InternetSetPerSiteCookieDecision.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace App
{
    public class WinInetMethods
    {
        /// <summary>
        /// Passed as the option argument of InternetSetOption.
        /// </summary>
        public const int InternetOptionEndBrowserSession = 42;
        /// <summary>
        /// A flag for the flags argument of InternetGetCookieEx.
        /// </summary>
        public const int InternetCookieHttpOnly = 8192;

        [DllImport("wininet.dll", EntryPoint = "InternetSetOption", SetLastError = true)]
        public static extern bool InternetSetOption(IntPtr internetHandle, uint option, IntPtr buffer, uint bufferLength);

        /// <summary>
        /// The caller supplies a StringBuilder buffer and its size; the call writes the cookie text
        /// into the buffer and updates size through the ref.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetGetCookie", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool InternetGetCookie(string url, string cookieName, StringBuilder cookieData, ref uint size);

        [DllImport("wininet.dll", EntryPoint = "InternetGetCookieEx", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetGetCookieEx(string url, string cookieName, StringBuilder cookieData, ref uint size, int flags, IntPtr reserved);

        [DllImport("wininet.dll", EntryPoint = "InternetSetCookie", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool InternetSetCookie(string url, string cookieName, string cookieData);

        [DllImport("wininet.dll", EntryPoint = "DeleteUrlCacheEntry", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool DeleteUrlCacheEntry(string urlName);

        [DllImport("wininet.dll", EntryPoint = "DeleteUrlCacheGroup", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool DeleteUrlCacheGroup(long groupId, uint flags, IntPtr reserved);

        /// <summary>
        /// The decision is marshalled as its underlying int value.
        /// </summary>
        [DllImport("wininet.dll", EntryPoint = "InternetSetPerSiteCookieDecision", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool InternetSetPerSiteCookieDecision(string hostName, CookieDecisionState decision);

        [DllImport("wininet.dll", EntryPoint = "InternetClearAllPerSiteCookieDecisions", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern bool InternetClearAllPerSiteCookieDecisions();

        /// <summary>
        /// Deny and Max share the value 5, so converting 5 back to a name may yield either.
        /// </summary>
        public enum CookieDecisionState : int
        {
            Unset = 0,
            Allow = 1,
            Ask = 2,
            Restrict = 3,
            Degrade = 4,
            Deny = 5,
            Max = 5,
        }
    }
}
