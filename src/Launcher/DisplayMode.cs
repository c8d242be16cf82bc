using System.Runtime.Serialization;
using Launcher.Properties;

namespace Launcher
{
    /// <summary>
    /// フルスクリーン解像度. A new mode holds the default resolution from the resources.
    /// </summary>
    [DataContract]
    public class DisplayMode
    {
        [DataMember(Name = "Width")]
        public int Width;

        [DataMember(Name = "Height")]
        public int Height;

        [DataMember(Name = "RefreshRate")]
        public int RefreshRate;

        public DisplayMode()
        {
            Width = int.Parse(Resources.kResolutionDefaultWidth);
            Height = int.Parse(Resources.kResolutionDefaultHeight);
            RefreshRate = int.Parse(Resources.kDefaultDisplayHz);
        }
    }

    /// <summary>
    /// The display modes that the native helper enumerates, as its JSON names them.
    /// </summary>
    [DataContract]
    public class DisplayModeList
    {
        [DataMember(Name = "DisplayModes")]
        public DisplayMode[] DisplayModes;
    }
}
