/*
 * Abstract root for archive errors: each concrete subclass reports a fixed integer through
 * ErrorCode, and the constructors only pass a message and inner exception on to Exception.
 */
using System;

namespace App
{
    /// <summary>
    /// 例外エラーのクラスです。
    /// </summary>
    public abstract class ArchiveException : Exception
    {

        /// <summary>
        /// エラーコードを返します。
        /// </summary>
        public abstract int ErrorCode();

        public ArchiveException() { }

        public ArchiveException(String message) : base(message) { }

        public ArchiveException(String message, Exception innerException) : base(message, innerException) { }

    }// class.

} // namespace.
