using System.Runtime.Serialization;

/**
 * UpdateEnvelope
 * The signed wrapper around the update manifest: {payload, signature}.
 */

namespace Launcher
{
    /// <summary>
    /// Signed wrapper: the JSON keys are payload and signature.
    /// </summary>
    [DataContract]
    public class UpdateEnvelope
    {
        [DataMember(Name = "payload")]
        public string Payload = null;

        [DataMember(Name = "signature")]
        public string Signature = null;
    }
}
