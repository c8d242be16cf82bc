using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

/**
 * UpdateManifest
 * The launcher update model: version, files and notes.
 */

namespace Launcher
{
    /// <summary>
    /// Maps the JSON keys version, files and notes; missing keys stay null.
    /// </summary>
    [DataContract]
    public class UpdateManifest
    {
        [DataMember(Name = "version")]
        public string Version = null;

        [DataMember(Name = "files")]
        public App.UpdateFile[] Files = null;

        [DataMember(Name = "notes")]
        public string Notes = null;
    }
}
