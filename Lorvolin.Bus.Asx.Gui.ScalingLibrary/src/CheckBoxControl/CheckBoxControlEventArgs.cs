/*
 * Adds a string tag to routed event data so CheckedChanged handlers of CheckBoxControl can tell
 * which check box changed; the tag is fixed at construction and read-only afterwards.
 */
#region using

using System.Windows;

#endregion

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl
{
    public class CheckBoxControlEventArgs : RoutedEventArgs
    {
        #region Declarations

        private string _cbTag;

        #endregion

        #region Constructor
        public CheckBoxControlEventArgs(RoutedEventArgs e, string cbTag)
        {
            _cbTag = cbTag;
        }
        #endregion

        #region Properties
        public string Tag
        {
            get { return _cbTag; }
        }
        #endregion
    }
}
