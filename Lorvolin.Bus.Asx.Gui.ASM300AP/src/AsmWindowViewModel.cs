using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// DataContext of the console's windows (MasterWindow, ChildWindow) and of the flyouts and
    /// dialogs they own: the window's scale, which the views bind their ScaleTransform to.
    /// </summary>
    public class AsmWindowViewModel : INotifyPropertyChanged
    {
        private double _scaleX = 1.0;
        private double _scaleY = 1.0;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>横方向の拡大率 (1.0 = 100%)</summary>
        public double ScaleX
        {
            get { return _scaleX; }
            set { if (_scaleX != value) { _scaleX = value; OnPropertyChanged(); } }
        }

        /// <summary>縦方向の拡大率 (1.0 = 100%)</summary>
        public double ScaleY
        {
            get { return _scaleY; }
            set { if (_scaleY != value) { _scaleY = value; OnPropertyChanged(); } }
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
