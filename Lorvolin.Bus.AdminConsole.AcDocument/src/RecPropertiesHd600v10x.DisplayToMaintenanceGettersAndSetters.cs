using System;
using System.Collections;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600シリーズV1.01前期レコード情報クラス
    /// </summary>
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {
        #region プロパティの実態の取得のオーバーライド

        /// <summary>
        /// １画面表示時のシーケンス間隔取得
        /// </summary>
        /// <param name="value">取得するシーケンス間隔</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon1SequenceTiming(ref int value)
        {
            value = m_DispMon1SequenceTiming;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のライブ⇔記録映像ボタン表示有無情報の取得
        /// </summary>
        /// <param name="value">取得するライブ⇔記録映像ボタン表示有無情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2StatusDisplay(ref int value)
        {
            value = m_DispMon2StatusDisplay;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のカメラタイトル表示有無情報の取得
        /// </summary>
        /// <param name="value">取得するカメラタイトル表示有無情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2CameraTitleDisplay(ref int value)
        {
            value = m_DispMon2CameraTitleDisplay;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のログイン画面表示設定情報の取得
        /// </summary>
        /// <param name="value">取得するログイン画面表示設定情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2LoginScreen(ref int value)
        {
            value = m_DispMon2LoginScreen;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のライブ画像シーケンス情報の表示パターン情報の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得する表示パターン情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2LiveSeqScreen(int stepNo, ref int value)
        {
            value = m_DispMon2LiveSequence[stepNo].Screen;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のライブ画像シーケンス情報のプリセット番号情報の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するプリセット番号情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2LiveSeqPreset(int stepNo, ref int value)
        {
            value = m_DispMon2LiveSequence[stepNo].Preset;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のライブ画像シーケンス情報のプリセット番号情報の画面表示文字列の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するプリセット番号情報画面表示文字列</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2LiveSeqPresetDisp(int stepNo, ref string value)
        {
            // A preset of 0 is shown as an empty string rather than "0"; any other value,
            // negatives included, is shown as its number.
            if (0 == m_DispMon2LiveSequence[stepNo].Preset)
            {
                value = string.Empty;
            }
            else
            {
                value = m_DispMon2LiveSequence[stepNo].Preset.ToString();
            }
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力のライブ画像シーケンス情報のドウェル時間情報の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するドウェル時間情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2LiveSeqDwellTime(int stepNo, ref int value)
        {
            value = m_DispMon2LiveSequence[stepNo].DwellTime;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ２モニター出力の記録映像の表示モードのシーケンス間隔の取得
        /// </summary>
        /// <param name="value">取得するシーケンス間隔</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispMon2SequenceTiming(ref int value)
        {
            value = m_DispMon2SequenceTiming;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラタイトル表示設定の表示文字列情報の取得
        /// </summary>
        /// <param name="chNo">取得する表示文字列情報のチャンネル番号</param>
        /// <param name="value">取得する表示文字列</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispCamtitleDisplay(int chNo, ref string value)
        {
            value = m_DispCamtitleDisplay[chNo];
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラタイトル表示設定の録画埋込情報文字列の取得
        /// </summary>
        /// <param name="chNo">取得する録画埋込情報文字列の情報のチャンネル番号</param>
        /// <param name="value">取得する録画埋込情報文字列</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispCamtitleEmbeddedRec(int chNo, ref string value)
        {
            value = m_DispCamtitleEmbeddedRec[chNo];
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンスのシーケンス切り替え方法の取得
        /// </summary>
        /// <param name="value">取得する切り替え方法</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetMethodSequence(ref int value)
        {
            value = m_DispNetMethodSequence;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンス情報の表示パターン情報(1画面)の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得する表示パターン情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetLiveSeq1Screen(int stepNo, ref int value)
        {
            value = m_DispNetLiveSeqScrn1[stepNo].Screen;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンス情報のプリセット番号情報(1画面)の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するプリセット番号情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetLiveSeq1Preset(int stepNo, ref int value)
        {
            value = m_DispNetLiveSeqScrn1[stepNo].Preset;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンス情報のプリセット番号情報の画面表示文字列(1画面)の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するプリセット番号情報画面表示文字列</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetLiveSeq1PresetDisp(int stepNo, ref string value)
        {
            // A preset of 0 is shown as an empty string; any other value is shown as its number.
            if (0 == m_DispNetLiveSeqScrn1[stepNo].Preset)
            {
                value = string.Empty;
            }
            else
            {
                value = m_DispNetLiveSeqScrn1[stepNo].Preset.ToString();
            }
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンス情報のドウェル時間情報(1画面)の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するドウェル時間情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetLiveSeq1DwellTime(int stepNo, ref int value)
        {
            value = m_DispNetLiveSeqScrn1[stepNo].DwellTime;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンス情報の表示パターン情報(4画面)の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得する表示パターン情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetLiveSeq4Screen(int stepNo, ref int value)
        {
            value = m_DispNetLiveSeqScrn4[stepNo].Screen;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークライブ画像シーケンス情報のドウェル時間情報(4画面)の取得
        /// </summary>
        /// <param name="stepNo">取得するライブ画像シーケンス番号</param>
        /// <param name="value">取得するドウェル時間情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispNetLiveSeq4DwellTime(int stepNo, ref int value)
        {
            value = m_DispNetLiveSeqScrn4[stepNo].DwellTime;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カスケードの有無情報の取得
        /// </summary>
        /// <param name="value">取得するカスケードの有無情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispCascade(ref int value)
        {
            value = m_DispCascade;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カスケードのカスケード切り替え方法の取得
        /// </summary>
        /// <param name="value">取得する切り替え方法</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValDispCascadeSequence(ref int value)
        {
            value = m_DispCascadeSequence;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ端子情報のカメラ入力端子情報カメラ入力番号取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラ入力番号</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamIfNo(int index, ref int value)
        {
            // The index must be within NetworkCameras.
            value = NetworkCameras[index].CamIFNo;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報メーカー情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得する対応カメラメーカー</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetMaker(int index, ref int value)
        {
            int nTmp = 0;

            // Maker, model and compression all come from the one CamModel value stored per camera,
            // used as an index into three parallel tables. CamModel must be a valid index into
            // m_tblCamMaker.
            GetValCamNetModelCompress(index, ref nTmp);
            value = (int)m_tblCamMaker[nTmp];

            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報対応カメラ(圧縮方法)情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得する対応カメラ(圧縮方法)</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetModelCompress(int index, ref int value)
        {
            // The other three camera-network getters go through this method, so an override here
            // also changes what maker, model and compression return.
            value = NetworkCameras[index].CamModel;

            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報対応カメラ情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得する対応カメラ</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetModel(int index, ref int value)
        {
            int nTmp = 0;

            // CamModel is used as an index into m_tblCamModel as well, so that table must be at
            // least as long as the range of stored model values.
            GetValCamNetModelCompress(index, ref nTmp);
            value = (int)m_tblCamModel[nTmp];

            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報圧縮方法情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得する圧縮方法</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetCompress(int index, ref int value)
        {
            int nTmp = 0;

            // CamModel is used as an index into m_tblCamCompress too; an out-of-range stored value
            // throws here.
            GetValCamNetModelCompress(index, ref nTmp);
            value = (int)m_tblCamCompress[nTmp];

            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラアドレス情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetAddress(int index, ref string value)
        {
            value = NetworkCameras[index].Address;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラポート番号情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラポート番号</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetPort(int index, ref int value)
        {
            value = NetworkCameras[index].HttpPort;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラグループ番号情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラグループ番号</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetGroup(int index, ref int value)
        {
            value = NetworkCameras[index].GroupNo;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラタイトル情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラタイトル</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetTitle(int index, ref string value)
        {
            value = NetworkCameras[index].Title;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラユーザ名情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラユーザ名</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetUser(int index, ref string value)
        {
            value = NetworkCameras[index].UserName;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラパスワード情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラパスワード</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetPassword(int index, ref string value)
        {
            value = NetworkCameras[index].Password;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラネットワーク情報カメラタイムゾーン情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラタイムゾーン</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamNetTimeZome(int index, ref int value)
        {
            value = NetworkCameras[index].TimeZone;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラグループタイトル情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラグループタイトル</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamGroupTitle(int index, ref string value)
        {
            value = m_camGroupTitle[index];
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ1画面シーケンス情報カメラCH情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラCH情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamStepScreen1seq(int index, ref int value)
        {
            value = m_cam1Sequence[index].CamChannel;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ1画面シーケンス情報プリセット番号情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するプリセット番号情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamStepPreset1seq(int index, ref int value)
        {
            value = m_cam1Sequence[index].Address;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ1画面シーケンス情報プリセット番号情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するプリセット番号情報プリセット番号画面表示文字列情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamStepPresetDis1seq(int index, ref string value)
        {
            // For this list the preset is held in Address; 0 is shown as an empty string.
            if (0 == m_cam1Sequence[index].Address)
            {
                value = string.Empty;
            }
            else
            {
                value = m_cam1Sequence[index].Address.ToString();
            }
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ1画面シーケンス情報ドウェル時間情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するドウェル時間情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamStepInterval1seq(int index, ref int value)
        {
            value = m_cam1Sequence[index].Duration;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ4画面シーケンス情報カメラCH情報
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラCH情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamStepScreen4seq(int index, ref int value)
        {
            value = m_cam4Sequence[index].CamChannel;
            return Result.SUCCESS;
        }

        /// <summary>
        /// カメラ4画面シーケンス情報ドウェル時間情報
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するドウェル時間情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValCamStepInterval4seq(int index, ref int value)
        {
            value = m_cam4Sequence[index].Duration;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報FTP情報データ連結するカメラCH情報情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">
        /// 取得するデータ連結するカメラCH情報情報
        /// false:非連結
        /// true:連結
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvFtpIntCamCh(int index, ref bool value)
        {
            // Only a stored 1 reads as true; 0, 2 and every other value read as false.
            bool bTmp = (1 == m_srvFtpIntCam[index]) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報SMTPポート情報取得
        /// </summary>
        /// <param name="value">取得するverSMTPポート</param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailSmtpPortNum(ref int value)
        {
            value = m_srvMailSmtpPort;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報SMTPサーバーIPアドレス情報取得
        /// </summary>
        /// <param name="value">取得するSMTPサーバーIPアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailSmtpSrvAdr(ref string value)
        {
            value = m_srvMailSmtpAddress;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報POP3サーバーIPアドレス情報取得
        /// </summary>
        /// <param name="value">取得するPOP3サーバーIPアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailPopSrvAdr(ref string value)
        {
            value = m_srvMailPopAddress;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報認証方法情報取得
        /// </summary>
        /// <param name="value">取得する認証方法</param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailAuthMethod(ref int value)
        {
            value = m_srvMailBeforeChk;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報宛先情報メール情報取得
        /// </summary>
        /// <param name="index">取得する宛先識別</param>
        /// <param name="value">取得するメール情報</param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailToAddress(int index, ref string value)
        {
            value = m_srvMailToAddress[index].MailAddress;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報宛先情報エラーメール情報取得
        /// </summary>
        /// <param name="index">取得する宛先識別</param>
        /// <param name="value">
        /// 取得するエラーメール情報
        /// false:なし
        /// true:あり
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailErrMail(int index, ref bool value)
        {
            bool bTmp = (1 == m_srvMailToAddress[index].ErrorMail) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 連結サーバ情報メール情報宛先情報アラームメール情報取得
        /// </summary>
        /// <param name="index">取得する宛先識別</param>
        /// <param name="value">
        /// 取得するアラームメール情報
        /// false:なし
        /// true:あり
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValSrvMailAlmMail(int index, ref bool value)
        {
            bool bTmp = (1 == m_srvMailToAddress[index].AlarmMail) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークカメラ接続情報カメラ圧縮形式情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するカメラ圧縮形式</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetCamCtrlComp(int index, ref int value)
        {
            value = m_NetCamCtrlComp[index];
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークカメラ接続情報ネットワークカメラ操作情報取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">取得するネットワークカメラ操作情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetCamCtrlType(int index, ref int value)
        {
            value = m_NetCamCtrlType[index];
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報システムユニットアドレス取得
        /// </summary>
        /// <param name="value">取得するシステムユニットアドレス</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataUnitAddressSystem(ref int value)
        {
            value = m_NetPSDataUnitAddressSystem;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報コントローラユニットアドレス取得
        /// </summary>
        /// <param name="value">取得するコントローラユニットアドレス</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataUnitAddressController(ref int value)
        {
            value = m_NetPSDataUnitAddressController;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報ボーレート情報取得
        /// </summary>
        /// <param name="value">取得するボーレート情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataBaudRate(ref int value)
        {
            value = m_NetPSDataBaudRate;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報データビット情報取得
        /// </summary>
        /// <param name="value">取得するデータービット</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataDataBit(ref int value)
        {
            value = m_NetPSDataDataBit;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報パリティ情報取得
        /// </summary>
        /// <param name="value">取得するパリティ情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataParity(ref int value)
        {
            value = m_NetPSDataParity;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報ストップビット情報取得
        /// </summary>
        /// <param name="value">取得するストップビット情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataStopBit(ref int value)
        {
            value = m_NetPSDataStopBit;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報再送間隔情報取得
        /// </summary>
        /// <param name="value">取得する再送間隔情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataRetryTiming(ref int value)
        {
            value = m_NetPSDataRetryTiming;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報アラームデータ情報取得
        /// </summary>
        /// <param name="value">取得するアラームデータ情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataAlarmData(ref int value)
        {
            value = m_NetPSDataAlarmData;
            return Result.SUCCESS;
        }

        /// <summary>
        /// PriroRel接続情報カメラ番号設定情報取得
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="value">取得するカメラ番号情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetPSDataCameraNumberSetup(int chNo, ref int value)
        {
            value = m_NetPSDataCameraNumberSetup[chNo];
            return Result.SUCCESS;
        }

        /// <summary>
        /// RS485接続情報プロトコル情報取得
        /// </summary>
        /// <param name="value">取得するプロトコル情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetRS485Protocol(ref int value)
        {
            value = m_NetRS485Protocol;
            return Result.SUCCESS;
        }

        /// <summary>
        /// RS485接続情報ボーレート情報取得
        /// </summary>
        /// <param name="value">取得するボーレート情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetRS485BaudRate(ref int value)
        {
            value = m_NetRS485BaudRate;
            return Result.SUCCESS;
        }

        /// <summary>
        /// RS485接続情報データビット情報取得
        /// </summary>
        /// <param name="value">取得するデータービット</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetRS485DataBit(ref int value)
        {
            value = m_NetRS485DataBit;
            return Result.SUCCESS;
        }

        /// <summary>
        /// RS485接続情報パリティ情報取得
        /// </summary>
        /// <param name="value">取得するパリティ情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetRS485Parity(ref int value)
        {
            value = m_NetRS485Parity;
            return Result.SUCCESS;
        }

        /// <summary>
        /// RS485接続情報ストップビット情報取得
        /// </summary>
        /// <param name="value">取得するストップビット情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetRS485StopBit(ref int value)
        {
            value = m_NetRS485StopBit;
            return Result.SUCCESS;
        }

        /// <summary>
        /// RS485接続情報対応カメラ制御連動CH数情報取得
        /// </summary>
        /// <param name="chNo">取得するカメラ番号</param>
        /// <param name="value">取得する対応カメラ制御連動CH数情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValNetRS485ControlCameraCh(int chNo, ref int value)
        {
            value = m_NetRS485ControlCameraCh[chNo];
            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) カメラ Dhcp情報取得
        /// </summary>
        /// <param name="value">取得する カメラ Dhcp</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4CamDhcp(ref bool value)
        {
            // Only a stored 1 reads as true; any other value means DHCP is off.
            bool bTmp = (1 == m_netV4Ip[0].Dhcp) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) カメラ IPアドレス情報取得
        /// </summary>
        /// <param name="value">取得する カメラ IPアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4CamIpAdr(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            // Low byte goes first: ii steps 0, 8, 16, 24, so jj 0 to 3 receives bits 0-7, 8-15,
            // 16-23, 24-31. For example, 0x0100A8C0 yields { 0xC0, 0xA8, 0x00, 0x01 }.
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                // The shift on int keeps the sign, but the byte cast below keeps only the low 8
                // bits, so addresses with the top bit set still split correctly.
                nTmp = m_netV4Ip[0].IpAddress >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) カメラ サブネットマスク情報取得
        /// </summary>
        /// <param name="value">取得する カメラ サブネットマスク</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4CamMask(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            // Same byte order as the IP address getters: least significant byte at index 0.
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[0].NetMask >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) カメラ デフォルトID情報取得
        /// </summary>
        /// <param name="value">取得する カメラ デフォルトID</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4CamGateway(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            // Same byte order as the IP address getters: least significant byte at index 0.
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[0].GateWay >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) 本体IP情報取得
        /// </summary>
        /// <param name="value">取得する 本体IP</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4PcDhcp(ref bool value)
        {
            bool bTmp = (1 == m_netV4Ip[1].Dhcp) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) PC IPアドレス情報取得
        /// </summary>
        /// <param name="value">取得する PC IPアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4PcIpAdr(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            // Entry 1 of m_netV4Ip is read here; the camera getters use entry 0 and the mount
            // getters use entry 2.
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[1].IpAddress >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) PC サブネットマスク情報取得
        /// </summary>
        /// <param name="value">取得する PC サブネットマスク</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4PcMask(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[1].NetMask >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) PC デフォルトID情報取得
        /// </summary>
        /// <param name="value">取得する PC デフォルトID</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4PcGateway(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[1].GateWay >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) マウント用DHCP
        /// </summary>
        /// <param name="value">マウント用DHCP</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4MntDhcp(ref bool value)
        {
            bool bTmp = (1 == m_netV4Ip[2].Dhcp) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) マウント用IPアドレス情報取得
        /// </summary>
        /// <param name="value">取得するマウント用IPアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4MntIpAdr(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            // Entry 2 of m_netV4Ip supplies all three mount values; least significant byte at
            // index 0.
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[2].IpAddress >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) マウント用サブネットマスク情報取得
        /// </summary>
        /// <param name="value">取得するマウント用サブネットマスク</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4MntMask(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[2].NetMask >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// IPパラメータ情報(IPv4) マウント用デフォルトID情報取得
        /// </summary>
        /// <param name="value">取得するマウント用デフォルトID</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetIpv4MntGateway(ref byte[] value)
        {
            int nTmp;

            value = new byte[4];
            for (int ii = 0, jj = 0; ii < 32; ii += 8)
            {
                nTmp = m_netV4Ip[2].GateWay >> ii;
                value[jj++] = (byte)nTmp;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// ポートフォワーディングの有効/無効情報の取得
        /// </summary>
        /// <param name="value">
        /// 取得する有効/無効情報
        /// false:無効
        /// true:有効
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValNetPortForwarding(ref bool value)
        {
            // Only a stored 1 reads as enabled; any other stored value reads as disabled.
            bool bTmp = (1 == m_netPortFwMode) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ポート番号情報取得
        /// </summary>
        /// <param name="index">取得するポート識別</param>
        /// <param name="value">取得するカメラポート番号</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetPortNumCam(int index, ref int value)
        {
            value = m_netPortFw[index];
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワークPrirorel接続情報アドレス情報取得
        /// </summary>
        /// <param name="index">取得するアドレス識別</param>
        /// <param name="value">取得するアドレス</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetPanpAddress(int index, ref string value)
        {
            // The index must be within m_netPanpAddress; no range check is made here.
            value = m_netPanpAddress[index];
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワーク伝送情報ライブ(片目)映像モード取得
        /// </summary>
        /// <param name="value">取得するライブ(片目)映像モード</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetTrnsLiveVideoResolution(ref int value)
        {
            value = m_NetTrnsLiveVideoResolution;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワーク伝送情報記録映像画質モード(VGA)取得
        /// </summary>
        /// <param name="value">取得する記録映像画質モード(VGA)</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetTrnsLiveVideoRateRecResolution(ref int value)
        {
            value = m_NetTrnsLiveVideoRateRecResolution;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワーク伝送情報記録品質モード(VGA)取得
        /// </summary>
        /// <param name="value">取得する記録品質モード(VGA)</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetTrnsLiveVideoQualityRecResolution(ref int value)
        {
            value = m_NetTrnsLiveVideoQualityRecResolution;
            return Result.SUCCESS;
        }

        /// <summary>
        /// ネットワーク伝送情報記録画質モード(QVGA)取得
        /// </summary>
        /// <param name="value">取得する記録画質モード(QVGA)</param>
        /// <returns>処理結果</returns>
        protected override int GetValNetTrnsLiveVideoRateQVGA(ref int value)
        {
            value = m_NetTrnsLiveVideoRateQVGA;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 管理者認証情報カメラ表示部品取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ表示部品
        /// 0:両方可
        /// 1:表示不可のみ
        /// 2:表示・制御不可
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrAdminCamPart(int index, ref int value)
        {
            bool bDisp  = false;
            bool bCtrl  = false;

            GetValUsrAdminCamDisp(index, ref bDisp);
            GetValUsrAdminCamCtrl(index, ref bCtrl);

            // Mapping: display and control both allowed gives 0; display allowed without control
            // gives 1; display not allowed gives 2, whatever the control flag holds.
            if (bDisp && bCtrl)
            {
                value = 0;
            }
            else if (bDisp)
            {
                value = 1;
            }
            else
            {
                value = 2;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// 管理者認証情報カメラ表示取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ表示
        /// false:制限
        /// true:可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrAdminCamDisp(int index, ref bool value)
        {
            // Only a stored 1 reads as allowed; every other value reads as restricted.
            bool bTmp = (1 == m_athAdmin.PartitionCam[index].Display) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 管理者認証情報カメラ制御取得
        /// </summary>
        /// <param name="index">取得するカメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ制御
        /// false:制限
        /// true:可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrAdminCamCtrl(int index, ref bool value)
        {
            bool bTmp = (1 == m_athAdmin.PartitionCam[index].Ctrl) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 基本情報のフロントパネル自動ログインユーザー取得
        /// </summary>
        /// <param name="value">取得するフロントパネル自動ログインユーザー</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValUsrBaseFrontPanelAutoLoginUser(ref string value)
        {
            value = m_UsrBaseFrontPanelAutoLoginUser;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 基本情報のフロントパネル自動ログイン有無取得
        /// </summary>
        /// <param name="value">取得するフロントパネル自動ログイン有無</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValUsrBaseFrontPanelAutoLogin(ref int value)
        {
            value = m_UsrBaseFrontPanelAutoLogin;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 基本情報のフロントパネル自動ログアウト取得
        /// </summary>
        /// <param name="value">取得するフロントパネル自動ログアウト情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValUsrBaseFrontPanelAutoLogout(ref int value)
        {
            value = m_UsrBaseFrontPanelAutoLogout;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 基本情報のフロントパネル簡易ログイン取得
        /// </summary>
        /// <param name="value">取得するフロントパネル簡易ログイン情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValUsrBaseFrontPanelQuickLogin(ref int value)
        {
            value = m_UsrBaseFrontPanelQuickLogin;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 基本情報のPriroRel用ユーザー取得
        /// </summary>
        /// <param name="value">取得するPriroRel用ユーザー情報</param>
        /// <returns>処理結果</returns>
        protected virtual int GetValUsrBasePSDataPSDuser(ref string value)
        {
            value = m_UsrBasePSDataPSDuser;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ユーザー名情報取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">取得するユーザー名</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserName(int index, ref string value)
        {
            value = m_athUser[index].UserName;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報パスワード情報取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">取得するパスワード</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserPassword(int index, ref string value)
        {
            value = m_athUser[index].Password;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報次回起動時パスワード変更情報取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">
        /// 取得する次回起動時パスワード変更
        /// false:する
        /// true:しない
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserChgPass(int index, ref bool value)
        {
            // The stored flag is passed through as is: 1 gives true and any other value gives
            // false.
            bool bTmp = (1 == m_athUser[index].PassChgFlg) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報最新パスワード変更日情報取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">取得する最新パスワード変更日</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserChgPassDate(int index, ref int value)
        {
            // RegistTime is cast to int; a stored value beyond the int range would not come back
            // unchanged.
            value = (int)m_athUser[index].RegistTime;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報登録有無取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">
        /// 取得する登録有無
        /// false:未登録
        /// true:登録済
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserRegFlg(int index, ref bool value)
        {
            // Only a stored 1 counts as registered.
            bool bTmp = (1 == m_athUser[index].Regist) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報端末制限情報取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">取得する端末制限</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserLevel(int index, ref int value)
        {
            value = m_athUser[index].Level;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報端末優先度取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">取得する端末優先度</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserPriority(int index, ref int value)
        {
            value = m_athUser[index].Priority;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報起動時モニター画面取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="value">取得する起動時モニター画面</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserStartMoni(int index, ref int value)
        {
            value = m_athUser[index].StartMonitor;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報カメラ表示部品取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="index2">取得カメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ表示部品
        /// 0:両方可
        /// 1:表示不可のみ
        /// 2:表示・制御不可
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserCamPart(int index, int index2, ref int value)
        {
            bool bDisp  = false;
            bool bCtrl  = false;

            GetValUsrUserCamDisp(index, index2, ref bDisp);
            GetValUsrUserCamCtrl(index, index2, ref bCtrl);

            // Same mapping as the administrator version: 0 when both are allowed, 1 when only
            // display is allowed, 2 when display is refused.
            if (bDisp && bCtrl)
            {
                value = 0;
            }
            else if (bDisp)
            {
                value = 1;
            }
            else
            {
                value = 2;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報カメラ表示取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="index2">取得カメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ表示
        /// false:制限
        /// true:可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserCamDisp(int index, int index2, ref bool value)
        {
            bool bTmp = (1 == m_athUser[index].PartitionCam[index2].Display) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報カメラ制御取得
        /// </summary>
        /// <param name="index">取得するユーザー識別</param>
        /// <param name="index2">取得カメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ制御
        /// false:制限
        /// true:可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrUserCamCtrl(int index, int index2, ref bool value)
        {
            bool bTmp = (1 == m_athUser[index].PartitionCam[index2].Ctrl) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホストIP情報取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="value">取得するホストIP</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostIpAdr(int index, ref string value)
        {
            value = m_athHost[index].HostAddress;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホスト登録有無取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="value">
        /// 取得するホスト登録有無
        /// false:未登録
        /// true:登録済
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostRegFlg(int index, ref bool value)
        {
            // Only a stored 1 counts as a registered host.
            bool bTmp = (1 == m_athHost[index].Regist) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホスト端末制限情報取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="value">取得する端末制限</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostLevel(int index, ref int value)
        {
            value = m_athHost[index].Level;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホスト端末優先度取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="value">取得する端末優先度</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostPriority(int index, ref int value)
        {
            value = m_athHost[index].Priority;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホスト起動時モニター画面取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="value">取得する起動時モニター画面</param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostStartMoni(int index, ref int value)
        {
            value = m_athHost[index].StartMonitor;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホストカメラ表示部品取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="index2">取得カメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ表示部品
        /// 0:両方可
        /// 1:表示不可のみ
        /// 2:表示・制御不可
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostCamPart(int index, int index2, ref int value)
        {
            bool bDisp  = false;
            bool bCtrl  = false;

            GetValUsrHostCamDisp(index, index2, ref bDisp);
            GetValUsrHostCamCtrl(index, index2, ref bCtrl);

            // Same mapping as the administrator version: 0 when both are allowed, 1 when only
            // display is allowed, 2 when display is refused.
            if (bDisp && bCtrl)
            {
                value = 0;
            }
            else if (bDisp)
            {
                value = 1;
            }
            else
            {
                value = 2;
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホストカメラ表示取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="index2">取得カメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ表示
        /// false:制限
        /// true:可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostCamDisp(int index, int index2, ref bool value)
        {
            bool bTmp = (1 == m_athHost[index].PartitionCam[index2].Display) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 操作ユーザー情報ホストカメラ制御取得
        /// </summary>
        /// <param name="index">取得するホスト識別</param>
        /// <param name="index2">取得カメラ識別</param>
        /// <param name="value">
        /// 取得するカメラ制御
        /// false:制限
        /// true:可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrHostCamCtrl(int index, int index2, ref bool value)
        {
            bool bTmp = (1 == m_athHost[index].PartitionCam[index2].Ctrl) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得する機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetup(int index, ref bool value)
        {
            // Every level permission getter reads the flag the same way: only a stored 1 gives
            // true.
            bool bTmp = (1 == m_athLevel[index].Setup) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報簡易機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得する簡易機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetupSimple(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].SimpleSetup) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報カメラ機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するカメラ機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetupCam(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].CamSetup) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報サーバ機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するサーバ機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetupServer(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].ServerSetup) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報ネットワーク機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するネットワーク機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetupNet(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].NwSetup) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報ユーザー機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するユーザー機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetupUser(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].UserSetup) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報機能設定レベル情報端末メンテナンス機能設定取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得する端末メンテナンス機能設定
        /// false:制限
        /// true:設定可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelSetupMaint(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].Maintenance) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報カメラ制御取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するカメラ制御
        /// false:制限
        /// true:制御可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelCamCtrl(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].CamCtrl) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報ログ閲覧取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するログ閲覧(エラー)
        /// false:制限
        /// true:閲覧可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelErrorLog(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].ErrorLog) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報ログ閲覧取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するログ閲覧(アクセス)
        /// false:制限
        /// true:閲覧可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelAccessLog(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].AccessLog) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報ログ閲覧取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するログ閲覧(イベント)
        /// false:制限
        /// true:閲覧可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelEventLog(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].EventLog) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報ログ閲覧取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するログ閲覧(ネットワーク)
        /// false:制限
        /// true:閲覧可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelNetworkLog(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].NWLog) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報アラームリセット取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するアラームリセット
        /// false:制限
        /// true:リセット可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelAlarmReset(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].AlarmReset) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報エラーリセット取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するエラーリセット
        /// false:制限
        /// true:リセット可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelErrorReset(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].ErrorReset) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報アラーム一時解除取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するアラーム一時解除
        /// false:制限
        /// true:一時解除可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelAlarmSpnd(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].AlarmSpnd) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報手動録画取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得する手動録画
        /// false:制限
        /// true:手動録画可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelManualRec(int index, ref bool value)
        {
            value = (1 == m_athLevel[index].ManualRec) ? true : false;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報再生取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得する再生
        /// false:制限
        /// true:再生可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelPlay(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].Play) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// レベル情報DVDコピー取得
        /// </summary>
        /// <param name="index">取得するレベル識別</param>
        /// <param name="value">
        /// 取得するDVDコピー
        /// false:制限
        /// true:コピー可能
        /// </param>
        /// <returns>処理結果</returns>
        protected override int GetValUsrLevelCopy(int index, ref bool value)
        {
            bool bTmp = (1 == m_athLevel[index].Copy) ? true : false;

            value = bTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報ディスク暗号化(通常録画)取得
        /// 0:する
        /// 1:しない
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskEndNomal(ref int value)
        {
            value = m_mainEndNormalPartition;

            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報ディスク暗号化(イベント録画)取得
        /// 0:する
        /// 1:しない
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskEndEvent(ref int value)
        {
            value = m_mainEndAlmPartition;

            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報ディスク暗号化(DVDコピー)取得
        /// 0:する
        /// 1:しない
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskEndCopy(ref int value)
        {
            value = m_mainEndCopyPartition;

            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報ディスク暗号解除(通常録画)取得
        /// 0:する
        /// 1:しない
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskRestNomal(ref int value)
        {
            value = m_mainRestNormalPartition;

            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報ディスク暗号解除(イベント録画)取得
        /// 0:する
        /// 1:しない
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskRestEvent(ref int value)
        {
            value = m_mainRestAlmPartition;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報ディスク暗号解除(DVDコピー)取得
        /// 0:する
        /// 1:しない
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskRestCopy(ref int value)
        {
            value = m_mainRestCopyPartition;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報上書き禁止機能取得
        /// 0:しない
        /// 1:する
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskSafetyMode(ref int value)
        {
            value = m_mainSafetyMode;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 定期メンテナンス情報自動削除設定取得
        /// 0:しない
        /// 1:する
        /// </summary>
        /// <param name="value">取得する定期メンテナンス</param>
        /// <returns>処理結果</returns>
        protected override int GetValMntDiskDelAuto(ref int value)
        {
            value = m_mainHDDAutoDel;
            return Result.SUCCESS;
        }
        #endregion

        #region プロパティの実態の設定のオーバーライド

        /// <summary>
        /// ビデオ設定情報テレビ表示方式情報設定
        /// </summary>
        /// <param name="value">設定するテレビ表示方式</param>
        /// <returns>処理結果</returns>
        protected override int SetValCmnTelevisionEncodingType(int value)
        {
            // Only used as the value to compare ContainsKey against, so each block below replaces
            // an existing entry and adds one otherwise.

            // The base setter runs first so the stored encoding is updated even when there is no
            // label table to rebuild below.
            base.SetValCmnTelevisionEncodingType(value);

            // With no label table loaded, only the base setter's work is done and the method still
            // returns SUCCESS.
            if (null != m_tblStrings)
            {
                Hashtable hashTable;

                // Only a value of exactly 1 selects this label set; every other value, including 0
                // and out-of-range numbers, takes the else branch.
                if (1 == value)
                {
                    // The keys are the rate values the labels are shown for. This set has key 7
                    // and the other set has key 9, so a stored rate valid under one encoding may
                    // have no label under the other.
                    hashTable = new Hashtable();
                    hashTable.Add(0, m_wordCtrl.GetWord(2000002));
                    hashTable.Add(6, m_wordCtrl.GetWord(2271101));
                    hashTable.Add(7, m_wordCtrl.GetWord(2271102));
                    hashTable.Add(8, m_wordCtrl.GetWord(2271103));
                    hashTable.Add(11, m_wordCtrl.GetWord(2271104));
                    hashTable.Add(13, m_wordCtrl.GetWord(2271105));
                    hashTable.Add(14, m_wordCtrl.GetWord(2271106));
                }
                else
                {
                    // Key 0 reuses the same word as the first set, so that entry reads the same
                    // under both encodings.
                    hashTable = new Hashtable();
                    hashTable.Add(0, m_wordCtrl.GetWord(2000002));
                    hashTable.Add(6, m_wordCtrl.GetWord(2271107));
                    hashTable.Add(8, m_wordCtrl.GetWord(2271108));
                    hashTable.Add(9, m_wordCtrl.GetWord(2271109));
                    hashTable.Add(11, m_wordCtrl.GetWord(2271110));
                    hashTable.Add(13, m_wordCtrl.GetWord(2271111));
                    hashTable.Add(14, m_wordCtrl.GetWord(2271112));
                }

                // The single hashTable instance is stored under all six keys below, so changing an
                // entry through one key changes what the other five show.
                if (m_tblStrings.ContainsKey(56))
                {
                    // Replacing by key swaps in the whole new table; entries from the previous
                    // encoding do not carry over.
                    m_tblStrings[56] = hashTable;
                }
                else
                {
                    // Add is used only after ContainsKey returned false, so it cannot throw for a
                    // duplicate key here.
                    m_tblStrings.Add(56, hashTable);
                }

                if (m_tblStrings.ContainsKey(312))
                {
                    m_tblStrings[312] = hashTable;
                }
                else
                {
                    m_tblStrings.Add(312, hashTable);
                }

                if (m_tblStrings.ContainsKey(135))
                {
                    m_tblStrings[135] = hashTable;
                }
                else
                {
                    m_tblStrings.Add(135, hashTable);
                }

                if (m_tblStrings.ContainsKey(137))
                {
                    m_tblStrings[137] = hashTable;
                }
                else
                {
                    m_tblStrings.Add(137, hashTable);
                }

                if (m_tblStrings.ContainsKey(138))
                {
                    m_tblStrings[138] = hashTable;
                }
                else
                {
                    m_tblStrings.Add(138, hashTable);
                }

                if (m_tblStrings.ContainsKey(141))
                {
                    m_tblStrings[141] = hashTable;
                }
                else
                {
                    m_tblStrings.Add(141, hashTable);
                }
            }

            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報変更情報設定
        /// </summary>
        /// <param name="changeFlag">設定する変更情報</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupChangeFlag(int changeFlag)
        {
            // The byte cast keeps only the low 8 bits, so 256 is stored as 0 and 300 as 44. The
            // same truncation applies to every byte setter below.
            m_SimpleChangeFlag = (byte)changeFlag;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報解像度設定
        /// </summary>
        /// <param name="resolution">設定する解像度</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupResolution(int resolution)
        {
            m_SimpleResolution = (byte)resolution;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報タイムテーブル開始日時情報設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="dtStart">設定する開始日時情報</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupTimeTableDateStart(int index, DateAndTime dtStart)
        {
            // The index must be within m_SimpleTimeTable, or the assignment throws before SUCCESS
            // can be returned.
            m_SimpleTimeTable[index].DateTimeStart = dtStart;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報タイムテーブル終了日時情報設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="dtEnd">設定する終了日時情報</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupTimeTableDateEnd(int index, DateAndTime dtEnd)
        {
            m_SimpleTimeTable[index].DateTimeEnd = dtEnd;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報タイムテーブル曜日情報設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="week">設定する曜日情報</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupTimeTableWeek(int index, int week)
        {
            m_SimpleTimeTable[index].Week = (byte)week;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報タイムテーブル録画レート情報設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="rate">設定する録画レート情報</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupTimeTableRecRate(int index, int rate)
        {
            m_SimpleTimeTable[index].RecRate = (byte)rate;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 簡易設定情報タイムテーブル録画品質情報設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="recQuality">設定する録画品質情報</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValSimpleSetupTimeTableRecQuality(int index, int recQuality)
        {
            m_SimpleTimeTable[index].RecQuality = (byte)recQuality;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報フロントパネル⾃動ログアウト情報設定
        /// </summary>
        /// <param name="value">
        /// 設定するフロントパネル⾃動ログアウト情報
        /// false:する
        /// true:しない
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValSysBasAutoLock(bool value)
        {
            // true is stored as 1 and false as 0.
            byte nTmp = (byte)(value ? 1 : 0);

            m_sysFrontLock = nTmp;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報フロントパネル暗証番号設定
        /// </summary>
        /// <param name="value">設定するパスワード</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysBasLockPass(string value)
        {
            m_sysFrontLockPass = value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報システムエラー情報音再生時間設定
        /// </summary>
        /// <param name="value">設定する時間</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysBasErrorTime(int value)
        {
            // The byte cast wraps values outside 0-255 instead of rejecting them.
            m_sysErrorTime = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム1年設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する年</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateInYear(int index, int value)
        {
            // The ushort cast keeps the low 16 bits; negative or larger values wrap, for example
            // -1 becomes 65535.
            m_sysSummerTimes[index].SummerIn.TimeYear = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム1月設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する月</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateInMonth(int index, int value)
        {
            m_sysSummerTimes[index].SummerIn.TimeMonth = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム1日設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する日</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateInDay(int index, int value)
        {
            m_sysSummerTimes[index].SummerIn.TimeDay = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム1時設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する時</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateInHour(int index, int value)
        {
            m_sysSummerTimes[index].SummerIn.TimeHour = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム1分設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する分</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateInMinute(int index, int value)
        {
            m_sysSummerTimes[index].SummerIn.TimeMinute = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム2年設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する年</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateOutYear(int index, int value)
        {
            m_sysSummerTimes[index].SummerOut.TimeYear = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム2月設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する月</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateOutMonth(int index, int value)
        {
            m_sysSummerTimes[index].SummerOut.TimeMonth = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム2日設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する日</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateOutDay(int index, int value)
        {
            m_sysSummerTimes[index].SummerOut.TimeDay = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム2時設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する時</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateOutHour(int index, int value)
        {
            m_sysSummerTimes[index].SummerOut.TimeHour = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// システム基本情報サマータイム2分設定
        /// </summary>
        /// <param name="index">サマータイム情報インデックス</param>
        /// <param name="value">設定する分</param>
        /// <returns>処理結果</returns>
        protected override int SetValSysDateOutMinute(int index, int value)
        {
            m_sysSummerTimes[index].SummerOut.TimeMinute = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 録画基本情報録画埋込情報タイトル表示設定
        /// </summary>
        /// <param name="value">
        /// 設定するタイトル表示
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValRecBasEmbeddedTitle(int value)
        {
            m_RecEmbeddedTitle = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 録画基本情報録画埋込情報時刻表示設定
        /// </summary>
        /// <param name="value">
        /// 設定する時刻表示
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValRecBasEmbeddedTimeDate(int value)
        {
            m_RecEmbeddedTimeDate = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// オーディオ情報送信CH設定1
        /// </summary>
        /// <param name="value">
        /// 設定する送信CH
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValAudioAudio1(int value)
        {
            m_AudioAudio1 = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// オーディオ情報送信CH設定2
        /// </summary>
        /// <param name="value">
        /// 設定する送信CH
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValAudioAudio2(int value)
        {
            m_AudioAudio2 = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// オーディオ情報送信CH設定3
        /// </summary>
        /// <param name="value">
        /// 設定する送信CH
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValAudioAudio3(int value)
        {
            m_AudioAudio3 = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// オーディオ情報送信CH設定4
        /// </summary>
        /// <param name="value">
        /// 設定する送信CH
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValAudioAudio4(int value)
        {
            m_AudioAudio4 = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// オーディオ情報受信時割り込み出力設定
        /// </summary>
        /// <param name="value">
        /// 設定する受信時割り込み出力
        /// 0:しない
        /// 1:する
        /// </param>
        /// <returns>処理結果</returns>
        protected override int SetValAudioRcvIntForPC(int value)
        {
            m_AudioRcvIntForPC = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 緊急録画情報録画解像度設定
        /// </summary>
        /// <param name="value">設定する録画解像度</param>
        /// <returns>処理結果</returns>
        protected override int SetValEmeRecResolution(int value)
        {
            m_EmeRecResolution = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 緊急録画情報カメラ レート設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="value">設定する項目</param>
        /// <returns>処理結果</returns>
        protected override int SetValEmeCamRecRate(int index, int value)
        {
            // The ushort cast wraps values outside 0-65535.
            m_emeRecCam[index].RecRate = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// 緊急録画情報カメラ 品質設定
        /// </summary>
        /// <param name="index">設定する項目識別</param>
        /// <param name="value">設定する項目</param>
        /// <returns>処理結果</returns>
        protected virtual int SetValEmeCamRecQuality(int index, int value)
        {
            m_emeRecCam[index].RecQuality = (ushort)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// アラーム設定自動解除設定設定
        /// </summary>
        /// <param name="value">設定する自動解除時間</param>
        /// <returns>処理結果</returns>
        protected override int SetValEveAlarmAutoReset(int value)
        {
            m_EveAlarmAutoReset = (byte)value;
            return Result.SUCCESS;
        }

        /// <summary>
        /// アラーム設定アラーム無視時間設定
        /// </summary>
        /// <param name="value">設定するアラーム無視時間</param>
        /// <returns>処理結果</returns>
        protected override int SetValEveAlarmDisarmTime(int value)
        {
            m_EveAlarmDisarmTime = (byte)value;
            return Result.SUCCESS;
        }

        #endregion
    }
}
