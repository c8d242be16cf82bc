/*
 * Archive error carrying the fixed code 2.
 */
using System;

namespace Session
{
    /// <summary>
    /// 指定のファイルが見つからないときの例外エラーのクラスです。
    /// </summary>
    public class MissingFileException : App.ArchiveException
    {

        public MissingFileException() { }

        public MissingFileException(String message) : base(message) { }

        public MissingFileException(String message, Exception innerException) : base(message, innerException) { }

        /// <summary>
        /// Returned as-is; nothing in the constructors can change it.
        /// </summary>
        public override int ErrorCode()
        {
            return 2;
        }

        /// <summary>
        /// Overrides Exception.ToString with a constant, so the constructor message appears only
        /// through Message.
        /// </summary>
        public override string ToString()
        {
            return "ファイルが見つかりません";
        }

    } // class
} // namespace
