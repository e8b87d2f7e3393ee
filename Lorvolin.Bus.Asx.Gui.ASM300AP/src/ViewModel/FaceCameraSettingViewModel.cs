/*
 * Holds one face camera's settings for display: channel, names, pan-tilt type with its choice
 * table, a target list with the selected value, IP address and channel ID. Every member is a plain
 * auto-property that does not raise PropertyChanged, so a bound view is not told of later changes.
 */
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

public class FaceCameraSettingViewModel: INotifyPropertyChanged
{
    public int CH { get; set; }
    public string CameraName { get; set; }
    public string DispCatalogName { get; set; }
    public int PanTiltType { get; set; }
    public DataTable PantiltCmb { get; set; }
    public IList GetTarget { get; set; }
    public int SelectedTargetValue { get; set; }
    
    public string IpAddress { get; set; }
    public int ChannelId { get; set; }
    public event PropertyChangedEventHandler? PropertyChanged;
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
