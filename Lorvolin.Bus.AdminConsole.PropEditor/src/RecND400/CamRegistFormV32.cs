namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// 録画機編集:カメラ登録画面 フォーム Ver.3.2 (Ver.3.2-4.1: PageRecCamRegistV32)
    /// Ver.4.3のフォームからペアリングカメラを除いたもの。レート・解像度・画質までを登録する
    /// </summary>
    public class CamRegistFormV32 : CamRegistFormV43
    {
        /// <summary>
        /// ペアリングカメラ(474)はVer.4.3から
        /// </summary>
        protected override bool HasPairingCam
        {
            get { return false; }
        }
    }
}
