/*
 * Row model for a list of controller cameras, exposing the camera ID, displayed number, equipment
 * name, camera name and an edit lock to WPF bindings. Those setters raise PropertyChanged on every
 * assignment, even when the value does not change. CameraNum and CameraData are plain properties
 * that do not notify a bound view.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

public class ControllerCameraListViewModel: INotifyPropertyChanged
{
    private int _cameraID;
    /// <summary>
    /// Backing field for IsNotEdit; false until set, which the constructor also states explicitly.
    /// </summary>
    private bool _isNotEdit;
    public int CameraID
    {
        get => _cameraID;
        set
        {
            _cameraID = value;
            OnPropertyChanged(nameof(CameraID));
        }

    }
    public int CameraNum { get; set; }

    private string _dispCameraNum = string.Empty;
    public string DispCameraNum
    {
        get => _dispCameraNum;
        set
        {
            _dispCameraNum = value;
            OnPropertyChanged(nameof(DispCameraNum));
        }
    }

    private string _equipmentName = string.Empty;
    public string EquipmentName
    {
        get => _equipmentName;
        set
        {
            _equipmentName = value;
            OnPropertyChanged(nameof(EquipmentName));
        }

    }
    private string _cameraName = string.Empty;
    public string CameraName
    {
        get => _cameraName;
        set
        {
            _cameraName = value;
            OnPropertyChanged(nameof(CameraName));
        }

    }
    /// <summary>
    /// Settings record behind the row; replacing it does not notify the view.
    /// </summary>
    public ControllerCameraNumberSettingModel CameraData { get; set; }
    
    public bool IsNotEdit
    {
        get => _isNotEdit;
        set
        {
            _isNotEdit = value;
            OnPropertyChanged(nameof(IsNotEdit));
        }
    }
    public ControllerCameraListViewModel()
    {
        _isNotEdit = false;
    }
    
    public event PropertyChangedEventHandler? PropertyChanged;
    /// <summary>
    /// Every setter passes nameof explicitly, so the CallerMemberName default is not relied upon.
    /// </summary>
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
