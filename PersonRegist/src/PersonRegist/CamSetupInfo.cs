/*
 * Holds the camera connection fields edited in the simple camera setup window and tells bound
 * controls when any of the four string fields changes. Each setter stores the value and then
 * raises PropertyChanged under its own property name, even when the value is unchanged. The SSL
 * flag is a plain property and raises nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PersonRegist
{
    public class CamSetupInfo : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged; // INotifyPropertyChanged の実装
        /// <summary>
        /// CallerMemberName fills in the name of the setter's property, so each setter calls this
        /// with no argument.
        /// </summary>
        private void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _IPAddr = string.Empty;
        public string IPAddr
        {
            get
            {
                return _IPAddr;
            }
            set
            {
                _IPAddr = value;
                RaisePropertyChanged();
            }
        }

        private string _Port = string.Empty;
        /// <summary>
        /// Kept as text so the entry box can hold anything; it is turned into an integer only when
        /// connecting or saving.
        /// </summary>
        public string Port
        {
            get
            {
                return _Port;
            }
            set
            {
                _Port = value;
                RaisePropertyChanged();
            }
        }

        private string _UserName = string.Empty;
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                _UserName = value;
                RaisePropertyChanged();
            }
        }

        private string _PassWD = string.Empty;
        public string PassWD
        {
            get
            {
                return _PassWD;
            }
            set
            {
                _PassWD = value;
                RaisePropertyChanged();
            }
        }

        public bool fSSLUse { get; set; }
    }
}
