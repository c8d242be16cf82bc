/*
 * Archive error carrying the fixed code 5.
 */
using System;

namespace Session
{
    /// <summary>
    /// フォーマットにおけるハッシュ値が不一致の存在したときの例外エラーのクラスです。
    /// </summary>
    public class LauncherInitException : App.ArchiveException
    {

        public LauncherInitException() { }

        public LauncherInitException(String message) : base(message) { }

        public LauncherInitException(String message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// 5 is unique among the archive subclasses here, so callers can branch on it.
        /// </summary>
        public override int ErrorCode()
        {
            return 5;
        }

        /// <summary>
        /// Constant text; any constructor message survives only in Message.
        /// </summary>
        public override string ToString()
        {
            return "ハッシュ値が違います";
        }

    } // class
} // namespace
