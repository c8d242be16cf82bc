/*
 * Archive error with code 4; like its siblings, it only adds a code and a fixed display text.
 */
using System;

namespace Session
{
    /// <summary>
    /// 暗号化しているファイルのフォーマットが異なるときの例外エラーのクラスです。
    /// </summary>
    public class LauncherStateException : App.ArchiveException
    {

        public LauncherStateException() { }

        public LauncherStateException(String message) : base(message) { }

        public LauncherStateException(String message, Exception innerException) : base(message, innerException) { }

        public override int ErrorCode()
        {
            return 4;
        }

        /// <summary>
        /// Always the same text, even when a message or inner exception was supplied.
        /// </summary>
        public override string ToString()
        {
            return "暗号化状態でのフォーマットが違います";
        }

    } // class
} // namespace
