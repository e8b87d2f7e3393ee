/*
 * Flattens an SD stream network error event into one comma-separated text record and sends it with
 * SendMessageString on one of two message IDs, chosen by the monitor index. The three
 * particular-person menu handlers each put a different selection code (1, 2 or 3) into
 * uiaImageArea.ParticularPersonMenuSelect, then call cmnFaceImageSelect_Click twice and reset the
 * code to 0 after each call.
 */
using System;

using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Assert;    //■拡張サーバ連携_V3.3.0_No1
using Lorvolin.Bus.Asx.FW.Common;    //■拡張サーバ連携_V3.3.0_No1
using Lorvolin.Bus.Asx.Logic.Equipments;    //■拡張サーバ連携_V3.3.0_No1
using Lorvolin.Bus.Asx.Logic.Equipments.Common;    //<修正箇所:S04> 

using Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    // 拡張サーバ連携_V3.3.0_No1
    partial class LiveMainFormIP : Form
    {
        #region SDストリーム通信エラーイベントからのコールバック
        /// <summary>
        /// SDストリームからの通信エラーイベント発生時にコールされる
        /// </summary>
        /// <param name="e">ネットワーク通信エラー情報</param>
        public void SDStreamError(NetworkErrorEventArgs e)
        {
            // 画面が占有している共有メモリに対して、エラー情報を送る
            string outMessage = "";

            // NetworkErrorEventArgsからエラー情報を抜き出して、
            // エラー情報をカンマ区切で一つの文字列へ

            outMessage = e.EquipmentId.ToString("d") + ",";
            // The record has 14 fields in a fixed order: equipment ID, camera ID, message ID,
            // error code, seven GMT time parts, time zone, summer-time flag and execution status.
            // For example, equipment 3 and camera 12 give the prefix "3,12,".
            outMessage = outMessage + e.CameraId.ToString("d") + ",";
            outMessage = outMessage + e.MessageId + ",";
            // The enum is cast to int so the receiver gets its numeric value rather than its name.
            outMessage = outMessage + ((int)e.NetworkErrorInfo).ToString("d") + ",";
            // GMT時刻
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Year.ToString("d") + ",";
            // The "d" format adds no zero padding, so month 3 is written as "3", not "03". The
            // receiver must split on commas rather than read fixed positions.
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Month.ToString("d") + ",";
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Day.ToString("d") + ",";
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Hour.ToString("d") + ",";
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Minute.ToString("d") + ",";
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Second.ToString("d") + ",";
            outMessage = outMessage + e.RiseNetworkErrorTime.Gmt.Millisecond.ToString("d") + ",";
            // TimeZone
            outMessage = outMessage + e.RiseNetworkErrorTime.TimeZone.ToString("d") + ",";
            // サマータイムフラグ
            if (e.RiseNetworkErrorTime.Summertime) { outMessage = outMessage + "1" + ","; }
            else { outMessage = outMessage + "0" + ","; }

            // アプリケーションの実行状態
            if (e.ApplicationExecutionStatus) { outMessage = outMessage + "1"; }
            else { outMessage = outMessage + "0"; }

            // 画面番号より使用する拡張メモリを選択
            if (_LiveMonitorIdx == 11)
            {
                // 操作用画面
                SendMessageString(WMP_MONI_C_FULL_SD_STREAM_ERR, outMessage);
            }
            else
            {
                // Both branches send the same string; only the message ID differs. The last field
                // has no trailing comma, so the record holds 13 commas.
                SendMessageString(WMP_MONI_C_SD_STREAM_ERR, outMessage);
            }
        }
        #endregion

        //<修正箇所:S04>
        #region 個人絞込グラフフィルタ

        /// <summary>
        /// 「個人絞込グラフ設定」クリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void cmnParticularPersonQuickSearch_Click(object sender, EventArgs e)
        {
            // The selection code is 1 only during the first cmnFaceImageSelect_Click call. The
            // loop then resets it to 0, so the second call runs with code 0 and no code remains
            // set after the handler returns.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★" + "cmnParticularPersonQuickSearch_Click()");

            // 個人絞込グラフ設定
            uiaImageArea.ParticularPersonMenuSelect = 1;

            // 全ての顔画像に対して
            for (int i = 0; i < 2; i++)
            {
                // 顔画像選択クリック時処理
                cmnFaceImageSelect_Click(null, null);

                // メニュー選択状態を解除
                uiaImageArea.ParticularPersonMenuSelect = 0;

            }

        }

        /// <summary>
        /// 「フィルタ個人登録 #1 設定」クリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void cmnParticularPersonSetFilter1_Click(object sender, EventArgs e)
        {
            // Uses the same pattern as the quick-search handler, but with selection code 2 for the
            // first pass and 0 for the second.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★" + "cmnParticularPersonSetFilter1_Click()");

            // フィルタ個人登録 #1 設定
            uiaImageArea.ParticularPersonMenuSelect = 2;

            // 全ての顔画像に対して
            for (int i = 0; i < 2; i++)
            {
                // 顔画像選択クリック時処理
                cmnFaceImageSelect_Click(null, null);

                // メニュー選択状態を解除
                uiaImageArea.ParticularPersonMenuSelect = 0;

            }
        }

        /// <summary>
        /// 「フィルタ個人登録 #2 設定」クリック
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void cmnParticularPersonSetFilter2_Click(object sender, EventArgs e)
        {
            // Uses the same pattern with selection code 3 for the first pass. The code is back at
            // 0 when the handler returns.
            APLog.Print("LiveMainFormIP", APLog.LogLevel.Error, "★★★" + "cmnParticularPersonSetFilter2_Click()");

            // フィルタ個人登録 #2 設定
            uiaImageArea.ParticularPersonMenuSelect = 3;

            // 全ての顔画像に対して
            for (int i = 0; i < 2; i++)
            {
                // 顔画像選択クリック時処理
                cmnFaceImageSelect_Click(null, null);

                // メニュー選択状態を解除
                uiaImageArea.ParticularPersonMenuSelect = 0;

            }
        }

        #endregion

    }
}
