/*
 * Sends control commands to a decoder over HTTP CGI requests. Each public method chooses a CGI
 * name from its area, state or command argument, builds a positional string array of parameters,
 * and posts it through ControlCgiSender.PostEquipmentCgiRet. The host, port, credentials, proxy,
 * health check result, SSL flag and authentication method are read from the wrapped
 * DecoderComponent on every call. The bool methods return true only when a reply object came back
 * with Result Ok, while ChangeScreen and GetStatus return the reply itself and turn a missing
 * reply into a TimeOut result. Every request overwrites the shared _error field with the sender's
 * error code, so it only reflects the most recent request. An area outside 0 to 5, or an unknown
 * state or play command, throws a plain Exception before anything is sent.
 */
using System;
using System.Globalization;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// Decoder機器制御クラスです。
    /// </summary>
    public class DecoderControlComponent : IDecoderControl, ICommand
    {
        /// <summary>CGIパラメータ付加文字列</summary>
        private const string ADD_PARAM_TIMEF = "&TIMEF=";

        #region    コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="equipment">Decoder機器クラスのインスタンス</param>
        public DecoderControlComponent(IEquipment equipment)
        {
            // The cast below makes construction fail with InvalidCastException for any IEquipment
            // that is not a DecoderComponent. Because of this, every command method can read the
            // decoder's connection properties without checking the type again.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.DecoderControlComponent()");

            // Decoder機器クラスのインスタンスを保持
            this._equipment = (DecoderComponent)equipment;
        }
        #endregion

        #region    IDecoderControl メンバ
        /// <summary>
        /// タイトル表示します。
        /// </summary>
        /// <param name="title">カメラタイトル</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public virtual bool DispTitle(string title)
        {
            // Title is sent as the only parameter; true only when a reply was parsed and its
            // Result is OK.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.DispTitle() ip=" + this._equipment.HostName);

            // cgiパラメータの用意
            string[] cgiParam = new string[1];
            // The title is passed exactly as given; null or empty titles are not checked here and
            // reach the sender unchanged.
            cgiParam[0] = title;

            //ControlCgiを送信し、戻り値データを受け取る。

            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                "Decoder_Disp_Title_Cgi",               // cgi連番
                cgiParam,                               // cgiパラメータ
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データ判定
            if (data != null && data.Result == DecoderControlResult.Ok)
            {
                // Both conditions are needed: a null reply is treated the same as a reply with a
                // non-Ok Result.
                return true;
            }

            // This false covers both a missing reply and a reply that was not Ok; the sender's
            // error code for the request is left in _error.
            return false;
        }

        /// <summary>
        /// ライブ表示します。
        /// </summary>
        /// <param name="area">ライブ表示エリア(0～5)</param>
        /// <param name="ipAddress">カメラIPアドレス</param>
        /// <param name="port">カメラポート番号</param>
        /// <param name="codec">映像ロード時のコーデック(JPEG/H264/AUTO)</param>
        /// <param name="user">カメラログインユーザ名</param>
        /// <param name="pass">カメラログインパスワード</param>
        /// <param name="cameraTitle">カメラタイトル</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public virtual bool Live(int area, string ipAddress, int port, string codec, string user, string pass, string cameraTitle)
        {
            // The log records the decoder's own host, not the camera address that is about to be
            // shown in the area.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.Live() ip=" + this._equipment.HostName);

            // cgi連番判定
            string cgiName;
            // Areas 0 to 5 map to CGI numbers 1 to 6; any other value throws before anything is
            // sent.
            switch (area)
            {
                case 0:
                    cgiName = "Decoder_Live1_Cgi";
                    break;
                case 1:
                    cgiName = "Decoder_Live2_Cgi";
                    break;
                case 2:
                    cgiName = "Decoder_Live3_Cgi";
                    break;
                case 3:
                    cgiName = "Decoder_Live4_Cgi";
                    break;
                case 4:
                    cgiName = "Decoder_Live5_Cgi";
                    break;
                case 5:
                    cgiName = "Decoder_Live6_Cgi";
                    break;
                default:
                    throw new Exception("CGI名変換エラー");
            }

            // cgiパラメータの用意
            string[] cgiParam = new string[6];
            // The slots are positional: 0 camera address, 1 port, 2 codec, 3 user, 4 password, 5
            // title. Reordering them changes what is sent in each slot of the request.
            cgiParam[0] = ipAddress;
            // Port is sent as its decimal text, e.g. 80 becomes "80"; no range check is made here.
            cgiParam[1] = port.ToString();
            cgiParam[2] = codec;
            cgiParam[3] = user;
            cgiParam[4] = pass;
            cgiParam[5] = cameraTitle;

            //ControlCgiを送信し、戻り値データを受け取る。
            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                cgiName,                                // cgi名
                cgiParam,                               // cgiパラメータ
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データ判定
            if (data != null && data.Result == DecoderControlResult.Ok)
            {
                return true;
            }

            // False here does not say whether the request failed or the decoder rejected it; only
            // _error tells these apart.
            return false;
        }

        /// <summary>
        /// 音声出力します。
        /// </summary>
        /// <param name="area">音声出力エリア(0～5)</param>
        /// <param name="mode">音声出力指示(0:OFF / 1:ON)</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public virtual bool Audio(int area, int mode)
        {
            // Audio uses the same 0 to 5 area range as Live, and uses the decoder's own connection
            // settings rather than any camera's.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.Audio() ip=" + this._equipment.HostName);

            // cgi連番判定
            string cgiName;
            // Areas 0 to 5 map to Decoder_Audio1_Cgi through Decoder_Audio6_Cgi, e.g. area 3 gives
            // Decoder_Audio4_Cgi. Any other area throws before a request is made.
            switch (area)
            {
                case 0:
                    cgiName = "Decoder_Audio1_Cgi";
                    break;
                case 1:
                    cgiName = "Decoder_Audio2_Cgi";
                    break;
                case 2:
                    cgiName = "Decoder_Audio3_Cgi";
                    break;
                case 3:
                    cgiName = "Decoder_Audio4_Cgi";
                    break;
                case 4:
                    cgiName = "Decoder_Audio5_Cgi";
                    break;
                case 5:
                    cgiName = "Decoder_Audio6_Cgi";
                    break;
                default:
                    throw new Exception("CGI名変換エラー");
            }

            // cgiパラメータの用意
            string[] cgiParam = new string[1];
            // Any mode other than 1, including values outside 0 and 1, sends "stop".
            if (mode == 1)
            {
                // Only mode 1 starts audio output.
                cgiParam[0] = "start";
            }
            else
            {
                cgiParam[0] = "stop";
            }

            //ControlCgiを送信し、戻り値データを受け取る。
            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                cgiName,                                // cgi名
                cgiParam,                               // cgiパラメータ
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データ判定
            if (data != null && data.Result == DecoderControlResult.Ok)
            {
                return true;
            }

            // As with the other commands, false covers both a missing reply and a reply that was
            // not Ok.
            return false;
        }

        /// <summary>
        /// 再生表示します。
        /// </summary>
        /// <param name="area">再生表示エリア(0～5)</param>
        /// <param name="ipAddress">カメラIPアドレス</param>
        /// <param name="port">カメラポート番号</param>
        /// <param name="user">カメラログインユーザ名</param>
        /// <param name="pass">カメラログインパスワード</param>
        /// <param name="playCmd">再生コマンド(PLAY/STOP/REW/LAST/等)</param>
        /// <param name="playTime">年月日時刻(datetime形式)</param>
        /// <param name="cameraTitle">カメラタイトル</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public virtual bool Play(int area, string ipAddress, int port, string user, string pass, int playCmd, DateTime playTime, string cameraTitle)
        {
            // Play sends two requests in order: the playback command first, then the camera title
            // to a separate CGI for the same area.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.Play() ip=" + this._equipment.HostName);

            // cgi連番判定
            string cgiName;
            string cgiTitlelName;
            // Each area selects a matching pair of CGI names, e.g. area 2 gives Decoder_Play3_Cgi
            // and Decoder_Name_Play3_Cgi.
            switch (area)
            {
                case 0:
                    cgiName = "Decoder_Play1_Cgi";
                    cgiTitlelName = "Decoder_Name_Play1_Cgi";
                    break;
                case 1:
                    cgiName = "Decoder_Play2_Cgi";
                    cgiTitlelName = "Decoder_Name_Play2_Cgi";
                    break;
                case 2:
                    cgiName = "Decoder_Play3_Cgi";
                    cgiTitlelName = "Decoder_Name_Play3_Cgi";
                    break;
                case 3:
                    cgiName = "Decoder_Play4_Cgi";
                    cgiTitlelName = "Decoder_Name_Play4_Cgi";
                    break;
                case 4:
                    cgiName = "Decoder_Play5_Cgi";
                    cgiTitlelName = "Decoder_Name_Play5_Cgi";
                    break;
                case 5:
                    cgiName = "Decoder_Play6_Cgi";
                    cgiTitlelName = "Decoder_Name_Play6_Cgi";
                    break;
                default:
                    throw new Exception("CGI名変換エラー");
            }

            // 再生コマンド判定
            string playCommand;
            // playCmd is compared with the PlayCommand values cast to int, and a value that
            // matches none of them throws. The area is checked first, so a call where both are
            // invalid reports the area error.
            switch (playCmd)
            {
                case (int)PlayCommand.PLAY:
                    playCommand = "PLAY";
                    break;
                case (int)PlayCommand.STOP:
                    playCommand = "STOP";
                    break;
                case (int)PlayCommand.BPLAY:
                    playCommand = "BPLAY";
                    break;
                case (int)PlayCommand.FF:
                    playCommand = "FF";
                    break;
                case (int)PlayCommand.REW:
                    playCommand = "REW";
                    break;
                case (int)PlayCommand.NEXTSKIP:
                    playCommand = "NEXTSKIP";
                    break;
                case (int)PlayCommand.PREVSKIP:
                    playCommand = "PREVSKIP";
                    break;
                case (int)PlayCommand.NEXTFRAME:
                    playCommand = "NEXTFRAME";
                    break;
                case (int)PlayCommand.PREVFRAME:
                    playCommand = "PREVFRAME";
                    break;
                case (int)PlayCommand.PAUSE:
                    playCommand = "PAUSE";
                    break;
                case (int)PlayCommand.GOTOLAST:
                    playCommand = "GOTOLAST";
                    break;
                case (int)PlayCommand.GOTODATE:
                    playCommand = "GOTODATE";
                    // For GOTODATE the time is appended to the password parameter as "&TIMEF=",
                    // then yyMMddHHmmss plus "00", e.g. 2:05:09 pm on day 7 of month 3 in year 24
                    // gives "&TIMEF=24030714050900". It is built with the invariant culture so the
                    // digits do not depend on the machine's locale.
                    pass += ADD_PARAM_TIMEF + playTime.ToString("yyMMddHHmmss", CultureInfo.InvariantCulture) + "00";
                    // Only GOTODATE reads playTime; for every other command the time argument is
                    // ignored and the password is sent unchanged.
                    break;
                default:
                    throw new Exception("再生コマンド変換エラー");
            }

            // cgiパラメータの用意
            string[] cgiParam = new string[5];
            // Unlike Live, there are five slots and no codec: 0 camera address, 1 port, 2 command
            // text, 3 user, 4 password (plus the time suffix for GOTODATE). The title is not sent
            // here.
            cgiParam[0] = ipAddress;
            cgiParam[1] = port.ToString();
            cgiParam[2] = playCommand;
            cgiParam[3] = user;
            cgiParam[4] = pass;

            //ControlCgiを送信し、戻り値データを受け取る。
            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                cgiName,                                // cgi名
                cgiParam,                               // cgiパラメータ
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データ判定
            if (data != null && data.Result == DecoderControlResult.Ok)
            {
                // cgiパラメータの用意
                string[] cgiParamMode = new string[1];
                // The title request is only sent after the playback request returns Ok. It
                // replaces _error, so after this point _error describes the title request.
                cgiParamMode[0] = cameraTitle;

                //ControlCgiを送信し、戻り値データを受け取る。
                DecoderControlData dataMode = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                    this._equipment.HostName,               // IPアドレス
                    this._equipment.HttpPort,               // ポート番号
                    this._equipment.UserName,               // ユーザ名
                    this._equipment.Password,               // パスワード
                    this._equipment.ProxySetting,           // プロキシ使用有無
                    this._equipment.ProxyName,              // プロキシホスト名
                    this._equipment.ProxyPort,              // プロキシポート番号
                    this._equipment.HealthCheckResult,      // ヘルスチェック結果
                    cgiTitlelName,                          // cgi名
                    cgiParamMode,                           // cgiパラメータ
                    this._equipment.SslFlag,                // SSL使用フラグ
                    this._equipment.Authentication,         // 認証方法
                    out this._error);                       // エラーコード

                // 戻り値データ判定
                if (dataMode != null && dataMode.Result == DecoderControlResult.Ok)
                {
                    // True requires both the playback request and the title request to return Ok.
                    return true;
                }
            }

            // False can also mean that playback was accepted and only the title request failed, in
            // which case the decoder has already carried out the playback command.
            return false;
        }

        /// <summary>
        /// ライブ／再生表示を停止します。
        /// </summary>
        /// <param name="area">ライブ／再生表示を停止する表示エリア(0～5)</param>
        /// <returns>true(成功) / false(失敗)</returns>
        public virtual bool Stop(int area)
        {
            // Stop takes no parameters other than the area, so it uses the sender overload that
            // has no parameter array.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.Stop() ip=" + this._equipment.HostName);

            // cgi連番判定
            string cgiName;
            // Areas 0 to 5 map to Decoder_Stop1_Cgi through Decoder_Stop6_Cgi. Out-of-range areas
            // throw, as they do in Live and Audio.
            switch (area)
            {
                case 0:
                    cgiName = "Decoder_Stop1_Cgi";
                    break;
                case 1:
                    cgiName = "Decoder_Stop2_Cgi";
                    break;
                case 2:
                    cgiName = "Decoder_Stop3_Cgi";
                    break;
                case 3:
                    cgiName = "Decoder_Stop4_Cgi";
                    break;
                case 4:
                    cgiName = "Decoder_Stop5_Cgi";
                    break;
                case 5:
                    cgiName = "Decoder_Stop6_Cgi";
                    break;
                default:
                    throw new Exception("CGI名変換エラー");
            }

            //ControlCgiを送信し、戻り値データを受け取る。
            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                cgiName,                                // cgi名
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データ判定
            if (data != null && data.Result == DecoderControlResult.Ok)
            {
                return true;
            }

            // False covers both a missing reply and a reply that was not Ok.
            return false;
        }

        /// <summary>
        /// ライブ画面／再生画面の画面分割パターンを切り替えます。
        /// </summary>
        /// <param name="state">切り替え状態(0:ライブ／1:再生)</param>
        /// <param name="screen">分割数(1:1分割／4:4分割／6:6分割)</param>
        /// <param name="param">ライブ映像のロード方法(SEQUENTIAL/RANDOM)</param>
        /// <returns>表示切替結果を含むデータ</returns>
        public virtual DecoderControlData ChangeScreen(int state, int screen, string param)
        {
            // Unlike the bool commands, ChangeScreen returns the whole reply object, so callers
            // can read more than success or failure.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.ChangeScreen() ip=" + this._equipment.HostName);

            // cgi連番判定
            string cgiName;
            // state is compared with ViewCommand.LIVE and ViewCommand.PLAY cast to int, and any
            // other value throws. The screen count and load method are not validated here.
            switch (state)
            {
                case (int)ViewCommand.LIVE:
                    cgiName = "Decoder_ChangeScreen_Live_Cgi";
                    break;
                case (int)ViewCommand.PLAY:
                    cgiName = "Decoder_ChangeScreen_Play_Cgi";
                    break;
                default:
                    throw new Exception("CGI名変換エラー");
            }

            // cgiパラメータの用意
            string[] cgiParam = new string[1];
            // Split count and load method are joined with no separator, e.g. 4 and "SEQUENTIAL"
            // give "4SEQUENTIAL".
            cgiParam[0] = screen.ToString() + param;

            //ControlCgiを送信し、戻り値データを受け取る。
            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                cgiName,                                // cgi名
                cgiParam,                               // cgiパラメータ
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データがNULLならエラーコードを格納して復帰
            if (data == null)
            {
                // A missing reply is replaced by a new object with Result TimeOut. Callers always
                // get a non-null object and can tell this case apart from a reply that carried its
                // own Result.
                data = new DecoderControlData();
                data.Result = DecoderControlResult.TimeOut;
            }

            // A reply that was returned is passed back exactly as the sender produced it.
            return data;
        }

        /// <summary>
        /// Decoder機器のステータスを取得します。
        /// </summary>
        /// <returns>機器制御データ</returns>
        public virtual DecoderControlData GetStatus()
        {
            // GetStatus sends Decoder_Status_Cgi with no parameters and hands the reply object
            // back unchanged.
            APLog.Print("Decoder", APLog.LogLevel.Info, "DecoderControlComponent.GetStatus() ip=" + this._equipment.HostName);

            //ControlCgiを送信し、戻り値データを受け取る。
            DecoderControlData data = (DecoderControlData)ControlCgiSender.PostEquipmentCgiRet(
                this._equipment.HostName,               // IPアドレス
                this._equipment.HttpPort,               // ポート番号
                this._equipment.UserName,               // ユーザ名
                this._equipment.Password,               // パスワード
                this._equipment.ProxySetting,           // プロキシ使用有無
                this._equipment.ProxyName,              // プロキシホスト名
                this._equipment.ProxyPort,              // プロキシポート番号
                this._equipment.HealthCheckResult,      // ヘルスチェック結果
                "Decoder_Status_Cgi",                   // cgi連番
                this._equipment.SslFlag,                // SSL使用フラグ
                this._equipment.Authentication,         // 認証方法
                out this._error);                       // エラーコード

            // 戻り値データがNULLならエラーコードを格納して復帰
            if (data == null)
            {
                // As in ChangeScreen, a missing reply becomes a non-null object with Result
                // TimeOut.
                data = new DecoderControlData();
                data.Result = DecoderControlResult.TimeOut;
            }

            // The caller gets either the sender's reply or the TimeOut placeholder, and never
            // null.
            return data;
        }

        #endregion

        #region    プライベート変数

        /// <summary>Decoder機器クラスインスタンス</summary>
        private DecoderComponent _equipment;

        /// <summary>HTTPエラー番号</summary>
        private int _error;

        #endregion
    }
}
