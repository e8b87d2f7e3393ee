/*
 * Item model for a thumbnail list part: a timestamp string, the image object for that timestamp, a
 * check state and a reference to a view object. The first three raise PropertyChanged when set,
 * while View is stored without notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

/// <summary>
/// サムネイル一覧パーツのViewModelクラス。
/// </summary>
public class ThumbnailListPartViewModel : INotifyPropertyChanged
{
    private string _thumbnailTime;
    private object _axForthumbNailImage;
    private bool _isChecked;
    private object _view;

    /// <summary>
    /// PropertyChangedイベント処理を行う
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Each setter passes nameof explicitly, so the CallerMemberName default is not relied upon.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// サムネイル情報であるタイムスタンプを保持する
    /// </summary>
    public string ThumbnailTime
    {
        get => _thumbnailTime;
        set
        {
            _thumbnailTime = value;
            OnPropertyChanged(nameof(ThumbnailTime));
        }
    }
    /// <summary>
    /// タイムスタンプに対応するサムネイル画像を保持する
    /// </summary>
    public object ActiveXForThumbNailImage
    {
        get => _axForthumbNailImage;
        set
        {
            _axForthumbNailImage = value;
            OnPropertyChanged(nameof(ActiveXForThumbNailImage));
        }
    }
    /// <summary>
    /// チェックボックスのチェック状態を保持する
    /// </summary>
    public bool IsChecked
    {
        get => _isChecked;
        set
        {
            _isChecked = value;
            OnPropertyChanged(nameof(IsChecked));
        }
    }

    /// <summary>
    /// ViewModelのインスタンスを格納する。
    /// （ViotationViewからのPropertyChangedイベント処理に使用する）
    /// </summary>
    public object View
    {
        get => _view;
        set
        {
            _view = value;
        }
    }
}
