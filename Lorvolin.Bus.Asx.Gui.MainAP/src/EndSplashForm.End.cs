namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// エンド画面: this program's end job. The screen itself (EndSplashForm.cs, .Designer.cs) is
    /// built into the console (017) too, which does its own end job there
    /// (017 src/FromMain/EndSplashForm.End.cs).
    /// </summary>
    public partial class EndSplashForm
    {
        #region プライベートメソッド

        /// <summary>
        /// LiveMonitor起動終了、LogOFF処理、DB切断
        /// </summary>
        private void EndFunction()
        {
            // LiveMonitorの終了
            Program.CloseLiveMonitor();

            // Null when the parameterless constructor was used; then only the live view is closed.
            if(null != _asLogicMain)
            {
                // Order matters: log off first, then write maintenance data, then disconnect the
                // database last.
                _asLogicMain.AfterLogOff();

                // メンテナンスデータ出力
                MaintenanceData.Instance.WriteMaintenanceData();

                // ログオフに伴うDB切断
                _asLogicMain.Uninitialize();
            }
        }

        #endregion
    }
}
