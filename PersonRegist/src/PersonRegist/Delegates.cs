using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PersonRegist
{
    /// <summary>UCCalendorControl: the date or time picker changed.</summary>
    public delegate void ChangeDateTime(object sender, EventArgs e);

    /// <summary>The selected row of a person list changed.</summary>
    public delegate void MySelectionChange(object sender, SelectionChangedEventArgs e);

    /// <summary>UCFaceSelectList: a row was double-clicked.</summary>
    public delegate void MyMouseDoubleClickOnList(object sender, MouseButtonEventArgs e);

    /// <summary>UCFaceSelectList: the row's menu item was chosen.</summary>
    public delegate void MySelAsFilterMenuOnList(object sender, RoutedEventArgs e);

    /// <summary>UCListRegisteredFace: a delete or matching check of a row changed.</summary>
    public delegate void PersonListCheckChange(object sender, EventArgs e);

    /// <summary>UCListRegisteredFace: the list of registered persons has been loaded.</summary>
    public delegate void GetPersonListDone(object sender, EventArgs e);
}
