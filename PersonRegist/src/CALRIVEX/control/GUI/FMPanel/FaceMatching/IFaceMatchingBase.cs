using System;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>The window that hosts the face-matching panel (UCFaceMatchingBase).</summary>
    public interface IFaceMatchingBase
    {
        event VideoControlEventHandler VideoControl;
        event EventHandler FaceMatchingAlarmEvent;
    }
}
