// Stand-in for WPF's System.Windows.Input.Keyboard, which Mono lacks. Compiled into the program;
// it answers the main menu's Ctrl+Alt checks from Windows Forms' Control.ModifierKeys.
using System.Windows.Forms;

namespace System.Windows.Input
{
    internal enum Key
    {
        LeftCtrl,
        LeftAlt
    }

    internal static class Keyboard
    {
        public static bool IsKeyDown(Key key)
        {
            Keys modifier = key == Key.LeftCtrl ? Keys.Control : Keys.Alt;
            return (Control.ModifierKeys & modifier) == modifier;
        }
    }
}
