// Stand-in for MouseKeyboardLibrary's MouseHook and KeyboardHook, the system-wide low-level
// Windows hooks, which do not run here. It sees the input that reaches this program's own windows
// instead: a message filter, added on Start and removed on Stop, that lets every message through
// and raises the hook's events from the keyboard and mouse messages.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MouseKeyboardLibrary
{
    /// <summary>A hook: a message filter that Start adds and Stop removes.</summary>
    public abstract class Hook : IMessageFilter
    {
        public void Start()
        {
            Application.AddMessageFilter(this);
        }

        public void Stop()
        {
            Application.RemoveMessageFilter(this);
        }

        public abstract bool PreFilterMessage(ref Message m);
    }

    public class MouseHook : Hook
    {
        public event MouseEventHandler MouseMove;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;

        public override bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x200: Raise(MouseMove, MouseButtons.None, 0, 0); break;      // WM_MOUSEMOVE
                case 0x201: Raise(MouseDown, MouseButtons.Left, 1, 0); break;      // WM_LBUTTONDOWN
                case 0x202: Raise(MouseUp, MouseButtons.Left, 1, 0); break;        // WM_LBUTTONUP
                case 0x204: Raise(MouseDown, MouseButtons.Right, 1, 0); break;     // WM_RBUTTONDOWN
                case 0x205: Raise(MouseUp, MouseButtons.Right, 1, 0); break;       // WM_RBUTTONUP
                case 0x207: Raise(MouseDown, MouseButtons.Middle, 1, 0); break;    // WM_MBUTTONDOWN
                case 0x208: Raise(MouseUp, MouseButtons.Middle, 1, 0); break;      // WM_MBUTTONUP
                case 0x20A: Raise(MouseWheel, MouseButtons.None, 0, (short)(m.WParam.ToInt64() >> 16)); break; // WM_MOUSEWHEEL
            }
            return false;
        }

        private void Raise(MouseEventHandler handler, MouseButtons button, int clicks, int delta)
        {
            if (handler != null)
            {
                Point position = Control.MousePosition;
                handler(this, new MouseEventArgs(button, clicks, position.X, position.Y, delta));
            }
        }
    }

    public class KeyboardHook : Hook
    {
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;

        public override bool PreFilterMessage(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x100: // WM_KEYDOWN
                case 0x104: // WM_SYSKEYDOWN
                    if (KeyDown != null) KeyDown(this, new KeyEventArgs((Keys)m.WParam.ToInt32() | Control.ModifierKeys));
                    break;
                case 0x101: // WM_KEYUP
                case 0x105: // WM_SYSKEYUP
                    if (KeyUp != null) KeyUp(this, new KeyEventArgs((Keys)m.WParam.ToInt32() | Control.ModifierKeys));
                    break;
                case 0x102: // WM_CHAR
                    if (KeyPress != null) KeyPress(this, new KeyPressEventArgs((char)m.WParam.ToInt32()));
                    break;
            }
            return false;
        }
    }
}
