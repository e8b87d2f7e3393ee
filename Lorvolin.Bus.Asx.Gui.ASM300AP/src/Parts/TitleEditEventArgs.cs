/*
 * Carries routed event data for a title rename: the new and old text, plus a Cancel flag that a
 * handler sets to ask the raiser to undo the rename.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    public class TitleEditEventArgs : RoutedEventArgs
    {
        public string NewTitle { get { return _newText; } }
        public string OldTitle { get { return _oldText; } }

        public bool Cancel { get; set; }

        string _newText = string.Empty;
        string _oldText = string.Empty;

        public TitleEditEventArgs(RoutedEvent e, object sender, string newText, string oldText)
            : base(e, sender)
        {
            _newText = newText;
            _oldText = oldText;
        }
    }
}
