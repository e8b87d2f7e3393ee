/*
 * Plain data row holding a recorder name, a result status and a count, all as strings. It does not
 * implement INotifyPropertyChanged, so values changed later are not pushed to a bound grid.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel
{
    /// <summary>
    /// SAerchDataUserControlで使用するViewModelクラス
    /// </summary>
    class SearchResultDataGridViewModel
    {
        private string _recorderName;
        /// <summary>
        /// DataGrid構成を提供する
        /// </summary>
        public string? Recorder
        {
            get => _recorderName;
            set => _recorderName = value;
        }
        private string _resultStatus;
        public string? Status
        {
            get => _resultStatus;
            set => _resultStatus = value;
        }
        /// <summary>
        /// The count is kept as text exactly as passed in; no number is parsed.
        /// </summary>
        private string _dataCount;
        public string? Count
        {
            get => _dataCount;
            set => _dataCount = value;
        }
        /// <summary>
        /// SAerchDataUserControlで使用するViewModelクラス
        /// </summary>
        /// <param name="recorderName">レコーダー名</param>
        /// <param name="resultStatus">データ取得ステータス結果</param>
        /// <param name="dataCount">件数</param>
        public SearchResultDataGridViewModel(string recorderName, string resultStatus, string dataCount)
        {
            _recorderName = recorderName;
            _resultStatus = resultStatus;
            _dataCount = dataCount;
        }
    }
}
