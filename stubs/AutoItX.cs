// Stand-in for AutoIt's AutoItX, the input-sending Windows DLL, which does not run here.
// MouseMove moves the pointer; every call writes one line on standard output naming the call and
// its arguments, so a run shows what playback sent.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AutoIt
{
    public static class AutoItX
    {
        public static int MouseMove(int x, int y, int speed)
        {
            Cursor.Position = new Point(x, y);
            Console.WriteLine("AutoItX.MouseMove " + x + " " + y + " " + speed);
            return 1;
        }

        public static int MouseDown(string button)
        {
            Console.WriteLine("AutoItX.MouseDown " + button);
            return 1;
        }

        public static int MouseUp(string button)
        {
            Console.WriteLine("AutoItX.MouseUp " + button);
            return 1;
        }

        public static void Send(string keys, int mode)
        {
            Console.WriteLine("AutoItX.Send " + keys + " " + mode);
        }
    }
}
