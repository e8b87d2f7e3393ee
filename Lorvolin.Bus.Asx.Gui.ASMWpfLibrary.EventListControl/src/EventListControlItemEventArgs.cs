/*
 * Routed event arguments that pass one EventListData entry to handlers. The constructor stores the
 * entry, and the EventListData property returns what was stored.
 */
using EventListData = Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl.EventListControl.EventListData;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl
{
    public class EventListControlItemEventArgs : System.Windows.RoutedEventArgs
    {
        private EventListData _elData;

        public EventListData EventListData => _elData;

        public EventListControlItemEventArgs(System.Windows.RoutedEvent e, EventListData elData) : base(e)
        {
            _elData = elData;
        }
    }
}
