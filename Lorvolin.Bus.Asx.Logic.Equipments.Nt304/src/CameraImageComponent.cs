/*
 * Fetches one camera image for a channel over an already prepared HttpConnection. It calls the
 * image CGI through CgiSender and casts the download result to a Bitmap. Network failures reported
 * as WebException are logged and turned into a null return, so callers must treat null as "no
 * image".
 */
using System;
using System.Drawing;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// カメラ画像取得コンポーネントクラス
    /// </summary>
    public class CameraImageComponent : ICameraImage, ICommand
    {

        #region メソッド
        /// <summary>
        /// カメラ画像を取得する
        /// </summary>
        /// <param name="connection">[I] HTTP接続情報</param>
        /// <param name="ch">[I] チャンネル番号</param>
        /// <param name="privacyGuard">[I] プライバシーガード</param>
        /// <param name="recCh">[I] レコーダ録画用チャンネル番号</param>
        /// <returns>カメラ画像を含むBitmap</returns>
        public Bitmap GetCameraImage(HttpConnection connection, int ch, bool privacyGuard, int recCh)
        {
            APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraImageComponent.GetCameraImage()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            //CGI引数作成
            String[] args = new string[2];
            // The first argument is the fixed text "640". ScreenPt in the pan-tilt component sends
            // the same 640 with its click coordinates.
            args[0] = "640";     
            //チャンネル
            args[1] = ch.ToString();

            // Only WebException is caught. Any other exception from CallDlCgi reaches the caller,
            // including an InvalidCastException if the result is not a Bitmap.
            try
            {
                // HTTP接続
                return (Bitmap)CgiSender.Instance.CallDlCgi(connection, Nt304Component.CGI_NAME_GET_IMAGE,
                    1f, 30000, null, args);
            }
            catch (System.Net.WebException webEx)
            {
                APLog.Print(Nt304Component.COMPO_NAME, APLog.LogLevel.DEBUG, "CameraImageComponent.GetCameraImage() ★WebException ex=" + webEx.Message);
                return null;
            }
        }
        #endregion
    }
}
