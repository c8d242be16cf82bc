using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using App;

namespace Launcher
{
    /// <summary>
    /// One row of KeyConfig: the action, its button and slot, the key or mouse input bound to it
    /// and the row's capture state.
    /// </summary>
    public class KeyConfInfo
    {
        public enum BindState
        {
            Idle,
            Selected,
            Capturing
        }

        private static readonly Color darkBackColor = Color.FromArgb(37, 37, 37);
        private static readonly Color lightBackColor = Color.FromArgb(63, 63, 63);
        private static readonly Color accentColor = Color.FromArgb(255, 102, 0);

        private ItemKind kind;
        private Button button;
        private KeySlot slot;
        private BindState state = BindState.Idle;
        private Keys key = Keys.None;
        private MouseInput extendKey = MouseInput.None;

        public KeyConfInfo(ItemKind kind, Button button, KeySlot slot)
        {
            this.kind = kind;
            this.button = button;
            this.slot = slot;
        }

        public ItemKind Kind()
        {
            return kind;
        }

        public KeySlot Slot()
        {
            return slot;
        }

        public BindState State()
        {
            return state;
        }

        public void SetState(BindState value)
        {
            state = value;
        }

        public Keys Key()
        {
            return key;
        }

        public void SetKey(Keys value)
        {
            key = value;
        }

        public MouseInput ExtendKey()
        {
            return extendKey;
        }

        public void SetExtendKey(MouseInput value)
        {
            extendKey = value;
        }

        /// <summary>
        /// The stored code: the mouse input when the row holds one, otherwise the key code; 0 when
        /// nothing is bound.
        /// </summary>
        public int Code()
        {
            return MouseInput.None != extendKey ? (int)extendKey : (int)key;
        }

        /// <summary>
        /// Codes of 256 and up are mouse inputs, lower codes are keys.
        /// </summary>
        public void SetCode(int code)
        {
            bool isMouseInput = (int)MouseInput.MouseLeft <= code;
            key = isMouseInput ? Keys.None : (Keys)code;
            extendKey = isMouseInput ? (MouseInput)code : MouseInput.None;
        }

        /// <summary>
        /// Shows the bound input's name (a key missing from the table shows its own name) and
        /// colours Selected and Capturing rows.
        /// </summary>
        public void UpdateText(Dictionary<Keys, string> keyNames, Dictionary<MouseInput, string> extendKeyNames)
        {
            if (null == button)
            {
                return;
            }
            string text;
            if (MouseInput.None != extendKey || Keys.None == key)
            {
                text = extendKeyNames.TryGetValue(extendKey, out text) ? text : extendKey.ToString();
            }
            else if (!keyNames.TryGetValue(key, out text))
            {
                text = key.ToString();
            }
            button.Text = text;
            button.BackColor = BindState.Capturing == state ? accentColor : (BindState.Selected == state ? lightBackColor : darkBackColor);
            button.ForeColor = BindState.Capturing == state ? darkBackColor : accentColor;
        }
    }
}
