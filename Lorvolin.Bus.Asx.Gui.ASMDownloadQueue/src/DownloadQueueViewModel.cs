/*
 * Holds one row of the download queue for data binding: each property setter stores a new value
 * only when it differs from the old one and then raises PropertyChanged with that property's name,
 * so bound views refresh only on real changes. RecordDataCollection is the observable list of
 * those rows, reporting added and removed rows while each row reports its own edits.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    #region Classes

    public class DownloadQueueViewModel : INotifyPropertyChanged
    {
        #region Member Definitions

        #region Private

        private bool _isChecked = false;
        private string _recorderName = "";
        private string _cameraName = "";
        private string _fileName = "";
        /// <summary>
        /// Starts as the enum's default value, since no initializer is given.
        /// </summary>
        private DownloadInformationModel.DownloadResults _result;
        private string _id = "";

        #endregion

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region Methods

        #region Protected

        /// <summary>
        /// Does nothing when no handler is subscribed; a caller that omits the name gets its own
        /// member name.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #endregion

        #region Properties

        #region Public

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged("IsChecked");
                }
            }
        }

        public string RecorderName
        {
            get => _recorderName;
            set
            {
                // string.Compare is culture-sensitive and accepts null, so assigning null over the
                // initial empty string counts as a change and raises the event.
                if (string.Compare(_recorderName, value) != 0)
                {
                    _recorderName = value;
                    OnPropertyChanged("RecorderName");
                }
            }
        }

        public string CameraName
        {
            get => _cameraName;
            set
            {
                if (string.Compare(_cameraName, value) != 0)
                {
                    _cameraName = value;
                    OnPropertyChanged("CameraName");
                }
            }
        }

        public string FileName
        {
            get => _fileName;
            set
            {
                if (string.Compare(_fileName, value) != 0)
                {
                    _fileName = value;
                    OnPropertyChanged("FileName");
                }
            }
        }

        public DownloadInformationModel.DownloadResults Result
        {
            get => _result;
            set
            {
                // Compared with the enum's equality, so setting the same result again raises
                // nothing.
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged("Result");
                }
            }
        }

        public string Id
        {
            get => _id;
            set
            {
                if (string.Compare(_id, value) != 0)
                {
                    _id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Adds no members of its own; all behaviour comes from ObservableCollection.
    /// </summary>
    public class RecordDataCollection : ObservableCollection<DownloadQueueViewModel>
    {

    }
    
    #endregion
}
