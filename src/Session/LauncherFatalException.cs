/*
 * Archive error with the fixed code 6 and a fixed ToString text, which does not depend on any
 * message passed in.
 */
using System;

namespace Session
{
    /// <summary>
    /// 暗号化しているファイルのテキストキーが異なるときの例外エラーのクラスです。
    /// </summary>
    public class LauncherFatalException : App.ArchiveException
    {

        public LauncherFatalException() { }

        public LauncherFatalException(String message) : base(message) { }

        public LauncherFatalException(String message, Exception innerException) : base(message, innerException) { }

        public override int ErrorCode()
        {
            return 6;
        }

        /// <summary>
        /// Overrides Exception.ToString, so the result never includes the constructor message,
        /// inner exception or stack trace.
        /// </summary>
        public override string ToString()
        {
            return "テキストキーが違います";
        }

    } // class
} // namespace
