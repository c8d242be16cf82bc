using System.Runtime.InteropServices;

namespace App
{
    /// <summary>
    /// user32 key state.
    /// </summary>
    public class NativeKeys
    {
        /// <summary>
        /// The high bit (0x8000) is set while the key is down.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
        public static extern short GetAsyncKeyState(int virtualKey);
    }
}
