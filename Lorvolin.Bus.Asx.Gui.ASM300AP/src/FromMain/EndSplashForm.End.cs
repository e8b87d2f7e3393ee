namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// The console's end job on the end screen it builds from the main operation application's
    /// (009) source (EndSplashForm.cs, .Designer.cs), as the console's own copy
    /// (src/FromMain/EndSplashForm.cs, left out) did it: the live viewers (asm300liveIP) are
    /// closed and the user logged off; the console writes its maintenance data itself after the
    /// screen (App).
    /// </summary>
    public partial class EndSplashForm
    {
        /// <summary>
        /// Runs off the UI thread, so anything it touches must not need the form's controls.
        /// </summary>
        private void EndFunction()
        {
            ASM300AP.App.CheckLiveIP();

            if (_asLogicMain != null)
            {
                _asLogicMain.AfterLogOff();
            }
        }
    }
}
