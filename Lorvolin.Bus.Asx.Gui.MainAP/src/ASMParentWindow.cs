/*
 * Declares three parameterless delegate types for the alarm image form: one returns an int display
 * count, and two return nothing.
 */
using System.Windows;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public delegate int AlarmImageFormDisplayCount();

    public delegate void AlarmImageFormDisplayCountAdd();

    internal delegate void AlarmImageFormOutputNotification();
}
