/*
 * Row model for a search result list. It holds local and GMT times, the time zone and summer-time
 * flag, the recorder, camera and event names, free text and stream, and the equipment, camera and
 * channel IDs of the source. The display fields raise PropertyChanged when set, on every
 * assignment. The three IDs are plain properties that bindings are not notified about.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

public class SearchListViewItemViewModel: INotifyPropertyChanged
{
    /// <summary>
    /// These initial values are always replaced, since the only constructor assigns every field.
    /// </summary>
    private DateTime _dateTime = DateTime.MinValue;
    private DateTime _dateGmt = DateTime.MinValue;
    private int _timeZone = -1;
    private bool _summerTime;
    private string _recorderName = string.Empty;
    private string _cameraName = string.Empty;
    private string _eventName = string.Empty;
    private string _text = string.Empty;
    private string _stream = string.Empty;

    /// <summary>
    /// The property shares its name with its type, and C# allows this, so DateTime.MinValue in the
    /// field initializers still resolves to the System type's value.
    /// </summary>
    public DateTime DateTime
    {
        get => _dateTime;
        set
        {
            _dateTime = value;
            OnPropertyChanged(nameof(DateTime));
        }
    }
    public DateTime Gmt
    {
        get => _dateGmt;
        set
        {
            _dateGmt = value;
            OnPropertyChanged(nameof(Gmt));
        }
    }
    public int TimeZone
    {
        get => _timeZone;
        set
        {
            _timeZone = value;
            OnPropertyChanged(nameof(TimeZone));
        }
    }
    public bool SummerTime
    {
        get => _summerTime;
        set
        {
            _summerTime = value;
            OnPropertyChanged(nameof(SummerTime));
        }
    }
    public string RecorderName
    {
        get => _recorderName;
        set
        {
            _recorderName = value;
            OnPropertyChanged(nameof(RecorderName));
        }
    }
    public string CameraName
    {
        get => _cameraName;
        set
        {
            _cameraName = value;
            OnPropertyChanged(nameof(CameraName));
        }
    }
    public string EventName
    {
        get => _eventName;
        set
        {
            _eventName = value;
            OnPropertyChanged(nameof(EventName));
        }
    }
    public string Text
    {
        get => _text;
        set
        {
            _text = value;
            OnPropertyChanged(nameof(Text));
        }
    }
    public string Stream
    {
        get => _stream;
        set
        {
            _stream = value;
            OnPropertyChanged(nameof(Stream));
        }
    }
    public int EquipmentID { get; set; }
    public int CameraID { get; set; }
    public int ChannelId { get; set; }

    /// <summary>
    /// Text and stream default to empty strings, and all arguments go straight into fields, so
    /// construction raises no PropertyChanged.
    /// </summary>
    public SearchListViewItemViewModel(DateTime dateTime, DateTime dateGmt, int timeZone, bool summerTime,
        string recName, string camName, string eventName, int eqID, int camID, int chaID, string text = "", string stream = "")
    {
        _dateTime = dateTime;
        _dateGmt = dateGmt;
        _timeZone = timeZone;
        _summerTime = summerTime;
        _recorderName = recName;
        _cameraName = camName;
        _eventName = eventName;
        _text = text;
        _stream = stream;
        EquipmentID = eqID;
        CameraID = camID;
        ChannelId = chaID;
    }
    public event PropertyChangedEventHandler? PropertyChanged;
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
