using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole;
using System.Data.SqlClient;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Collections;
using System.Net.NetworkInformation;
using System.Net.Sockets;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// CamModelCompコンバートテーブルの初期化
        /// </summary>
        protected virtual void CreateConvCamModelComp()
        {
            
            // The values stored here must each appear as a key in the IfNo, Maker, Model and
            // Compress tables, because a value found here is used as the key into those four. For
            // example, 131073 gives 10, and 10 gives IfNo 17, Maker 0, Model 2 and Compress 1.
            m_tblCamModelComp = new Hashtable();

            // Hashtable.Add throws ArgumentException on a duplicate key, so every key in this
            // table must be unique. Keys are boxed int, so a lookup made with a long or other
            // numeric type will not match them.
            m_tblCamModelComp.Add(0, 0);
            m_tblCamModelComp.Add(131073, 10);
            m_tblCamModelComp.Add(131074, 11);
            m_tblCamModelComp.Add(196609, 13);
            m_tblCamModelComp.Add(196610, 14);
            m_tblCamModelComp.Add(1376264, 1);
            m_tblCamModelComp.Add(1441793, 15);
            m_tblCamModelComp.Add(1507336, 3);
            m_tblCamModelComp.Add(1507329, 4);
            m_tblCamModelComp.Add(1572872, 5);
            m_tblCamModelComp.Add(1572865, 6);
            m_tblCamModelComp.Add(1638408, 7);
            m_tblCamModelComp.Add(1638401, 8);
        }

        /// <summary>
        /// CamIfNo変換テーブル初期化
        /// </summary>
        protected virtual void CreateConvCamIfNo()
        {
            // The keys must match the value set of m_tblCamModelComp. Several entries share a
            // result (10 and 13 both give 17), so this map cannot be reversed to recover the
            // original entry.
            m_tblCamIfNo = new Hashtable();

            m_tblCamIfNo.Add(0, 0);
            m_tblCamIfNo.Add(10, 17);
            m_tblCamIfNo.Add(11, 18);
            m_tblCamIfNo.Add(13, 17);
            m_tblCamIfNo.Add(14, 18);
            m_tblCamIfNo.Add(1, 1);
            m_tblCamIfNo.Add(15, 19);
            m_tblCamIfNo.Add(3, 3);
            m_tblCamIfNo.Add(4, 4);
            m_tblCamIfNo.Add(5, 3);
            m_tblCamIfNo.Add(6, 4);
            m_tblCamIfNo.Add(7, 3);
            m_tblCamIfNo.Add(8, 4);
        }

        /// <summary>
        /// CamMaker 変換テーブル初期化
        /// </summary>
        protected virtual void CreateConvCamMaker()
        {
            // Every entry maps to 0. A new entry added to m_tblCamModelComp still needs a key
            // here, or a lookup through this table will find nothing.
            m_tblCamMaker = new Hashtable();

            m_tblCamMaker.Add(0, 0);
            m_tblCamMaker.Add(10, 0);
            m_tblCamMaker.Add(11, 0);
            m_tblCamMaker.Add(13, 0);
            m_tblCamMaker.Add(14, 0);
            m_tblCamMaker.Add(1, 0);
            m_tblCamMaker.Add(15, 0);
            m_tblCamMaker.Add(3, 0);
            m_tblCamMaker.Add(4, 0);
            m_tblCamMaker.Add(5, 0);
            m_tblCamMaker.Add(6, 0);
            m_tblCamMaker.Add(7, 0);
            m_tblCamMaker.Add(8, 0);
        }

        /// <summary>
        /// CamModel変換テーブル初期化
        /// </summary>
        protected virtual void CreateConvCamModel()
        {
            // Pairs of entries share a model value (10 and 11 give 2, 3 and 4 give 23). Within
            // each pair, m_tblCamCompress and m_tblCamIfNo tell the two apart.
            m_tblCamModel = new Hashtable();

            m_tblCamModel.Add(0, 0);
            m_tblCamModel.Add(10, 2);
            m_tblCamModel.Add(11, 2);
            m_tblCamModel.Add(13, 3);
            m_tblCamModel.Add(14, 3);
            m_tblCamModel.Add(1, 21);
            m_tblCamModel.Add(15, 22);
            m_tblCamModel.Add(3, 23);
            m_tblCamModel.Add(4, 23);
            m_tblCamModel.Add(5, 24);
            m_tblCamModel.Add(6, 24);
            m_tblCamModel.Add(7, 25);
            m_tblCamModel.Add(8, 25);
        }

        /// <summary>
        /// CamCompress変換テーブル初期化
        /// </summary>
        protected virtual void CreateConvCamCompress()
        {
            // Within each model pair, this table separates the two entries. For example, 3 gives 8
            // and 4 gives 1, while both give model 23.
            m_tblCamCompress = new Hashtable();

            m_tblCamCompress.Add(0, 0);
            m_tblCamCompress.Add(10, 1);
            m_tblCamCompress.Add(11, 2);
            m_tblCamCompress.Add(13, 1);
            m_tblCamCompress.Add(14, 2);
            m_tblCamCompress.Add(1, 8);
            m_tblCamCompress.Add(15, 1);
            m_tblCamCompress.Add(3, 8);
            m_tblCamCompress.Add(4, 1);
            m_tblCamCompress.Add(5, 8);
            m_tblCamCompress.Add(6, 1);
            m_tblCamCompress.Add(7, 8);
            m_tblCamCompress.Add(8, 1);
        }

        /// <summary>
        /// 設定可能カメラ通信ポート種別を格納する配列を初期化
        /// </summary>
        protected virtual void CreateSettableCamNetPort()
        {
            // The dictionary starts empty, so by default no RecRegstCam is listed here. An
            // override can add entries to it.
            m_tblModelUnsettableCamNetPort = new Dictionary<RecRegstCam, object>();
        }

        /// <summary>
        /// 文言テーブルの生成
        /// </summary>
        /// <param name="languageCode">言語区分コード</param>
        /// <returns>0=OK</returns>
        protected int LoadWordingFile(int languageCode)
        {
            // A new WordingCtrl is created on each call, so reloading with another language code
            // replaces the wording instead of merging it.
            m_wordCtrl = new WordingCtrl();
            string asmPath = 
                System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Location is a full path, so it contains a backslash. The directory part, without the
            // trailing separator, is kept so the file name can be joined on.
            int cutPos = asmPath.LastIndexOf("\\");
            asmPath = asmPath.Substring(0, cutPos);
            // The wording file is looked for next to the executing assembly, not in the working
            // directory. Any non-zero result from LoadFile is treated as a failure.
            if(m_wordCtrl.LoadFile(languageCode,
                asmPath + "\\" + "words_setup_editor.csv") != 0)
            {
                // On failure, the exception is thrown before SharedInstance.Wording is replaced,
                // so the shared wording keeps its previous value. m_wordCtrl, however, already
                // refers to the new WordingCtrl.
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::LoadWordingFile(int)");
            }
            // プロパティに保持しておく
            SharedInstance.Wording = m_wordCtrl;
            // This method only ever returns 0, because failure is reported by the exception.
            return 0;
        }
        /// <summary>基本設定 - テレビ方式 の値を取得する任意ロジック</summary>
        protected virtual int GetValCmnTelevisionEncodingSystem(ref int value)
        {
            // 入力ビデオタイプのプロパティを参照
            value = m_CmnTelevisionEncodingType;
            // The value comes from the input video type field, unchanged. Success is always 0.
            return 0;
        }
        /// <summary>基本設定 - 録画状態 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasRecording(
            ref bool value)
        {
            bool recStatus;

            // 録画状態のプロパティを参照
            recStatus = (1 == m_sysRecStatus);
            value = recStatus;

            return 0;
        }
        /// <summary>基本設定 - 自動ロック の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasAutoLock(ref bool value) { return 49; }

        /// <summary>基本設定 - ロックパスワード の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasLockPass(ref string value) { return 49; }

        /// <summary>基本設定 - 使用言語 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasLanguage(ref int value)
        {
            // 使用言語のプロパティを取得
            value = m_sysLangage;
            return 0;
        }
        /// <summary>基本設定 - 起動状態 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasGoToLastMode(ref int value)
        {
            value = m_sysGoToLastMode;
            return 0;
        }
        /// <summary>基本設定 - エラー時のブザー の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasErrorBuzzer(ref int value)
        {
            // エラー時のブザーのプロパティを参照
            value = m_sysErrorBuzzer;
            return 0;
        }
        /// <summary>基本設定 - エラー解除時間 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasErrorTime(ref int value) { return 49; }

        /// <summary>基本設定 - ブラックアウト設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasBlackOut(ref int value)
        {
            // ブラックアウト設定のプロパティを参照
            value = m_sysBlackOut;
            return 0;
        }
        /// <summary>基本設定 - 静止画自動コピー の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasAutoCopy(ref bool value) { return 49; }

        /// <summary>基本設定 - パワーコントロール の値を取得する任意ロジック</summary>
        protected virtual int GetValSysBasPowerCtrl(ref bool value) { return 49; }

        /// <summary>日時設定 - 日時 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateDateTime(ref DateAndTime value)
        {
            // 日時のプロパティを参照
            value = m_sysDateTime;
            return 0;
        }
        /// <summary>日時設定 - 日付表示形式 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateDateFormat(ref int value)
        {
            // 年月日表示形式のプロパティを参照
            value = m_sysDateDispFormat;
            return 0;
        }
        /// <summary>日時設定 - 時刻表示形式 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateTimeFormat(ref int value)
        {
            // 時刻表示形式のプロパティを参照
            value = m_sysTimeDispFormat;
            return 0;
        }
        /// <summary>日時設定 - 自動時刻調整モード の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateTimeAdjMode(ref int value)
        {
            // 自動時刻調整モードのプロパティを参照
            value = m_sysAutoTimeAdjMode;
            return 0;
        }

        /// <summary>日時設定 - タイムゾーン の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateTimeZone(ref int value)
        {
            value = m_sysNDRTimeZone;
            return 0;
        }

        /// <summary>日時設定 - 対象時間 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateMasterHour(ref int value)
        {
            value = m_sysTimeAdjMasterHour;
            return 0;
        }

        /// <summary>日時設定 - サマータイム切替 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateSummerTimeSw(ref int value) 
        {
            value = m_sysSummerTimeChgMode;
            return 0;
        }

        /// <summary>日時設定 - サマータイム期間指定１ 設定年 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateInYear(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定１ 設定月 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateInMonth(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定１ 設定日 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateInDay(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定１ 時刻 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateInHour(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定１ 分 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateInMinute(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定２ 設定年 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateOutYear(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定２ 設定月 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateOutMonth(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定２ 設定日 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateOutDay(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定２ 時刻 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateOutHour(int index, ref int value) { return 49; }

        /// <summary>日時設定 - サマータイム期間指定２ 分 の値を取得する任意ロジック</summary>
        protected virtual int GetValSysDateOutMinute(int index, ref int value) { return 49; }

        /// <summary>レコーダ設定 - 録画方式 の値を取得する任意ロジック</summary>
        protected virtual int GetValRecBasRecType(ref bool value) { return 49; }

        /// <summary>レコーダ設定 - 停電対策リカバリ録画 の値を取得する任意ロジック</summary>
        protected virtual int GetValRecBasPowerManRec(ref bool value) { return 49; }

        /// <summary>レコーダ設定 - 同時記録 TITLE の値を取得する任意ロジック</summary>
        protected virtual int GetValRecBasEmbeddedTitle(ref int value) { return 49; }

        /// <summary>レコーダ設定 - 同時記録 TIME/DATE の値を取得する任意ロジック</summary>
        protected virtual int GetValRecBasEmbeddedTimeDate(ref int value) { return 49; }

        /// <summary>オーディオ設定 - オーディオ１ の値を取得する任意ロジック</summary>
        protected virtual int GetValAudioAudio1(ref int value) { return 49; }

        /// <summary>オーディオ設定 - オーディオ２ の値を取得する任意ロジック</summary>
        protected virtual int GetValAudioAudio2(ref int value) { return 49; }

        /// <summary>オーディオ設定 - オーディオ３ の値を取得する任意ロジック</summary>
        protected virtual int GetValAudioAudio3(ref int value) { return 49; }

        /// <summary>オーディオ設定 - オーディオ４ の値を取得する任意ロジック</summary>
        protected virtual int GetValAudioAudio4(ref int value) { return 49; }

        /// <summary>オーディオ設定 - 受信モード の値を取得する任意ロジック</summary>
        protected virtual int GetValAudioRcvIntForPC(ref int value) { return 49; }

        /// <summary>緊急録画設定 - 記録設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValEmeRecTime(ref int value)
        {
            value = m_emeRecTime;
            return 0;
        }
        /// <summary>緊急録画設定 - 解像度 の値を取得する任意ロジック</summary>
        protected virtual int GetValEmeRecResolution(ref int value) { return 49; }

        /// <summary>緊急録画設定 - カメラ (録画レート) の値を取得する任意ロジック</summary>
        protected virtual int GetValEmeCamRecRate(int index, ref int value) { return 49; }

        /// <summary>緊急録画設定 - カメラ (オーディオ録画) の値を取得する任意ロジック</summary>
        protected virtual int GetValEmeCamRecAudio(int index, ref bool value) { return 49; }

        /// <summary>緊急録画設定 - カメラ (SD録画) の値を取得する任意ロジック</summary>
        protected virtual int GetValEmeCamRecSd(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - アラーム出力時間 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveAlmOutTime(ref int value)
        {
            value = m_eveAlmOutTime;
            return 0;
        }
        /// <summary>イベント設定 - アラーム鳴動音 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveAlmBuzzer(ref int value)
        {
            value = m_eveAlmBuzz;
            return 0;
        }
        /// <summary>イベント設定 - アラーム自動解除 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveAlarmAutoReset(ref int value) { return 49; }

        /// <summary>イベント設定 - アラーム解除時間 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveAlarmDisarmTime(ref int value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 チャンネル の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmCh(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 入力プリセット の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmPreset(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 入力プリセット（文字列表示） の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmPresetDisp(int index, ref string value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 出力 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmOutput(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 リレー１ の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmTerminalSetup(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 動作モード設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmOperationMode(ref int value) { return 49; }

        /// <summary>イベント設定 - ターミナル入力 診視出力機器 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmMonitorAction(
            int trmIndex, int monitorNo, ref int value) 
        { 
            return 49;
        }
        /// <summary>イベント設定 - ターミナル入力 診視出力カメラ の値を取得する任意ロジック</summary>
        protected virtual int GetValEveTermTrmRecCam(
            int trmIndex, int camNo, ref int value) 
        { 
            return 49;
        }
        /// <summary>イベント設定 - サイト設定 アラームモード の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteAlmMode(ref bool value)
        {
            bool tmp;

            // サイトアラーム選択 のプロパティを参照

            tmp = (1 == m_eveSiteAlmMode);
            value = tmp;

            return 0;
        }
        /// <summary>イベント設定 - サイト設定 アラーム待ち受けポート の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteAlmPort(ref int value)
        {
            value = m_eveSiteAlmPort;
            return 0;
        }
        /// <summary>イベント設定 - サイト設定 カメラ (チャンネル) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteCamCh(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - サイト設定 カメラ (入力プリセット) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteCamPreset(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - サイト設定 カメラ (入力プリセット（文字列表示）) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteCamPresetDisp(int index, ref string value) { return 49; }

        /// <summary>イベント設定 - サイト設定 カメラ (出力) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteCamOutput(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - サイト設定 動作モード設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteOperationMode(ref int value) { return 49; }

        /// <summary>イベント設定 - サイト設定 診視出力機器 の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteMonitorAction(
            int siteIndex, int monitorNo, ref int value)
        { 
            return 49;
        }
        /// <summary>イベント設定 - サイト設定 診視出力カメラ の値を取得する任意ロジック</summary>
        protected virtual int GetValEveSiteRecCam(
            int siteIndex, int camNo, ref int value) 
        { 
            return 49;
        }
        /// <summary>イベント設定 - コマンド受信 カメラ (チャンネル) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveCmdCamCh(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - コマンド受信 カメラ (入力プリセット) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveCmdCamPreset(int index, ref int value) { return 49; }

        /// <summary>イベント設定 - コマンド受信 カメラ (入力プリセット（文字列表示）) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveCmdCamPresetDisp(int index, ref string value) { return 49; }

        /// <summary>イベント設定 - コマンド受信 カメラ (出力) の値を取得する任意ロジック</summary>
        protected virtual int GetValEveCmdCamOutput(int index, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（開始・時） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeStartHour(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（開始・分） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeStartMin(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（終了・時） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeEndHour(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（終了・分） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeEndMin(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（プログラム） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeProgram(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（イベント） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeEvent(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（アラームモード） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeAlarmMode(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（FTPインターバル送信） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeFtpIntSend(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（FTPアラーム送信） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeFtpAlmSend(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（ポップアップ） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeAlmPopup(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（通報送信） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimePanpSend(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（アラーム時メール送信） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeAlmMailSend(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１（センサ異常時メール送信） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchTimeErrMailSend(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（録画時） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamLiveRate(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（オーディオ） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamLiveAudio(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（録画レート（手動）） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamManualRate(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（録画レート（スケジュール）） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamScheduleRate(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（アラームイベント前録画レート） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamEvtPreRate(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（アラームイベント前録画時間） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamEvtPreTime(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（アラームイベント後録画レート） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamEvtPostRate(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（アラームイベント後録画時間） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamEvtPostTime(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（オーディオ記録） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamAudio(int index, int index2, ref bool value) { return 49; }

        /// <summary>サンプル - 時間スケジュール１ 録画時間１ 録画（SD記録） の値を取得する任意ロジック</summary>
        protected virtual int GetValSchCamSd(int index, int index2, ref int value) { return 49; }

        /// <summary>サンプル - スペシャルスケジュール 月 の値を取得する任意ロジック</summary>
        protected virtual int GetValSchSpecialMonth(int index, ref int value) { return 49; }

        /// <summary>スペシャルスケジュール 日 の値を取得する任意ロジック</summary>
        protected virtual int GetValSchSpecialDay(int index, ref int value) { return 49; }

        /// <summary>スペシャルスケジュール 日付 の値を取得する任意ロジック</summary>
        protected virtual int GetValSchSpecialDate(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - カメラ (インターフェース番号) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamIfNo(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - カメラ (メーカー) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetMaker(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - カメラ (機種・圧縮方式) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetModelCompress(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - カメラ (機種) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetModel(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - カメラ (圧縮方式) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetCompress(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (アドレス) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetAddress(int index, ref string value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (ポート) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetPort(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (グループ) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetGroup(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (タイトル) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetTitle(int index, ref string value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (ユーザ名) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetUser(int index, ref string value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (パスワード) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetPassword(int index, ref string value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 カメラ (タイムゾーン) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamNetTimeZome(int index, ref int value) { return 49; }

        /// <summary>カメラ接続 - 通信設定 グループ (タイトル) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamGroupTitle(int index, ref string value) { return 49; }

        /// <summary>カメラ接続 - シーケンス設定 シーケンスモード の値を取得する任意ロジック</summary>
        protected virtual int GetValCamSequenceMode(ref int value)
        {
            value = m_camNWSeqMode;
            return 0;
        }
        /// <summary>シーケンス設定 - シーケンス設定 画面１(画面) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamStepScreen1seq(int index, ref int value) { return 49; }

        /// <summary>シーケンス設定 - シーケンス設定 画面１(プリセット) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamStepPreset1seq(int index, ref int value) { return 49; }

        /// <summary>シーケンス設定 - シーケンス設定 画面１(プリセット（文字列表示）) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamStepPresetDis1seq(int index, ref string value) { return 49; }

        /// <summary>シーケンス設定 - シーケンス設定 画面１(シーケンス間隔) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamStepInterval1seq(int index, ref int value) { return 49; }

        /// <summary>シーケンス設定 - シーケンス設定 4分割(画面) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamStepScreen4seq(int index, ref int value) { return 49; }

        /// <summary>シーケンス設定 - シーケンス設定 4分割(シーケンス間隔) の値を取得する任意ロジック</summary>
        protected virtual int GetValCamStepInterval4seq(int index, ref int value) { return 49; }

        /// <summary>サーバー設定 - NTPサーバ の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvNtp(ref bool value) 
        {
            bool getHms;

            // NTPサーバ自動指定機能 のプロパティを参照
            getHms = (1 == m_srvNtpMode);
            value = getHms;

            return 0;
        }
        /// <summary>サーバー設定 - サーバアドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvNtpServerAddress(ref string value)
        {
            // ホスト アドレス のプロパティを参照
            value = m_srvNtpAddress;
            return 0;
        }
        /// <summary>サーバー設定 - NTPサーバ で通信方法設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvNtpMethod(ref int value) { return 49; }

        /// <summary>サーバー設定 - NTPサーバ に時刻要求を行う間隔（分単位） の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvNtpReqInterval(ref int value) { return 49; }

        /// <summary>サーバー設定 - NTPサーバ に時刻要求を行う間隔（時） の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvNtpReqHour(ref int value) { return 49; }

        /// <summary>サーバー設定 - NTPサーバ に時刻要求を行う間隔（分） の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvNtpReqMinute(ref int value) { return 49; }

        /// <summary>サーバー設定 - FTPサーバ設定 サーバアドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpServerAddress(ref string value)
        {
            value = m_srvFtpAddress;
            return 0;
        }

        /// <summary>サーバー設定 - FTPサーバ設定 ユーザ名 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpUserName(ref string value)
        {
            value = m_srvFtpUserName;
            return 0;
        }

        /// <summary>サーバー設定 - FTPサーバ設定 パスワード の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpPassword(ref string value)
        {
            value = m_srvFtpPassword;
            return 0;
        }

        /// <summary>サーバー設定 - FTPサーバ設定 転送形式 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpCtrlMode(ref int value)
        {
            value = m_srvFtpCtrlMode;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（インターバル送信機能） インターバル送信ディレクトリ の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpIntSrvDir(ref string value) 
        {
            value = m_srvFtpIntDir;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（インターバル送信機能） インターバル送信ファイル名称 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpIntSendFile(ref int value) 
        {
            // The file name setting is read as an int code, not as a string.
            value = m_srvFtpIntFileName;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（インターバル送信機能） 送信インターバル（時間） の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpIntervalNum(ref float value) 
        {
            // This is the only getter here that returns a float, so the interval can hold a
            // fractional number.
            value = m_srvFtpIntIntervalNum;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（インターバル送信機能） 送信インターバル（時刻） の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpIntervalUnit(ref int value) 
        {
            value = m_srvFtpIntIntervalUnit;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（インターバル送信機能） 送付対象カメラ の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpIntCamCh(int index, ref bool value) { return 49; }

        /// <summary>サーバー設定 - FTP （アラーム送信機能） アラーム送信ディレクトリ の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpAlmSrvDir(ref string value) 
        {
            value = m_srvFtpAlmDir;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（アラーム送信機能） アラーム発生前画像 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpAlmPreTime(ref int value)
        {
            value = m_srvFtpAlmPre;
            return 0;
        }

        /// <summary>サーバー設定 - FTP（アラーム送信機能） アラーム発生後画像 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpAlmPostTime(ref int value)
        {
            value = m_srvFtpAlmPost;
            return 0;
        }


        /// <summary>サーバー設定 - FTP（アラーム送信機能） 交互固定画像 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvFtpAlter(ref bool value)
        {
            bool getAlmFtp;

            // 交互固定画像 のプロパティを参照
            getAlmFtp = (1 == m_srvFtpAlter);
            value = getAlmFtp;

            return 0;
        }

        /// <summary>サーバー設定 - E-mail送信機能 画像添付 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailAttachedPic(ref bool value)
        {
            bool getMailAttachedPic;

            // 画像添付 のプロパティを参照
            getMailAttachedPic = (1 == m_srvMailPicAttach);
            value = getMailAttachedPic;
            return 0;
        }

        /// <summary>サーバー設定 - E-mail送信機能 SMTPポート番号 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailSmtpPortNum(ref int value) { return 49; }

        /// <summary>サーバー設定 - E-mail送信機能 SMTPサーバアドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailSmtpSrvAdr(ref string value) { return 49; }    

        /// <summary>サーバー設定 - E-mail送信機能 POPサーバアドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailPopSrvAdr(ref string value) { return 49; }

        /// <summary>サーバー設定 - E-mail送信機能 認証 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailAuthMethod(ref int value) { return 49; }  
 
        /// <summary>サーバー設定 - E-mail送信機能 ユーザ名 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailAuthUserName(ref string value)
        {
            value = m_srvMailUserName;
            return 0;
        }

        /// <summary>サーバー設定 - E-mail送信機能 パスワード の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailAuthPassword(ref string value)
        {
            value = m_srvMailPassword;
            return 0;
        }

        /// <summary>サーバー設定 - E-mail送信機能 アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailToAddress(int index, ref string value) { return 49; }

        /// <summary>サーバー設定 - E-mail送信機能 システムエラー の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailErrMail(int index, ref bool value) { return 49; }

        /// <summary>サーバー設定 - E-mail送信機能 アラーム通知 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailAlmMail(int index, ref bool value) { return 49; }

        /// <summary>サーバー設定 - E-mail送信機能 送信元アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailFromAddress(ref string value)
        {
            value = m_srvMailFromAddress;
            return 0;
        }

        /// <summary>サーバー設定 - E-mail送信機能 POP before SMTP の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvMailPopBefSmtp(ref bool value) { return 49; } 

        /// <summary>サーバー設定 - プロキシ設定 プロキシ利用 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvProxy(ref bool value) 
        {
            bool getProxy;

            // プロキシ利用 のプロパティを参照
            getProxy = (1 == m_srvProxyFlag);
            value = getProxy;

            return 0;
        }
 
        /// <summary>サーバー設定 - プロキシ設定 プロキシサーバアドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvProxySrvAddress(ref string value)
        {
            // プロキシ設定 のプロパティを参照
            value = m_srvProxyAddress;
            return 0;
        }

        /// <summary>サーバー設定 - プロキシ設定 ポート番号 の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvProxyPort(ref int value)
        {
            value = m_srvProxyPort;
            return 0;
        }
        /// <summary>サーバー設定 - プロキシ設定 例外アドレスリスト の値を取得する任意ロジック</summary>
        protected virtual int GetValSrvProxyExceptAdr(ref string value)
        {
            value = m_srvProxyExceptAdr;
            return 0;
        }

        /// <summary>ネットワーク設定 - NW連動対応切り替え の値を取得する任意ロジック</summary>
        protected virtual int GetValNetNwLinkCheck(ref bool value) 
        {
            bool getnwLinkCheck;
            // Only exactly 1 gives true. Any other value stored in m_netNwLinkCheck gives false.
            getnwLinkCheck = (1 == m_netNwLinkCheck);
            value = getnwLinkCheck;
            return 0;
        }

        /// <summary>ネットワーク設定 - 装置初期化後設定変更/装置初期化前設定変更/装置/PCの変動(情報消去)「再起動前通知」切替設定(ネットワーク再起動後イベントログに記録) の値を取得する任意ロジック</summary>
        protected virtual int GetValNetNetCtrl(ref int value)
        {
            value = m_netNetCtrl;
            return 0;
        }

        /// <summary>ネットワーク設定 - ポート変動（初回接続時のみ生じるカメラ接続/ポート変動） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetPortMode(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - HTTPポート番号 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetHttpProt(ref int value)
        {
            value = m_netHttpPort;
            return 0;
        }

        /// <summary>ネットワーク設定 - FTPポート番号 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetFtpProt(ref int value) 
        {
            value = m_netFtpPort;
            return 0;
        }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） DHCP の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4CamDhcp(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） IP アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4CamIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） サブネットマスク の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4CamMask(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） ゲートウェイ（既定値） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4CamGateway(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） DHCP の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4PcDhcp(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） IP アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4PcIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） サブネットマスク の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4PcMask(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） ゲートウェイ（既定値） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4PcGateway(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（INTERNET） DHCP の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4NetDhcp(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（INTERNET） IP アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4NetIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（INTERNET） サブネットマスク の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4NetMask(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（INTERNET） ゲートウェイ（既定値） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4NetGateway(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンス） DHCP の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4MntDhcp(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンス） IP アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4MntIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンス） サブネットマスク の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4MntMask(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンス） ゲートウェイ（既定値） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv4MntGateway(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - LAN速度（カメラ） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetLineSpeed(ref int value)
        {
            value = m_netComSpeed;
            return 0;
        }

        /// <summary>ネットワーク設定 - LAN速度（メンテナンスポート） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetMntLineSpeed(ref int value)
        {
            value = m_netMntComSpeed;
            return 0;
        }

        /// <summary>ネットワーク設定 - DNSサーバ の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDns(ref int value) 
        {
            value = m_netDnsMode;
            return 0;
        }

        /// <summary>ネットワーク設定 - DNSサーバ プライマリ の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDnsPrimary(ref string value)
        {
            value = m_netDnsPrimary;
            return 0;
        }

        /// <summary>ネットワーク設定 - DNSサーバ セカンダリ の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDnsSecondary(ref string value)
        {
            value = m_netDnsSecondary;
            return 0;
        }

        /// <summary>ネットワーク設定 - DNSサーバ ドメイン名 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDnsDomainName(ref string value)
        {
            value = m_netDnsDomainName;
            return 0;
        }

        /// <summary>ネットワーク設定 - ポート転送設定 モード設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetInternetMode(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - ポート転送設定 ポート転送機能 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetPortForwarding(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - ポート転送設定 ポート転送機能 ポート番号 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetPortNumCam(int index, ref int value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） 自動設定（IPv6） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6CamAuto(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） IPv6 アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6CamIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） プレフィックス長 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6CamPrefix(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（カメラ） ゲートウェイ(既定値) の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6CamGateway(ref byte[] value) { return 49; }
        
        /// <summary>ネットワーク設定 - IP アドレス（PC） 自動設定（IPv6） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6PcAuto(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） IPv6 アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6PcIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） プレフィックス長 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6PcPrefix(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（PC） ゲートウェイ(既定値) の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6PcGateway(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンスポート） 自動設定（IPv6） の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6MntAuto(ref bool value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンスポート） IPv6 アドレス の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6MntIpAdr(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンスポート） プレフィックス長 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6MntPrefix(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - IP アドレス（メンテナンス） ゲートウェイ(既定値) の値を取得する任意ロジック</summary>
        protected virtual int GetValNetIpv6MntGateway(ref byte[] value) { return 49; }

        /// <summary>ネットワーク設定 - ダイナミックDNS設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDdns(ref bool value) 
        {
            bool getDDns;
            // Only exactly 1 gives true. Any other value stored in m_netDdnsMode gives false.
            getDDns = (1 == m_netDdnsMode);
            value = getDDns;
            return 0;
        }

        /// <summary>ネットワーク設定 - ダイナミックDNS設定 ユーザ名 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDdnsUserName(ref string value) 
        {
            value = m_netDdnsUserName;
            return 0;
        }

        /// <summary>ネットワーク設定 - ダイナミックDNS設定 パスワード の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDdnsPassword(ref string value) 
        {
            value = m_netDdnsPassword;
            return 0;
        }

        /// <summary>ネットワーク設定 - ダイナミックDNS設定 アクセス間隔 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDdnsInterrval(ref int value) 
        {
            value = m_netDdnsAccessInterval;
            return 0;
        }

        /// <summary>ネットワーク設定 - ダイナミックDNS設定 装置DNS名 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetDdnsHostName(ref string value)
        {
            value = m_netDdnsHostName;
            return 0;
        }

        /// <summary>ネットワーク設定 - SNMP設定 コミュニティ の値を取得する任意ロジック</summary>
        protected virtual int GetValNetSnmpCommunity(ref string value) 
        {
            value = m_netSnmpCommunity;
            return 0;
        }

        /// <summary>ネットワーク設定 - SNMP設定 コンタクト の値を取得する任意ロジック</summary>
        protected virtual int GetValNetSnmpContact(ref string value) 
        {
            value = m_netSnmpContact;
            return 0;
        }

        /// <summary>ネットワーク設定 - SNMP設定 システム名 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetSnmpSystemName(ref string value) 
        {
            value = m_netSnmpSystemName;
            return 0;
        }

        /// <summary>ネットワーク設定 - SNMP設定 ロケーション の値を取得する任意ロジック</summary>
        protected virtual int GetValNetSnmpLocation(ref string value)
        {
            value = m_netSnmpLoacation;
            return 0;
        }

        /// <summary>ネットワーク設定 - 通報ポート番号 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetPanpPort(ref int value) 
        {
            value = m_netPanpProtNum;
            return 0;
        }
        /// <summary>ネットワーク設定 - 通報送信回数 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetPanpRetryCnt(ref int value) 
        {
            value = m_netPanpReTryCnt;
            return 0;
        }

        /// <summary>ネットワーク設定 - アドレスリスト の値を取得する任意ロジック</summary>
        protected virtual int GetValNetPanpAddress(int index, ref string value) { return 49; }

        /// <summary>ネットワーク設定 - LiveVideo映像設定 LiveVideo解像度 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetTrnsLiveVideoResolution(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - LiveVideo映像設定 LiveVideo解像度(録画に合わせる)【レート】 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetTrnsLiveVideoRateRecResolution(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - LiveVideo映像設定 LiveVideo解像度(録画に合わせる)【クオリティ】 の値を取得する任意ロジック</summary>
        protected virtual int GetValNetTrnsLiveVideoQualityRecResolution(ref int value) { return 49; }

        /// <summary>ネットワーク設定 - LiveVideo映像設定 LiveVideoレート(QVGA固定) の値を取得する任意ロジック</summary>
        protected virtual int GetValNetTrnsLiveVideoRateQVGA(ref int value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ認証 ユーザ認証 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrBaseAuthUser(ref bool value) 
        {
            bool getUsrBaseAuthUser;

            // ユーザ認証 のプロパティを参照
            getUsrBaseAuthUser = (1 == m_athUserAuth);
            value = getUsrBaseAuthUser;

            return 0;
        }

        /// <summary>ユーザ認証 - ユーザ認証 IPアドレスチェック の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrBaseAuthHost(ref bool value) 
        {
            bool getUsrBaseAuthHost;

            // IPアドレスチェック のプロパティを参照
            getUsrBaseAuthHost = (1 == m_athHostAuth);
            value = getUsrBaseAuthHost;

            return 0;
        }

        /// <summary>ユーザ認証 - システム管理者 ユーザ名 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminName(ref string value)
        {
            // m_athAdmin must be set before any of the administrator getters are called. If it is
            // null, these getters throw NullReferenceException instead of returning a code.
            value = m_athAdmin.UserName;
            return 0;
        }

        /// <summary>ユーザ認証 - システム管理者 パスワード の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminPassword(ref string value)
        {
            value = m_athAdmin.Password;
            return 0;
        }

        /// <summary>ユーザ認証 - システム管理者 ユーザレベル の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminLevel(ref int value)
        {
            value = m_athAdmin.Level;
            return 0;
        }

        /// <summary>ユーザ認証 - システム管理者 優先レベル の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminPriority(ref int value)
        {
            value = m_athAdmin.Priority;
            return 0;
        }

        /// <summary>ユーザ認証 - システム管理者 起動時のモニター の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminStartMoni(ref int value)
        {
            value = m_athAdmin.StartMonitor;
            return 0;      
        }

        /// <summary>ユーザ認証 - システム管理者 カメラ (操作対象カメラ) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminCamPart(int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - システム管理者 カメラ (表示設定) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminCamDisp(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - システム管理者 カメラ (カメラ操作) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrAdminCamCtrl(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (ユーザ名) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserName(
            int index, ref string value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (パスワード) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserPassword(
            int index, ref string value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (次回ログイン時にパスワード) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserChgPass(
            int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (次回ログイン時にパスワード) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserChgPassDate(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (ユーザ認証) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserRegFlg(
            int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (ユーザレベル) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserLevel(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (優先レベル) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserPriority(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ (起動時のモニター) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserStartMoni(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ(カメラ 操作対象カメラ) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserCamPart(
            int index, int index2, ref int value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ(カメラ 表示設定) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserCamDisp(
            int index, int index2, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ(カメラ カメラ操作) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrUserCamCtrl(
            int index, int index2, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス リスト の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostIpAdr(
            int index, ref string value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス ユーザ認証 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostRegFlg(
            int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス ユーザレベル の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostLevel(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス 優先レベル の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostPriority(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス 起動時のモニター の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostStartMoni(
            int index, ref int value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス カメラ(操作対象カメラ) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostCamPart(
            int index, int index2, ref int value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス カメラ(表示設定) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostCamDisp(
            int index, int index2, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - IPアドレス カメラ(カメラ操作) の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrHostCamCtrl(
            int index, int index2, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター 設定変更 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetup(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター 簡易設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupSimple(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター カメラ接続 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupCam(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター 通信設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupComm(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター サーバー設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupServer(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター ネットワーク設定 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupNet(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター ユーザ認証 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupUser(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター メンテナンス の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelSetupMaint(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター カメラ制御 の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelCamCtrl(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター エラーログ の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelErrorLog(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター アクセスログ の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelAccessLog(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター イベントログ の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelEventLog(int index, ref bool value) { return 49; }

        /// <summary>ユーザ認証 - ユーザ権限の定義 禁止時のモニター ネットワークログ の値を取得する任意ロジック</summary>
        protected virtual int GetValUsrLevelNetworkLog(int index, ref bool value) { return 49; }
    }
}
