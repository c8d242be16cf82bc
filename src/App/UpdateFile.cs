using System.Runtime.Serialization;

/**
 * UpdateFile
 * One entry of the launcher update manifest: a single launcher component with its
 * path, SHA-256, size and download URL.
 */

namespace App
{
    /// <summary>
    /// One component of the update. Size defaults to 0 when the key is absent.
    /// </summary>
    [DataContract]
    public class UpdateFile
    {
        [DataMember(Name = "path")]
        public string Path = null;

        /// <summary>
        /// SHA-256 of the file, kept as a string.
        /// </summary>
        [DataMember(Name = "sha256")]
        public string Sha256 = null;

        [DataMember(Name = "size")]
        public long Size = 0;

        [DataMember(Name = "url")]
        public string Url = null;
    }
}
