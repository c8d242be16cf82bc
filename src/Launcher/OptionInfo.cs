/*
 * Wraps one ConfigurationByLauncher as the root object that JsonStore saves and loads. Both the
 * constructor and the deserializing hook create a default configuration, so data with no
 * "ConfigurationByLauncher" entry still yields default settings.
 */
using System.Runtime.Serialization;

namespace Launcher
{
    /// <summary>
    /// ゲーム側で必要な起動設定を入れておくクラスです.
    /// </summary>
    [DataContract]
    public class OptionInfo
    {
        /// <summary>
        /// ゲーム側で必要な起動設定.
        /// </summary>
        [DataMember(Name = "ConfigurationByLauncher")]
        private ConfigurationByLauncher configuration;

        public OptionInfo()
        {
            SetDefaults();
        }

        /// <summary>
        /// デシリアライズ.
        /// </summary>
        [OnDeserializing]
        public void InitializeOnDeserializing(StreamingContext context)
        {
            SetDefaults();
        }

        /// <summary>
        /// オプション情報のデフォルト値の設定.
        /// </summary>
        private void SetDefaults()
        {
            configuration = new ConfigurationByLauncher();
        }

        /// <summary>
        /// ゲーム側で必要な起動設定.
        /// </summary>
        public ConfigurationByLauncher Configuration
        {
            get { return configuration; }
            // The setter discards its value, so Configuration cannot be replaced from outside.
            private set { }
        }
    }
}
