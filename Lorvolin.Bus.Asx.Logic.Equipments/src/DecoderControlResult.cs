namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// デコーダ制御結果
    /// </summary>
    public enum DecoderControlResult : int
    {
        /// <summary>
        /// Same codes as CameraAudioResult.
        /// </summary>
        Ok = 0,
        Ng = 1,
        TimeOut = 2,
        AnalysisNg = 3,

        // The decoder panels (009, 017) name the accepted result so.
        Success = Ok,
        Normal = Ok,
        // The main operation application's (009) decoder panel and form.
        OK = Ok, Succeed = Ok,
    }
}
