/*
 * Archive error carrying the fixed code 1, the lowest of the archive subclasses shown.
 */
using System;

namespace Session
{
    /// <summary>
    /// サポート外の拡張子（ファイル）のときの例外エラーのクラスです。
    /// </summary>
    public class UnsupportedExtensionException : App.ArchiveException
    {
        public UnsupportedExtensionException() { }

        public UnsupportedExtensionException(String message) : base(message) { }

        public UnsupportedExtensionException(String message, Exception innerException) : base(message, innerException) { }

        public override int ErrorCode()
        {
            return 1;
        }

        /// <summary>
        /// Returns one fixed text; the message, inner exception and stack trace given to Exception
        /// are left out.
        /// </summary>
        public override string ToString()
        {
            return "サポート外の拡張子です";
        }

    } // class
} // namespace
