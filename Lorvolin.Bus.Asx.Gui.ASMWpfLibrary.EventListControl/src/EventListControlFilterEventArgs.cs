/*
 * Routed event arguments carrying a filter name, a column index and an after-count. The
 * constructor sets all three once, and the read-only properties return them unchanged.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl
{
    public class EventListControlFilterEventArgs : System.Windows.RoutedEventArgs
    {
        private String _filter;
        private Int32 _column;
        private Int32 _afterCount;

        public String FilterName => _filter;

        public Int32 FilterColumn => _column;

        public Int32 AfterCount => _afterCount;

        public EventListControlFilterEventArgs(System.Windows.RoutedEvent e, String filter, Int32 column,
            Int32 afterCount) : base(e)
        {
            _filter = filter;
            _column = column;
            _afterCount = afterCount;
        }
    }
}
