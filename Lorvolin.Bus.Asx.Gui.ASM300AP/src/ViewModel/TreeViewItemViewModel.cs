/*
 * Node of a tree view: a title, several IDs and a list of child nodes of the same type, so trees
 * of any depth are built by filling Children. Visibility and IsExpanded raise PropertyChanged so
 * code can hide or expand a bound node; the title and IDs do not notify.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;

public class TreeViewItemViewModel: INotifyPropertyChanged
{
    private Visibility _visibility;
    private bool _isExpanded;
    public String? Title { get; set; }
    public int EquipmentID { get; set; }
    public int CameraID { get; set; }
    public int GroupID { get; set; }
    public int SequenceID { get; set; }
    public int MapID { get; set; }
    public int ID { get; set; }
    public Visibility Visibility
    {
        get => _visibility;
        set
        {
            _visibility = value;
            OnPropertyChanged(nameof(Visibility));
        }
    }

    public bool IsExpanded
    {
        get => _isExpanded;
        set
        {
            _isExpanded = value;
            OnPropertyChanged(nameof(IsExpanded));
        }
    }

    /// <summary>
    /// The list is created once with the node and only its contents change; as a List it does not
    /// tell a view about added or removed children.
    /// </summary>
    public List<TreeViewItemViewModel> Children
    {
        get => _children;
    }
    
    private List<TreeViewItemViewModel> _children = new ();

    public TreeViewItemViewModel()
    {
    }
    
    #region INotifyPropertyChanged Interface
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
  
    #endregion
}
