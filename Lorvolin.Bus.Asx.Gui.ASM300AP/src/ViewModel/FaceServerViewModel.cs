/*
 * Groups face camera settings under one server IP address. Children is a List rather than an
 * observable collection, so adding or removing cameras after binding does not update a view; the
 * list is created once and never replaced.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

public class FaceServerViewModel: INotifyPropertyChanged
{
    private List<FaceCameraSettingViewModel> _children = new();
    public string ServerIpAddress { get; set; }

    public List<FaceCameraSettingViewModel> Children
    {
        get => _children;
    }
    public event PropertyChangedEventHandler? PropertyChanged;
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
