/*
 * Row model for a licence list with model, type and status text, where each setter raises
 * PropertyChanged so a bound row refreshes when a value is replaced.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

public class LicenceListViewItemViewModel: INotifyPropertyChanged
{

    private string _model = string.Empty;
    public string Model
    {
        get => _model;
        set
        {
            _model = value;
            OnPropertyChanged(nameof(Model));
        }
    }
    private string _type = string.Empty;
    public string Type
    {
        get => _type;
        set
        {
            _type = value;
            OnPropertyChanged(nameof(Type));
        }
    }
    private string _status = string.Empty;
    public string Status
    {
        get => _status;
        set
        {
            _status = value;
            OnPropertyChanged(nameof(Status));
        }
    }

    /// <summary>
    /// Fields are written directly, so no PropertyChanged fires while the row is built, and a null
    /// argument replaces the empty-string default as is.
    /// </summary>
    public LicenceListViewItemViewModel(string model, string type, string status)
    {
        _model = model;
        _type = type;
        _status = status;
    }
    public event PropertyChangedEventHandler? PropertyChanged;
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
