using System;
using System.Windows.Forms;

namespace Obviren
{
    /// <summary>
    /// A key as the hook names it (HookKey, e.KeyCode.ToString()), for the global hotkeys kept in
    /// settings.xml and for the keys the recorder writes.
    /// </summary>
    [Serializable]
    public class Key
    {
        public string Name = "";
        public string KeyChar = "";
        public string HookKey = "";
        public bool IsKeyPress;
        public bool IsKeyDown;
        public bool IsKeyUp;
        public bool RecordedDown;
        public int PressMS;
        public string UID = "";

        public static Key New(string name, string keyChar, string hookKey, bool isKeyPress, bool isKeyDown, bool isKeyUp, bool recordedDown, int pressMS, string uid)
        {
            return new Key
            {
                Name = name,
                KeyChar = keyChar,
                HookKey = hookKey,
                IsKeyPress = isKeyPress,
                IsKeyDown = isKeyDown,
                IsKeyUp = isKeyUp,
                RecordedDown = recordedDown,
                PressMS = pressMS,
                // the recorder writes the uid as the third word of a key line
                UID = uid == "" ? Utilities.GUIDShort() : uid
            };
        }

        /// <summary>
        /// With au3 true: the key's AutoIt Send name in braces, or "" when it has none. With au3
        /// false: the form shown to a person, the key's character, else its name.
        /// Keys are matched on their value, since one key has several names (Enter and Return).
        /// </summary>
        public static string HookKeyConvert(string hookKey, bool au3 = false)
        {
            Keys key;
            if (hookKey == "" || !Enum.TryParse(hookKey, out key) || !Enum.IsDefined(typeof(Keys), key))
            {
                return au3 ? "" : hookKey;
            }

            string character = KeyCharacter(key);
            if (!au3)
            {
                return character != "" ? character : key.ToString();
            }
            if (key >= Keys.A && key <= Keys.Z)
            {
                return "{" + character.ToLower() + "}";
            }
            if (character != "")
            {
                return "{" + character + "}";
            }
            if (key >= Keys.F1 && key <= Keys.F24)
            {
                return "{" + key.ToString() + "}";
            }
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return "{NUMPAD" + (int)(key - Keys.NumPad0) + "}";
            }
            switch (key)
            {
                case Keys.Enter: return "{ENTER}";
                case Keys.Space: return "{SPACE}";
                case Keys.Tab: return "{TAB}";
                case Keys.Back: return "{BACKSPACE}";
                case Keys.Delete: return "{DELETE}";
                case Keys.Insert: return "{INSERT}";
                case Keys.Escape: return "{ESC}";
                case Keys.Up: return "{UP}";
                case Keys.Down: return "{DOWN}";
                case Keys.Left: return "{LEFT}";
                case Keys.Right: return "{RIGHT}";
                case Keys.Home: return "{HOME}";
                case Keys.End: return "{END}";
                case Keys.PageUp: return "{PGUP}";
                case Keys.PageDown: return "{PGDN}";
                case Keys.CapsLock: return "{CAPSLOCK}";
                case Keys.Multiply: return "{NUMPADMULT}";
                case Keys.Add: return "{NUMPADADD}";
                case Keys.Subtract: return "{NUMPADSUB}";
                case Keys.Divide: return "{NUMPADDIV}";
                case Keys.Decimal: return "{NUMPADDOT}";
                case Keys.Shift: case Keys.ShiftKey: case Keys.LShiftKey: case Keys.RShiftKey: return "{SHIFT}";
                case Keys.Control: case Keys.ControlKey: case Keys.LControlKey: case Keys.RControlKey: return "{CTRL}";
                case Keys.Alt: case Keys.Menu: case Keys.LMenu: case Keys.RMenu: return "{ALT}";
                case Keys.LWin: case Keys.RWin: return "{WIN}";
            }
            return "";
        }

        /// <summary>
        /// The character a letter, digit or punctuation key types, else "".
        /// </summary>
        static string KeyCharacter(Keys key)
        {
            if (key >= Keys.A && key <= Keys.Z)
            {
                return key.ToString();
            }
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return ((int)(key - Keys.D0)).ToString();
            }
            switch (key)
            {
                case Keys.OemOpenBrackets: return "[";
                case Keys.OemCloseBrackets: return "]";
                case Keys.OemPipe: return "\\";
                case Keys.OemMinus: return "-";
                case Keys.Oemplus: return "=";
                case Keys.Oemcomma: return ",";
                case Keys.OemPeriod: return ".";
                case Keys.OemQuestion: return "/";
                case Keys.OemSemicolon: return ";";
                case Keys.OemQuotes: return "'";
            }
            return "";
        }
    }
}
