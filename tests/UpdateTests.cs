/*
 * Tests the launcher's self-update, in which UpdateService reads a manifest from a signed JSON
 * envelope and stages the manifest's files into a folder. Each test builds real files under its
 * own temp folder and gives Stage manifest entries whose size, SHA-256 or URL it may then spoil.
 * Failed staging must leave no folder, and successful staging writes a .complete file holding the
 * version. Envelopes are signed here with HMAC-SHA256 so that the signed text and the stored
 * payload can differ. The first test also downloads an envelope over HTTP from StandInEnvelope, so
 * it needs a server answering there.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using App;
using Launcher;
using Session;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// The launcher's own update: the signed envelope is read only when its signature holds, and a
    /// manifest's files are staged only when every one of them checks out.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        private const string StandInEnvelope = "http://127.0.0.1:8086/launcher/update.json";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder, and
        /// Dispose deletes it with everything inside.
        /// </summary>
        private readonly string temp = Path.Combine(Path.GetTempPath(), "update-tests-" + Guid.NewGuid().ToString("N"));

        public UpdateTests()
        {
            Directory.CreateDirectory(temp);
        }

        public void Dispose()
        {
            Directory.Delete(temp, true);
        }

        private string Folder
        {
            // This folder is never created here. Only Stage makes it, which lets the failure test
            // check that it does not exist.
            get { return Path.Combine(temp, "staged"); }
        }

        /// <summary>
        /// A real file under the temp folder and its manifest entry: file:// URL, size and SHA-256.
        /// </summary>
        private UpdateFile Source(string path, string text)
        {
            // Size is the UTF-8 byte count, so it matches what Stage reads from disk.
            byte[] data = Encoding.UTF8.GetBytes(text);
            string full = Path.Combine(temp, "source", path);
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            File.WriteAllBytes(full, data);
            using (SHA256 sha256 = SHA256.Create())
            {
                return new UpdateFile { Path = path, Size = data.Length, Sha256 = Hex(sha256.ComputeHash(data)), Url = new Uri(full).AbsoluteUri };
            }
        }

        private static string Hex(byte[] bytes)
        {
            // BitConverter gives "AB-01" for bytes 0xAB and 0x01, and this returns "ab01".
            return BitConverter.ToString(bytes).Replace("-", "").ToLowerInvariant();
        }

        private static byte[] Envelope(string payload, string signedPayload, string key)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key)))
            {
                // The signature covers signedPayload, not payload, so a test can store text that
                // differs from what was signed.
                string signature = Hex(hmac.ComputeHash(Encoding.UTF8.GetBytes(signedPayload)));
                return Encoding.UTF8.GetBytes(JsonStore<UpdateEnvelope>.Serialize(new UpdateEnvelope { Payload = payload, Signature = signature }));
            }
        }

        [Fact]
        public void TheStandInsManifestIsReadAndRealFilesAreStaged()
        {
            UpdateManifest offered;
            using (WebClient client = new WebClient())
            {
                offered = UpdateService.ReadManifest(client.DownloadData(StandInEnvelope));
            }
            Assert.NotNull(offered);
            // The downloaded envelope must verify and carry version 1.0.0.0. A null here means the
            // signature did not hold.
            Assert.Equal("1.0.0.0", offered.Version);

            UpdateManifest manifest = new UpdateManifest { Version = "2.0.0.0", Files = new[] { Source("Launcher.exe", "new exe"), Source("lib/Helper.dll", "new dll") } };
            UpdateService.Stage(manifest, Folder);
            Assert.Equal("new exe", File.ReadAllText(Path.Combine(Folder, "Launcher.exe")));
            Assert.Equal("new dll", File.ReadAllText(Path.Combine(Folder, "lib", "Helper.dll")));
            // The relative path "lib/Helper.dll" becomes a subfolder under Folder.
            Assert.Equal("2.0.0.0", File.ReadAllText(Path.Combine(Folder, ".complete")));
        }

        [Fact]
        public void AnUpdateStagedBesideTheLauncherCountsAsCompleteUntilItIsGone()
        {
            UpdateService.Stage(new UpdateManifest { Version = "2.0.0.0", Files = new[] { Source("Launcher.exe", "new exe") } }, UpdateService.StagingFolder);
            try
            {
                // The deletion sits in finally so the shared staging folder does not survive a
                // failed assertion and affect later runs.
                Assert.True(UpdateService.IsUpdateStaged());
            }
            finally
            {
                Directory.Delete(UpdateService.StagingFolder, true);
            }
            Assert.False(UpdateService.IsUpdateStaged());
        }

        /// <summary>
        /// The second file of the manifest is broken; the first, already written, is removed again.
        /// </summary>
        [Theory]
        [InlineData("size", typeof(LauncherLoadException), 3)]
        [InlineData("sha256", typeof(LauncherInitException), 5)]
        [InlineData("missing", typeof(MissingFileException), 2)]
        [InlineData("extension", typeof(UnsupportedExtensionException), 1)]
        public void ABrokenFileFailsWithItsErrorAndNothingIsStaged(string broken, Type error, int code)
        {
            // Only the extension case renames the file. The other three keep a .dll name and spoil
            // a field below.
            UpdateFile file = Source("extension" == broken ? "notes.txt" : "Helper.dll", "new dll");
            switch (broken)
            {
                // The declared size becomes one byte more than the file's real length.
                case "size": file.Size++; break;
                // This is a well-formed digest that differs from the one computed for the content.
                case "sha256": file.Sha256 = new string('0', 64); break;
                // This URL points at a file that was never written.
                case "missing": file.Url = new Uri(Path.Combine(temp, "source", "gone.dll")).AbsoluteUri; break;
            }
            UpdateManifest manifest = new UpdateManifest { Version = "2.0.0.0", Files = new[] { Source("Launcher.exe", "new exe"), file } };

            Exception e = Record.Exception(delegate { UpdateService.Stage(manifest, Folder); });

            Assert.IsType(error, e);
            // Every expected exception type is cast to ArchiveException, so each must derive from
            // it.
            Assert.Equal(code, ((ArchiveException)e).ErrorCode());
            // Launcher.exe was valid and staged first, so this checks that it was removed again
            // along with the folder.
            Assert.False(Directory.Exists(Folder));
        }

        [Theory]
        [InlineData("intact", true)]
        [InlineData("payload changed after signing", false)]
        [InlineData("signed with another key", false)]
        public void OnlyAnIntactSignedEnvelopeIsRead(string envelope, bool read)
        {
            string payload = "{\"version\":\"2.0.0.0\",\"files\":[],\"notes\":\"\"}";
            byte[] json = Envelope(
                "payload changed after signing" == envelope ? payload.Replace("2.0.0.0", "9.0.0.0") : payload,
                payload,
                "signed with another key" == envelope ? "ANOTHER_KEY" : "YOUR_SIGNING_KEY");

            UpdateManifest manifest = UpdateService.ReadManifest(json);

            // ReadManifest returns null when the signature does not match, not an exception.
            Assert.Equal(read, null != manifest);
            if (read)
            {
                Assert.Equal("2.0.0.0", manifest.Version);
            }
        }
    }
}
