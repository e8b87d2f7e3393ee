using System;
using System.Windows;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages
{
    /// <summary>
    /// Tells the main form that face tracking has ended (isErr: it ended on an error); answers
    /// whether the main form took up the result (ImageAreaUC.MainFormEnableSet).
    /// </summary>
    public delegate bool MainFormEnableSetDelegate(bool isErr);

    /// <summary>
    /// The window shown while the viewer follows the chosen face (ImageAreaUC.StartFaceTrack). The
    /// viewer closes it when tracking ends; when the user closes it first, tracking ends there and the
    /// main form is told through MainFormEnableSet.
    /// </summary>
    public class FaceDetectWindow : Window
    {
        private bool _notifyOnClose = true;

        public MainFormEnableSetDelegate MainFormEnableSet { get; set; }

        public FaceDetectWindow()
        {
            Width = 240;
            Height = 80;
            ResizeMode = ResizeMode.NoResize;
        }

        /// <summary>Closes the window; notifyMainForm false: the caller tells the main form itself.</summary>
        public void Close(bool notifyMainForm)
        {
            _notifyOnClose = notifyMainForm;
            Close();
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            if (_notifyOnClose && MainFormEnableSet != null)
            {
                MainFormEnableSet(false);
            }
        }
    }
}
