/*
 * Archive error carrying the fixed code 3, built through the same three forwarding constructors.
 */
using System;

namespace Session
{
    /// <summary>
    /// ファイルサイズが不正のときの例外エラーのクラスです。
    /// </summary>
    public class LauncherLoadException : App.ArchiveException
    {

        public LauncherLoadException() { }

        public LauncherLoadException(String message) : base(message) { }

        public LauncherLoadException(String message, Exception innerException) : base(message, innerException) { }

        public override int ErrorCode()
        {
            return 3;
        }

        /// <summary>
        /// Ignores Message and the stack trace, returning the same text for every instance.
        /// </summary>
        public override string ToString()
        {
            return "ファイルサイズが不正です";
        }

    } // class
} // namespace
