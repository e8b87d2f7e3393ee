/*
 * Builds the lookup table that turns a numeric setting key into the method of this class that
 * applies that setting's value. Each entry pairs a key with one of this class's handler methods,
 * wrapped in a type chosen per key: the Int, Bool, String, DateTime, Float and ArrayByte wrappers,
 * plus _Idx and _dIdx variants of some of them. Callers look a handler up by key in m_fSetValue,
 * so this method has to run before any such lookup. The keys come from a non-contiguous numeric
 * set, and entries are grouped by the settings area their comments name.
 */
using System.Collections;
using System.Windows.Forms;
using System.Resources;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// Replaces m_fSetValue with a newly filled table on every call, so a second call throws
        /// away the first table and anything added to it in between. Being protected virtual, a
        /// derived class can override it, either rebuilding the table itself or calling this
        /// version and then adding its own keys. Hashtable.Add throws ArgumentException when a key
        /// is already present, so a new entry that reuses any number below fails here while the
        /// table is being built, not later during a lookup. The exception also leaves the field
        /// holding a partly filled table.
        /// </summary>
        protected virtual void CreateSetValueTable()
        {
            // A non-generic Hashtable stores each key as a boxed int and compares keys with
            // object.Equals. A lookup must therefore pass an int: looking up 1L (a long) or
            // (short)1 does not match the boxed int 1 and finds nothing. The indexer returns null
            // for a key that was never added, and casting that result to a wrapper type also
            // yields null, so callers must check before invoking.
            m_fSetValue = new Hashtable();
	// Key 1 is the only entry below 9. Because the table is keyed by number and not by position,
	// keys can be sparse, as in the jump from 1 to 9. No slots are reserved for the unused
	// numbers.
	m_fSetValue.Add(1, new SetValInt(SetValCmnTelevisionEncodingType));//1:共通部分::テレビ方式
	// Keys 9 to 18 mix Bool, String and Int wrappers. The wrapper chosen for a key has to accept
	// the handler method named beside it, and the compiler checks this. Changing a key's wrapper
	// type therefore also means changing that handler's signature to fit.
	m_fSetValue.Add(9, new SetValBool(SetValSysBasRecording));//9:本体設定-基本::録画起動
	m_fSetValue.Add(10, new SetValBool(SetValSysBasAutoLock));//10:本体設定-基本::オートロック
	m_fSetValue.Add(11, new SetValString(SetValSysBasLockPass));//11:本体設定-基本::パスワード
	m_fSetValue.Add(12, new SetValInt(SetValSysBasLanguage));//12:本体設定-基本::言語
	m_fSetValue.Add(13, new SetValInt(SetValSysBasGoToLastMode));//13:本体設定-基本::前回の状態へ
	m_fSetValue.Add(14, new SetValInt(SetValSysBasErrorBuzzer));//14:本体設定-基本::ブザー音
	m_fSetValue.Add(15, new SetValInt(SetValSysBasErrorTime));//15:本体設定-基本::エラー待時間
	m_fSetValue.Add(16, new SetValInt(SetValSysBasBlackOut));//16:本体設定-基本::カメラ指定
	m_fSetValue.Add(17, new SetValBool(SetValSysBasAutoCopy));//17:本体設定-基本::SD自動ディスク取込
	m_fSetValue.Add(18, new SetValBool(SetValSysBasPowerCtrl));//18:本体設定-基本::復電制御
	// Key 19 is the only entry that uses the DateTime wrapper. Its handler must fit that wrapper,
	// not the Int one used by the neighbouring date-format keys 20 to 26.
	m_fSetValue.Add(19, new SetValDateTime(SetValSysDateDateTime));//19:本体設定-日時::日時
	m_fSetValue.Add(20, new SetValInt(SetValSysDateDateFormat));//20:本体設定-日時::日時表示形式
	// The date keys skip 21, so 20 is followed directly by 22. A lookup for 21 gets null from the
	// indexer.
	m_fSetValue.Add(22, new SetValInt(SetValSysDateTimeFormat));//22:本体設定-日時::時刻表示形式
	m_fSetValue.Add(23, new SetValInt(SetValSysDateTimeZone));//23:本体設定-日時::時刻
	m_fSetValue.Add(24, new SetValInt(SetValSysDateTimeAdjMode));//24:本体設定-日時::サマータイム
	m_fSetValue.Add(25, new SetValInt(SetValSysDateMasterHour));//25:本体設定-日時::マーク
	m_fSetValue.Add(26, new SetValInt(SetValSysDateSummerTimeSw));//26:本体設定-日時::サマータイムに合わせる
	// Keys 27 to 36 all use the _Idx variant of the Int wrapper, while keys 20 to 26 just above
	// use the plain Int wrapper. Inside this block, 27 to 31 and 32 to 36 are two parallel runs of
	// five fields each.
	m_fSetValue.Add(27, new SetValInt_Idx(SetValSysDateInYear));//27:本体設定-日時::開始年
	m_fSetValue.Add(28, new SetValInt_Idx(SetValSysDateInMonth));//28:本体設定-日時::開始月
	m_fSetValue.Add(29, new SetValInt_Idx(SetValSysDateInDay));//29:本体設定-日時::開始日
	m_fSetValue.Add(30, new SetValInt_Idx(SetValSysDateInHour));//30:本体設定-日時::開始時
	m_fSetValue.Add(31, new SetValInt_Idx(SetValSysDateInMinute));//31:本体設定-日時::開始分
	m_fSetValue.Add(32, new SetValInt_Idx(SetValSysDateOutYear));//32:本体設定-日時::終了年
	m_fSetValue.Add(33, new SetValInt_Idx(SetValSysDateOutMonth));//33:本体設定-日時::終了月
	m_fSetValue.Add(34, new SetValInt_Idx(SetValSysDateOutDay));//34:本体設定-日時::終了日
	m_fSetValue.Add(35, new SetValInt_Idx(SetValSysDateOutHour));//35:本体設定-日時::終了時
	m_fSetValue.Add(36, new SetValInt_Idx(SetValSysDateOutMinute));//36:本体設定-日時::終了分
	    // The extra indentation on this line and a few others in the table has no effect on the
	    // code. Keys 45 and 46 are ordinary plain-Bool entries, like the ones above.
	    m_fSetValue.Add(45, new SetValBool(SetValRecBasRecType));//45:録画設定-通常録画基本::ハイブリッド録画（本機専用）
	    m_fSetValue.Add(46, new SetValBool(SetValRecBasPowerManRec));//46:録画設定-通常録画基本::自動録画（スケジュール録画以外）
	// Key 54 uses the plain Int wrapper. Keys 56 to 58 that follow switch to _Idx wrappers of
	// three different kinds (Int, Bool, Int), so one group can mix value kinds under the same
	// indexed form.
	m_fSetValue.Add(54, new SetValInt(SetValEmeRecTime));//54:録画設定-緊急録画基本::緊急録画間隔
	m_fSetValue.Add(56, new SetValInt_Idx(SetValEmeCamRecRate));//56:録画設定-緊急録画基本::カメラCH情報::記録レート
	m_fSetValue.Add(57, new SetValBool_Idx(SetValEmeCamRecAudio));//57:録画設定-緊急録画基本::カメラCH情報::記録音声
	m_fSetValue.Add(58, new SetValInt_Idx(SetValEmeCamRecSd));//58:録画設定-緊急録画基本::カメラCH情報::SDメモリカード記録
	// Keys 61 and 62 are plain Int. The next keys in this alarm area, 65 to 69, are all _Idx
	// wrappers, with 68 being a String_Idx.
	m_fSetValue.Add(61, new SetValInt(SetValEveAlmOutTime));//61:録画設定-録画動作-アラーム::アラーム出力ON時間
	m_fSetValue.Add(62, new SetValInt(SetValEveAlmBuzzer));//62:録画設定-録画動作-アラーム::アラームブザー
	m_fSetValue.Add(65, new SetValInt_Idx(SetValEveTermTrmCh));//65:録画設定-録画動作-アラーム::端子別動作指定 端子INf::録画CH
	m_fSetValue.Add(67, new SetValInt_Idx(SetValEveTermTrmPreset));//67:録画設定-録画動作-アラーム::端子別動作指定 端子INf::プリセット
	// The String_Idx wrapper appears here for the first time. Keys 68, 79 and 105 form a matching
	// "preset display" slot in three parallel blocks, and each of those blocks uses the order
	// Int_Idx, Int_Idx, String_Idx, Int_Idx.
	m_fSetValue.Add(68, new SetValString_Idx(SetValEveTermTrmPresetDisp));//68:録画設定-録画動作-アラーム::端子別動作指定 端子INf::プリセット表示
	m_fSetValue.Add(69, new SetValInt_Idx(SetValEveTermTrmOutput));//69:録画設定-録画動作-アラーム::端子別動作指定 端子INf::出力端子
	// Keys 74 and 75 are plain Bool and Int. Keys 76 to 80 then repeat the indexed four-entry
	// layout used at 65 to 69, this time offset by 11.
	m_fSetValue.Add(74, new SetValBool(SetValEveSiteAlmMode));//74:録画設定-録画動作-アラーム::アラーム動作サイト優先モード
	m_fSetValue.Add(75, new SetValInt(SetValEveSiteAlmPort));//75:録画設定-録画動作-アラーム::アラーム送出ポート番号
	m_fSetValue.Add(76, new SetValInt_Idx(SetValEveSiteCamCh));//76:録画設定-録画動作-アラーム::アラーム動作サイト情報::録画CH
	m_fSetValue.Add(78, new SetValInt_Idx(SetValEveSiteCamPreset));//78:録画設定-録画動作-アラーム::アラーム動作サイト情報::プリセット
	m_fSetValue.Add(79, new SetValString_Idx(SetValEveSiteCamPresetDisp));//79:録画設定-録画動作-アラーム::アラーム動作サイト情報::プリセット表示
	m_fSetValue.Add(80, new SetValInt_Idx(SetValEveSiteCamOutput));//80:録画設定-録画動作-アラーム::アラーム動作サイト情報::出力端子
	// Keys 103 to 106 repeat the same four-entry Int_Idx/Int_Idx/String_Idx/Int_Idx layout a third
	// time.
	m_fSetValue.Add(103, new SetValInt_Idx(SetValEveCmdCamCh));//103:録画設定-録画動作-コマンド::コマンド動作CH情報::録画CH
	m_fSetValue.Add(104, new SetValInt_Idx(SetValEveCmdCamPreset));//104:録画設定-録画動作-コマンド::コマンド動作CH情報::プリセット
	m_fSetValue.Add(105, new SetValString_Idx(SetValEveCmdCamPresetDisp));//105:録画設定-録画動作-コマンド::コマンド動作CH情報::プリセット表示
	m_fSetValue.Add(106, new SetValInt_Idx(SetValEveCmdCamOutput));//106:録画設定-録画動作-コマンド::コマンド動作CH情報::出力端子
	// From key 109 to 145 every entry uses a _dIdx wrapper, not an _Idx one. The _dIdx and _Idx
	// wrappers are distinct types, so a handler written for one cannot be registered under the
	// other without changing its signature.
	m_fSetValue.Add(109, new SetValInt_dIdx(SetValSchTimeStartHour));//109:録画設定-スケジュール::表内訳::記録時期::開始時
	m_fSetValue.Add(110, new SetValInt_dIdx(SetValSchTimeStartMin));//110:録画設定-スケジュール::表内訳::記録時期::開始分
	m_fSetValue.Add(111, new SetValInt_dIdx(SetValSchTimeEndHour));//111:録画設定-スケジュール::表内訳::記録時期::終了時
	m_fSetValue.Add(112, new SetValInt_dIdx(SetValSchTimeEndMin));//112:録画設定-スケジュール::表内訳::記録時期::終了分
	m_fSetValue.Add(116, new SetValInt_dIdx(SetValSchTimeProgram));//116:録画設定-スケジュール::表内訳::記録時期::通常録画再生
	// Keys 117 to 124 are a run of eight consecutive Bool_dIdx entries. Keys 109 to 116 before
	// them are Int_dIdx, with 113 to 115 left unused.
	m_fSetValue.Add(117, new SetValBool_dIdx(SetValSchTimeEvent));//117:録画設定-スケジュール::表内訳::記録時期::イベント発生
	m_fSetValue.Add(118, new SetValBool_dIdx(SetValSchTimeAlarmMode));//118:録画設定-スケジュール::表内訳::記録時期::アラームON
	m_fSetValue.Add(119, new SetValBool_dIdx(SetValSchTimeFtpIntSend));//119:録画設定-スケジュール::表内訳::記録時期::FTP映像送信
	m_fSetValue.Add(120, new SetValBool_dIdx(SetValSchTimeFtpAlmSend));//120:録画設定-スケジュール::表内訳::記録時期::FTPアラーム画像送信
	m_fSetValue.Add(121, new SetValBool_dIdx(SetValSchTimeAlmPopup));//121:録画設定-スケジュール::表内訳::記録時期::アラームポップアップ
	m_fSetValue.Add(122, new SetValBool_dIdx(SetValSchTimePanpSend));//122:録画設定-スケジュール::表内訳::記録時期::Lorvolin製PCお知らせサービス送信
	m_fSetValue.Add(123, new SetValBool_dIdx(SetValSchTimeAlmMailSend));//123:録画設定-スケジュール::表内訳::記録時期::アラームメール送信
	m_fSetValue.Add(124, new SetValBool_dIdx(SetValSchTimeErrMailSend));//124:録画設定-スケジュール::表内訳::記録時期::エラーメール送信
	// Keys 132 to 145 mix Int_dIdx and Bool_dIdx. The unused numbers 134, 136, 140 and 143 all
	// return null from the indexer.
	m_fSetValue.Add(132, new SetValInt_dIdx(SetValSchCamLiveRate));//132:録画設定-スケジュール::表内訳::記録映像::画質指定::記録レート
	m_fSetValue.Add(133, new SetValBool_dIdx(SetValSchCamLiveAudio));//133:録画設定-スケジュール::表内訳::記録映像::画質指定::記録音声
	m_fSetValue.Add(135, new SetValInt_dIdx(SetValSchCamManualRate));//135:録画設定-スケジュール::表内訳::記録映像::手動記録::記録レート
	m_fSetValue.Add(137, new SetValInt_dIdx(SetValSchCamScheduleRate));//137:録画設定-スケジュール::表内訳::記録映像::通常記録再生
	m_fSetValue.Add(138, new SetValInt_dIdx(SetValSchCamEvtPreRate));//138:録画設定-スケジュール::表内訳::記録映像::プレアラーム記録::記録レート
	m_fSetValue.Add(139, new SetValInt_dIdx(SetValSchCamEvtPreTime));//139:録画設定-スケジュール::表内訳::記録映像::プレアラーム記録::記録時間
	m_fSetValue.Add(141, new SetValInt_dIdx(SetValSchCamEvtPostRate));//141:録画設定-スケジュール::表内訳::記録映像::ポストアラーム記録::記録レート
	m_fSetValue.Add(142, new SetValInt_dIdx(SetValSchCamEvtPostTime));//142:録画設定-スケジュール::表内訳::記録映像::ポストアラーム記録::記録時間
	    m_fSetValue.Add(144, new SetValBool_dIdx(SetValSchCamAudio));//144:録画設定-スケジュール::表内訳::記録映像::記録音声
	m_fSetValue.Add(145, new SetValInt_dIdx(SetValSchCamSd));//145:録画設定-スケジュール::表内訳::記録映像::SDメモリカード記録
	// Keys 149, 150 and 152 go back to the single _Idx form right after the _dIdx block. The
	// wrapper form can therefore change between neighbouring areas of the table.
	m_fSetValue.Add(149, new SetValInt_Idx(SetValSchSpecialMonth));//149:録画設定-スケジュール::表内訳::特殊スケジュール::月
	m_fSetValue.Add(150, new SetValInt_Idx(SetValSchSpecialDay));//150:録画設定-スケジュール::表内訳::特殊スケジュール::日
	m_fSetValue.Add(152, new SetValInt_Idx(SetValSchSpecialDate));//152:録画設定-スケジュール::表内訳::特殊スケジュール::日時
	// Keys 189 to 212 mostly use _Idx wrappers. The exception is key 205, which uses the plain Int
	// wrapper.
	m_fSetValue.Add(189, new SetValInt_Idx(SetValCamIfNo));//189:カメラ設定：仕様表番 送信元情報
	m_fSetValue.Add(191, new SetValInt_Idx(SetValCamNetModelCompress));//191:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::記録時圧縮方式
	m_fSetValue.Add(194, new SetValString_Idx(SetValCamNetAddress));//194:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::送信先アドレス
	m_fSetValue.Add(195, new SetValInt_Idx(SetValCamNetPort));//195:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::送信先ポート番号
	m_fSetValue.Add(196, new SetValInt_Idx(SetValCamNetGroup));//196:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::録画チャンネル
	m_fSetValue.Add(197, new SetValString_Idx(SetValCamNetTitle));//197:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::表示名称
	m_fSetValue.Add(198, new SetValString_Idx(SetValCamNetUser));//198:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::ユーザ名
	m_fSetValue.Add(199, new SetValString_Idx(SetValCamNetPassword));//199:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::パスワード
	m_fSetValue.Add(200, new SetValInt_Idx(SetValCamNetTimeZome));//200:カメラ設定::ネットワーク情報指定::ネットワーク情報送信元情報::時刻補正情報
	m_fSetValue.Add(202, new SetValString_Idx(SetValCamGroupTitle));//202:カメラ設定::グループ設定情報(録画)::グループ表示名
	// Key 205 is a plain Int entry placed between _Idx entries. Its handler takes no index
	// argument, so it must not be registered under an _Idx wrapper.
	m_fSetValue.Add(205, new SetValInt(SetValCamSequenceMode));//205:カメラ設定::グループ設定情報(シーケンスモード)::シーケンスモード
	// Keys 206 to 209 and keys 211 to 212 are two step-table runs. The first has four fields
	// (Int_Idx, Int_Idx, String_Idx, Int_Idx) and the second has two (Int_Idx, Int_Idx).
	m_fSetValue.Add(206, new SetValInt_Idx(SetValCamStepScreen1seq));//206:カメラ設定::グループ設定情報(シーケンスモード)::ステップ設定テーブル::分割表示(1sq)
	m_fSetValue.Add(207, new SetValInt_Idx(SetValCamStepPreset1seq));//207:カメラ設定::グループ設定情報(シーケンスモード)::ステップ設定テーブル::プリセット(1sq)
	m_fSetValue.Add(208, new SetValString_Idx(SetValCamStepPresetDis1seq));//208:カメラ設定::グループ設定情報(シーケンスモード)::ステップ設定テーブル::プリセット表示(1sq)
	m_fSetValue.Add(209, new SetValInt_Idx(SetValCamStepInterval1seq));//209:カメラ設定::グループ設定情報(シーケンスモード)::ステップ設定テーブル::シーケンス表示時間(1sq)
	m_fSetValue.Add(211, new SetValInt_Idx(SetValCamStepScreen4seq));//211:カメラ設定::グループ設定情報(シーケンスモード)::ステップ設定テーブル::分割表示(4sq)
	m_fSetValue.Add(212, new SetValInt_Idx(SetValCamStepInterval4seq));//212:カメラ設定::グループ設定情報(シーケンスモード)::ステップ設定テーブル::シーケンス表示時間(4sq)
	// Keys 214 to 250 are mostly plain Bool, Int and String wrappers, with no index.
	m_fSetValue.Add(214, new SetValBool(SetValSrvNtp));//214:ネットワーク情報指定::サーバ情報::NTP情報::NTPサーバを使用する
	m_fSetValue.Add(215, new SetValString(SetValSrvNtpServerAddress));//215:ネットワーク情報指定::サーバ情報::NTP情報::NTPサーバ
	m_fSetValue.Add(216, new SetValInt(SetValSrvNtpMethod));//216:ネットワーク情報指定::サーバ情報::NTP情報::方式
	m_fSetValue.Add(217, new SetValInt(SetValSrvNtpReqInterval));//217:ネットワーク情報指定::サーバ情報::NTP情報::要求間隔::間隔[日]
	m_fSetValue.Add(218, new SetValInt(SetValSrvNtpReqHour));//218:ネットワーク情報指定::サーバ情報::NTP情報::要求間隔::間隔[時間]
	m_fSetValue.Add(219, new SetValInt(SetValSrvNtpReqMinute));//219:ネットワーク情報指定::サーバ情報::NTP情報::要求間隔::間隔[分]
	m_fSetValue.Add(220, new SetValString(SetValSrvFtpServerAddress));//220:ネットワーク情報指定::サーバ情報::FTP情報::FTPサーバ情報::FTPサーバアドレス
	m_fSetValue.Add(221, new SetValString(SetValSrvFtpUserName));//221:ネットワーク情報指定::サーバ情報::FTP情報::FTPサーバ情報::ユーザ名
	m_fSetValue.Add(222, new SetValString(SetValSrvFtpPassword));//222:ネットワーク情報指定::サーバ情報::FTP情報::FTPサーバ情報::パスワード
	m_fSetValue.Add(223, new SetValInt(SetValSrvFtpCtrlMode));//223:ネットワーク情報指定::サーバ情報::FTP情報::FTPサーバ情報::FTPデータ通信モード
	m_fSetValue.Add(224, new SetValString(SetValSrvFtpIntSrvDir));//224:ネットワーク情報指定::サーバ情報::FTP情報::FTP映像送信::送信先ディレクトリ
	m_fSetValue.Add(225, new SetValInt(SetValSrvFtpIntSendFile));//225:ネットワーク情報指定::サーバ情報::FTP情報::FTP映像送信::ファイル送信方式
	// Key 226 is the only Float entry in the table. Key 227, right after it, is a plain Int.
	m_fSetValue.Add(226, new SetValFloat(SetValSrvFtpIntervalNum));//226:ネットワーク情報指定::サーバ情報::FTP情報::FTP映像送信::送信間隔::間隔
	m_fSetValue.Add(227, new SetValInt(SetValSrvFtpIntervalUnit));//227:ネットワーク情報指定::サーバ情報::FTP情報::FTP映像送信::送信間隔::単位
	// Key 228 is a Bool_Idx entry among plain server entries. Key 229 is unused, and the next
	// entry is 230.
	m_fSetValue.Add(228, new SetValBool_Idx(SetValSrvFtpIntCamCh));//228:ネットワーク情報指定::サーバ情報::FTP情報::FTP映像送信::送信CH
	m_fSetValue.Add(230, new SetValString(SetValSrvFtpAlmSrvDir));//230:ネットワーク情報指定::サーバ情報::FTP情報::FTPアラーム画像送信::送信先ディレクトリ
	m_fSetValue.Add(231, new SetValInt(SetValSrvFtpAlmPreTime));//231:ネットワーク情報指定::サーバ情報::FTP情報::FTPアラーム画像送信::アラーム画像送信時間::アラーム発生時間
	m_fSetValue.Add(232, new SetValInt(SetValSrvFtpAlmPostTime));//232:ネットワーク情報指定::サーバ情報::FTP情報::FTPアラーム画像送信::アラーム画像送信時間::アラーム回復時間
	m_fSetValue.Add(233, new SetValBool(SetValSrvFtpAlter));//233:ネットワーク情報指定::サーバ情報::FTP情報::FTPアラーム画像送信::画像生成方式
	m_fSetValue.Add(234, new SetValBool(SetValSrvMailAttachedPic));//234:ネットワーク情報指定::サーバ情報::メール情報::メール画像の添付
	m_fSetValue.Add(235, new SetValInt(SetValSrvMailSmtpPortNum));//235:ネットワーク情報指定::サーバ情報::メール情報::SMTPポート番号
	m_fSetValue.Add(236, new SetValString(SetValSrvMailSmtpSrvAdr));//236:ネットワーク情報指定::サーバ情報::メール情報::SMTPサーバ名
	m_fSetValue.Add(237, new SetValString(SetValSrvMailPopSrvAdr));//237:ネットワーク情報指定::サーバ情報::メール情報::POPサーバ名
	m_fSetValue.Add(238, new SetValInt(SetValSrvMailAuthMethod));//238:ネットワーク情報指定::サーバ情報::メール情報::認証方式
	m_fSetValue.Add(239, new SetValString(SetValSrvMailAuthUserName));//239:ネットワーク情報指定::サーバ情報::メール情報::SMTP認証::ユーザ名
	m_fSetValue.Add(240, new SetValString(SetValSrvMailAuthPassword));//240:ネットワーク情報指定::サーバ情報::メール情報::SMTP認証::パスワード
	// Keys 241 to 243 use _Idx wrappers (String_Idx, Bool_Idx, Bool_Idx). The table then returns
	// to plain wrappers at 245 and 246, and 244 is unused.
	m_fSetValue.Add(241, new SetValString_Idx(SetValSrvMailToAddress));//241:ネットワーク情報指定::サーバ情報::メール情報::送信先メールアドレス(mail1~4)
	m_fSetValue.Add(242, new SetValBool_Idx(SetValSrvMailErrMail));//242:ネットワーク情報指定::サーバ情報::メール情報::エラーメール送信
	m_fSetValue.Add(243, new SetValBool_Idx(SetValSrvMailAlmMail));//243:ネットワーク情報指定::サーバ情報::メール情報::アラームメール送信
	m_fSetValue.Add(245, new SetValString(SetValSrvMailFromAddress));//245:ネットワーク情報指定::サーバ情報::メール情報::送信者名義メールアドレス
	m_fSetValue.Add(246, new SetValBool(SetValSrvMailPopBefSmtp));//246:ネットワーク情報指定::サーバ情報::メール情報::POP before SMTP
	    // Keys 247 to 250 are plain Bool, String, Int and String entries.
	    m_fSetValue.Add(247, new SetValBool(SetValSrvProxy));//247:ネットワーク情報指定::サーバ情報::プロキシ情報::プロキシサーバを使用する
	m_fSetValue.Add(248, new SetValString(SetValSrvProxySrvAddress));//248:ネットワーク情報指定::サーバ情報::プロキシ情報::プロキシサーバアドレス
	m_fSetValue.Add(249, new SetValInt(SetValSrvProxyPort));//249:ネットワーク情報指定::サーバ情報::プロキシ情報::ポート番号
	m_fSetValue.Add(250, new SetValString(SetValSrvProxyExceptAdr));//250:ネットワーク情報指定::サーバ情報::プロキシ情報::除外アドレス情報
	    // Keys 251 to 255 are plain Bool and Int entries.
	    m_fSetValue.Add(251, new SetValBool(SetValNetNwLinkCheck));//251:ネットワーク情報指定::基本::ネットワーク接続確認機能
	    m_fSetValue.Add(252, new SetValInt(SetValNetNetCtrl));//252:ネットワーク情報指定::基本::ネットワーク制御ポート番号
	    m_fSetValue.Add(253, new SetValInt(SetValNetPortMode));//253:ネットワーク情報指定::基本::ポート番号指定モード
	    m_fSetValue.Add(254, new SetValInt(SetValNetHttpProt));//254:ネットワーク情報指定::基本::HTTPポート番号
	    m_fSetValue.Add(255, new SetValInt(SetValNetFtpProt));//255:ネットワーク情報指定::基本::FTPポート番号
	// Keys 256 to 271 repeat one four-entry pattern four times: a Bool, then three ArrayByte
	// entries. This gives 256 to 259, 260 to 263, 264 to 267 and 268 to 271. A new block that
	// follows the same pattern would take keys 272 to 275, but 274 and 275 are already used below,
	// so adding it would throw from Add.
	m_fSetValue.Add(256, new SetValBool(SetValNetIpv4CamDhcp));//256:ネットワーク情報指定::基本情報::IPv4::カメラ用::DHCP
	// ArrayByte is used for the IPv4 address, mask and gateway keys. In the DNS group, the address
	// keys 277 and 278 use the plain String wrapper.
	m_fSetValue.Add(257, new SetValArrayByte(SetValNetIpv4CamIpAdr));//257:ネットワーク情報指定::基本情報::IPv4::カメラ用::IPアドレス
	m_fSetValue.Add(258, new SetValArrayByte(SetValNetIpv4CamMask));//258:ネットワーク情報指定::基本情報::IPv4::カメラ用::サブネットマスク
	m_fSetValue.Add(259, new SetValArrayByte(SetValNetIpv4CamGateway));//259:ネットワーク情報指定::基本情報::IPv4::カメラ用::デフォルトゲートウェイ
	m_fSetValue.Add(260, new SetValBool(SetValNetIpv4PcDhcp));//260:ネットワーク情報指定::基本情報::IPv4::パソコン現地設定用::DHCP
	m_fSetValue.Add(261, new SetValArrayByte(SetValNetIpv4PcIpAdr));//261:ネットワーク情報指定::基本情報::IPv4::パソコン現地設定用::IPアドレス
	m_fSetValue.Add(262, new SetValArrayByte(SetValNetIpv4PcMask));//262:ネットワーク情報指定::基本情報::IPv4::パソコン現地設定用::サブネットマスク
	m_fSetValue.Add(263, new SetValArrayByte(SetValNetIpv4PcGateway));//263:ネットワーク情報指定::基本情報::IPv4::パソコン現地設定用::デフォルトゲートウェイ
	m_fSetValue.Add(264, new SetValBool(SetValNetIpv4NetDhcp));//264:ネットワーク情報指定::基本情報::IPv4::パソコン遠隔監視用::DHCP
	m_fSetValue.Add(265, new SetValArrayByte(SetValNetIpv4NetIpAdr));//265:ネットワーク情報指定::基本情報::IPv4::パソコン遠隔監視用::IPアドレス
	m_fSetValue.Add(266, new SetValArrayByte(SetValNetIpv4NetMask));//266:ネットワーク情報指定::基本情報::IPv4::パソコン遠隔監視用::サブネットマスク
	m_fSetValue.Add(267, new SetValArrayByte(SetValNetIpv4NetGateway));//267:ネットワーク情報指定::基本情報::IPv4::パソコン遠隔監視用::デフォルトゲートウェイ
	m_fSetValue.Add(268, new SetValBool(SetValNetIpv4MntDhcp));//268:ネットワーク情報指定::基本情報::IPv4::設定用::DHCP
	m_fSetValue.Add(269, new SetValArrayByte(SetValNetIpv4MntIpAdr));//269:ネットワーク情報指定::基本情報::IPv4::設定用::IPアドレス
	m_fSetValue.Add(270, new SetValArrayByte(SetValNetIpv4MntMask));//270:ネットワーク情報指定::基本情報::IPv4::設定用::サブネットマスク
	m_fSetValue.Add(271, new SetValArrayByte(SetValNetIpv4MntGateway));//271:ネットワーク情報指定::基本情報::IPv4::設定用::デフォルトゲートウェイ
	    // Keys 274 and 275 are plain Int entries. Key 276 (Int) and keys 277 to 279 (String)
	    // follow without a gap.
	    m_fSetValue.Add(274, new SetValInt(SetValNetLineSpeed));//274:ネットワーク情報指定::基本情報::回線ケーブル::回線スピード
	m_fSetValue.Add(275, new SetValInt(SetValNetMntLineSpeed));//275:ネットワーク情報指定::基本情報::回線ケーブル::設定用::回線スピード
	m_fSetValue.Add(276, new SetValInt(SetValNetDns));//276:ネットワーク情報指定::基本情報::DNS
	m_fSetValue.Add(277, new SetValString(SetValNetDnsPrimary));//277:ネットワーク情報指定::基本情報::プライマリーDNSサーバアドレス
	m_fSetValue.Add(278, new SetValString(SetValNetDnsSecondary));//278:ネットワーク情報指定::基本情報::セカンダリDNSアドレス
	m_fSetValue.Add(279, new SetValString(SetValNetDnsDomainName));//279:ネットワーク情報指定::基本情報::「DNS」上のドメイン名
	m_fSetValue.Add(280, new SetValInt(SetValNetInternetMode));//280:ネットワーク情報指定::基本情報::インターネットアクセス
	// Key 281 is a plain Bool. Key 282 is an Int_Idx, and 283 is unused.
	m_fSetValue.Add(281, new SetValBool(SetValNetPortForwarding));//281:ネットワーク情報指定::基本情報::ポートフォワーディング
	m_fSetValue.Add(282, new SetValInt_Idx(SetValNetPortNumCam));//282:ネットワーク情報指定::基本情報::ポート番号
	    // Keys 284 to 295 repeat a Bool, ArrayByte, Int, ArrayByte pattern three times (284 to
	    // 287, 288 to 291, 292 to 295). The Int in each block sits between the address and the
	    // gateway.
	    m_fSetValue.Add(284, new SetValBool(SetValNetIpv6CamAuto));//284:ネットワーク情報指定::基本情報::IPv6::カメラ用::自動設定
	m_fSetValue.Add(285, new SetValArrayByte(SetValNetIpv6CamIpAdr));//285:ネットワーク情報指定::基本情報::IPv6::カメラ用::リンクローカル用現地設定用::IPアドレス
	m_fSetValue.Add(286, new SetValInt(SetValNetIpv6CamPrefix));//286:ネットワーク情報指定::基本情報::IPv6::カメラ用::リンクローカル用現地設定用::プレフィックス長
	m_fSetValue.Add(287, new SetValArrayByte(SetValNetIpv6CamGateway));//287:ネットワーク情報指定::基本情報::IPv6::カメラ用::リンクローカル用現地設定用::デフォルトゲートウェイ
	m_fSetValue.Add(288, new SetValBool(SetValNetIpv6PcAuto));//288:ネットワーク情報指定::基本情報::IPv6::パソコン現地設定用::自動設定
	m_fSetValue.Add(289, new SetValArrayByte(SetValNetIpv6PcIpAdr));//289:ネットワーク情報指定::基本情報::IPv6::パソコン現地設定用::IPアドレス
	m_fSetValue.Add(290, new SetValInt(SetValNetIpv6PcPrefix));//290:ネットワーク情報指定::基本情報::IPv6::パソコン現地設定用::プレフィックス長
	m_fSetValue.Add(291, new SetValArrayByte(SetValNetIpv6PcGateway));//291:ネットワーク情報指定::基本情報::IPv6::パソコン現地設定用::デフォルトゲートウェイ
	m_fSetValue.Add(292, new SetValBool(SetValNetIpv6MntAuto));//292:ネットワーク情報指定::基本情報::IPv6::設定用::自動設定
	m_fSetValue.Add(293, new SetValArrayByte(SetValNetIpv6MntIpAdr));//293:ネットワーク情報指定::基本情報::IPv6::設定用::リンクローカル用現地設定用::IPアドレス
	m_fSetValue.Add(294, new SetValInt(SetValNetIpv6MntPrefix));//294:ネットワーク情報指定::基本情報::IPv6::設定用::リンクローカル用現地設定用::プレフィックス長
	m_fSetValue.Add(295, new SetValArrayByte(SetValNetIpv6MntGateway));//295:ネットワーク情報指定::基本情報::IPv6::設定用::リンクローカル用現地設定用::デフォルトゲートウェイ
	    // Keys 298 to 302 are plain entries. 298 is a Bool, 301 is an Int, and the rest are
	    // Strings.
	    m_fSetValue.Add(298, new SetValBool(SetValNetDdns));//298:ネットワーク情報指定::DDNS情報::登録サービス::DDNSを使用する
	m_fSetValue.Add(299, new SetValString(SetValNetDdnsUserName));//299:ネットワーク情報指定::DDNS情報::登録サービス::ユーザ名
	m_fSetValue.Add(300, new SetValString(SetValNetDdnsPassword));//300:ネットワーク情報指定::DDNS情報::登録サービス::パスワード
	m_fSetValue.Add(301, new SetValInt(SetValNetDdnsInterrval));//301:ネットワーク情報指定::DDNS情報::登録サービス::登録間隔
	m_fSetValue.Add(302, new SetValString(SetValNetDdnsHostName));//302:ネットワーク情報指定::DDNS情報::登録サービス::ホスト名
	// Keys 303 to 306 are four consecutive plain String entries.
	m_fSetValue.Add(303, new SetValString(SetValNetSnmpCommunity));//303:ネットワーク情報指定::SNMP情報::コミュニティ名
	m_fSetValue.Add(304, new SetValString(SetValNetSnmpContact));//304:ネットワーク情報指定::SNMP情報::設置者
	m_fSetValue.Add(305, new SetValString(SetValNetSnmpSystemName));//305:ネットワーク情報指定::SNMP情報::システム名
	m_fSetValue.Add(306, new SetValString(SetValNetSnmpLocation));//306:ネットワーク情報指定::SNMP情報::設置場所
	// Keys 307 and 308 are plain Int. Key 309 is a String_Idx. The next entry after that is 332,
	// and nothing between them is registered.
	m_fSetValue.Add(307, new SetValInt(SetValNetPanpPort));//307:ネットワーク情報指定::Lorvolin製PCお知らせサービス情報::ポート
	m_fSetValue.Add(308, new SetValInt(SetValNetPanpRetryCnt));//308:ネットワーク情報指定::Lorvolin製PCお知らせサービス情報::送信リトライ
	m_fSetValue.Add(309, new SetValString_Idx(SetValNetPanpAddress));//309:ネットワーク情報指定::Lorvolin製PCお知らせサービス情報::送信先アドレス
	    // Keys 332 and 333 are plain Bool. Key 339 starts a run where 339 to 343 are plain and 344
	    // to 346 are _Idx.
	    m_fSetValue.Add(332, new SetValBool(SetValUsrBaseAuthUser));//332:ユーザ情報指定::ユーザ::ユーザ認証
	    m_fSetValue.Add(333, new SetValBool(SetValUsrBaseAuthHost));//333:ユーザ情報指定::ユーザ::ホスト認証
	m_fSetValue.Add(339, new SetValString(SetValUsrAdminName));//339:ユーザ情報指定::管理者::ユーザ名
	m_fSetValue.Add(340, new SetValString(SetValUsrAdminPassword));//340:ユーザ情報指定::管理者::パスワード
	m_fSetValue.Add(341, new SetValInt(SetValUsrAdminLevel));//341:ユーザ情報指定::管理者::ユーザレベル
	m_fSetValue.Add(342, new SetValInt(SetValUsrAdminPriority));//342:ユーザ情報指定::管理者::優先順位
	m_fSetValue.Add(343, new SetValInt(SetValUsrAdminStartMoni));//343:ユーザ情報指定::管理者::起動時モニター表示
	m_fSetValue.Add(344, new SetValInt_Idx(SetValUsrAdminCamPart));//344:ユーザ情報指定::管理者::起動時モニター表示
	m_fSetValue.Add(345, new SetValBool_Idx(SetValUsrAdminCamDisp));//345:ユーザ情報指定::管理者::表示
	m_fSetValue.Add(346, new SetValBool_Idx(SetValUsrAdminCamCtrl));//346:ユーザ情報指定::管理者::カメラ制御
	// Keys 349 to 356 are all _Idx. Keys 357 to 359 then switch to _dIdx, so each of these rows
	// has one more indexed level than the matching admin rows 344 to 346 above.
	m_fSetValue.Add(349, new SetValString_Idx(SetValUsrUserName));//349:ユーザ情報指定::ユーザ情報::ユーザ名
	m_fSetValue.Add(350, new SetValString_Idx(SetValUsrUserPassword));//350:ユーザ情報指定::ユーザ情報::パスワード
	m_fSetValue.Add(351, new SetValBool_Idx(SetValUsrUserChgPass));//351:ユーザ情報指定::ユーザ情報::パスワード変更
	m_fSetValue.Add(352, new SetValInt_Idx(SetValUsrUserChgPassDate));//352:ユーザ情報指定::ユーザ情報::パスワード設定日付
	m_fSetValue.Add(353, new SetValBool_Idx(SetValUsrUserRegFlg));//353:ユーザ情報指定::ユーザ情報::登録
	m_fSetValue.Add(354, new SetValInt_Idx(SetValUsrUserLevel));//354:ユーザ情報指定::ユーザ情報::ユーザレベル
	m_fSetValue.Add(355, new SetValInt_Idx(SetValUsrUserPriority));//355:ユーザ情報指定::ユーザ情報::優先順位
	m_fSetValue.Add(356, new SetValInt_Idx(SetValUsrUserStartMoni));//356:ユーザ情報指定::ユーザ情報::起動時モニター表示
	m_fSetValue.Add(357, new SetValInt_dIdx(SetValUsrUserCamPart));//357:ユーザ情報指定::ユーザ情報::起動時モニター表示
	m_fSetValue.Add(358, new SetValBool_dIdx(SetValUsrUserCamDisp));//358:ユーザ情報指定::ユーザ情報::表示
	m_fSetValue.Add(359, new SetValBool_dIdx(SetValUsrUserCamCtrl));//359:ユーザ情報指定::ユーザ情報::カメラ制御
	// Keys 362 to 371 follow the same form as keys 349 to 359: _Idx entries first, then _dIdx
	// entries from 369. Keys 363 and 364 are unused.
	m_fSetValue.Add(362, new SetValString_Idx(SetValUsrHostIpAdr));//362:ユーザ情報指定::ホスト情報::IPアドレス
	m_fSetValue.Add(365, new SetValBool_Idx(SetValUsrHostRegFlg));//365:ユーザ情報指定::ホスト情報::登録
	m_fSetValue.Add(366, new SetValInt_Idx(SetValUsrHostLevel));//366:ユーザ情報指定::ホスト情報::ユーザレベル
	m_fSetValue.Add(367, new SetValInt_Idx(SetValUsrHostPriority));//367:ユーザ情報指定::ホスト情報::優先順位
	m_fSetValue.Add(368, new SetValInt_Idx(SetValUsrHostStartMoni));//368:ユーザ情報指定::ホスト情報::起動時モニター表示
	m_fSetValue.Add(369, new SetValInt_dIdx(SetValUsrHostCamPart));//369:ユーザ情報指定::ホスト情報::起動時モニター表示
	m_fSetValue.Add(370, new SetValBool_dIdx(SetValUsrHostCamDisp));//370:ユーザ情報指定::ホスト情報::表示
	m_fSetValue.Add(371, new SetValBool_dIdx(SetValUsrHostCamCtrl));//371:ユーザ情報指定::ホスト情報::カメラ制御
	// Keys 374 to 393 are twenty consecutive Bool_Idx entries with no gaps. Key 394 is unused.
	m_fSetValue.Add(374, new SetValBool_Idx(SetValUsrLevelSetup));//374:ユーザ情報指定::権限情報::セットアップ
	m_fSetValue.Add(375, new SetValBool_Idx(SetValUsrLevelSetupSimple));//375:ユーザ情報指定::権限情報::簡易設定
	m_fSetValue.Add(376, new SetValBool_Idx(SetValUsrLevelSetupCam));//376:ユーザ情報指定::権限情報::カメラ関係情報設定
	m_fSetValue.Add(377, new SetValBool_Idx(SetValUsrLevelSetupComm));//377:ユーザ情報指定::権限情報::本体情報設定
	m_fSetValue.Add(378, new SetValBool_Idx(SetValUsrLevelSetupServer));//378:ユーザ情報指定::権限情報::サーバ情報設定
	m_fSetValue.Add(379, new SetValBool_Idx(SetValUsrLevelSetupNet));//379:ユーザ情報指定::権限情報::ネットワーク情報設定
	m_fSetValue.Add(380, new SetValBool_Idx(SetValUsrLevelSetupUser));//380:ユーザ情報指定::権限情報::ユーザ情報設定
	m_fSetValue.Add(381, new SetValBool_Idx(SetValUsrLevelSetupMaint));//381:ユーザ情報指定::権限情報::メンテナンス設定
	m_fSetValue.Add(382, new SetValBool_Idx(SetValUsrLevelCamCtrl));//382:ユーザ情報指定::権限情報::カメラコントロール
	m_fSetValue.Add(383, new SetValBool_Idx(SetValUsrLevelErrorLog));//383:ユーザ情報指定::権限情報::エラーログ
	m_fSetValue.Add(384, new SetValBool_Idx(SetValUsrLevelAccessLog));//384:ユーザ情報指定::権限情報::アクセスログ
	m_fSetValue.Add(385, new SetValBool_Idx(SetValUsrLevelEventLog));//385:ユーザ情報指定::権限情報::イベントログ
	m_fSetValue.Add(386, new SetValBool_Idx(SetValUsrLevelNetworkLog));//386:ユーザ情報指定::権限情報::ネットワークログ
	m_fSetValue.Add(387, new SetValBool_Idx(SetValUsrLevelAlarmReset));//387:ユーザ情報指定::権限情報::アラームリセット
	m_fSetValue.Add(388, new SetValBool_Idx(SetValUsrLevelErrorReset));//388:ユーザ情報指定::権限情報::エラーリセット
	m_fSetValue.Add(389, new SetValBool_Idx(SetValUsrLevelAlarmSpnd));//389:ユーザ情報指定::権限情報::アラーム記録中止
	m_fSetValue.Add(390, new SetValBool_Idx(SetValUsrLevelManualRec));//390:ユーザ情報指定::権限情報::手動記録開始停止
	m_fSetValue.Add(391, new SetValBool_Idx(SetValUsrLevelPlay));//391:ユーザ情報指定::権限情報::再生
	m_fSetValue.Add(392, new SetValBool_Idx(SetValUsrLevelSdRec));//392:ユーザ情報指定::権限情報::SDメモリカード記録開始停止
	m_fSetValue.Add(393, new SetValBool_Idx(SetValUsrLevelCopy));//393:ユーザ情報指定::権限情報::SDメモリカード操作
	// Keys 395 to 405 are eleven consecutive plain Int entries.
	m_fSetValue.Add(395, new SetValInt(SetValMntDiskEndNomal));//395:保守・削除::ディスク情報::通常記録開始終了ファイル数
	m_fSetValue.Add(396, new SetValInt(SetValMntDiskEndEvent));//396:保守・削除::ディスク情報::イベント記録開始終了ファイル数
	m_fSetValue.Add(397, new SetValInt(SetValMntDiskEndCopy));//397:保守・削除::ディスク情報::記録開始終了ファイル数
	m_fSetValue.Add(398, new SetValInt(SetValMntDiskEnd));//398:保守・削除::ディスク情報::記録開始終了ファイル数
	m_fSetValue.Add(399, new SetValInt(SetValMntDiskRestNomal));//399:保守・削除::ディスク情報::通常記録残り時間
	m_fSetValue.Add(400, new SetValInt(SetValMntDiskRestEvent));//400:保守・削除::ディスク情報::イベント記録残り時間
	m_fSetValue.Add(401, new SetValInt(SetValMntDiskRestCopy));//401:保守・削除::ディスク情報::記録残り時間
	m_fSetValue.Add(402, new SetValInt(SetValMntDiskRest));//402:保守・削除::ディスク情報::記録残り時間
	m_fSetValue.Add(403, new SetValInt(SetValMntDiskHourMeter));//403:保守・削除::ディスク情報::使用時間
	m_fSetValue.Add(404, new SetValInt(SetValMntDiskSafetyMode));//404:保守・削除::データ安全性::安全性優先モード
	m_fSetValue.Add(405, new SetValInt(SetValMntDiskDelAuto));//405:保守・削除::データ安全性::自動削除
	// Key 476 is added here, out of numeric order. Hashtable lookup does not depend on the order
	// of insertion, so its position in the source changes nothing. Enumerating the table also does
	// not return entries in insertion or key order.
	m_fSetValue.Add(476, new SetValInt(SetValMntDiskFormatMode));//476:保守・削除::データ安全性::フォーマットモード
	// Keys 406 (Int) and 407 (String) come next. Keys 412 to 415 are added before 408 to 411, and
	// this order is equally irrelevant to lookup.
	m_fSetValue.Add(406, new SetValInt(SetValConfEncrypt));//406:設定情報暗号化
	m_fSetValue.Add(407, new SetValString(SetValConfEncryptPass));//407:設定情報暗号化キー
	// Keys 412 to 415 are plain Int entries. Key 416 is unused.
	m_fSetValue.Add(412, new SetValInt(SetValInfoWriteFlag));//412:保守・削除::本体情報::情報書込み２回目有無フラグ
	m_fSetValue.Add(413, new SetValInt(SetValInfoNdrModel));//413:保守・削除::本体情報::本体シリアル№
	m_fSetValue.Add(414, new SetValInt(SetValInfoSetUpVer));//414:保守・削除::本体情報::設置時バージョン
	m_fSetValue.Add(415, new SetValInt(SetValInfoSetUpVerSum));//415:保守・削除::本体情報::更新後バージョン
	// Keys 408 to 411 are four _Idx entries: a Bool_Idx followed by three String_Idx.
	m_fSetValue.Add(408, new SetValBool_Idx(SetValSRootFlag));//408:ルート情報エントリ
	m_fSetValue.Add(409, new SetValString_Idx(SetValSRootIPAdr));//409:ルート情報エントリ::IPアドレス
	m_fSetValue.Add(410, new SetValString_Idx(SetValSRootNetMask));//410:ルート情報エントリ::サブネットマスク
	m_fSetValue.Add(411, new SetValString_Idx(SetValSRootGateway));//411:ルート情報エントリ::ゲートウェイ
	// Keys 417 to 431 are plain entries. 417 is an Int, 418 to 420 are Bools, and the rest follow
	// Int, Int, String, String runs of four for each service at 421 to 424 and 425 to 428. The
	// final run at 429 to 431 has only three entries.
	m_fSetValue.Add(417, new SetValInt(SetValNetDdnsMode));//417:ネットワーク情報指定::ＤＤＮＳ情報：新規対応 
	m_fSetValue.Add(418, new SetValBool(SetValNetDdnsTr069Enable));//418:ネットワーク情報指定::ＤＤＮＳ情報：SSS TR-069
	m_fSetValue.Add(419, new SetValBool(SetValNetDdnsViewNetEnable));//419:ネットワーク情報指定::ＤＤＮＳ情報：遠隔ビューワ有効
	m_fSetValue.Add(420, new SetValBool(SetValNetDdnsUpdateEnable));//420:ネットワーク情報指定::ＤＤＮＳ情報：DynDNS
	m_fSetValue.Add(421, new SetValInt(SetValNetDdnsTr069AccessInterval));//421:ネットワーク情報指定::ＤＤＮＳ情報：SSS TR-069 アクセス間隔
	m_fSetValue.Add(422, new SetValInt(SetValNetDdnsTr069RegistStatus));//422:ネットワーク情報指定::ＤＤＮＳ情報：SSS TR-069 レジストレーションステータス
	m_fSetValue.Add(423, new SetValString(SetValNetDdnsTr069RecorderURL));//423:ネットワーク情報指定::ＤＤＮＳ情報：SSS TR-069 本体のURL
	m_fSetValue.Add(424, new SetValString(SetValNetDdnsTr069ServiceURL));//424:ネットワーク情報指定::ＤＤＮＳ情報：SSS TR-069 サービスURL
	m_fSetValue.Add(425, new SetValInt(SetValNetDdnsViewNetAccessInterval));//425:ネットワーク情報指定::ＤＤＮＳ情報：遠隔ビューワ アクセス間隔
	m_fSetValue.Add(426, new SetValInt(SetValNetDdnsViewNetRegistStatus));//426:ネットワーク情報指定::ＤＤＮＳ情報：遠隔ビューワ レジストレーションステータス
	m_fSetValue.Add(427, new SetValString(SetValNetDdnsViewNetRecorderURL));//427:ネットワーク情報指定::ＤＤＮＳ情報：遠隔ビューワ 本体のURL
	m_fSetValue.Add(428, new SetValString(SetValNetDdnsViewNetServiceURL));//428:ネットワーク情報指定::ＤＤＮＳ情報：遠隔ビューワ サービスURL
	m_fSetValue.Add(429, new SetValInt(SetValNetDdnsUpdateAccessInterval));//429:ネットワーク情報指定::ＤＤＮＳ情報：DynDNS アクセス間隔
	m_fSetValue.Add(430, new SetValInt(SetValNetDdnsUpdateRegistStatus));//430:ネットワーク情報指定::ＤＤＮＳ情報：DynDNS レジストレーションステータス
	// This is the last entry. Once it is added the table is complete, and any number not
	// registered above, such as 2, 21 or 416, returns null from the indexer.
	m_fSetValue.Add(431, new SetValString(SetValNetDdnsUpdateHostName));//431:ネットワーク情報指定::ＤＤＮＳ情報：DynDNS ホスト名
		}

    }
}
