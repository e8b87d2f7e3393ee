/*
 * Fills the lookup that turns numeric setting values into display text for this properties class.
 * CreateGetStringTable first lets the base class fill m_tblStrings. It then builds Hashtables that
 * map each raw value to a word fetched from m_wordCtrl, sometimes joining a label word, a literal
 * tag and a state word into one string. Each finished table is passed to m_tblStrings under a
 * property number; some numbers get the very same table object, and others go to l_CopyStringTable
 * with a second number. Every word is fetched once, while the tables are built, and the tables
 * hold the resulting text rather than the ids.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
    {
        /// <summary>
        /// 文字テーブルの初期化を行います。
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // The base setup runs before anything here, so whatever it places in m_tblStrings is
            // there first. Each property number this override adds or copies to is used only once
            // within it. Keeping those numbers apart from the base's matters if the collection
            // rejects repeated keys, as Hashtable.Add does by throwing an ArgumentException.
            base.CreateGetStringTable();

            // データ種別
            Hashtable recStr = new Hashtable();
	        // Maps record-type codes 1 to 11 to their words. For keys 1 to 8 the word id is
	        // 2100000 plus the key, so key 7 looks up 2100007. Keys 9 to 11 take ids from other
	        // ranges, so a new code cannot be derived from that offset. The table is registered
	        // further down as property 461.
	        recStr.Add(1,					m_wordCtrl.GetWord(2100001));	//保存
	        recStr.Add(2,					m_wordCtrl.GetWord(2100002));	//異常
	        recStr.Add(3,					m_wordCtrl.GetWord(2100003));	//動体
	        recStr.Add(4,					m_wordCtrl.GetWord(2100004));	//遠隔
	        recStr.Add(5,					m_wordCtrl.GetWord(2100005));	//連動
	        recStr.Add(6,					m_wordCtrl.GetWord(2100006));	//手動
	        recStr.Add(7,					m_wordCtrl.GetWord(2100007));	//タイマ
	        recStr.Add(8,					m_wordCtrl.GetWord(2100008));	//オフライン
	        // Key 9 leaves the 2100000-plus-key pattern and reads 4200001; keys 10 and 11 read
	        // 2100248 and 4110010. Any later key needs its own id rather than one computed from
	        // the key.
	        recStr.Add(9,					m_wordCtrl.GetWord(4200001));	//異常時オフライン
	        recStr.Add(10,					m_wordCtrl.GetWord(2100248));	//ＷＬドングル
	        recStr.Add(11,					m_wordCtrl.GetWord(4110010));	//録画中メニュー
           
            // A two-way choice keyed 0 and 1, registered below as property 462. A Hashtable
            // indexer returns null for a key it does not hold, so a stored value of 2 or more
            // yields no text from this table rather than an exception.
            Hashtable tblStrNoPhysicalBusy					= new Hashtable();
	        tblStrNoPhysicalBusy.Add(0,							m_wordCtrl.GetWord(4200054));	//Discard
	        tblStrNoPhysicalBusy.Add(1,							m_wordCtrl.GetWord(4200055));	//Queuing
            
	        // Keys 0 and 1 read ids 4200053 and 4200052, so the id runs down as the key goes up.
	        // The pairing is set explicitly in each Add and does not follow from key order.
	        // Registered as property 463.
	        Hashtable tblStrHistoryHDDIsFull      			= new Hashtable();
	        tblStrHistoryHDDIsFull.Add(0,						m_wordCtrl.GetWord(4200053));	//Discard All
	        tblStrHistoryHDDIsFull.Add(1,						m_wordCtrl.GetWord(4200052));	//Remain
	        
	        // Four choices keyed 0 to 3, registered as property 465. Keys 0 and 1 use the same two
	        // ids, 4200056 and 4200057, that tblStrRemoteBusy2 uses further down. The two are
	        // separate Hashtable objects, so editing one leaves the other unchanged.
	        Hashtable tblStrRemoteBusy						= new Hashtable();
	        tblStrRemoteBusy.Add(0,								m_wordCtrl.GetWord(4200056));	//Discard
	        tblStrRemoteBusy.Add(1,								m_wordCtrl.GetWord(4200057));	//Queuing
	        tblStrRemoteBusy.Add(2,								m_wordCtrl.GetWord(4200112));	//Queuing all
	        tblStrRemoteBusy.Add(3,								m_wordCtrl.GetWord(4200113));	//Discard all
	        
	        // Registered below as property 469. The number 469 is also the second argument of four
	        // later l_CopyStringTable calls, for 536, 543, 550 and 558. Those calls come after
	        // this registration, so moving them above it would run them before 469 is present in
	        // m_tblStrings.
	        Hashtable tblStrNet2WL							= new Hashtable();
	        tblStrNet2WL.Add(0,									m_wordCtrl.GetWord(4200073));	//無効（自動判断）
	        tblStrNet2WL.Add(1,									m_wordCtrl.GetWord(4200072));	//有効（常に変換）
	        
	        // A local table keyed 0 to 8, 10, 12 to 16, 22 and 23, passed only as property 467. It
	        // is a different object from the field m_tblStrOnOff, which this method passes under
	        // 525, 483, 566 and 572 without building it. Entries added to this local table
	        // therefore do not reach those four numbers.
	        Hashtable tblStrOnOff							= new Hashtable();
	        tblStrOnOff.Add(0,									m_wordCtrl.GetWord(2000600));	//ON
	        tblStrOnOff.Add(1,									m_wordCtrl.GetWord(2000601));	//OFF
	        tblStrOnOff.Add(2,									m_wordCtrl.GetWord(2000602));	//Bit0
	        tblStrOnOff.Add(3,									m_wordCtrl.GetWord(2000603));	//Bit1
	        tblStrOnOff.Add(4,									m_wordCtrl.GetWord(2000604));	//Bit2
	        tblStrOnOff.Add(5,									m_wordCtrl.GetWord(2000605));	//Bit3
	        tblStrOnOff.Add(6,									m_wordCtrl.GetWord(2000606));	//Bit4
	        tblStrOnOff.Add(7,									m_wordCtrl.GetWord(2000607));	//Bit5
	        tblStrOnOff.Add(8,									m_wordCtrl.GetWord(4200042));	//2nd Image
	        // Keys jump from 8 to 10 and from 10 to 12. Values 9 and 11 have no key in this table,
	        // so a lookup for either returns null from the Hashtable indexer.
	        tblStrOnOff.Add(10,									m_wordCtrl.GetWord(4200122));	//Bit6
	        tblStrOnOff.Add(12,									m_wordCtrl.GetWord(4200123));	//Bit7
	        tblStrOnOff.Add(13,									m_wordCtrl.GetWord(4200120));	//ロット
	        tblStrOnOff.Add(14,									m_wordCtrl.GetWord(4200121));	//ロット２
	        tblStrOnOff.Add(15,									m_wordCtrl.GetWord(4200124));	//予備パスワード
	        tblStrOnOff.Add(16,									m_wordCtrl.GetWord(4200125));	//操作者
	        // After key 16 the next keys are 22 and 23, leaving 17 to 21 without text. Key 22
	        // reads 4200127 and key 23 reads 4200126, so for this pair the id order is the reverse
	        // of the key order.
	        tblStrOnOff.Add(22,									m_wordCtrl.GetWord(4200127));	//コメント２
	        tblStrOnOff.Add(23,									m_wordCtrl.GetWord(4200126));	//コメント

	        // Six sound modes keyed 0 to 5, registered as property 466. Keys 3 and 4 read 4200047
	        // and 4200046, crossing over in id order. tblStrDosv3SoundMode2 below reuses five of
	        // these ids but has no key 3, so the two tables are not interchangeable.
	        Hashtable tblStrDosv3SoundMode					= new Hashtable();
	        tblStrDosv3SoundMode.Add(0,							m_wordCtrl.GetWord(4200043));	//録音/録音なし（外部連動）
	        tblStrDosv3SoundMode.Add(1,							m_wordCtrl.GetWord(4200044));	//録音/録音なし（音声ライン）
	        tblStrDosv3SoundMode.Add(2,							m_wordCtrl.GetWord(4200045));	//再生/再生なし（全データ）
	        tblStrDosv3SoundMode.Add(3,							m_wordCtrl.GetWord(4200047));	//停止/停止なし（全データ）
	        tblStrDosv3SoundMode.Add(4,							m_wordCtrl.GetWord(4200046));	//再生しない（抽出）
	        tblStrDosv3SoundMode.Add(5,							m_wordCtrl.GetWord(4200083));	//外部連動下記以外

	        // Hangul font names keyed 1 to 47, registered as property 468; this table has no key
	        // 0. For keys 1 to 32 the id is 4000951 plus the key, so key 10 reads 4000961 and key
	        // 32 reads 4000983. tblStrHangulFont4 further down repeats keys 1 to 47 with the same
	        // ids.
	        Hashtable tblStrHangulFont						= new Hashtable();
	        tblStrHangulFont.Add(1,								m_wordCtrl.GetWord(4000952));	//少女
	        tblStrHangulFont.Add(2,								m_wordCtrl.GetWord(4000953));	//コリア
	        tblStrHangulFont.Add(3,								m_wordCtrl.GetWord(4000954));	//明朝
	        tblStrHangulFont.Add(4,								m_wordCtrl.GetWord(4000955));	//クロマー
	        tblStrHangulFont.Add(5,								m_wordCtrl.GetWord(4000956));	//クラシック
	        tblStrHangulFont.Add(6,								m_wordCtrl.GetWord(4000957));	//ポップ
	        tblStrHangulFont.Add(7,								m_wordCtrl.GetWord(4000958));	//ライフ
	        tblStrHangulFont.Add(8,								m_wordCtrl.GetWord(4000959));	//タイシン
	        tblStrHangulFont.Add(9,								m_wordCtrl.GetWord(4000960));	//シュポ
	        tblStrHangulFont.Add(10,							m_wordCtrl.GetWord(4000961));	//チュエン
	        tblStrHangulFont.Add(11,							m_wordCtrl.GetWord(4000962));	//シオン
	        tblStrHangulFont.Add(12,							m_wordCtrl.GetWord(4000963));	//ツールシャン
	        tblStrHangulFont.Add(13,							m_wordCtrl.GetWord(4000964));	//スクエヤ
	        tblStrHangulFont.Add(14,							m_wordCtrl.GetWord(4000965));	//ミア
	        tblStrHangulFont.Add(15,							m_wordCtrl.GetWord(4000966));	//ターン
	        tblStrHangulFont.Add(16,							m_wordCtrl.GetWord(4000967));	//キョウグシン
	        tblStrHangulFont.Add(17,							m_wordCtrl.GetWord(4000968));	//ジュヒン
	        tblStrHangulFont.Add(18,							m_wordCtrl.GetWord(4000969));	//キン
	        tblStrHangulFont.Add(19,							m_wordCtrl.GetWord(4000970));	//ファン
	        tblStrHangulFont.Add(20,							m_wordCtrl.GetWord(4000971));	//キフン
	        tblStrHangulFont.Add(21,							m_wordCtrl.GetWord(4000972));	//デフウン
	        tblStrHangulFont.Add(22,							m_wordCtrl.GetWord(4000973));	//インギュ
	        tblStrHangulFont.Add(23,							m_wordCtrl.GetWord(4000974));	//つくし
	        tblStrHangulFont.Add(24,							m_wordCtrl.GetWord(4000975));	//未来
	        tblStrHangulFont.Add(25,							m_wordCtrl.GetWord(4000976));	//見一見ソロ食う
	        tblStrHangulFont.Add(26,							m_wordCtrl.GetWord(4000977));	//菜の花
	        tblStrHangulFont.Add(27,							m_wordCtrl.GetWord(4000978));	//二王子
	        tblStrHangulFont.Add(28,							m_wordCtrl.GetWord(4000979));	//ドゥータン
	        tblStrHangulFont.Add(29,							m_wordCtrl.GetWord(4000980));	//ドゥヨンニム
	        tblStrHangulFont.Add(30,							m_wordCtrl.GetWord(4000981));	//オヨル
	        tblStrHangulFont.Add(31,							m_wordCtrl.GetWord(4000982));	//インドネシア
	        tblStrHangulFont.Add(32,							m_wordCtrl.GetWord(4000983));	//サラン
	        // From key 33 the plain offset stops. Keys 33 to 36 read 4000478 to 4000481, which is
	        // 4000445 plus the key, so key 35 gives 4000480.
	        tblStrHangulFont.Add(33,							m_wordCtrl.GetWord(4000478));	//コトリ
	        tblStrHangulFont.Add(34,							m_wordCtrl.GetWord(4000479));	//チャム
	        tblStrHangulFont.Add(35,							m_wordCtrl.GetWord(4000480));	//ソンビョン
	        tblStrHangulFont.Add(36,							m_wordCtrl.GetWord(4000481));	//ハヌリ
	        // Keys 37 to 43 follow no single offset. Keys 37 to 40 read 4000446 to 4000449, key 41
	        // reads 4000488, and keys 42 and 43 return to 4000450 and 4000451. Each id has to be
	        // copied as written when this list is extended or mirrored.
	        tblStrHangulFont.Add(37,							m_wordCtrl.GetWord(4000446));	//ナンソム
	        tblStrHangulFont.Add(38,							m_wordCtrl.GetWord(4000447));	//ミリネ
	        tblStrHangulFont.Add(39,							m_wordCtrl.GetWord(4000448));	//カルマギ
	        tblStrHangulFont.Add(40,							m_wordCtrl.GetWord(4000449));	//ヘトビッチ
	        tblStrHangulFont.Add(41,							m_wordCtrl.GetWord(4000488));	//タギヤ
	        tblStrHangulFont.Add(42,							m_wordCtrl.GetWord(4000450));	//ノルル
	        tblStrHangulFont.Add(43,							m_wordCtrl.GetWord(4000451));	//ビョルボッコル
	        // The last four keys, 44 to 47, read 4200048 to 4200051, which is 4200004 plus the
	        // key, so key 46 gives 4200050.
	        tblStrHangulFont.Add(44,							m_wordCtrl.GetWord(4200048));	//バスジャック
	        tblStrHangulFont.Add(45,							m_wordCtrl.GetWord(4200049));	//アジョシ
	        tblStrHangulFont.Add(46,							m_wordCtrl.GetWord(4200050));	//クレソン
	        tblStrHangulFont.Add(47,							m_wordCtrl.GetWord(4200051));	//ハヌル

	        // Raw input-switch codes mapped to composite text, registered as property 464. Most
	        // values are built from a label word, an optional literal tag, one space and a state
	        // word. The state word is one of 2000507, 2000500 or 2000501, which the trailing notes
	        // mark OFF, ON(立) and ON(断). Each concatenation runs once here, so the table holds
	        // finished strings.
	        Hashtable tblStrCarInputSW = new Hashtable();
	        // Keys are added in an order unrelated to their values, starting with 231 and 232
	        // before 61. Hashtable neither keeps nor uses insertion order, so regrouping these
	        // lines leaves every lookup the same. Adding a key that already appears in this table
	        // throws an ArgumentException.
	        tblStrCarInputSW.Add(231,     m_wordCtrl.GetWord(2001065) + " " + m_wordCtrl.GetWord(2000507));		    //車 内 外 OFF
	        tblStrCarInputSW.Add(232,     m_wordCtrl.GetWord(2001065) + " " + m_wordCtrl.GetWord(2000500));		    //車 内 外 ON
	        // Keys 61 to 63 form a triple that shares label 2001020 and differs only in the state
	        // word: 61 takes 2000507, 62 takes 2000500 and 63 takes 2000501. If the label resolves
	        // to text A and 2000500 to text B, key 62 stores "A B", with exactly one space between
	        // them.
	        tblStrCarInputSW.Add(61,      m_wordCtrl.GetWord(2001020) + " " + m_wordCtrl.GetWord(2000507));		    //異常 OFF
	        tblStrCarInputSW.Add(62,      m_wordCtrl.GetWord(2001020) + " " + m_wordCtrl.GetWord(2000500));		    //異常 ON(立)
	        tblStrCarInputSW.Add(63,      m_wordCtrl.GetWord(2001020) + " " + m_wordCtrl.GetWord(2000501));		    //異常 ON(断)
	        // The triples continue in steps of three keys. Keys 64 to 66 use label 2001021, 67 to
	        // 69 use 2001022, and 70 to 72 use 2001023, each in the order OFF, rising, falling.
	        tblStrCarInputSW.Add(64,      m_wordCtrl.GetWord(2001021) + " " + m_wordCtrl.GetWord(2000507));		    //動体 OFF
	        tblStrCarInputSW.Add(65,      m_wordCtrl.GetWord(2001021) + " " + m_wordCtrl.GetWord(2000500));		    //動体 ON(立)
	        tblStrCarInputSW.Add(66,      m_wordCtrl.GetWord(2001021) + " " + m_wordCtrl.GetWord(2000501));		    //動体 ON(断)
	        tblStrCarInputSW.Add(67,      m_wordCtrl.GetWord(2001022) + " " + m_wordCtrl.GetWord(2000507));		    //モード3 OFF
	        tblStrCarInputSW.Add(68,      m_wordCtrl.GetWord(2001022) + " " + m_wordCtrl.GetWord(2000500));		    //モード3 ON(立)
	        tblStrCarInputSW.Add(69,      m_wordCtrl.GetWord(2001022) + " " + m_wordCtrl.GetWord(2000501));		    //モード3 ON(断)
	        tblStrCarInputSW.Add(70,      m_wordCtrl.GetWord(2001023) + " " + m_wordCtrl.GetWord(2000507));		    //ＮＳＶ切３ OFF
	        tblStrCarInputSW.Add(71,      m_wordCtrl.GetWord(2001023) + " " + m_wordCtrl.GetWord(2000500));		    //ＮＳＶ切３ ON(立)
	        tblStrCarInputSW.Add(72,      m_wordCtrl.GetWord(2001023) + " " + m_wordCtrl.GetWord(2000501));		    //ＮＳＶ切３ ON(断)
	        // Label 2001511 appears only under keys 1 and 2, with the two ON state words; no key
	        // in this table pairs that label with 2000507. Label 2001512 then takes the full
	        // triple 145 to 147.
	        tblStrCarInputSW.Add(1,       m_wordCtrl.GetWord(2001511) + " " + m_wordCtrl.GetWord(2000500));		    //制御３ ON(立)
	        tblStrCarInputSW.Add(2,       m_wordCtrl.GetWord(2001511) + " " + m_wordCtrl.GetWord(2000501));		    //制御３ ON(断)
	        tblStrCarInputSW.Add(145,     m_wordCtrl.GetWord(2001512) + " " + m_wordCtrl.GetWord(2000507));		    //制御４ OFF
	        tblStrCarInputSW.Add(146,     m_wordCtrl.GetWord(2001512) + " " + m_wordCtrl.GetWord(2000500));		    //制御４ ON(立)
	        tblStrCarInputSW.Add(147,     m_wordCtrl.GetWord(2001512) + " " + m_wordCtrl.GetWord(2000501));		    //制御４ ON(断)
	        // Keys 81 to 83 and 90 to 92 follow the triple pattern for labels 2001018 and 2001019.
	        // Keys 172 and 173 further down store the same OFF text for these labels, so 81 and
	        // 172 display identically.
	        tblStrCarInputSW.Add(81,      m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000507));		    //録音 OFF
	        tblStrCarInputSW.Add(82,      m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000500));		    //録音 ON(立)
	        tblStrCarInputSW.Add(83,      m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000501));		    //録音 ON(断)
	        tblStrCarInputSW.Add(90,      m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000507));		    //強制録画 OFF
	        tblStrCarInputSW.Add(91,      m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000500));		    //強制録画 ON(立)
	        tblStrCarInputSW.Add(92,      m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000501));		    //強制録画 ON(断)
	        tblStrCarInputSW.Add(123,     m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000507));		    //前進 OFF
	        tblStrCarInputSW.Add(124,     m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000500));		    //前進 ON(立)
	        tblStrCarInputSW.Add(125,     m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000501));		    //前進 ON(断)
	        tblStrCarInputSW.Add(126,     m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000507));		    //停車 OFF
	        tblStrCarInputSW.Add(127,     m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000500));		    //停車 ON(立)
	        tblStrCarInputSW.Add(128,     m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000501));		    //停車 ON(断)
	        // Key 170 and keys 185 and 186 share label 2001046, although the codes are not
	        // adjacent. Key 187 further down stores the same OFF text as 170.
	        tblStrCarInputSW.Add(170,     m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000507));		    //ドアＯＦＦ OFF
	        tblStrCarInputSW.Add(185,     m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000500));		    //ドアＯＦＦ ON(立)
	        tblStrCarInputSW.Add(186,     m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000501));		    //ドアＯＦＦ ON(断)
	        // Some labels have only an OFF entry and a rising-edge entry, with one code skipped
	        // between them: 304 and 306 here, then 310 and 312, and 316 and 318. Values 305, 311
	        // and 317 are not keys, so they look up null.
	        tblStrCarInputSW.Add(304,     m_wordCtrl.GetWord(2001069) + " " + m_wordCtrl.GetWord(2000507));		    //動本検知 OFF
	        tblStrCarInputSW.Add(306,     m_wordCtrl.GetWord(2001069) + " " + m_wordCtrl.GetWord(2000500));		    //動本検知 ON(立)
	        // Label 2001041 (keys 148 and 149) and label 2001042 (keys 150 and 151) have no
	        // falling-edge entry. Key 152 further down adds a second OFF for 2001042.
	        tblStrCarInputSW.Add(148,     m_wordCtrl.GetWord(2001041) + " " + m_wordCtrl.GetWord(2000507));		    //ファン異常 OFF
	        tblStrCarInputSW.Add(149,     m_wordCtrl.GetWord(2001041) + " " + m_wordCtrl.GetWord(2000500));		    //ファン異常 ON(立)
	        tblStrCarInputSW.Add(150,     m_wordCtrl.GetWord(2001042) + " " + m_wordCtrl.GetWord(2000507));		    //一周完了ＳＷ OFF
	        tblStrCarInputSW.Add(151,     m_wordCtrl.GetWord(2001042) + " " + m_wordCtrl.GetWord(2000500));		    //一周完了ＳＷ ON(立)
	        tblStrCarInputSW.Add(310,     m_wordCtrl.GetWord(2001072) + " " + m_wordCtrl.GetWord(2000507));		    //ヘッド灯消灯 OFF
	        tblStrCarInputSW.Add(312,     m_wordCtrl.GetWord(2001072) + " " + m_wordCtrl.GetWord(2000500));		    //ヘッド灯消灯 ON(立)
	        // Keys 95 to 106 repeat the triple layout of 61 to 72 for labels 2001024 to 2001027,
	        // one label per three consecutive keys. For example, key 100 is label 2001025 with
	        // state word 2000501.
	        tblStrCarInputSW.Add(95,      m_wordCtrl.GetWord(2001024) + " " + m_wordCtrl.GetWord(2000507));		    //異常２ OFF
	        tblStrCarInputSW.Add(96,      m_wordCtrl.GetWord(2001024) + " " + m_wordCtrl.GetWord(2000500));		    //異常２ ON(立)
	        tblStrCarInputSW.Add(97,      m_wordCtrl.GetWord(2001024) + " " + m_wordCtrl.GetWord(2000501));		    //異常２ ON(断)
	        tblStrCarInputSW.Add(98,      m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000507));		    //動体２ OFF
	        tblStrCarInputSW.Add(99,      m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000500));		    //動体２ ON(立)
	        tblStrCarInputSW.Add(100,     m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000501));		    //動体２ ON(断)
	        tblStrCarInputSW.Add(101,     m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000507));		    //モード３２ OFF
	        tblStrCarInputSW.Add(102,     m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000500));		    //モード３２ ON(立)
	        tblStrCarInputSW.Add(103,     m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000501));		    //モード３２ ON(断)
	        tblStrCarInputSW.Add(104,     m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000507));		    //ＮＳＶ切３２ OFF
	        tblStrCarInputSW.Add(105,     m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000500));		    //ＮＳＶ切３２ ON(立)
	        tblStrCarInputSW.Add(106,     m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000501));		    //ＮＳＶ切３２ ON(断)
	        tblStrCarInputSW.Add(316,     m_wordCtrl.GetWord(2001074) + " " + m_wordCtrl.GetWord(2000507));		    //動本２検知 OFF
	        tblStrCarInputSW.Add(318,     m_wordCtrl.GetWord(2001074) + " " + m_wordCtrl.GetWord(2000500));		    //動本２検知 ON(立)
	        // Keys 138 to 143 are triples for labels 2001040 and 2001039, added in descending
	        // label order.
	        tblStrCarInputSW.Add(138,     m_wordCtrl.GetWord(2001040) + " " + m_wordCtrl.GetWord(2000507));		    //優先モニタ OFF
	        tblStrCarInputSW.Add(139,     m_wordCtrl.GetWord(2001040) + " " + m_wordCtrl.GetWord(2000500));		    //優先モニタ ON(立)
	        tblStrCarInputSW.Add(140,     m_wordCtrl.GetWord(2001040) + " " + m_wordCtrl.GetWord(2000501));		    //優先モニタ ON(断)
	        tblStrCarInputSW.Add(141,     m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000507));		    //補正ＯＦＦ OFF
	        tblStrCarInputSW.Add(142,     m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000500));		    //補正ＯＦＦ ON(立)
	        tblStrCarInputSW.Add(143,     m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000501));		    //補正ＯＦＦ ON(断)
	        // Resolution entries insert a literal tag between the label and the space. Key 186
	        // joins GetWord(2001066), "(DP)", a space and GetWord(2000507). With label text A and
	        // state text B, the stored text is A(DP) B, with the tag touching the label. Among
	        // these tags, only FE, 4PTZ and 1PTZ also get an ON entry, at keys 259, 261 and 263.
	        tblStrCarInputSW.Add(256,     m_wordCtrl.GetWord(2001066) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //ＨＨ解像度(DP) OFF
	        tblStrCarInputSW.Add(257,     m_wordCtrl.GetWord(2001066) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //ＨＨ解像度(P) OFF
	        tblStrCarInputSW.Add(258,     m_wordCtrl.GetWord(2001066) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));    //ＨＨ解像度(FE) OFF
	        tblStrCarInputSW.Add(259,     m_wordCtrl.GetWord(2001066) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));    //ＨＨ解像度(FE) ON(立)
	        tblStrCarInputSW.Add(260,     m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //ＨＨ解像度(4PTZ) OFF
	        tblStrCarInputSW.Add(261,     m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000500));  //ＨＨ解像度(4PTZ) ON(立)
	        tblStrCarInputSW.Add(262,     m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //ＨＨ解像度(1PTZ) OFF
	        tblStrCarInputSW.Add(263,     m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000500));  //ＨＨ解像度(1PTZ) ON(立)
	        tblStrCarInputSW.Add(398,     m_wordCtrl.GetWord(2001066) + "(FE+4PTZ)" + " " + m_wordCtrl.GetWord(2000507)); //ＨＨ解像度(FE+4PTZ) OFF
	        // Keys 264 to 267 use the bare tags -1 to -4 instead of a bracketed one, each only
	        // with the OFF state word. Key 266, for example, stores the label followed by -3, a
	        // space and the OFF word.
	        tblStrCarInputSW.Add(264,     m_wordCtrl.GetWord(2001066) + "-1" + " " + m_wordCtrl.GetWord(2000507));      //ＨＨ解像度-1 OFF
	        tblStrCarInputSW.Add(265,     m_wordCtrl.GetWord(2001066) + "-2" + " " + m_wordCtrl.GetWord(2000507));      //ＨＨ解像度-2 OFF
	        tblStrCarInputSW.Add(266,     m_wordCtrl.GetWord(2001066) + "-3" + " " + m_wordCtrl.GetWord(2000507));      //ＨＨ解像度-3 OFF
	        tblStrCarInputSW.Add(267,     m_wordCtrl.GetWord(2001066) + "-4" + " " + m_wordCtrl.GetWord(2000507));      //ＨＨ解像度-4 OFF
	        // Keys 322 to 333 repeat the layout of 256 to 267 for label 2001068, each key 66
	        // higher. The FE+4PTZ entry is the exception: it sits at 399, beside the 398 used for
	        // label 2001066.
	        tblStrCarInputSW.Add(322,     m_wordCtrl.GetWord(2001068) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //前面解像度(DP) OFF
	        tblStrCarInputSW.Add(323,     m_wordCtrl.GetWord(2001068) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //前面解像度(P) OFF
	        tblStrCarInputSW.Add(324,     m_wordCtrl.GetWord(2001068) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));    //前面解像度(FE) OFF
	        tblStrCarInputSW.Add(325,     m_wordCtrl.GetWord(2001068) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));    //前面解像度(FE) ON(立)
	        tblStrCarInputSW.Add(326,     m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //前面解像度(4PTZ) OFF
	        tblStrCarInputSW.Add(327,     m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000500));  //前面解像度(4PTZ) ON(立)
	        tblStrCarInputSW.Add(328,     m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //前面解像度(1PTZ) OFF
	        tblStrCarInputSW.Add(329,     m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000500));  //前面解像度(1PTZ) ON(立)
	        tblStrCarInputSW.Add(399,     m_wordCtrl.GetWord(2001068) + "(FE+4PTZ)" + " " + m_wordCtrl.GetWord(2000507));//前面解像度(FE+4PTZ) OFF
	        tblStrCarInputSW.Add(330,     m_wordCtrl.GetWord(2001068) + "-1" + " " + m_wordCtrl.GetWord(2000507));      //前面解像度-1 OFF
	        tblStrCarInputSW.Add(331,     m_wordCtrl.GetWord(2001068) + "-2" + " " + m_wordCtrl.GetWord(2000507));      //前面解像度-2 OFF
	        tblStrCarInputSW.Add(332,     m_wordCtrl.GetWord(2001068) + "-3" + " " + m_wordCtrl.GetWord(2000507));      //前面解像度-3 OFF
	        tblStrCarInputSW.Add(333,     m_wordCtrl.GetWord(2001068) + "-4" + " " + m_wordCtrl.GetWord(2000507));      //前面解像度-4 OFF
	        // Operator and driver labels 2001059 to 2001062 take keys in steps of three with the
	        // middle code skipped: 219 and 221, 222 and 224, 225 and 227, 228 and 230. The skipped
	        // codes 220, 223, 226 and 229 are filled further down with a second OFF string for the
	        // same labels.
	        tblStrCarInputSW.Add(219,     m_wordCtrl.GetWord(2001059) + " " + m_wordCtrl.GetWord(2000507));		    	//操作者1 OFF
	        tblStrCarInputSW.Add(221,     m_wordCtrl.GetWord(2001059) + " " + m_wordCtrl.GetWord(2000500));		    	//操作者1 ON(立)
	        tblStrCarInputSW.Add(222,     m_wordCtrl.GetWord(2001060) + " " + m_wordCtrl.GetWord(2000507));		    	//操作者2 OFF
	        tblStrCarInputSW.Add(224,     m_wordCtrl.GetWord(2001060) + " " + m_wordCtrl.GetWord(2000500));		    	//操作者2 ON(立)
	        tblStrCarInputSW.Add(225,     m_wordCtrl.GetWord(2001061) + " " + m_wordCtrl.GetWord(2000507));		    	//操作者3 OFF
	        tblStrCarInputSW.Add(227,     m_wordCtrl.GetWord(2001061) + " " + m_wordCtrl.GetWord(2000500));		    	//操作者3 ON(立)
	        tblStrCarInputSW.Add(228,     m_wordCtrl.GetWord(2001062) + " " + m_wordCtrl.GetWord(2000507));		    	//運転者 OFF
	        tblStrCarInputSW.Add(230,     m_wordCtrl.GetWord(2001062) + " " + m_wordCtrl.GetWord(2000500));		    	//運転者 ON(立)
	        // From here the labels come from the 4200000 range. Keys 372 to 375 give OFF/ON pairs
	        // for labels 4200014 and 4200015. Keys 390 and 391 further down add a second OFF
	        // string for each.
	        tblStrCarInputSW.Add(372,     m_wordCtrl.GetWord(4200014) + " " + m_wordCtrl.GetWord(2000507));		    	//操作者１ OFF
	        tblStrCarInputSW.Add(373,     m_wordCtrl.GetWord(4200014) + " " + m_wordCtrl.GetWord(2000500));		    	//操作者１ ON(立)
	        tblStrCarInputSW.Add(374,     m_wordCtrl.GetWord(4200015) + " " + m_wordCtrl.GetWord(2000507));		    	//操作者２ OFF
	        tblStrCarInputSW.Add(375,     m_wordCtrl.GetWord(4200015) + " " + m_wordCtrl.GetWord(2000500));		    	//操作者２ ON(立)
	        // Keys 345 to 356 are OFF/ON pairs, two keys per label, for labels 4200006 to 4200011,
	        // with other pairs interleaved in the listing. These labels also get a second OFF key
	        // in the block from 359 to 364, in the same label order.
	        tblStrCarInputSW.Add(345,     m_wordCtrl.GetWord(4200006) + " " + m_wordCtrl.GetWord(2000507));		    	//運行番号１ OFF
	        tblStrCarInputSW.Add(346,     m_wordCtrl.GetWord(4200006) + " " + m_wordCtrl.GetWord(2000500));		    	//運行番号１ ON(立)
	        tblStrCarInputSW.Add(347,     m_wordCtrl.GetWord(4200007) + " " + m_wordCtrl.GetWord(2000507));		    	//運行番号２ OFF
	        tblStrCarInputSW.Add(348,     m_wordCtrl.GetWord(4200007) + " " + m_wordCtrl.GetWord(2000500));		    	//運行番号２ ON(立)
	        tblStrCarInputSW.Add(376,     m_wordCtrl.GetWord(4200016) + " " + m_wordCtrl.GetWord(2000507));		    	//コメント OFF
	        tblStrCarInputSW.Add(377,     m_wordCtrl.GetWord(4200016) + " " + m_wordCtrl.GetWord(2000500));		    	//コメント ON(立)
	        tblStrCarInputSW.Add(378,     m_wordCtrl.GetWord(4200017) + " " + m_wordCtrl.GetWord(2000507));		    	//++ バスＩＤ OFF
	        tblStrCarInputSW.Add(379,     m_wordCtrl.GetWord(4200017) + " " + m_wordCtrl.GetWord(2000500));		    	//++ バスＩＤ ON(立)
	        tblStrCarInputSW.Add(349,     m_wordCtrl.GetWord(4200008) + " " + m_wordCtrl.GetWord(2000507));		    	//走行距離 OFF
	        tblStrCarInputSW.Add(350,     m_wordCtrl.GetWord(4200008) + " " + m_wordCtrl.GetWord(2000500));		    	//走行距離 ON(立)
	        tblStrCarInputSW.Add(351,     m_wordCtrl.GetWord(4200009) + " " + m_wordCtrl.GetWord(2000507));		    	//速度 OFF
	        tblStrCarInputSW.Add(352,     m_wordCtrl.GetWord(4200009) + " " + m_wordCtrl.GetWord(2000500));		    	//速度 ON(立)
	        tblStrCarInputSW.Add(380,     m_wordCtrl.GetWord(4200018) + " " + m_wordCtrl.GetWord(2000507));		    	//予备1 OFF
	        tblStrCarInputSW.Add(381,     m_wordCtrl.GetWord(4200018) + " " + m_wordCtrl.GetWord(2000500));		    	//予备1 ON(立)
	        tblStrCarInputSW.Add(382,     m_wordCtrl.GetWord(4200019) + " " + m_wordCtrl.GetWord(2000507));		    	//予备2 OFF
	        tblStrCarInputSW.Add(383,     m_wordCtrl.GetWord(4200019) + " " + m_wordCtrl.GetWord(2000500));		    	//予备2 ON(立)
	        tblStrCarInputSW.Add(353,     m_wordCtrl.GetWord(4200010) + " " + m_wordCtrl.GetWord(2000507));		    	//予备A OFF
	        tblStrCarInputSW.Add(354,     m_wordCtrl.GetWord(4200010) + " " + m_wordCtrl.GetWord(2000500));		    	//予备A ON(立)
	        tblStrCarInputSW.Add(355,     m_wordCtrl.GetWord(4200011) + " " + m_wordCtrl.GetWord(2000507));		    	//予备B OFF
	        tblStrCarInputSW.Add(356,     m_wordCtrl.GetWord(4200011) + " " + m_wordCtrl.GetWord(2000500));		    	//予备B ON(立)
	        // Key 401 is the only entry for label 4200080, and it carries the OFF state word.
	        tblStrCarInputSW.Add(401,     m_wordCtrl.GetWord(4200080) + " " + m_wordCtrl.GetWord(2000507));		    //設定情報 OFF
	        // Label 2001032 (keys 107 and 108) and label 2001033 (keys 109 and 110) are OFF/ON
	        // pairs. Key 344 further down adds another OFF key for 2001033.
	        tblStrCarInputSW.Add(107,     m_wordCtrl.GetWord(2001032) + " " + m_wordCtrl.GetWord(2000507));		    	//優先解像度指定 OFF
	        tblStrCarInputSW.Add(108,     m_wordCtrl.GetWord(2001032) + " " + m_wordCtrl.GetWord(2000500));		    	//優先解像度指定 ON(立)
	        tblStrCarInputSW.Add(384,     m_wordCtrl.GetWord(4200005) + " " + m_wordCtrl.GetWord(2000507));		    	//外継続録画 OFF
	        tblStrCarInputSW.Add(385,     m_wordCtrl.GetWord(4200005) + " " + m_wordCtrl.GetWord(2000500));		    	//外継続録画 ON(立)
	        tblStrCarInputSW.Add(109,     m_wordCtrl.GetWord(2001033) + " " + m_wordCtrl.GetWord(2000507));		    	//継続動体優先 OFF
	        tblStrCarInputSW.Add(110,     m_wordCtrl.GetWord(2001033) + " " + m_wordCtrl.GetWord(2000500));		    	//継続動体優先 ON(立)
	        // The four LED labels, 2001028 to 2001031, each take a triple across keys 111 to 122.
	        // For key k in that range, the label is 2001028 plus (k minus 111) divided by three,
	        // rounded down. Key 119 therefore gives label 2001030 with the falling-edge word.
	        tblStrCarInputSW.Add(111,     m_wordCtrl.GetWord(2001028) + " " + m_wordCtrl.GetWord(2000507));		    	//カメラ１ＬＥＤ OFF
	        tblStrCarInputSW.Add(112,     m_wordCtrl.GetWord(2001028) + " " + m_wordCtrl.GetWord(2000500));		    	//カメラ１ＬＥＤ ON(立)
	        tblStrCarInputSW.Add(113,     m_wordCtrl.GetWord(2001028) + " " + m_wordCtrl.GetWord(2000501));		    	//カメラ１ＬＥＤ ON(断)
	        tblStrCarInputSW.Add(114,     m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000507));		    	//カメラ２ＬＥＤ OFF
	        tblStrCarInputSW.Add(115,     m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000500));		    	//カメラ２ＬＥＤ ON(立)
	        tblStrCarInputSW.Add(116,     m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000501));		    	//カメラ２ＬＥＤ ON(断)
	        tblStrCarInputSW.Add(117,     m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000507));		    	//カメラ３ＬＥＤ OFF
	        tblStrCarInputSW.Add(118,     m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000500));		    	//カメラ３ＬＥＤ ON(立)
	        tblStrCarInputSW.Add(119,     m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000501));		    	//カメラ３ＬＥＤ ON(断)
	        tblStrCarInputSW.Add(120,     m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000507));		    	//カメラ４ＬＥＤ OFF
	        tblStrCarInputSW.Add(121,     m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000500));		    	//カメラ４ＬＥＤ ON(立)
	        tblStrCarInputSW.Add(122,     m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000501));		    	//カメラ４ＬＥＤ ON(断)
	        tblStrCarInputSW.Add(319,     m_wordCtrl.GetWord(2001073) + " " + m_wordCtrl.GetWord(2000507));		    	//停車＋停本 OFF
	        tblStrCarInputSW.Add(321,     m_wordCtrl.GetWord(2001073) + " " + m_wordCtrl.GetWord(2000500));		    	//停車＋停本 ON(立)
	        // Labels 2001050 and 2001051 use keys 188 and 189, and 191 and 192. Codes 190 and 193,
	        // skipped here, are filled further down with second OFF entries for the same two
	        // labels.
	        tblStrCarInputSW.Add(188,     m_wordCtrl.GetWord(2001050) + " " + m_wordCtrl.GetWord(2000507));		    	//指令録画１ OFF
	        tblStrCarInputSW.Add(189,     m_wordCtrl.GetWord(2001050) + " " + m_wordCtrl.GetWord(2000500));		    	//指令録画１ ON(立)
	        tblStrCarInputSW.Add(191,     m_wordCtrl.GetWord(2001051) + " " + m_wordCtrl.GetWord(2000507));		    	//指令録画２ OFF
	        tblStrCarInputSW.Add(192,     m_wordCtrl.GetWord(2001051) + " " + m_wordCtrl.GetWord(2000500));		    	//指令録画２ ON(立)
	        // Keys 386 to 389 pair labels 4200020 and 4200021 with the OFF and rising-edge words.
	        // Keys 396 and 397 further down add second OFF keys for them.
	        tblStrCarInputSW.Add(386,     m_wordCtrl.GetWord(4200020) + " " + m_wordCtrl.GetWord(2000507));		    	//指令録画３ OFF
	        tblStrCarInputSW.Add(387,     m_wordCtrl.GetWord(4200020) + " " + m_wordCtrl.GetWord(2000500));		    	//指令録画３ ON(立)
	        tblStrCarInputSW.Add(388,     m_wordCtrl.GetWord(4200021) + " " + m_wordCtrl.GetWord(2000507));		    	//指令録画４ OFF
	        tblStrCarInputSW.Add(389,     m_wordCtrl.GetWord(4200021) + " " + m_wordCtrl.GetWord(2000500));		    	//指令録画４ ON(立)
	        tblStrCarInputSW.Add(366,     m_wordCtrl.GetWord(4200012) + " " + m_wordCtrl.GetWord(2000507));		    	//便数 OFF
	        tblStrCarInputSW.Add(367,     m_wordCtrl.GetWord(4200012) + " " + m_wordCtrl.GetWord(2000500));		    	//便数 ON(立)
	        // Label 4200081 uses keys 402 and 403, and label 4200082 uses 404 and 405. Their extra
	        // OFF keys are 406 and 407, further down.
	        tblStrCarInputSW.Add(402,     m_wordCtrl.GetWord(4200081) + " " + m_wordCtrl.GetWord(2000507));		    //指令録画 OFF
	        tblStrCarInputSW.Add(403,     m_wordCtrl.GetWord(4200081) + " " + m_wordCtrl.GetWord(2000500));		    //指令録画 ON(立)
	        tblStrCarInputSW.Add(368,     m_wordCtrl.GetWord(4200013) + " " + m_wordCtrl.GetWord(2000507));		    	//装置依存情報 OFF
	        tblStrCarInputSW.Add(369,     m_wordCtrl.GetWord(4200013) + " " + m_wordCtrl.GetWord(2000500));		    	//装置依存情報 ON(立)
	        tblStrCarInputSW.Add(404,     m_wordCtrl.GetWord(4200082) + " " + m_wordCtrl.GetWord(2000507));		    //継続録画 OFF
	        tblStrCarInputSW.Add(405,     m_wordCtrl.GetWord(4200082) + " " + m_wordCtrl.GetWord(2000500));		    //継続録画 ON(立)
	        tblStrCarInputSW.Add(211,     m_wordCtrl.GetWord(2001058) + " " + m_wordCtrl.GetWord(2000507));		    	//カメラＬＥＤ OFF
	        tblStrCarInputSW.Add(212,     m_wordCtrl.GetWord(2001058) + " " + m_wordCtrl.GetWord(2000500));		    	//カメラＬＥＤ ON(立)
	        // Label 2001057 pairs key 213 (OFF) with 216 (ON), leaving 214 and 215 between them.
	        // Key 214 is added later with a different label, 2001521, and 215 as a second OFF for
	        // 2001057.
	        tblStrCarInputSW.Add(213,     m_wordCtrl.GetWord(2001057) + " " + m_wordCtrl.GetWord(2000507));		    	//後面解像度 OFF
	        tblStrCarInputSW.Add(216,     m_wordCtrl.GetWord(2001057) + " " + m_wordCtrl.GetWord(2000500));		    	//後面解像度 ON(立)
	        tblStrCarInputSW.Add(519,     m_wordCtrl.GetWord(4200180) + " " + m_wordCtrl.GetWord(2000507));		    //設定情報番号 OFF
	        tblStrCarInputSW.Add(520,     m_wordCtrl.GetWord(4200180) + " " + m_wordCtrl.GetWord(2000500));		    //設定情報番号 ON(立)
	        tblStrCarInputSW.Add(357,     m_wordCtrl.GetWord(4200004) + " " + m_wordCtrl.GetWord(2000507));		    	//モード選択 OFF
	        tblStrCarInputSW.Add(358,     m_wordCtrl.GetWord(4200004) + " " + m_wordCtrl.GetWord(2000500));		    	//モード選択 ON(立)
	        // Keys 153 to 156 use labels 2001043 and 2001044. These are different word ids from
	        // the 2001050 and 2001051 used at keys 188 to 192, and the text these keys show comes
	        // from their own ids, whatever the trailing notes say.
	        tblStrCarInputSW.Add(153,     m_wordCtrl.GetWord(2001043) + " " + m_wordCtrl.GetWord(2000507));		    	//指令録画１ OFF
	        tblStrCarInputSW.Add(154,     m_wordCtrl.GetWord(2001043) + " " + m_wordCtrl.GetWord(2000500));		    	//指令録画１ ON(立)
	        tblStrCarInputSW.Add(155,     m_wordCtrl.GetWord(2001044) + " " + m_wordCtrl.GetWord(2000507));		    	//指令録画２ OFF
	        tblStrCarInputSW.Add(156,     m_wordCtrl.GetWord(2001044) + " " + m_wordCtrl.GetWord(2000500));		    	//指令録画２ ON(立)
	        // The wiper and washer labels mostly skip a middle code: 313 and 315 for 2001071, 205
	        // and 207 for 2001055, and 208 and 210 for 2001054. Keys 203 and 204 for 2001056 are
	        // adjacent. Codes 206, 209 and 337 get second OFF strings further down.
	        tblStrCarInputSW.Add(313,     m_wordCtrl.GetWord(2001071) + " " + m_wordCtrl.GetWord(2000507));		    	//ワイパー低速切換 OFF
	        tblStrCarInputSW.Add(315,     m_wordCtrl.GetWord(2001071) + " " + m_wordCtrl.GetWord(2000500));		    	//ワイパー低速切換 ON(立)
	        tblStrCarInputSW.Add(203,     m_wordCtrl.GetWord(2001056) + " " + m_wordCtrl.GetWord(2000507));		    	//ワイパー速度 OFF
	        tblStrCarInputSW.Add(204,     m_wordCtrl.GetWord(2001056) + " " + m_wordCtrl.GetWord(2000500));		    	//ワイパー速度 ON(立)
	        tblStrCarInputSW.Add(208,     m_wordCtrl.GetWord(2001054) + " " + m_wordCtrl.GetWord(2000507));		    	//ワイパー動作 OFF
	        tblStrCarInputSW.Add(210,     m_wordCtrl.GetWord(2001054) + " " + m_wordCtrl.GetWord(2000500));		    	//ワイパー動作 ON(立)
	        tblStrCarInputSW.Add(205,     m_wordCtrl.GetWord(2001055) + " " + m_wordCtrl.GetWord(2000507));		    	//ウォッシャー OFF
	        tblStrCarInputSW.Add(207,     m_wordCtrl.GetWord(2001055) + " " + m_wordCtrl.GetWord(2000500));		    	//ウォッシャー ON(立)
	        // Labels 2001049 and 2001048 take triples at 162 to 164 and 166 to 168. Codes 165 and
	        // 169, just after each triple, carry second OFF strings further down.
	        tblStrCarInputSW.Add(162,     m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000507));		    	//マスコン１ OFF
	        tblStrCarInputSW.Add(163,     m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000500));		    	//マスコン１ ON(立)
	        tblStrCarInputSW.Add(164,     m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000501));		    	//マスコン１ ON(断)
	        tblStrCarInputSW.Add(166,     m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000507));		    	//マスコン２ OFF
	        tblStrCarInputSW.Add(167,     m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000500));		    	//マスコン２ ON(立)
	        tblStrCarInputSW.Add(168,     m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000501));		    	//マスコン２ ON(断)
	        // Labels 2001038, 2001037 and 2001036 occupy the triples 132 to 134, 135 to 137 and
	        // 129 to 131, so the label id falls as the key block rises from 129. Keys 182 and 183
	        // later add extra OFF keys for 2001037 and 2001036 only.
	        tblStrCarInputSW.Add(132,     m_wordCtrl.GetWord(2001038) + " " + m_wordCtrl.GetWord(2000507));		    	//強制設定IP4 OFF
	        tblStrCarInputSW.Add(133,     m_wordCtrl.GetWord(2001038) + " " + m_wordCtrl.GetWord(2000500));		    	//強制設定IP4 ON(立)
	        tblStrCarInputSW.Add(134,     m_wordCtrl.GetWord(2001038) + " " + m_wordCtrl.GetWord(2000501));		    	//強制設定IP4 ON(断)
	        tblStrCarInputSW.Add(135,     m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000507));		    	//強制設定IP3 OFF
	        tblStrCarInputSW.Add(136,     m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000500));		    	//強制設定IP3 ON(立)
	        tblStrCarInputSW.Add(137,     m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000501));		    	//強制設定IP3 ON(断)
	        tblStrCarInputSW.Add(129,     m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000507));		    	//強制設定IP2 OFF
	        tblStrCarInputSW.Add(130,     m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000500));		    	//強制設定IP2 ON(立)
	        tblStrCarInputSW.Add(131,     m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000501));		    	//強制設定IP2 ON(断)
	        // Label 2001045 takes the triple 158 to 160, and key 161 is added later as a second
	        // OFF.
	        tblStrCarInputSW.Add(158,     m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000507));		    	//ハンドル操作 OFF
	        tblStrCarInputSW.Add(159,     m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000500));		    	//ハンドル操作 ON(立)
	        tblStrCarInputSW.Add(160,     m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000501));		    	//ハンドル操作 ON(断)
	        // Keys 280 to 291 repeat the tagged resolution layout of 256 to 267 for label 2001067,
	        // each key 24 higher, and key 400 holds its FE+4PTZ entry. Keys 300 to 303 later give
	        // this label second OFF strings for the DP, P, 4PTZ and 1PTZ tags.
	        tblStrCarInputSW.Add(280,     m_wordCtrl.GetWord(2001067) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //１解像度(DP) OFF
	        tblStrCarInputSW.Add(281,     m_wordCtrl.GetWord(2001067) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //１解像度(P) OFF
	        tblStrCarInputSW.Add(282,     m_wordCtrl.GetWord(2001067) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));    //１解像度(FE) OFF
	        tblStrCarInputSW.Add(283,     m_wordCtrl.GetWord(2001067) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));    //１解像度(FE) ON(立)
	        tblStrCarInputSW.Add(284,     m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //１解像度(4PTZ) OFF
	        tblStrCarInputSW.Add(285,     m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000500));  //１解像度(4PTZ) ON(立)
	        tblStrCarInputSW.Add(286,     m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //１解像度(1PTZ) OFF
	        tblStrCarInputSW.Add(287,     m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000500));  //１解像度(1PTZ) ON(立)
	        tblStrCarInputSW.Add(400,     m_wordCtrl.GetWord(2001067) + "(FE+4PTZ)" + " " + m_wordCtrl.GetWord(2000507));//１解像度(FE+4PTZ) OFF
	        tblStrCarInputSW.Add(288,     m_wordCtrl.GetWord(2001067) + "-1" + " " + m_wordCtrl.GetWord(2000507));      //１解像度-1 OFF
	        tblStrCarInputSW.Add(289,     m_wordCtrl.GetWord(2001067) + "-2" + " " + m_wordCtrl.GetWord(2000507));      //１解像度-2 OFF
	        tblStrCarInputSW.Add(290,     m_wordCtrl.GetWord(2001067) + "-3" + " " + m_wordCtrl.GetWord(2000507));      //１解像度-3 OFF
	        tblStrCarInputSW.Add(291,     m_wordCtrl.GetWord(2001067) + "-4" + " " + m_wordCtrl.GetWord(2000507));      //１解像度-4 OFF
	        // Labels 2001052 and 2001053 pair 195 with 196 and 198 with 199; keys 197 and 200 are
	        // added later as OFF. Label 2001070 pairs 307 with 309, and 335 is added later.
	        tblStrCarInputSW.Add(195,     m_wordCtrl.GetWord(2001052) + " " + m_wordCtrl.GetWord(2000507));		    	//行先幕 OFF
	        tblStrCarInputSW.Add(196,     m_wordCtrl.GetWord(2001052) + " " + m_wordCtrl.GetWord(2000500));		    	//行先幕 ON(立)
	        tblStrCarInputSW.Add(198,     m_wordCtrl.GetWord(2001053) + " " + m_wordCtrl.GetWord(2000507));		    	//案内表示 OFF
	        tblStrCarInputSW.Add(199,     m_wordCtrl.GetWord(2001053) + " " + m_wordCtrl.GetWord(2000500));		    	//案内表示 ON(立)
	        tblStrCarInputSW.Add(307,     m_wordCtrl.GetWord(2001070) + " " + m_wordCtrl.GetWord(2000507));		    	//警告GW OFF
	        tblStrCarInputSW.Add(309,     m_wordCtrl.GetWord(2001070) + " " + m_wordCtrl.GetWord(2000500));		    	//警告GW ON(立)
	        // Keys 217 and 218 pair label 2001075 with the OFF and rising-edge state words.
	        tblStrCarInputSW.Add(217,     m_wordCtrl.GetWord(2001075) + " " + m_wordCtrl.GetWord(2000507));		    	//LED呼び出しトリガ信号 OFF
	        tblStrCarInputSW.Add(218,     m_wordCtrl.GetWord(2001075) + " " + m_wordCtrl.GetWord(2000500));		    	//LED呼び出しトリガ信号 ON(立)
	        // Keys 30 and 31 carry only the rising-edge state word. So do keys 41 to 48 and 144
	        // below, one label each, so none of those codes has an OFF or falling-edge counterpart
	        // in this table.
	        tblStrCarInputSW.Add(30,      m_wordCtrl.GetWord(2002011) + " " + m_wordCtrl.GetWord(2000500));         	//ＳＷ１ ON(立)
	        tblStrCarInputSW.Add(31,      m_wordCtrl.GetWord(2002012) + " " + m_wordCtrl.GetWord(2000500));         	//ＳＷ２ ON(立)
	        // Keys 35 to 37 form a full triple for label 2002013, unlike the single rising-edge
	        // entries around them.
	        tblStrCarInputSW.Add(35,      m_wordCtrl.GetWord(2002013) + " " + m_wordCtrl.GetWord(2000507));         	//汎用１ OFF
	        tblStrCarInputSW.Add(36,      m_wordCtrl.GetWord(2002013) + " " + m_wordCtrl.GetWord(2000500));         	//汎用１ ON(立)
	        tblStrCarInputSW.Add(37,      m_wordCtrl.GetWord(2002013) + " " + m_wordCtrl.GetWord(2000501));         	//汎用１ ON(断)
	        tblStrCarInputSW.Add(252,     m_wordCtrl.GetWord(2001063) + " " + m_wordCtrl.GetWord(2000507));		    	//自解像度指定２ OFF
	        // Key 202 is added between 252 and 253, and this placement has no effect on lookups.
	        // Label 2001063 pairs 252 with 253, and label 2001064 pairs 250 with 251.
	        tblStrCarInputSW.Add(202,     m_wordCtrl.GetWord(2001520) + " " + m_wordCtrl.GetWord(2000500));		    	//車内外＋ドア ON(立)
	        tblStrCarInputSW.Add(253,     m_wordCtrl.GetWord(2001063) + " " + m_wordCtrl.GetWord(2000500));		    	//自解像度指定２ ON(立)
	        tblStrCarInputSW.Add(250,     m_wordCtrl.GetWord(2001064) + " " + m_wordCtrl.GetWord(2000507));		    	//ＮＳＶ異常 OFF
	        tblStrCarInputSW.Add(251,     m_wordCtrl.GetWord(2001064) + " " + m_wordCtrl.GetWord(2000500));		    	//ＮＳＶ異常 ON(立)
	        tblStrCarInputSW.Add(41,      m_wordCtrl.GetWord(2002016) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_2 ON(立)
	        tblStrCarInputSW.Add(42,      m_wordCtrl.GetWord(2002017) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_3 ON(立)
	        tblStrCarInputSW.Add(43,      m_wordCtrl.GetWord(2002018) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_4 ON(立)
	        tblStrCarInputSW.Add(44,      m_wordCtrl.GetWord(2002019) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_5 ON(立)
	        tblStrCarInputSW.Add(45,      m_wordCtrl.GetWord(2002020) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_6 ON(立)
	        tblStrCarInputSW.Add(144,     m_wordCtrl.GetWord(2002021) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_7 ON(立)
	        tblStrCarInputSW.Add(46,      m_wordCtrl.GetWord(2002022) + " " + m_wordCtrl.GetWord(2000500));         	//SW1_8 ON(立)
	        tblStrCarInputSW.Add(47,      m_wordCtrl.GetWord(2002002) + " " + m_wordCtrl.GetWord(2000500));         	//SW2_1 ON(立)
	        tblStrCarInputSW.Add(48,      m_wordCtrl.GetWord(2002003) + " " + m_wordCtrl.GetWord(2000500));         	//SW2_2 ON(立)
	        // Keys 49 to 60 give triples for labels 2002023 to 2002026. For key k in that range,
	        // the label is 2002023 plus (k minus 49) divided by three, rounded down. Key 57
	        // therefore gives 2002025 with the falling-edge word.
	        tblStrCarInputSW.Add(49,      m_wordCtrl.GetWord(2002023) + " " + m_wordCtrl.GetWord(2000507));         	//プリ汎用1-3 OFF
	        tblStrCarInputSW.Add(50,      m_wordCtrl.GetWord(2002023) + " " + m_wordCtrl.GetWord(2000500));         	//プリ汎用1-3 ON(立)
	        tblStrCarInputSW.Add(51,      m_wordCtrl.GetWord(2002023) + " " + m_wordCtrl.GetWord(2000501));         	//プリ汎用1-3 ON(断)
	        tblStrCarInputSW.Add(52,      m_wordCtrl.GetWord(2002024) + " " + m_wordCtrl.GetWord(2000507));         	//プリ汎用1-4 OFF
	        tblStrCarInputSW.Add(53,      m_wordCtrl.GetWord(2002024) + " " + m_wordCtrl.GetWord(2000500));         	//プリ汎用1-4 ON(立)
	        tblStrCarInputSW.Add(54,      m_wordCtrl.GetWord(2002024) + " " + m_wordCtrl.GetWord(2000501));         	//プリ汎用1-4 ON(断)
	        tblStrCarInputSW.Add(55,      m_wordCtrl.GetWord(2002025) + " " + m_wordCtrl.GetWord(2000507));         	//プリ汎用1-5 OFF
	        tblStrCarInputSW.Add(56,      m_wordCtrl.GetWord(2002025) + " " + m_wordCtrl.GetWord(2000500));         	//プリ汎用1-5 ON(立)
	        tblStrCarInputSW.Add(57,      m_wordCtrl.GetWord(2002025) + " " + m_wordCtrl.GetWord(2000501));         	//プリ汎用1-5 ON(断)
	        tblStrCarInputSW.Add(58,      m_wordCtrl.GetWord(2002026) + " " + m_wordCtrl.GetWord(2000507));         	//プリ汎用1-6 OFF
	        tblStrCarInputSW.Add(59,      m_wordCtrl.GetWord(2002026) + " " + m_wordCtrl.GetWord(2000500));         	//プリ汎用1-6 ON(立)
	        tblStrCarInputSW.Add(60,      m_wordCtrl.GetWord(2002026) + " " + m_wordCtrl.GetWord(2000501));         	//プリ汎用1-6 ON(断)
	        // Keys 73 to 94 here hold only the two ON states per label (73 and 74, 75 and 76, up
	        // to 93 and 94), skipping the 81 to 83 and 90 to 92 triples set earlier. None of these
	        // labels, 2001000 to 2001009, gets an OFF string.
	        tblStrCarInputSW.Add(73,      m_wordCtrl.GetWord(2001000) + " " + m_wordCtrl.GetWord(2000500));         	//ＦＡＮ ON(立)
	        tblStrCarInputSW.Add(74,      m_wordCtrl.GetWord(2001000) + " " + m_wordCtrl.GetWord(2000501));         	//ＦＡＮ ON(断)
	        tblStrCarInputSW.Add(75,      m_wordCtrl.GetWord(2001001) + " " + m_wordCtrl.GetWord(2000500));         	//ＷＬリンク ON(立)
	        tblStrCarInputSW.Add(76,      m_wordCtrl.GetWord(2001001) + " " + m_wordCtrl.GetWord(2000501));         	//ＷＬリンク ON(断)
	        tblStrCarInputSW.Add(77,      m_wordCtrl.GetWord(2001002) + " " + m_wordCtrl.GetWord(2000500));         	//電源異常 ON(立)
	        tblStrCarInputSW.Add(78,      m_wordCtrl.GetWord(2001002) + " " + m_wordCtrl.GetWord(2000501));         	//電源異常 ON(断)
	        tblStrCarInputSW.Add(79,      m_wordCtrl.GetWord(2001004) + " " + m_wordCtrl.GetWord(2000500));         	//一周完 ON(立)
	        tblStrCarInputSW.Add(80,      m_wordCtrl.GetWord(2001004) + " " + m_wordCtrl.GetWord(2000501));         	//一周完 ON(断)
	        tblStrCarInputSW.Add(84,      m_wordCtrl.GetWord(2001006) + " " + m_wordCtrl.GetWord(2000500));         	//音声ライン異常 ON(立)
	        tblStrCarInputSW.Add(85,      m_wordCtrl.GetWord(2001006) + " " + m_wordCtrl.GetWord(2000501));         	//音声ライン異常 ON(断)
	        tblStrCarInputSW.Add(86,      m_wordCtrl.GetWord(2001007) + " " + m_wordCtrl.GetWord(2000500));         	//音声ライン信号 ON(立)
	        tblStrCarInputSW.Add(87,      m_wordCtrl.GetWord(2001007) + " " + m_wordCtrl.GetWord(2000501));         	//音声ライン信号 ON(断)
	        tblStrCarInputSW.Add(88,      m_wordCtrl.GetWord(2001008) + " " + m_wordCtrl.GetWord(2000500));         	//非常通報 ON(立)
	        tblStrCarInputSW.Add(89,      m_wordCtrl.GetWord(2001008) + " " + m_wordCtrl.GetWord(2000501));         	//非常通報 ON(断)
	        tblStrCarInputSW.Add(93,      m_wordCtrl.GetWord(2001009) + " " + m_wordCtrl.GetWord(2000500));         	//外部録音開始 ON(立)
	        tblStrCarInputSW.Add(94,      m_wordCtrl.GetWord(2001009) + " " + m_wordCtrl.GetWord(2000501));         	//外部録音開始 ON(断)
	        // Key 214 uses label 2001521. This differs from the 2001065 used at keys 231 and 232
	        // and the 2001520 used at key 202.
	        tblStrCarInputSW.Add(214,     m_wordCtrl.GetWord(2001521) + " " + m_wordCtrl.GetWord(2000500));         	//車 内 外 ON(立)
	        // From 172 onward, each line adds one more OFF key for a label already listed above;
	        // for example, 172 holds label 2001018 alongside 81. Both keys store equal text, so a
	        // value read back from either shows the same string.
	        tblStrCarInputSW.Add(172,     m_wordCtrl.GetWord(2001018) + " " + m_wordCtrl.GetWord(2000507));         //録音 OFF
	        tblStrCarInputSW.Add(173,     m_wordCtrl.GetWord(2001019) + " " + m_wordCtrl.GetWord(2000507));         //強制録画 OFF
	        tblStrCarInputSW.Add(174,     m_wordCtrl.GetWord(2001025) + " " + m_wordCtrl.GetWord(2000507));         //動体２ OFF
	        tblStrCarInputSW.Add(175,     m_wordCtrl.GetWord(2001026) + " " + m_wordCtrl.GetWord(2000507));         //モード３２ OFF
	        tblStrCarInputSW.Add(176,     m_wordCtrl.GetWord(2001027) + " " + m_wordCtrl.GetWord(2000507));         //ＮＳＶ切３２ OFF
	        tblStrCarInputSW.Add(177,     m_wordCtrl.GetWord(2001029) + " " + m_wordCtrl.GetWord(2000507));         //カメラ２ＬＥＤ OFF
	        tblStrCarInputSW.Add(178,     m_wordCtrl.GetWord(2001030) + " " + m_wordCtrl.GetWord(2000507));         //カメラ３ＬＥＤ OFF
	        tblStrCarInputSW.Add(179,     m_wordCtrl.GetWord(2001031) + " " + m_wordCtrl.GetWord(2000507));         //カメラ４ＬＥＤ OFF
	        tblStrCarInputSW.Add(180,     m_wordCtrl.GetWord(2001035) + " " + m_wordCtrl.GetWord(2000507));         //前進 OFF
	        tblStrCarInputSW.Add(181,     m_wordCtrl.GetWord(2001034) + " " + m_wordCtrl.GetWord(2000507));         //停車 OFF
	        tblStrCarInputSW.Add(182,     m_wordCtrl.GetWord(2001037) + " " + m_wordCtrl.GetWord(2000507));         //強制設定IP3 OFF
	        tblStrCarInputSW.Add(183,     m_wordCtrl.GetWord(2001036) + " " + m_wordCtrl.GetWord(2000507));         //強制設定IP2 OFF
	        tblStrCarInputSW.Add(184,     m_wordCtrl.GetWord(2001039) + " " + m_wordCtrl.GetWord(2000507));         //補正ＯＦＦ OFF
	        tblStrCarInputSW.Add(152,     m_wordCtrl.GetWord(2001042) + " " + m_wordCtrl.GetWord(2000507));         //一周完了ＳＷ OFF
	        tblStrCarInputSW.Add(157,     m_wordCtrl.GetWord(2001044) + " " + m_wordCtrl.GetWord(2000507));         //指令録画２ OFF
	        tblStrCarInputSW.Add(161,     m_wordCtrl.GetWord(2001045) + " " + m_wordCtrl.GetWord(2000507));         //ハンドル操作 OFF
	        tblStrCarInputSW.Add(165,     m_wordCtrl.GetWord(2001049) + " " + m_wordCtrl.GetWord(2000507));         //マスコン１ OFF
	        tblStrCarInputSW.Add(169,     m_wordCtrl.GetWord(2001048) + " " + m_wordCtrl.GetWord(2000507));         //マスコン２ OFF
	        tblStrCarInputSW.Add(187,     m_wordCtrl.GetWord(2001046) + " " + m_wordCtrl.GetWord(2000507));        	//ドアＯＦＦ OFF
	        tblStrCarInputSW.Add(190,     m_wordCtrl.GetWord(2001050) + " " + m_wordCtrl.GetWord(2000507));         //指令録画１ OFF
	        tblStrCarInputSW.Add(193,     m_wordCtrl.GetWord(2001051) + " " + m_wordCtrl.GetWord(2000507));        	//指令録画２ OFF
	        tblStrCarInputSW.Add(197,     m_wordCtrl.GetWord(2001052) + " " + m_wordCtrl.GetWord(2000507));         //行先幕 OFF
	        tblStrCarInputSW.Add(200,     m_wordCtrl.GetWord(2001053) + " " + m_wordCtrl.GetWord(2000507));         //案内表示 OFF
	        tblStrCarInputSW.Add(206,     m_wordCtrl.GetWord(2001055) + " " + m_wordCtrl.GetWord(2000507));         //ウォッシャー OFF
	        tblStrCarInputSW.Add(209,     m_wordCtrl.GetWord(2001054) + " " + m_wordCtrl.GetWord(2000507));         //ワイパー動作 OFF
	        tblStrCarInputSW.Add(215,     m_wordCtrl.GetWord(2001057) + " " + m_wordCtrl.GetWord(2000507));         //後面解像度 OFF
	        tblStrCarInputSW.Add(220,     m_wordCtrl.GetWord(2001059) + " " + m_wordCtrl.GetWord(2000507));         //操作者1 OFF
	        tblStrCarInputSW.Add(223,     m_wordCtrl.GetWord(2001060) + " " + m_wordCtrl.GetWord(2000507));         //操作者2 OFF
	        tblStrCarInputSW.Add(226,     m_wordCtrl.GetWord(2001061) + " " + m_wordCtrl.GetWord(2000507));         //操作者3 OFF
	        tblStrCarInputSW.Add(229,     m_wordCtrl.GetWord(2001062) + " " + m_wordCtrl.GetWord(2000507));         //運転者 OFF
	        // Keys 292 to 295 give second OFF strings for label 2001066 with the DP, P, 4PTZ and
	        // 1PTZ tags, matching the text of 256, 257, 260 and 262. Keys 300 to 303 do the same
	        // for label 2001067, and 340 to 343 for label 2001068.
	        tblStrCarInputSW.Add(292,     m_wordCtrl.GetWord(2001066) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //ＨＨ解像度(DP) OFF
	        tblStrCarInputSW.Add(293,     m_wordCtrl.GetWord(2001066) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //ＨＨ解像度(P) OFF
	        tblStrCarInputSW.Add(294,     m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //ＨＨ解像度(4PTZ) OFF
	        tblStrCarInputSW.Add(295,     m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //ＨＨ解像度(1PTZ) OFF
	        tblStrCarInputSW.Add(300,     m_wordCtrl.GetWord(2001067) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //１解像度(DP) OFF
	        tblStrCarInputSW.Add(301,     m_wordCtrl.GetWord(2001067) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //１解像度(P) OFF
	        tblStrCarInputSW.Add(302,     m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //１解像度(4PTZ) OFF
	        tblStrCarInputSW.Add(303,     m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //１解像度(1PTZ) OFF
	        // Keys 334 to 339 add second OFF strings in the label order 2001069, 2001070, 2001072,
	        // 2001071, 2001074 and 2001073, so the key order does not follow the label id.
	        tblStrCarInputSW.Add(334,     m_wordCtrl.GetWord(2001069) + " " + m_wordCtrl.GetWord(2000507));         //動本検知 OFF
	        tblStrCarInputSW.Add(335,     m_wordCtrl.GetWord(2001070) + " " + m_wordCtrl.GetWord(2000507));         //警告GW OFF
	        tblStrCarInputSW.Add(336,     m_wordCtrl.GetWord(2001072) + " " + m_wordCtrl.GetWord(2000507));         //ヘッド灯消灯 OFF
	        tblStrCarInputSW.Add(337,     m_wordCtrl.GetWord(2001071) + " " + m_wordCtrl.GetWord(2000507));         //ワイパー低速切換 OFF
	        tblStrCarInputSW.Add(338,     m_wordCtrl.GetWord(2001074) + " " + m_wordCtrl.GetWord(2000507));         //動本２検知 OFF
	        tblStrCarInputSW.Add(339,     m_wordCtrl.GetWord(2001073) + " " + m_wordCtrl.GetWord(2000507));         //停車＋停本 OFF
	        tblStrCarInputSW.Add(340,     m_wordCtrl.GetWord(2001068) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //前面解像度(DP) OFF
	        tblStrCarInputSW.Add(341,     m_wordCtrl.GetWord(2001068) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //前面解像度(P) OFF
	        tblStrCarInputSW.Add(342,     m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //前面解像度(4PTZ) OFF
	        tblStrCarInputSW.Add(343,     m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + m_wordCtrl.GetWord(2000507));  //前面解像度(1PTZ) OFF
	        // Key 344 gives label 2001033 a second OFF. Keys 359 to 371 do the same for the
	        // 4200004 to 4200013 labels, in the order of the earlier pairs rather than by id.
	        tblStrCarInputSW.Add(344,     m_wordCtrl.GetWord(2001033) + " " + m_wordCtrl.GetWord(2000507));         //継続動体優先 OFF
	        tblStrCarInputSW.Add(359,     m_wordCtrl.GetWord(4200006) + " " + m_wordCtrl.GetWord(2000507));         //運行番号１ OFF
	        tblStrCarInputSW.Add(360,     m_wordCtrl.GetWord(4200007) + " " + m_wordCtrl.GetWord(2000507));         //運行番号２ OFF
	        tblStrCarInputSW.Add(361,     m_wordCtrl.GetWord(4200008) + " " + m_wordCtrl.GetWord(2000507));         //走行距離 OFF
	        tblStrCarInputSW.Add(362,     m_wordCtrl.GetWord(4200009) + " " + m_wordCtrl.GetWord(2000507));         //速度 OFF
	        tblStrCarInputSW.Add(363,     m_wordCtrl.GetWord(4200010) + " " + m_wordCtrl.GetWord(2000507));         //予备A OFF
	        tblStrCarInputSW.Add(364,     m_wordCtrl.GetWord(4200011) + " " + m_wordCtrl.GetWord(2000507));         //予备B OFF
	        tblStrCarInputSW.Add(365,     m_wordCtrl.GetWord(4200004) + " " + m_wordCtrl.GetWord(2000507));         //モード選択 OFF
	        tblStrCarInputSW.Add(370,     m_wordCtrl.GetWord(4200012) + " " + m_wordCtrl.GetWord(2000507));         //便数 OFF
	        tblStrCarInputSW.Add(371,     m_wordCtrl.GetWord(4200013) + " " + m_wordCtrl.GetWord(2000507));         //装置依存情報 OFF
	        // Keys 390 to 397 carry second OFF strings for labels 4200014 to 4200021, one per
	        // label in id order. Keys 406 and 407 do the same for 4200081 and 4200082.
	        tblStrCarInputSW.Add(390,     m_wordCtrl.GetWord(4200014) + " " + m_wordCtrl.GetWord(2000507));         //操作者１ OFF
	        tblStrCarInputSW.Add(391,     m_wordCtrl.GetWord(4200015) + " " + m_wordCtrl.GetWord(2000507));         //操作者２ OFF
	        tblStrCarInputSW.Add(392,     m_wordCtrl.GetWord(4200016) + " " + m_wordCtrl.GetWord(2000507));         //コメント OFF
	        tblStrCarInputSW.Add(393,     m_wordCtrl.GetWord(4200017) + " " + m_wordCtrl.GetWord(2000507));         //++ バスＩＤ OFF
	        tblStrCarInputSW.Add(394,     m_wordCtrl.GetWord(4200018) + " " + m_wordCtrl.GetWord(2000507));         //予备1 OFF
	        tblStrCarInputSW.Add(395,     m_wordCtrl.GetWord(4200019) + " " + m_wordCtrl.GetWord(2000507));         //予备2 OFF
	        tblStrCarInputSW.Add(396,     m_wordCtrl.GetWord(4200020) + " " + m_wordCtrl.GetWord(2000507));         //指令録画３ OFF
	        tblStrCarInputSW.Add(397,     m_wordCtrl.GetWord(4200021) + " " + m_wordCtrl.GetWord(2000507));         //指令録画４ OFF
	        tblStrCarInputSW.Add(406,     m_wordCtrl.GetWord(4200081) + " " + m_wordCtrl.GetWord(2000507));         //指令録画 OFF
	        tblStrCarInputSW.Add(407,     m_wordCtrl.GetWord(4200082) + " " + m_wordCtrl.GetWord(2000507));         //継続録画 OFF
	        // Label 4200114 takes tagged entries at keys 423 to 433, and only the FE tag has an ON
	        // key, 426. The tags include (FE+DP), (FE+P) and (FE4+PTZ), plus (_1) to (_4) in
	        // brackets, unlike the bare -1 to -4 of the earlier resolution blocks. Each tag is
	        // copied into the text exactly as written.
	        tblStrCarInputSW.Add(425,     m_wordCtrl.GetWord(4200114) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));    //プリ汎用1解像度(FE) OFF
	        tblStrCarInputSW.Add(426,     m_wordCtrl.GetWord(4200114) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));    //プリ汎用1解像度(FE) ON(立)
	        tblStrCarInputSW.Add(423,     m_wordCtrl.GetWord(4200114) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //プリ汎用1解像度(DP) OFF
	        tblStrCarInputSW.Add(424,     m_wordCtrl.GetWord(4200114) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //プリ汎用1解像度(P) OFF
	        tblStrCarInputSW.Add(427,     m_wordCtrl.GetWord(4200114) + "(FE+DP)" + " " + m_wordCtrl.GetWord(2000507)); //プリ汎用1解像度(FE+DP) OFF
	        tblStrCarInputSW.Add(428,     m_wordCtrl.GetWord(4200114) + "(FE+P)" + " " + m_wordCtrl.GetWord(2000507));  //プリ汎用1解像度(FE+P) OFF
	        tblStrCarInputSW.Add(429,     m_wordCtrl.GetWord(4200114) + "(FE4+PTZ)" + " " + m_wordCtrl.GetWord(2000507)); //プリ汎用1解像度(FE4+PTZ) OFF
	        tblStrCarInputSW.Add(430,     m_wordCtrl.GetWord(4200114) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_1) OFF
	        tblStrCarInputSW.Add(431,     m_wordCtrl.GetWord(4200114) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_2) OFF
	        tblStrCarInputSW.Add(432,     m_wordCtrl.GetWord(4200114) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_3) OFF
	        tblStrCarInputSW.Add(433,     m_wordCtrl.GetWord(4200114) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_4) OFF
	        // Keys 434 to 444 repeat the layout of 423 to 433 for label 4200115, each key 11
	        // higher.
	        tblStrCarInputSW.Add(436,     m_wordCtrl.GetWord(4200115) + "(FE)" + " " + m_wordCtrl.GetWord(2000507));    //プリ汎用2解像度(FE) OFF
	        tblStrCarInputSW.Add(437,     m_wordCtrl.GetWord(4200115) + "(FE)" + " " + m_wordCtrl.GetWord(2000500));    //プリ汎用2解像度(FE) ON(立)
	        tblStrCarInputSW.Add(434,     m_wordCtrl.GetWord(4200115) + "(DP)" + " " + m_wordCtrl.GetWord(2000507));    //プリ汎用2解像度(DP) OFF
	        tblStrCarInputSW.Add(435,     m_wordCtrl.GetWord(4200115) + "(P)" + " " + m_wordCtrl.GetWord(2000507));     //プリ汎用2解像度(P) OFF
	        tblStrCarInputSW.Add(438,     m_wordCtrl.GetWord(4200115) + "(FE+DP)" + " " + m_wordCtrl.GetWord(2000507)); //プリ汎用2解像度(FE+DP) OFF
	        tblStrCarInputSW.Add(439,     m_wordCtrl.GetWord(4200115) + "(FE+P)" + " " + m_wordCtrl.GetWord(2000507));  //プリ汎用2解像度(FE+P) OFF
	        tblStrCarInputSW.Add(440,     m_wordCtrl.GetWord(4200115) + "(FE4+PTZ)" + " " + m_wordCtrl.GetWord(2000507)); //プリ汎用2解像度(FE4+PTZ) OFF
	        tblStrCarInputSW.Add(441,     m_wordCtrl.GetWord(4200115) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_1) OFF
	        tblStrCarInputSW.Add(442,     m_wordCtrl.GetWord(4200115) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_2) OFF
	        tblStrCarInputSW.Add(443,     m_wordCtrl.GetWord(4200115) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_3) OFF
	        tblStrCarInputSW.Add(444,     m_wordCtrl.GetWord(4200115) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_4) OFF
	        // Label 4200098 pairs 410 and 411, label 4200116 pairs 453 and 454, label 4200117
	        // pairs 455 and 456, and label 4200100 pairs 414 and 415. Keys 417, 419, 457 and 458
	        // below add extra OFF keys for these labels.
	        tblStrCarInputSW.Add(410,     m_wordCtrl.GetWord(4200098) + " " + m_wordCtrl.GetWord(2000507));         //指令時堅牢NSV録画 OFF
	        tblStrCarInputSW.Add(411,     m_wordCtrl.GetWord(4200098) + " " + m_wordCtrl.GetWord(2000500));         //指令時堅牢NSV録画 ON(立)
	        tblStrCarInputSW.Add(453,     m_wordCtrl.GetWord(4200116) + " " + m_wordCtrl.GetWord(2000507));         //予備運行ID OFF
	        tblStrCarInputSW.Add(454,     m_wordCtrl.GetWord(4200116) + " " + m_wordCtrl.GetWord(2000500));         //予備運行ID ON(立)
	        tblStrCarInputSW.Add(455,     m_wordCtrl.GetWord(4200117) + " " + m_wordCtrl.GetWord(2000507));         //予備子IP OFF
	        tblStrCarInputSW.Add(456,     m_wordCtrl.GetWord(4200117) + " " + m_wordCtrl.GetWord(2000500));         //予備子IP ON(立)
	        tblStrCarInputSW.Add(414,     m_wordCtrl.GetWord(4200100) + " " + m_wordCtrl.GetWord(2000507));         //堅牢NSV記録のMCI_GUID OFF
	        tblStrCarInputSW.Add(415,     m_wordCtrl.GetWord(4200100) + " " + m_wordCtrl.GetWord(2000500));         //堅牢NSV記録のMCI_GUID ON(立)
	        // Key 420 is the only entry for label 4200118, and it carries the rising-edge word.
	        // Keys 421 and 422 pair label 2002004 with OFF and ON.
	        tblStrCarInputSW.Add(420,     m_wordCtrl.GetWord(4200118) + " " + m_wordCtrl.GetWord(2000500));         //子継続takeover ON(立)
	        tblStrCarInputSW.Add(421,     m_wordCtrl.GetWord(2002004) + " " + m_wordCtrl.GetWord(2000507));         //汎用入出力_1 OFF
	        tblStrCarInputSW.Add(422,     m_wordCtrl.GetWord(2002004) + " " + m_wordCtrl.GetWord(2000500));         //汎用入出力_1 ON(立)
	        tblStrCarInputSW.Add(417,     m_wordCtrl.GetWord(4200098) + " " + m_wordCtrl.GetWord(2000507));         //継続時堅牢NSV録画 OFF
	        tblStrCarInputSW.Add(419,     m_wordCtrl.GetWord(4200100) + " " + m_wordCtrl.GetWord(2000507));         //継続時堅牢NSV録画のMCI_GUID OFF
	        // Keys 445 to 448 and 449 to 452 store the same text, tag included, as 430 to 433 and
	        // 441 to 444. These eight codes therefore resolve to strings already in the table.
	        tblStrCarInputSW.Add(445,     m_wordCtrl.GetWord(4200114) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_1) OFF
	        tblStrCarInputSW.Add(446,     m_wordCtrl.GetWord(4200114) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_2) OFF
	        tblStrCarInputSW.Add(447,     m_wordCtrl.GetWord(4200114) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_3) OFF
	        tblStrCarInputSW.Add(448,     m_wordCtrl.GetWord(4200114) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用1解像度(_4) OFF
	        tblStrCarInputSW.Add(449,     m_wordCtrl.GetWord(4200115) + "(_1)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_1) OFF
	        tblStrCarInputSW.Add(450,     m_wordCtrl.GetWord(4200115) + "(_2)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_2) OFF
	        tblStrCarInputSW.Add(451,     m_wordCtrl.GetWord(4200115) + "(_3)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_3) OFF
	        tblStrCarInputSW.Add(452,     m_wordCtrl.GetWord(4200115) + "(_4)" + " " + m_wordCtrl.GetWord(2000507));   //プリ汎用2解像度(_4) OFF
	        tblStrCarInputSW.Add(457,     m_wordCtrl.GetWord(4200116) + " " + m_wordCtrl.GetWord(2000507));         //予備運行ID OFF
	        tblStrCarInputSW.Add(458,     m_wordCtrl.GetWord(4200117) + " " + m_wordCtrl.GetWord(2000507));         //予備子IP OFF
	        // Labels 4200140 to 4200146 and 4200135 each take an OFF/ON pair. Their extra OFF keys
	        // are 489 to 495 and 498 further down.
	        tblStrCarInputSW.Add(463,     m_wordCtrl.GetWord(4200140) + " " + m_wordCtrl.GetWord(2000507));         //LOT_1 OFF
	        tblStrCarInputSW.Add(464,     m_wordCtrl.GetWord(4200140) + " " + m_wordCtrl.GetWord(2000500));         //LOT_1 ON
	        tblStrCarInputSW.Add(465,     m_wordCtrl.GetWord(4200141) + " " + m_wordCtrl.GetWord(2000507));         //LOT_2 OFF
	        tblStrCarInputSW.Add(466,     m_wordCtrl.GetWord(4200141) + " " + m_wordCtrl.GetWord(2000500));         //LOT_2 ON
	        tblStrCarInputSW.Add(471,     m_wordCtrl.GetWord(4200142) + " " + m_wordCtrl.GetWord(2000507));         //Cosign_1 OFF
	        tblStrCarInputSW.Add(472,     m_wordCtrl.GetWord(4200142) + " " + m_wordCtrl.GetWord(2000500));         //Cosign_1 ON
	        tblStrCarInputSW.Add(473,     m_wordCtrl.GetWord(4200143) + " " + m_wordCtrl.GetWord(2000507));         //Cosign_2 OFF
	        tblStrCarInputSW.Add(474,     m_wordCtrl.GetWord(4200143) + " " + m_wordCtrl.GetWord(2000500));         //Cosign_2 ON
	        tblStrCarInputSW.Add(479,     m_wordCtrl.GetWord(4200144) + " " + m_wordCtrl.GetWord(2000507));         //SpareCommonID OFF
	        tblStrCarInputSW.Add(480,     m_wordCtrl.GetWord(4200144) + " " + m_wordCtrl.GetWord(2000500));         //SpareCommonID ON
	        tblStrCarInputSW.Add(496,     m_wordCtrl.GetWord(4200135) + " " + m_wordCtrl.GetWord(2000507));         //SpareRouteID OFF
	        tblStrCarInputSW.Add(497,     m_wordCtrl.GetWord(4200135) + " " + m_wordCtrl.GetWord(2000500));         //SpareRouteID ON
	        tblStrCarInputSW.Add(485,     m_wordCtrl.GetWord(4200145) + " " + m_wordCtrl.GetWord(2000507));         //TERMINAL_1 OFF
	        tblStrCarInputSW.Add(486,     m_wordCtrl.GetWord(4200145) + " " + m_wordCtrl.GetWord(2000500));         //TERMINAL_1 ON
	        tblStrCarInputSW.Add(487,     m_wordCtrl.GetWord(4200146) + " " + m_wordCtrl.GetWord(2000507));         //TERMINAL_2 OFF
	        tblStrCarInputSW.Add(488,     m_wordCtrl.GetWord(4200146) + " " + m_wordCtrl.GetWord(2000500));         //TERMINAL_2 ON
	        // Label 4200099 pairs 412 and 413, and key 418 below is its extra OFF. Labels 4200163
	        // and 4200165 to 4200170 take OFF/ON pairs between 499 and 514. Keys 505 and 506, and
	        // then 515 to 518, hold extra OFF strings for 4200165 to 4200170.
	        tblStrCarInputSW.Add(412,     m_wordCtrl.GetWord(4200099) + " " + m_wordCtrl.GetWord(2000507));         //確実NSV再生 OFF
	        tblStrCarInputSW.Add(413,     m_wordCtrl.GetWord(4200099) + " " + m_wordCtrl.GetWord(2000500));         //確実NSV再生 ON(立)
	        tblStrCarInputSW.Add(499,     m_wordCtrl.GetWord(4200163) + " " + m_wordCtrl.GetWord(2000507));         //子tkオーバーRunID OFF
	        tblStrCarInputSW.Add(500,     m_wordCtrl.GetWord(4200163) + " " + m_wordCtrl.GetWord(2000500));         //子tkオーバーRunID ON(立)
	        tblStrCarInputSW.Add(501,     m_wordCtrl.GetWord(4200165) + " " + m_wordCtrl.GetWord(2000507));         //非車内MIXLotNo OFF
	        tblStrCarInputSW.Add(502,     m_wordCtrl.GetWord(4200165) + " " + m_wordCtrl.GetWord(2000500));         //非車内MIXLotNo ON(立)
	        tblStrCarInputSW.Add(503,     m_wordCtrl.GetWord(4200166) + " " + m_wordCtrl.GetWord(2000507));         //非車内SynchronNo OFF
	        tblStrCarInputSW.Add(504,     m_wordCtrl.GetWord(4200166) + " " + m_wordCtrl.GetWord(2000500));         //非車内SynchronNo ON(立)
	        tblStrCarInputSW.Add(507,     m_wordCtrl.GetWord(4200167) + " " + m_wordCtrl.GetWord(2000507));         //SyncIpUpdate OFF
	        tblStrCarInputSW.Add(508,     m_wordCtrl.GetWord(4200167) + " " + m_wordCtrl.GetWord(2000500));         //SyncIpUpdate ON(立)
	        tblStrCarInputSW.Add(509,     m_wordCtrl.GetWord(4200168) + " " + m_wordCtrl.GetWord(2000507));         //SyncRunNoUpdate OFF
	        tblStrCarInputSW.Add(510,     m_wordCtrl.GetWord(4200168) + " " + m_wordCtrl.GetWord(2000500));         //SyncRunNoUpdate ON(立)
	        tblStrCarInputSW.Add(511,     m_wordCtrl.GetWord(4200169) + " " + m_wordCtrl.GetWord(2000507));         //SyncServiceNoUpdate OFF
	        tblStrCarInputSW.Add(512,     m_wordCtrl.GetWord(4200169) + " " + m_wordCtrl.GetWord(2000500));        	//SyncServiceNoUpdate ON(立)
	        tblStrCarInputSW.Add(513,     m_wordCtrl.GetWord(4200170) + " " + m_wordCtrl.GetWord(2000507));        	//SyncOperatorNoUpdate OFF
	        tblStrCarInputSW.Add(514,     m_wordCtrl.GetWord(4200170) + " " + m_wordCtrl.GetWord(2000500));        	//SyncOperatorNoUpdate ON(立)
	        // Keys 489 to 498 and 505 to 518 hold second OFF strings for the pairs above, one key
	        // per label. For instance, 489 and 463 both store label 4200140 joined to the OFF
	        // word.
	        tblStrCarInputSW.Add(489,     m_wordCtrl.GetWord(4200140) + " " + m_wordCtrl.GetWord(2000507));         //LOT_1 OFF
	        tblStrCarInputSW.Add(490,     m_wordCtrl.GetWord(4200141) + " " + m_wordCtrl.GetWord(2000507));         //LOT_2 OFF
	        tblStrCarInputSW.Add(491,     m_wordCtrl.GetWord(4200142) + " " + m_wordCtrl.GetWord(2000507));         //Cosign_1 OFF
	        tblStrCarInputSW.Add(492,     m_wordCtrl.GetWord(4200143) + " " + m_wordCtrl.GetWord(2000507));         //Cosign_2 OFF
	        tblStrCarInputSW.Add(493,     m_wordCtrl.GetWord(4200144) + " " + m_wordCtrl.GetWord(2000507));         //SpareCommonID OFF
	        tblStrCarInputSW.Add(494,     m_wordCtrl.GetWord(4200145) + " " + m_wordCtrl.GetWord(2000507));        	//TERMINAL_1 OFF
	        tblStrCarInputSW.Add(495,     m_wordCtrl.GetWord(4200146) + " " + m_wordCtrl.GetWord(2000507));        	//TERMINAL_2 OFF
	        tblStrCarInputSW.Add(498,     m_wordCtrl.GetWord(4200135) + " " + m_wordCtrl.GetWord(2000507));        	//SpareRouteID OFF
	        tblStrCarInputSW.Add(418,     m_wordCtrl.GetWord(4200099) + " " + m_wordCtrl.GetWord(2000507));        	//確実NSV再生 OFF
	        tblStrCarInputSW.Add(505,     m_wordCtrl.GetWord(4200165) + " " + m_wordCtrl.GetWord(2000507));        	//非車内MIXLotNo OFF
	        tblStrCarInputSW.Add(506,     m_wordCtrl.GetWord(4200166) + " " + m_wordCtrl.GetWord(2000507));        	//非車内SynchronNo OFF
	        tblStrCarInputSW.Add(515,     m_wordCtrl.GetWord(4200167) + " " + m_wordCtrl.GetWord(2000507));        	//SyncIpUpdate OFF
	        tblStrCarInputSW.Add(516,     m_wordCtrl.GetWord(4200168) + " " + m_wordCtrl.GetWord(2000507));        	//SyncRunNoUpdate OFF
	        tblStrCarInputSW.Add(517,     m_wordCtrl.GetWord(4200169) + " " + m_wordCtrl.GetWord(2000507));        	//SyncServiceNoUpdate OFF
	        tblStrCarInputSW.Add(518,     m_wordCtrl.GetWord(4200170) + " " + m_wordCtrl.GetWord(2000507));        	//SyncOperatorNoUpdate OFF
	        // Key 462 is the only entry for label 4000884. Keys 467 to 470 store two OFF/ON pairs
	        // with identical text for label 4200114, and 475 to 478 do the same for 4200115, so
	        // 467 and 469 look up equal strings.
	        tblStrCarInputSW.Add(462,     m_wordCtrl.GetWord(4000884) + " " + m_wordCtrl.GetWord(2000507));        	//ラインREC利用 OFF
	        tblStrCarInputSW.Add(467,     m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000507));        	//プリ汎用1解像度 OFF
	        tblStrCarInputSW.Add(468,     m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000500));        	//プリ汎用1解像度 ON
	        tblStrCarInputSW.Add(469,     m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000507));        	//プリ汎用1解像度 OFF
	        tblStrCarInputSW.Add(470,     m_wordCtrl.GetWord(4200114) + " " + m_wordCtrl.GetWord(2000500));        	//プリ汎用1解像度 ON
	        tblStrCarInputSW.Add(475,     m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000507));        	//プリ汎用2解像度 OFF
	        tblStrCarInputSW.Add(476,     m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000500));        	//プリ汎用2解像度 ON
	        tblStrCarInputSW.Add(477,     m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000507));        	//プリ汎用2解像度 OFF
	        tblStrCarInputSW.Add(478,     m_wordCtrl.GetWord(4200115) + " " + m_wordCtrl.GetWord(2000500));        	//プリ汎用2解像度 ON
	        // Keys 481 and 483 store the same text, as do 482 and 484. All four use label 4200147
	        // and differ only in the state word.
	        tblStrCarInputSW.Add(481,     m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000507));         //ドングルIP OFF
	        tblStrCarInputSW.Add(482,     m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000500));         //ドングルIP ON
	        tblStrCarInputSW.Add(483,     m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000507));        	//指令ドングルIP OFF
	        tblStrCarInputSW.Add(484,     m_wordCtrl.GetWord(4200147) + " " + m_wordCtrl.GetWord(2000500));        	//指令ドングルIP ON
	        // Labels 4200200 to 4200207 take OFF/ON pairs at keys 521 to 536. For the k-th label
	        // (k from 1 to 8), the OFF key is 519 plus 2k and the ON key is the next one; k = 4
	        // gives label 4200203 at keys 527 and 528.
	        tblStrCarInputSW.Add(521,     m_wordCtrl.GetWord(4200200) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_1 OFF
	        tblStrCarInputSW.Add(522,     m_wordCtrl.GetWord(4200200) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_1 ON
	        tblStrCarInputSW.Add(523,     m_wordCtrl.GetWord(4200201) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_2 OFF
	        tblStrCarInputSW.Add(524,     m_wordCtrl.GetWord(4200201) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_2 ON
	        tblStrCarInputSW.Add(525,     m_wordCtrl.GetWord(4200202) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_3 OFF
	        tblStrCarInputSW.Add(526,     m_wordCtrl.GetWord(4200202) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_3 ON
	        tblStrCarInputSW.Add(527,     m_wordCtrl.GetWord(4200203) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_4 OFF
	        tblStrCarInputSW.Add(528,     m_wordCtrl.GetWord(4200203) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_4 ON
	        tblStrCarInputSW.Add(529,     m_wordCtrl.GetWord(4200204) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_5 OFF
	        tblStrCarInputSW.Add(530,     m_wordCtrl.GetWord(4200204) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_5 ON
	        tblStrCarInputSW.Add(531,     m_wordCtrl.GetWord(4200205) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_6 OFF
	        tblStrCarInputSW.Add(532,     m_wordCtrl.GetWord(4200205) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_6 ON
	        tblStrCarInputSW.Add(533,     m_wordCtrl.GetWord(4200206) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_7 OFF
	        tblStrCarInputSW.Add(534,     m_wordCtrl.GetWord(4200206) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_7 ON
	        tblStrCarInputSW.Add(535,     m_wordCtrl.GetWord(4200207) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_8 OFF
	        tblStrCarInputSW.Add(536,     m_wordCtrl.GetWord(4200207) + " " + m_wordCtrl.GetWord(2000500));         //非車内出力信号_8 ON
	        // The input-switch labels are not consecutive ids: 4200212 to 4200216, then 4200219,
	        // 4200220 and 4200223, paired over keys 537 to 552. A new entry in this run cannot
	        // take its id from its key.
	        tblStrCarInputSW.Add(537,     m_wordCtrl.GetWord(4200212) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_1 OFF
	        tblStrCarInputSW.Add(538,     m_wordCtrl.GetWord(4200212) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_1 ON
	        tblStrCarInputSW.Add(539,     m_wordCtrl.GetWord(4200213) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_2 OFF
	        tblStrCarInputSW.Add(540,     m_wordCtrl.GetWord(4200213) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_2 ON
	        tblStrCarInputSW.Add(541,     m_wordCtrl.GetWord(4200214) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_3 OFF
	        tblStrCarInputSW.Add(542,     m_wordCtrl.GetWord(4200214) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_3 ON
	        tblStrCarInputSW.Add(543,     m_wordCtrl.GetWord(4200215) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_4 OFF
	        tblStrCarInputSW.Add(544,     m_wordCtrl.GetWord(4200215) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_4 ON
	        tblStrCarInputSW.Add(545,     m_wordCtrl.GetWord(4200216) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_5 OFF
	        tblStrCarInputSW.Add(546,     m_wordCtrl.GetWord(4200216) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_5 ON
	        tblStrCarInputSW.Add(547,     m_wordCtrl.GetWord(4200219) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_6 OFF
	        tblStrCarInputSW.Add(548,     m_wordCtrl.GetWord(4200219) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_6 ON
	        tblStrCarInputSW.Add(549,     m_wordCtrl.GetWord(4200220) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_7 OFF
	        tblStrCarInputSW.Add(550,     m_wordCtrl.GetWord(4200220) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_7 ON
	        tblStrCarInputSW.Add(551,     m_wordCtrl.GetWord(4200223) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_8 OFF
	        tblStrCarInputSW.Add(552,     m_wordCtrl.GetWord(4200223) + " " + m_wordCtrl.GetWord(2000500));         //非車内入力SW_8 ON
	        // The in/out labels use ids 4200224, 4200225, 4200228, 4200231, 4200232, 4200233,
	        // 4200234 and 4200235 for the pairs 553 to 568, again spaced unevenly.
	        tblStrCarInputSW.Add(553,     m_wordCtrl.GetWord(4200224) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_1 OFF
	        tblStrCarInputSW.Add(554,     m_wordCtrl.GetWord(4200224) + " " + m_wordCtrl.GetWord(2000500));         //非車内入出力SW_1 ON
	        tblStrCarInputSW.Add(555,     m_wordCtrl.GetWord(4200225) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_2 OFF
	        tblStrCarInputSW.Add(556,     m_wordCtrl.GetWord(4200225) + " " + m_wordCtrl.GetWord(2000500));         //非車内入出力SW_2 ON
	        tblStrCarInputSW.Add(557,     m_wordCtrl.GetWord(4200228) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_3（収録遮断） OFF
	        tblStrCarInputSW.Add(558,     m_wordCtrl.GetWord(4200228) + " " + m_wordCtrl.GetWord(2000500));         //非車内入出力SW_3（収録遮断） ON
	        tblStrCarInputSW.Add(559,     m_wordCtrl.GetWord(4200231) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_4 OFF
	        tblStrCarInputSW.Add(560,     m_wordCtrl.GetWord(4200231) + " " + m_wordCtrl.GetWord(2000500));         //非車内入出力SW_4 ON
	        tblStrCarInputSW.Add(561,     m_wordCtrl.GetWord(4200232) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_5（転送） OFF
	        tblStrCarInputSW.Add(562,     m_wordCtrl.GetWord(4200232) + " " + m_wordCtrl.GetWord(2000500));         //非車内入出力SW_5（転送） ON
	        tblStrCarInputSW.Add(563,     m_wordCtrl.GetWord(4200233) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_6 OFF
	        tblStrCarInputSW.Add(564,     m_wordCtrl.GetWord(4200233) + " " + m_wordCtrl.GetWord(2000500));         //非車内入出力SW_6 ON
	        tblStrCarInputSW.Add(565,     m_wordCtrl.GetWord(4200234) + " " + m_wordCtrl.GetWord(2000507));        	//非車内入出力SW_7（SD録画開始） OFF
	        tblStrCarInputSW.Add(566,     m_wordCtrl.GetWord(4200234) + " " + m_wordCtrl.GetWord(2000500));        	//非車内入出力SW_7（SD録画開始） ON
	        tblStrCarInputSW.Add(567,     m_wordCtrl.GetWord(4200235) + " " + m_wordCtrl.GetWord(2000507));        	//非車内入出力SW_8 OFF
	        tblStrCarInputSW.Add(568,     m_wordCtrl.GetWord(4200235) + " " + m_wordCtrl.GetWord(2000500));        	//非車内入出力SW_8 ON
	        // Labels 4200236, 4200237 and 4200238 take the pairs 569 to 574.
	        tblStrCarInputSW.Add(569,     m_wordCtrl.GetWord(4200236) + " " + m_wordCtrl.GetWord(2000507));        	//予備1強制保存（継続なし,復旧なし） OFF
	        tblStrCarInputSW.Add(570,     m_wordCtrl.GetWord(4200236) + " " + m_wordCtrl.GetWord(2000500));        	//予備1強制保存（継続なし,復旧なし） ON
	        tblStrCarInputSW.Add(571,     m_wordCtrl.GetWord(4200237) + " " + m_wordCtrl.GetWord(2000507));        	//予備2強制保存（継続なし,復旧なし） OFF
	        tblStrCarInputSW.Add(572,     m_wordCtrl.GetWord(4200237) + " " + m_wordCtrl.GetWord(2000500));        	//予備2強制保存（継続なし,復旧なし） ON
	        tblStrCarInputSW.Add(573,     m_wordCtrl.GetWord(4200238) + " " + m_wordCtrl.GetWord(2000507));         //仕向け_第*編成数_用 OFF
	        tblStrCarInputSW.Add(574,     m_wordCtrl.GetWord(4200238) + " " + m_wordCtrl.GetWord(2000500));         //仕向け_第*編成数_用 ON
	        // Keys 575 to 595 add a second OFF per label, in the order of the pairs above. Keys
	        // 575 to 582 cover the outputs, 583 to 590 the inputs, and 591 to 593 the first three
	        // in/out labels. Then 594 covers 4200237 and 595 covers 4200238.
	        tblStrCarInputSW.Add(575,     m_wordCtrl.GetWord(4200200) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_1 OFF
	        tblStrCarInputSW.Add(576,     m_wordCtrl.GetWord(4200201) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_2 OFF
	        tblStrCarInputSW.Add(577,     m_wordCtrl.GetWord(4200202) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_3 OFF
	        tblStrCarInputSW.Add(578,     m_wordCtrl.GetWord(4200203) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_4 OFF
	        tblStrCarInputSW.Add(579,     m_wordCtrl.GetWord(4200204) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_5 OFF
	        tblStrCarInputSW.Add(580,     m_wordCtrl.GetWord(4200205) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_6 OFF
	        tblStrCarInputSW.Add(581,     m_wordCtrl.GetWord(4200206) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_7 OFF
	        tblStrCarInputSW.Add(582,     m_wordCtrl.GetWord(4200207) + " " + m_wordCtrl.GetWord(2000507));         //非車内出力信号_8 OFF
	        tblStrCarInputSW.Add(583,     m_wordCtrl.GetWord(4200212) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_1 OFF
	        tblStrCarInputSW.Add(584,     m_wordCtrl.GetWord(4200213) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_2 OFF
	        tblStrCarInputSW.Add(585,     m_wordCtrl.GetWord(4200214) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_3 OFF
	        tblStrCarInputSW.Add(586,     m_wordCtrl.GetWord(4200215) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_4 OFF
	        tblStrCarInputSW.Add(587,     m_wordCtrl.GetWord(4200216) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_5 OFF
	        tblStrCarInputSW.Add(588,     m_wordCtrl.GetWord(4200219) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_6 OFF
	        tblStrCarInputSW.Add(589,     m_wordCtrl.GetWord(4200220) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_7 OFF
	        tblStrCarInputSW.Add(590,     m_wordCtrl.GetWord(4200223) + " " + m_wordCtrl.GetWord(2000507));         //非車内入力SW_8 OFF
	        tblStrCarInputSW.Add(591,     m_wordCtrl.GetWord(4200224) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_1 OFF
	        tblStrCarInputSW.Add(592,     m_wordCtrl.GetWord(4200225) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_2 OFF
	        tblStrCarInputSW.Add(593,     m_wordCtrl.GetWord(4200228) + " " + m_wordCtrl.GetWord(2000507));         //非車内入出力SW_3（収録遮断） OFF
	        tblStrCarInputSW.Add(594,     m_wordCtrl.GetWord(4200237) + " " + m_wordCtrl.GetWord(2000507));         //予備2強制保存（継続なし,復旧なし） OFF
	        tblStrCarInputSW.Add(595,     m_wordCtrl.GetWord(4200238) + " " + m_wordCtrl.GetWord(2000507));         //仕向け_第*編成数_用 OFF
	        // Labels 6203236 to 6203240 take the pairs 596 to 605. Keys 606 to 610 repeat their
	        // OFF strings in the same label order, so 596 and 606 store equal text.
	        tblStrCarInputSW.Add(596,     m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(2000507));         //VM-1_OFF OFF
	        tblStrCarInputSW.Add(597,     m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(2000500));         //VM-1_OFF ON
	        tblStrCarInputSW.Add(598,     m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(2000507));         //VM-2_OFF OFF
	        tblStrCarInputSW.Add(599,     m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(2000500));         //VM-2_OFF ON
	        tblStrCarInputSW.Add(600,     m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(2000507));         //VM-3_OFF OFF
	        tblStrCarInputSW.Add(601,     m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(2000500));         //VM-3_OFF ON
	        tblStrCarInputSW.Add(602,     m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(2000507));         //VM-4_OFF OFF
	        tblStrCarInputSW.Add(603,     m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(2000500));         //VM-4_OFF ON
	        tblStrCarInputSW.Add(604,     m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(2000507));         //VM-5_OFF OFF
	        tblStrCarInputSW.Add(605,     m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(2000500));         //VM-5_OFF ON
	        tblStrCarInputSW.Add(606,     m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(2000507));         //VM-1_OFF OFF
	        tblStrCarInputSW.Add(607,     m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(2000507));         //VM-2_OFF OFF
	        tblStrCarInputSW.Add(608,     m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(2000507));         //VM-3_OFF OFF
	        tblStrCarInputSW.Add(609,     m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(2000507));         //VM-4_OFF OFF
	        tblStrCarInputSW.Add(610,     m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(2000507));         //VM-5_OFF OFF
	        // Keys 611 to 625 all use label 6203247. Only the label and the state word enter the
	        // string, so every OFF key in this run stores the same text. Keys 612, 616 and 618
	        // store the same ON text, whatever the trailing notes call them.
	        tblStrCarInputSW.Add(611,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_ON/OFF入力 OFF
	        tblStrCarInputSW.Add(612,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000500));        	//カバリングカメラ_ON/OFF入力 ON
	        tblStrCarInputSW.Add(613,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_改札口_L OFF
	        tblStrCarInputSW.Add(614,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_改札口_C OFF
	        tblStrCarInputSW.Add(615,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_改札口_R OFF
	        tblStrCarInputSW.Add(616,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000500));        	//カバリングカメラ_トラブル検知センサ ON
	        tblStrCarInputSW.Add(617,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_シャッター警報起動信号 OFF
	        tblStrCarInputSW.Add(618,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000500));        	//カバリングカメラ_シャッター警報起動信号 ON
	        tblStrCarInputSW.Add(619,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_34 OFF
	        tblStrCarInputSW.Add(620,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_35 OFF
	        tblStrCarInputSW.Add(621,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_36 OFF
	        tblStrCarInputSW.Add(622,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_37 OFF
	        tblStrCarInputSW.Add(623,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_38 OFF
	        tblStrCarInputSW.Add(624,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_39 OFF
	        tblStrCarInputSW.Add(625,     m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(2000507));         //カバリングカメラ_未定義_40 OFF
	        // Keys 626 to 640 use label 6203248, with ON words only at 627, 631 and 633. Every
	        // other key in this run stores the same OFF text.
	        tblStrCarInputSW.Add(626,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_ON/OFF入力 OFF
	        tblStrCarInputSW.Add(627,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000500));         //固有機器マイク接続装置1(1)_ON/OFF入力 ON
	        tblStrCarInputSW.Add(628,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_18 OFF
	        tblStrCarInputSW.Add(629,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_19 OFF
	        tblStrCarInputSW.Add(630,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_20 OFF
	        tblStrCarInputSW.Add(631,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000500));         //固有機器マイク接続装置1(1)_緊急通話装置XX連動 ON
	        tblStrCarInputSW.Add(632,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_24 OFF
	        tblStrCarInputSW.Add(633,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000500));         //固有機器マイク接続装置1(1)_繋子間マイク XX連動 ON
	        tblStrCarInputSW.Add(634,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_26 OFF
	        tblStrCarInputSW.Add(635,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_27 OFF
	        tblStrCarInputSW.Add(636,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_28 OFF
	        tblStrCarInputSW.Add(637,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_29 OFF
	        tblStrCarInputSW.Add(638,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));         //固有機器マイク接続装置1(1)_未定義_30 OFF
	        tblStrCarInputSW.Add(639,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));       	//固有機器マイク接続装置1(1)_未定義_31 OFF
	        tblStrCarInputSW.Add(640,     m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(2000507));       	//固有機器マイク接続装置1(1)_未定義_32 OFF
	        // Keys 641 to 655 repeat the 626 to 640 layout for label 6203249, each key 15 higher,
	        // so the ON keys fall at 642, 646 and 648.
	        tblStrCarInputSW.Add(641,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));       	//固有機器マイク接続装置2(1)_ON/OFF入力 OFF
	        tblStrCarInputSW.Add(642,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000500));       	//固有機器マイク接続装置2(1)_ON/OFF入力 ON
	        tblStrCarInputSW.Add(643,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));       	//固有機器マイク接続装置2(1)_未定義_18 OFF
	        tblStrCarInputSW.Add(644,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_19 OFF
	        tblStrCarInputSW.Add(645,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_20 OFF
	        tblStrCarInputSW.Add(646,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000500));        	//固有機器マイク接続装置2(1)_緊急通話装置XX連動 ON
	        tblStrCarInputSW.Add(647,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_24 OFF
	        tblStrCarInputSW.Add(648,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000500));         //固有機器マイク接続装置2(1)_繋子間マイク XX連動 ON
	        tblStrCarInputSW.Add(649,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_26 OFF
	        tblStrCarInputSW.Add(650,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_27 OFF
	        tblStrCarInputSW.Add(651,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_28 OFF
	        tblStrCarInputSW.Add(652,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_29 OFF
	        tblStrCarInputSW.Add(653,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_30 OFF
	        tblStrCarInputSW.Add(654,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_31 OFF
	        tblStrCarInputSW.Add(655,     m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置2(1)_未定義_32 OFF
	        // The same fifteen-key layout for label 6203250 at keys 656 to 670, with ON at 657,
	        // 661 and 663.
	        tblStrCarInputSW.Add(656,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_ON/OFF入力 OFF
	        tblStrCarInputSW.Add(657,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000500));        	//固有機器マイク接続装置3(1)_ON/OFF入力 ON
	        tblStrCarInputSW.Add(658,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_18 OFF
	        tblStrCarInputSW.Add(659,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_19 OFF
	        tblStrCarInputSW.Add(660,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_20 OFF
	        tblStrCarInputSW.Add(661,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000500));        	//固有機器マイク接続装置3(1)_緊急通話装置XX連動 ON
	        tblStrCarInputSW.Add(662,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_24 OFF
	        tblStrCarInputSW.Add(663,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000500));         //固有機器マイク接続装置3(1)_繋子間マイク XX連動 ON
	        tblStrCarInputSW.Add(664,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_26 OFF
	        tblStrCarInputSW.Add(665,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_27 OFF
	        tblStrCarInputSW.Add(666,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_28 OFF
	        tblStrCarInputSW.Add(667,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_29 OFF
	        tblStrCarInputSW.Add(668,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_30 OFF
	        tblStrCarInputSW.Add(669,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_31 OFF
	        tblStrCarInputSW.Add(670,     m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置3(1)_未定義_32 OFF
	        // The same layout again for label 6203251 at keys 671 to 685, with ON at 672, 676 and
	        // 678. Key 685 is the highest key in this table.
	        tblStrCarInputSW.Add(671,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_ON/OFF入力 OFF
	        tblStrCarInputSW.Add(672,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000500));        	//固有機器マイク接続装置4(1)_ON/OFF入力 ON
	        tblStrCarInputSW.Add(673,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_18 OFF
	        tblStrCarInputSW.Add(674,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_19 OFF
	        tblStrCarInputSW.Add(675,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_20 OFF
	        tblStrCarInputSW.Add(676,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000500));        	//固有機器マイク接続装置4(1)_緊急通話装置XX連動 ON
	        tblStrCarInputSW.Add(677,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_24 OFF
	        tblStrCarInputSW.Add(678,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000500));         //固有機器マイク接続装置4(1)_繋子間マイク XX連動 ON
	        tblStrCarInputSW.Add(679,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_26 OFF
	        tblStrCarInputSW.Add(680,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_27 OFF
	        tblStrCarInputSW.Add(681,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_28 OFF
	        tblStrCarInputSW.Add(682,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_29 OFF
	        tblStrCarInputSW.Add(683,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_30 OFF
	        tblStrCarInputSW.Add(684,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_31 OFF
	        tblStrCarInputSW.Add(685,     m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(2000507));        	//固有機器マイク接続装置4(1)_未定義_32 OFF
	        
	        // Two choices keyed 0 and 1, from ids 4200087 and 4200088, registered as property 473.
	        Hashtable tblStarNoPhysicalBusyAlarmAfterRemote	= new Hashtable();
	        tblStarNoPhysicalBusyAlarmAfterRemote.Add(0,		m_wordCtrl.GetWord(4200087));	//Discard
	        tblStarNoPhysicalBusyAlarmAfterRemote.Add(1,		m_wordCtrl.GetWord(4200088));	//Queuing

	        // Two modes keyed 0 and 1, registered as property 475.
	        Hashtable tblStrMixAndEventNormalRecMode		= new Hashtable();
	        tblStrMixAndEventNormalRecMode.Add(0,				m_wordCtrl.GetWord(6040213));	//CH保存のみ
	        tblStrMixAndEventNormalRecMode.Add(1,				m_wordCtrl.GetWord(6040214));	//CH、全画像同時保存

            // Passes the field m_tblStrOnOff, not the local tblStrOnOff built above, as property
            // 525. The field is not assigned in this method, so what 525 receives is the reference
            // the field holds at this point. The same field is passed again under 483, 566 and
            // 572.
            m_tblStrings.Add(525, m_tblStrOnOff);

	        // Repeats keys 0 and 1 of tblStrRemoteBusy with the same ids, but as a new object with
	        // no keys 2 and 3. It is registered as property 528, so values 2 and 3 look up null
	        // under 528 but not under 465.
	        Hashtable tblStrRemoteBusy2						= new Hashtable();
	        tblStrRemoteBusy2.Add(0,							m_wordCtrl.GetWord(4200056));	//Discard
	        tblStrRemoteBusy2.Add(1,							m_wordCtrl.GetWord(4200057));	//Queuing

	        // Property 461 receives recStr. The numbers in this run are not in ascending order
	        // (464 comes after 468), and each one is used once in this method.
	        m_tblStrings.Add(461, recStr);
	        m_tblStrings.Add(462, tblStrNoPhysicalBusy);	//保存物理デバイスがビジーで保存データが発生した場合
	        m_tblStrings.Add(463, tblStrHistoryHDDIsFull);	//過去録画データ用ＨＤＤがフルになった場合
	        // Property 465 receives the four-choice table, while 528 below receives the two-choice
	        // table built from the same first two ids.
	        m_tblStrings.Add(465, tblStrRemoteBusy);	//アラームミドルがリモートコマンドでビジーの際、保存データが発生した場合
	        m_tblStrings.Add(469, tblStrNet2WL);	//ネット→無線変換有無
	        m_tblStrings.Add(466, tblStrDosv3SoundMode);
	        // Property 467 receives the local tblStrOnOff, the only number this table is passed
	        // under.
	        m_tblStrings.Add(467, tblStrOnOff);	//リモートSD-1st-Image-StampItemMask
	        m_tblStrings.Add(468, tblStrHangulFont);	//ハングルフォント
	        // Property 464 receives the input-switch table built above, whose keys run from 1 up
	        // to 685 with many gaps.
	        m_tblStrings.Add(464, tblStrCarInputSW);
	        m_tblStrings.Add(473, tblStarNoPhysicalBusyAlarmAfterRemote);
	        m_tblStrings.Add(475, tblStrMixAndEventNormalRecMode);
	        // Property 528 receives tblStrRemoteBusy2, and 483 below receives the field
	        // m_tblStrOnOff a second time.
	        m_tblStrings.Add(528, tblStrRemoteBusy2);
	        m_tblStrings.Add(483, m_tblStrOnOff);

	        // Keys 2, 5 and 10 read 2000043 plus the key. Keys 12 to 30 read 2000042 plus the key,
	        // so key 18 gives 2000060. Key 31 breaks both patterns with 2000041. The table is
	        // registered right after as property 504.
	        Hashtable tblStrCarInputSW1                     = new Hashtable();
	        tblStrCarInputSW1.Add(2,							m_wordCtrl.GetWord(2000045));
	        tblStrCarInputSW1.Add(5,							m_wordCtrl.GetWord(2000048));
	        tblStrCarInputSW1.Add(10,							m_wordCtrl.GetWord(2000053));
	        tblStrCarInputSW1.Add(12,							m_wordCtrl.GetWord(2000054));
	        tblStrCarInputSW1.Add(13,							m_wordCtrl.GetWord(2000055));
	        tblStrCarInputSW1.Add(14,							m_wordCtrl.GetWord(2000056));
	        tblStrCarInputSW1.Add(15,							m_wordCtrl.GetWord(2000057));
	        tblStrCarInputSW1.Add(16,							m_wordCtrl.GetWord(2000058));
	        tblStrCarInputSW1.Add(18,							m_wordCtrl.GetWord(2000060));
	        tblStrCarInputSW1.Add(23,							m_wordCtrl.GetWord(2000065));
	        tblStrCarInputSW1.Add(24,							m_wordCtrl.GetWord(2000066));
	        tblStrCarInputSW1.Add(30,							m_wordCtrl.GetWord(2000072));
	        tblStrCarInputSW1.Add(31,							m_wordCtrl.GetWord(2000041));
	        m_tblStrings.Add(504, tblStrCarInputSW1);

	        // Four entries, registered as property 505. Keys 5 and 10 use the same ids as in
	        // tblStrCarInputSW1; key 0 uses 2000200 and key 11 uses 2000018.
	        Hashtable tblStrCarInputSW2                     = new Hashtable();
	        tblStrCarInputSW2.Add(0,							m_wordCtrl.GetWord(2000200));	//"ＯＦＦ"
	        tblStrCarInputSW2.Add(5,							m_wordCtrl.GetWord(2000048));
	        tblStrCarInputSW2.Add(10,							m_wordCtrl.GetWord(2000053));
	        tblStrCarInputSW2.Add(11,							m_wordCtrl.GetWord(2000018));
	        m_tblStrings.Add(505, tblStrCarInputSW2);

	        // 下記のプロパティは、同じ文字テーブルを使用する。
	        l_CopyStringTable(514, 9);
	        // Properties 514 and 515 are both passed with 9, the second argument that recurs most
	        // often in these calls. Neither first argument is registered anywhere else in this
	        // method.
	        l_CopyStringTable(515, 9);

	        /*-----------------------------*/
	        /* 緊急通報SW                  */
	        /*-----------------------------*/
	        Hashtable tblStrEmergCallSW						= new Hashtable();
	        // For keys 1 to 39 the id is 2000003 plus the key, so key 20 reads 2000023. Key 0
	        // takes 2000200, the same id that key 0 of tblStrCarInputSW2 uses.
	        tblStrEmergCallSW.Add(0,							m_wordCtrl.GetWord(2000200));	//"ＯＦＦ"
	        tblStrEmergCallSW.Add(1,							m_wordCtrl.GetWord(2000004));	//"±ｘ１±１（ＧＷ－１）"
	        tblStrEmergCallSW.Add(2,							m_wordCtrl.GetWord(2000005));	//"±ｘ１±２"
	        tblStrEmergCallSW.Add(3,							m_wordCtrl.GetWord(2000006));	//"±ｘ１±３"
	        tblStrEmergCallSW.Add(4,							m_wordCtrl.GetWord(2000007));	//"±ｘ１±４"
	        tblStrEmergCallSW.Add(5,							m_wordCtrl.GetWord(2000008));	//"±ｘ１±５"
	        tblStrEmergCallSW.Add(6,							m_wordCtrl.GetWord(2000009));	//"±ｘ１±６"
	        tblStrEmergCallSW.Add(7,							m_wordCtrl.GetWord(2000010));	//"±ｘ１±７"
	        tblStrEmergCallSW.Add(8,							m_wordCtrl.GetWord(2000011));	//"±ｘ１±８"
	        // The keys fall into groups of eight that start at 1, 9, 17, 25 and 33, and the
	        // trailing notes mark each start with a GW number. The fifth group ends at key 39,
	        // after seven entries.
	        tblStrEmergCallSW.Add(9,							m_wordCtrl.GetWord(2000012));	//"±ｘ２±１（ＧＷ－２）"
	        tblStrEmergCallSW.Add(10,							m_wordCtrl.GetWord(2000013));	//"±ｘ２±２"
	        tblStrEmergCallSW.Add(11,							m_wordCtrl.GetWord(2000014));	//"±ｘ２±３"
	        tblStrEmergCallSW.Add(12,							m_wordCtrl.GetWord(2000015));	//"±ｘ２±４"
	        tblStrEmergCallSW.Add(13,							m_wordCtrl.GetWord(2000016));	//"±ｘ２±５"
	        tblStrEmergCallSW.Add(14,							m_wordCtrl.GetWord(2000017));	//"±ｘ２±６"
	        tblStrEmergCallSW.Add(15,							m_wordCtrl.GetWord(2000018));	//"±ｘ２±７"
	        tblStrEmergCallSW.Add(16,							m_wordCtrl.GetWord(2000019));	//"±ｘ２±８"
	        tblStrEmergCallSW.Add(17,							m_wordCtrl.GetWord(2000020));	//"±ｘ３±１（ＧＷ－３）"
	        tblStrEmergCallSW.Add(18,							m_wordCtrl.GetWord(2000021));	//"±ｘ３±２"
	        tblStrEmergCallSW.Add(19,							m_wordCtrl.GetWord(2000022));	//"±ｘ３±３"
	        tblStrEmergCallSW.Add(20,							m_wordCtrl.GetWord(2000023));	//"±ｘ３±４"
	        tblStrEmergCallSW.Add(21,							m_wordCtrl.GetWord(2000024));	//"±ｘ３±５"
	        tblStrEmergCallSW.Add(22,							m_wordCtrl.GetWord(2000025));	//"±ｘ３±６"
	        tblStrEmergCallSW.Add(23,							m_wordCtrl.GetWord(2000026));	//"±ｘ３±７"
	        tblStrEmergCallSW.Add(24,							m_wordCtrl.GetWord(2000027));	//"±ｘ３±８"
	        tblStrEmergCallSW.Add(25,							m_wordCtrl.GetWord(2000028));	//"±ｘ４±１（ＧＷ－４）"
	        tblStrEmergCallSW.Add(26,							m_wordCtrl.GetWord(2000029));	//"±ｘ４±２"
	        tblStrEmergCallSW.Add(27,							m_wordCtrl.GetWord(2000030));	//"±ｘ４±３"
	        tblStrEmergCallSW.Add(28,							m_wordCtrl.GetWord(2000031));	//"±ｘ４±４"
	        tblStrEmergCallSW.Add(29,							m_wordCtrl.GetWord(2000032));	//"±ｘ４±５"
	        tblStrEmergCallSW.Add(30,							m_wordCtrl.GetWord(2000033));	//"±ｘ４±６"
	        tblStrEmergCallSW.Add(31,							m_wordCtrl.GetWord(2000034));	//"±ｘ４±７"
	        tblStrEmergCallSW.Add(32,							m_wordCtrl.GetWord(2000035));	//"±ｘ４±８"
	        tblStrEmergCallSW.Add(33,							m_wordCtrl.GetWord(2000036));	//"±ｘ５±１（ＧＷ－５）"
	        tblStrEmergCallSW.Add(34,							m_wordCtrl.GetWord(2000037));	//"±ｘ５±２"
	        tblStrEmergCallSW.Add(35,							m_wordCtrl.GetWord(2000038));	//"±ｘ５±３"
	        tblStrEmergCallSW.Add(36,							m_wordCtrl.GetWord(2000039));	//"±ｘ５±４"
	        tblStrEmergCallSW.Add(37,							m_wordCtrl.GetWord(2000040));	//"±ｘ５±５"
	        tblStrEmergCallSW.Add(38,							m_wordCtrl.GetWord(2000041));	//"±ｘ５±６"
	        tblStrEmergCallSW.Add(39,							m_wordCtrl.GetWord(2000042));	//"±ｘ５±７"
	        // One Hashtable object is passed for 529, 530 and 531, so all three numbers are built
	        // from a single set of entries.
	        m_tblStrings.Add(529, tblStrEmergCallSW);
	        m_tblStrings.Add(530, tblStrEmergCallSW);
	        m_tblStrings.Add(531, tblStrEmergCallSW);

	        // 下記のプロパティは、同じ文字テーブルを使用する。
	        l_CopyStringTable(532, 9);

	        // Font types keyed 0 to 2, registered as property 533. tblStrFontType2 below shares
	        // key 0 and id 2000002, but has key 3 instead of keys 1 and 2.
	        Hashtable tblStrFontType						= new Hashtable();
	        tblStrFontType.Add(0,								m_wordCtrl.GetWord(2000002));	//"明朝体"
	        tblStrFontType.Add(1,								m_wordCtrl.GetWord(2000001));
	        tblStrFontType.Add(2,								m_wordCtrl.GetWord(4000219));
	        m_tblStrings.Add(533, tblStrFontType);

	        // Property 534 is passed with 456, and 536 with 469. The number 469 is the
	        // net-to-wireless table registered above, so this call needs to stay after that
	        // registration.
	        l_CopyStringTable(534, 456);
	        l_CopyStringTable(536, 469);
	        l_CopyStringTable(537, 9);

	        // Two choices keyed 0 and 1, from ids 2232150 and 2232151, registered as property 538.
	        Hashtable tblStrSimYadoSetting = new Hashtable();
	        tblStrSimYadoSetting.Add(0,							m_wordCtrl.GetWord(2232150));	//使用しない
	        tblStrSimYadoSetting.Add(1,							m_wordCtrl.GetWord(2232151));	//使用する
            m_tblStrings.Add(538, tblStrSimYadoSetting);

	        // Keys 1 to 32 repeat ids 4000952 to 4000983 from tblStrHangulFont. Key 0 adds
	        // 2000002, the same id key 0 of tblStrFontType uses, and key 99 adds an entry outside
	        // the run. That gives 34 keys, registered as property 539.
	        Hashtable tblStrHangulFont2       = new Hashtable();
	        tblStrHangulFont2.Add(0,							m_wordCtrl.GetWord(2000002));	//"明朝体"
	        tblStrHangulFont2.Add(1,							m_wordCtrl.GetWord(4000952));	//"少女"
	        tblStrHangulFont2.Add(2,							m_wordCtrl.GetWord(4000953));	//"コリア"
	        tblStrHangulFont2.Add(3,							m_wordCtrl.GetWord(4000954));	//"明朝"
	        tblStrHangulFont2.Add(4,							m_wordCtrl.GetWord(4000955));	//"クロマー"
	        tblStrHangulFont2.Add(5,							m_wordCtrl.GetWord(4000956));	//"クラシック"
	        tblStrHangulFont2.Add(6,							m_wordCtrl.GetWord(4000957));	//"ポップ"
	        tblStrHangulFont2.Add(7,							m_wordCtrl.GetWord(4000958));	//"ライフ"
	        tblStrHangulFont2.Add(8,							m_wordCtrl.GetWord(4000959));	//"タイシン"
	        tblStrHangulFont2.Add(9,							m_wordCtrl.GetWord(4000960));	//"シュポ"
	        tblStrHangulFont2.Add(10,							m_wordCtrl.GetWord(4000961));	//"チュエン"
	        tblStrHangulFont2.Add(11,							m_wordCtrl.GetWord(4000962));	//"シオン"
	        tblStrHangulFont2.Add(12,							m_wordCtrl.GetWord(4000963));	//"ツールシャン"
	        tblStrHangulFont2.Add(13,							m_wordCtrl.GetWord(4000964));	//"スクエヤ"
	        tblStrHangulFont2.Add(14,							m_wordCtrl.GetWord(4000965));	//"ミア"
	        tblStrHangulFont2.Add(15,							m_wordCtrl.GetWord(4000966));	//"ターン"
	        tblStrHangulFont2.Add(16,							m_wordCtrl.GetWord(4000967));	//"キョウグシン"
	        tblStrHangulFont2.Add(17,							m_wordCtrl.GetWord(4000968));	//"ジュヒン"
	        tblStrHangulFont2.Add(18,							m_wordCtrl.GetWord(4000969));	//"キン"
	        tblStrHangulFont2.Add(19,							m_wordCtrl.GetWord(4000970));	//"ファン"
	        tblStrHangulFont2.Add(20,							m_wordCtrl.GetWord(4000971));	//"キフン"
	        tblStrHangulFont2.Add(21,							m_wordCtrl.GetWord(4000972));	//"デフウン"
	        tblStrHangulFont2.Add(22,							m_wordCtrl.GetWord(4000973));	//"インギュ"
	        tblStrHangulFont2.Add(23,							m_wordCtrl.GetWord(4000974));	//"つくし"
	        tblStrHangulFont2.Add(24,							m_wordCtrl.GetWord(4000975));	//"未来"
	        tblStrHangulFont2.Add(25,							m_wordCtrl.GetWord(4000976));	//"見一見ソロ食う"
	        tblStrHangulFont2.Add(26,							m_wordCtrl.GetWord(4000977));	//"菜の花"
	        tblStrHangulFont2.Add(27,							m_wordCtrl.GetWord(4000978));	//"二王子"
	        tblStrHangulFont2.Add(28,							m_wordCtrl.GetWord(4000979));	//"ドゥータン"
	        tblStrHangulFont2.Add(29,							m_wordCtrl.GetWord(4000980));	//"ドゥヨンニム"
	        tblStrHangulFont2.Add(30,							m_wordCtrl.GetWord(4000981));	//"オヨル"
	        tblStrHangulFont2.Add(31,							m_wordCtrl.GetWord(4000982));	//"インドネシア"
	        tblStrHangulFont2.Add(32,							m_wordCtrl.GetWord(4000983));	//"サラン"
	        // Key 99 stands apart from 0 to 32, so values 33 to 98 are not keys and look up null.
	        tblStrHangulFont2.Add(99,							m_wordCtrl.GetWord(2262010));	//"選択なし（OBU）"
            m_tblStrings.Add(539, tblStrHangulFont2);

	        // 下記のプロパティは、同じ文字テーブルを使用する。
	        l_CopyStringTable(541, 456);
	        // Properties 541, 543 and 544 get the same second arguments (456, 469 and 9) as 534,
	        // 536 and 537, each number 7 higher. Properties 548, 550 and 551 below repeat the
	        // pattern 7 higher again.
	        l_CopyStringTable(543, 469);
	        l_CopyStringTable(544, 9);

	        // The same keys (0 to 32) and ids as tblStrHangulFont2, without key 99, as a separate
	        // object. It is passed under 546 and again under 553.
	        Hashtable tblStrHangulFont3       = new Hashtable();
	        tblStrHangulFont3.Add(0,							m_wordCtrl.GetWord(2000002));	//"明朝体"
	        tblStrHangulFont3.Add(1,							m_wordCtrl.GetWord(4000952));	//"少女"
	        tblStrHangulFont3.Add(2,							m_wordCtrl.GetWord(4000953));	//"コリア"
	        tblStrHangulFont3.Add(3,							m_wordCtrl.GetWord(4000954));	//"明朝"
	        tblStrHangulFont3.Add(4,							m_wordCtrl.GetWord(4000955));	//"クロマー"
	        tblStrHangulFont3.Add(5,							m_wordCtrl.GetWord(4000956));	//"クラシック"
	        tblStrHangulFont3.Add(6,							m_wordCtrl.GetWord(4000957));	//"ポップ"
	        tblStrHangulFont3.Add(7,							m_wordCtrl.GetWord(4000958));	//"ライフ"
	        tblStrHangulFont3.Add(8,							m_wordCtrl.GetWord(4000959));	//"タイシン"
	        tblStrHangulFont3.Add(9,							m_wordCtrl.GetWord(4000960));	//"シュポ"
	        tblStrHangulFont3.Add(10,							m_wordCtrl.GetWord(4000961));	//"チュエン"
	        tblStrHangulFont3.Add(11,							m_wordCtrl.GetWord(4000962));	//"シオン"
	        tblStrHangulFont3.Add(12,							m_wordCtrl.GetWord(4000963));	//"ツールシャン"
	        tblStrHangulFont3.Add(13,							m_wordCtrl.GetWord(4000964));	//"スクエヤ"
	        tblStrHangulFont3.Add(14,							m_wordCtrl.GetWord(4000965));	//"ミア"
	        tblStrHangulFont3.Add(15,							m_wordCtrl.GetWord(4000966));	//"ターン"
	        tblStrHangulFont3.Add(16,							m_wordCtrl.GetWord(4000967));	//"キョウグシン"
	        tblStrHangulFont3.Add(17,							m_wordCtrl.GetWord(4000968));	//"ジュヒン"
	        tblStrHangulFont3.Add(18,							m_wordCtrl.GetWord(4000969));	//"キン"
	        tblStrHangulFont3.Add(19,							m_wordCtrl.GetWord(4000970));	//"ファン"
	        tblStrHangulFont3.Add(20,							m_wordCtrl.GetWord(4000971));	//"キフン"
	        tblStrHangulFont3.Add(21,							m_wordCtrl.GetWord(4000972));	//"デフウン"
	        tblStrHangulFont3.Add(22,							m_wordCtrl.GetWord(4000973));	//"インギュ"
	        tblStrHangulFont3.Add(23,							m_wordCtrl.GetWord(4000974));	//"つくし"
	        tblStrHangulFont3.Add(24,							m_wordCtrl.GetWord(4000975));	//"未来"
	        tblStrHangulFont3.Add(25,							m_wordCtrl.GetWord(4000976));	//"見一見ソロ食う"
	        tblStrHangulFont3.Add(26,							m_wordCtrl.GetWord(4000977));	//"菜の花"
	        tblStrHangulFont3.Add(27,							m_wordCtrl.GetWord(4000978));	//"二王子"
	        tblStrHangulFont3.Add(28,							m_wordCtrl.GetWord(4000979));	//"ドゥータン"
	        tblStrHangulFont3.Add(29,							m_wordCtrl.GetWord(4000980));	//"ドゥヨンニム"
	        tblStrHangulFont3.Add(30,							m_wordCtrl.GetWord(4000981));	//"オヨル"
	        tblStrHangulFont3.Add(31,							m_wordCtrl.GetWord(4000982));	//"インドネシア"
	        tblStrHangulFont3.Add(32,							m_wordCtrl.GetWord(4000983));	//"サラン"
	        m_tblStrings.Add(546, tblStrHangulFont3);

	        l_CopyStringTable(548, 456);
	        l_CopyStringTable(550, 469);
	        l_CopyStringTable(551, 9);
	        // Property 553 receives tblStrHangulFont3 a second time, after the calls for 548 to
	        // 551, just as 546 received it.
	        m_tblStrings.Add(553, tblStrHangulFont3);

	        // Only keys 0 and 3, so values 1 and 2, which tblStrFontType accepts, look up null
	        // here. The same object is passed for both 555 and 556.
	        Hashtable tblStrFontType2						= new Hashtable();
	        tblStrFontType2.Add(0,								m_wordCtrl.GetWord(2000002));	//"明朝体"
	        tblStrFontType2.Add(3,								m_wordCtrl.GetWord(4000207));
	        m_tblStrings.Add(555, tblStrFontType2);
	        m_tblStrings.Add(556, tblStrFontType2);

	        // Property 558 is passed with 469, like 536, 543 and 550; 559 and 563 are passed with
	        // 9.
	        l_CopyStringTable(558, 469);
	        l_CopyStringTable(559, 9);
	        l_CopyStringTable(563, 9);

	        // Keys 2, 3, 5 and 10 read 2233099 plus the key, so key 10 gives 2233109. Values 0, 1,
	        // 4 and 6 to 9 are not keys. Registered as property 564.
	        Hashtable tblStrModeSelect						= new Hashtable();
	        tblStrModeSelect.Add(2,								m_wordCtrl.GetWord(2233101));
	        tblStrModeSelect.Add(3,								m_wordCtrl.GetWord(2233102));
	        tblStrModeSelect.Add(5,								m_wordCtrl.GetWord(2233104));
	        tblStrModeSelect.Add(10,							m_wordCtrl.GetWord(2233109));
	        m_tblStrings.Add(564, tblStrModeSelect);

	        // Property 566 receives the field m_tblStrOnOff, the third number to do so after 525
	        // and 483.
	        m_tblStrings.Add(566, m_tblStrOnOff);

	        // Four levels keyed 0 to 3, with ids 4000908 plus the key, registered as property 567.
	        Hashtable tblStrFourLevel						= new Hashtable();
	        tblStrFourLevel.Add(0,								m_wordCtrl.GetWord(4000908));
	        tblStrFourLevel.Add(1,								m_wordCtrl.GetWord(4000909));
	        tblStrFourLevel.Add(2,								m_wordCtrl.GetWord(4000910));
	        tblStrFourLevel.Add(3,								m_wordCtrl.GetWord(4000911));
	        m_tblStrings.Add(567, tblStrFourLevel);

	        // Holds five of the six entries of tblStrDosv3SoundMode, all but key 3, and is
	        // registered under both 569 and 570.
	        Hashtable tblStrDosv3SoundMode2					= new Hashtable();
	        tblStrDosv3SoundMode2.Add(0,						m_wordCtrl.GetWord(4200043));	//録音/録音なし（外部連動）
	        tblStrDosv3SoundMode2.Add(1,						m_wordCtrl.GetWord(4200044));	//録音/録音なし（音声ライン）
	        // Key 5 is added before keys 2 and 4. Hashtable order plays no part in lookups, so
	        // only the key-to-id pairs matter.
	        tblStrDosv3SoundMode2.Add(5,						m_wordCtrl.GetWord(4200083));	//外部連動下記以外
	        tblStrDosv3SoundMode2.Add(2,						m_wordCtrl.GetWord(4200045));	//再生/再生なし（全データ）
	        tblStrDosv3SoundMode2.Add(4,						m_wordCtrl.GetWord(4200046));	//再生しない（抽出）
	        m_tblStrings.Add(569, tblStrDosv3SoundMode2);
	        m_tblStrings.Add(570, tblStrDosv3SoundMode2);

	        // Keys 3, 5 and 10 read 5999999 plus the key; these are the same keys as
	        // tblStrModeSelect minus key 2. Registered as property 571.
	        Hashtable tblStrThreeSelect						= new Hashtable();
	        tblStrThreeSelect.Add(3,							m_wordCtrl.GetWord(6000002));
	        tblStrThreeSelect.Add(5,							m_wordCtrl.GetWord(6000004));
	        tblStrThreeSelect.Add(10,							m_wordCtrl.GetWord(6000009));
	        m_tblStrings.Add(571, tblStrThreeSelect);

	        // Property 572 is the fourth number passed the field m_tblStrOnOff.
	        m_tblStrings.Add(572, m_tblStrOnOff);

	        // Key 0 reads 6050022. Keys 1 to 32 read 6000349 plus the key, so key 1 gives 6000350
	        // and key 32 gives 6000381. Registered as property 578.
	        Hashtable tblStrNumberSelect					= new Hashtable();
	        tblStrNumberSelect.Add(0,							m_wordCtrl.GetWord(6050022));
	        tblStrNumberSelect.Add(1,							m_wordCtrl.GetWord(6000350));
	        tblStrNumberSelect.Add(2,							m_wordCtrl.GetWord(6000351));
	        tblStrNumberSelect.Add(3,							m_wordCtrl.GetWord(6000352));
	        tblStrNumberSelect.Add(4,							m_wordCtrl.GetWord(6000353));
	        tblStrNumberSelect.Add(5,							m_wordCtrl.GetWord(6000354));
	        tblStrNumberSelect.Add(6,							m_wordCtrl.GetWord(6000355));
	        tblStrNumberSelect.Add(7,							m_wordCtrl.GetWord(6000356));
	        tblStrNumberSelect.Add(8,							m_wordCtrl.GetWord(6000357));
	        tblStrNumberSelect.Add(9,							m_wordCtrl.GetWord(6000358));
	        tblStrNumberSelect.Add(10,							m_wordCtrl.GetWord(6000359));
	        tblStrNumberSelect.Add(11,							m_wordCtrl.GetWord(6000360));
	        tblStrNumberSelect.Add(12,							m_wordCtrl.GetWord(6000361));
	        tblStrNumberSelect.Add(13,							m_wordCtrl.GetWord(6000362));
	        tblStrNumberSelect.Add(14,							m_wordCtrl.GetWord(6000363));
	        tblStrNumberSelect.Add(15,							m_wordCtrl.GetWord(6000364));
	        tblStrNumberSelect.Add(16,							m_wordCtrl.GetWord(6000365));
	        tblStrNumberSelect.Add(17,							m_wordCtrl.GetWord(6000366));
	        tblStrNumberSelect.Add(18,							m_wordCtrl.GetWord(6000367));
	        tblStrNumberSelect.Add(19,							m_wordCtrl.GetWord(6000368));
	        tblStrNumberSelect.Add(20,							m_wordCtrl.GetWord(6000369));
	        tblStrNumberSelect.Add(21,							m_wordCtrl.GetWord(6000370));
	        tblStrNumberSelect.Add(22,							m_wordCtrl.GetWord(6000371));
	        tblStrNumberSelect.Add(23,							m_wordCtrl.GetWord(6000372));
	        tblStrNumberSelect.Add(24,							m_wordCtrl.GetWord(6000373));
	        tblStrNumberSelect.Add(25,							m_wordCtrl.GetWord(6000374));
	        tblStrNumberSelect.Add(26,							m_wordCtrl.GetWord(6000375));
	        tblStrNumberSelect.Add(27,							m_wordCtrl.GetWord(6000376));
	        tblStrNumberSelect.Add(28,							m_wordCtrl.GetWord(6000377));
	        tblStrNumberSelect.Add(29,							m_wordCtrl.GetWord(6000378));
	        tblStrNumberSelect.Add(30,							m_wordCtrl.GetWord(6000379));
	        tblStrNumberSelect.Add(31,							m_wordCtrl.GetWord(6000380));
	        tblStrNumberSelect.Add(32,							m_wordCtrl.GetWord(6000381));
	        m_tblStrings.Add(578, tblStrNumberSelect);

	        // Property 587 is passed with 450, and 600 with 276; neither 450 nor 276 is registered
	        // in this method.
	        l_CopyStringTable(587, 450);
	        l_CopyStringTable(600, 276);

	        // Keys 0, 2, 3 and 4. Key 3 takes 4000433 from another range, and key 4 reads 2272015
	        // rather than continuing the 2272012-plus-key pattern of keys 0 and 2. Value 1 is not
	        // a key. Registered as property 604.
	        Hashtable tblStrOperationMode					= new Hashtable();
	        tblStrOperationMode.Add(0,							m_wordCtrl.GetWord(2272012));
	        tblStrOperationMode.Add(2,							m_wordCtrl.GetWord(2272014));
	        tblStrOperationMode.Add(3,							m_wordCtrl.GetWord(4000433));
	        tblStrOperationMode.Add(4,							m_wordCtrl.GetWord(2272015));
	        m_tblStrings.Add(604, tblStrOperationMode);

	        // Properties 605 to 607 are passed with 9, as most calls in this run are.
	        l_CopyStringTable(605, 9);
	        l_CopyStringTable(606, 9);
	        l_CopyStringTable(607, 9);
	        // Properties 608, 612 and 616, four apart, are passed with 455.
	        l_CopyStringTable(608, 455);
	        l_CopyStringTable(612, 455);
	        l_CopyStringTable(616, 455);
	        // Property 589 is placed out of numeric order among these calls. The first arguments
	        // in this run are all distinct.
	        l_CopyStringTable(589, 9);
	        // Property 620 is passed with 238, and 631 below with 308; each of these second values
	        // appears only once in this method.
	        l_CopyStringTable(620, 238);
	        l_CopyStringTable(621, 9);
	        l_CopyStringTable(628, 9);
	        l_CopyStringTable(629, 9);
	        l_CopyStringTable(631, 308);
	        l_CopyStringTable(633, 9);
	        l_CopyStringTable(652, 9);
	        l_CopyStringTable(653, 9);
	        // Property 654 is passed with 451, between 653 and 655, which take 9.
	        l_CopyStringTable(654, 451);
	        l_CopyStringTable(655, 9);
	        // Properties 657 to 664 form an unbroken run of first arguments, all passed with 9.
	        l_CopyStringTable(657, 9);
	        l_CopyStringTable(658, 9);
	        l_CopyStringTable(659, 9);
	        l_CopyStringTable(660, 9);
	        l_CopyStringTable(661, 9);
	        l_CopyStringTable(662, 9);
	        l_CopyStringTable(663, 9);
	        l_CopyStringTable(664, 9);

	        // Four modes keyed 0 to 3, with ids 4000461 plus the key. The table is passed under
	        // 668 and 673, five apart, just as tblStrHangulFont4 goes to 669 and 674.
	        Hashtable tblStrFourMode						= new Hashtable();
	        tblStrFourMode.Add(0,								m_wordCtrl.GetWord(4000461));
	        tblStrFourMode.Add(1,								m_wordCtrl.GetWord(4000462));
	        tblStrFourMode.Add(2,								m_wordCtrl.GetWord(4000463));
	        tblStrFourMode.Add(3,								m_wordCtrl.GetWord(4000464));
	        m_tblStrings.Add(668, tblStrFourMode);
	        m_tblStrings.Add(673, tblStrFourMode);

	        // Keys 1 to 47 repeat tblStrHangulFont key for key and id for id, and key 48 is added.
	        // As a separate object, it can change without affecting property 468.
	        Hashtable tblStrHangulFont4                       = new Hashtable();
                tblStrHangulFont4.Add(1,							m_wordCtrl.GetWord(4000952));	//"少女"
                tblStrHangulFont4.Add(2,							m_wordCtrl.GetWord(4000953));	//"コリア"
                tblStrHangulFont4.Add(3,							m_wordCtrl.GetWord(4000954));	//"明朝"
                tblStrHangulFont4.Add(4,							m_wordCtrl.GetWord(4000955));	//"クロマー"
                tblStrHangulFont4.Add(5,							m_wordCtrl.GetWord(4000956));	//"クラシック"
                tblStrHangulFont4.Add(6,							m_wordCtrl.GetWord(4000957));	//"ポップ"
                tblStrHangulFont4.Add(7,							m_wordCtrl.GetWord(4000958));	//"ライフ"
                tblStrHangulFont4.Add(8,							m_wordCtrl.GetWord(4000959));	//"タイシン"
                tblStrHangulFont4.Add(9,							m_wordCtrl.GetWord(4000960));	//"シュポ"
                tblStrHangulFont4.Add(10,							m_wordCtrl.GetWord(4000961));	//"チュエン"
                tblStrHangulFont4.Add(11,							m_wordCtrl.GetWord(4000962));	//"シオン"
                tblStrHangulFont4.Add(12,							m_wordCtrl.GetWord(4000963));	//"ツールシャン"
                tblStrHangulFont4.Add(13,							m_wordCtrl.GetWord(4000964));	//"スクエヤ"
                tblStrHangulFont4.Add(14,							m_wordCtrl.GetWord(4000965));	//"ミア"
                tblStrHangulFont4.Add(15,							m_wordCtrl.GetWord(4000966));	//"ターン"
                tblStrHangulFont4.Add(16,							m_wordCtrl.GetWord(4000967));	//"キョウグシン"
                tblStrHangulFont4.Add(17,							m_wordCtrl.GetWord(4000968));	//"ジュヒン"
                tblStrHangulFont4.Add(18,							m_wordCtrl.GetWord(4000969));	//"キン"
                tblStrHangulFont4.Add(19,							m_wordCtrl.GetWord(4000970));	//"ファン"
                tblStrHangulFont4.Add(20,							m_wordCtrl.GetWord(4000971));	//"キフン"
                tblStrHangulFont4.Add(21,							m_wordCtrl.GetWord(4000972));	//"デフウン"
                tblStrHangulFont4.Add(22,							m_wordCtrl.GetWord(4000973));	//"インギュ"
                tblStrHangulFont4.Add(23,							m_wordCtrl.GetWord(4000974));	//"つくし"
                tblStrHangulFont4.Add(24,							m_wordCtrl.GetWord(4000975));	//"未来"
                tblStrHangulFont4.Add(25,							m_wordCtrl.GetWord(4000976));	//"見一見ソロ食う"
                tblStrHangulFont4.Add(26,							m_wordCtrl.GetWord(4000977));	//"菜の花"
                tblStrHangulFont4.Add(27,							m_wordCtrl.GetWord(4000978));	//"二王子"
                tblStrHangulFont4.Add(28,							m_wordCtrl.GetWord(4000979));	//"ドゥータン"
                tblStrHangulFont4.Add(29,							m_wordCtrl.GetWord(4000980));	//"ドゥヨンニム"
                tblStrHangulFont4.Add(30,							m_wordCtrl.GetWord(4000981));	//"オヨル"
                tblStrHangulFont4.Add(31,							m_wordCtrl.GetWord(4000982));	//"インドネシア"
                tblStrHangulFont4.Add(32,							m_wordCtrl.GetWord(4000983));	//"サラン"
                tblStrHangulFont4.Add(33,							m_wordCtrl.GetWord(4000478));	//"コトリ"
                tblStrHangulFont4.Add(34,							m_wordCtrl.GetWord(4000479));	//"チャム"
                tblStrHangulFont4.Add(35,							m_wordCtrl.GetWord(4000480));	//"ソンビョン"
                tblStrHangulFont4.Add(36,							m_wordCtrl.GetWord(4000481));	//"ハヌリ"
                tblStrHangulFont4.Add(37,							m_wordCtrl.GetWord(4000446));	//"ナンソム"
                tblStrHangulFont4.Add(38,							m_wordCtrl.GetWord(4000447));	//"ミリネ"
                tblStrHangulFont4.Add(39,							m_wordCtrl.GetWord(4000448));	//"カルマギ"
                tblStrHangulFont4.Add(40,							m_wordCtrl.GetWord(4000449));	//"ヘトビッチ"
                tblStrHangulFont4.Add(41,							m_wordCtrl.GetWord(4000488));	//"タギヤ"
                tblStrHangulFont4.Add(42,							m_wordCtrl.GetWord(4000450));	//"ノルル"
                tblStrHangulFont4.Add(43,							m_wordCtrl.GetWord(4000451));	//"ビョルボッコル"
                tblStrHangulFont4.Add(44,							m_wordCtrl.GetWord(4200048));	//"バスジャック"
                tblStrHangulFont4.Add(45,							m_wordCtrl.GetWord(4200049));	//"アジョシ"
                tblStrHangulFont4.Add(46,							m_wordCtrl.GetWord(4200050));	//"クレソン"
                tblStrHangulFont4.Add(47,							m_wordCtrl.GetWord(4200051));	//"ハヌル"
                // Key 48 takes 880100009, far outside the ranges of the other font ids, so it
                // cannot be derived from the neighbouring entries.
                tblStrHangulFont4.Add(48,							m_wordCtrl.GetWord(880100009));	//" ﾊﾝｷﾞﾙﾌｫﾝﾄ No.9"
                
	        // Properties 669 and 674 receive this one object, alongside 668 and 673 for
	        // tblStrFourMode.
	        m_tblStrings.Add(669, tblStrHangulFont4);
	        m_tblStrings.Add(674, tblStrHangulFont4);

	        // 下記のプロパティは、同じ文字テーブルを使用する。
	        l_CopyStringTable(682, 15);
	        // Properties 682 and 681 are passed with 15, in descending order, and 683 with 9.
	        l_CopyStringTable(681, 15);
	        l_CopyStringTable(683, 9);

	        // Key 0 reads 6000299. Keys 1 to 5 read 6200499 plus the key, so key 3 gives 6200502.
	        // Registered as property 684.
	        Hashtable tblStrMerDcrMovieMode = new Hashtable();
	        tblStrMerDcrMovieMode.Add(0,						m_wordCtrl.GetWord(6000299));	//"OFF"
	        tblStrMerDcrMovieMode.Add(1,						m_wordCtrl.GetWord(6200500));	//"10fps固定"
	        tblStrMerDcrMovieMode.Add(2,						m_wordCtrl.GetWord(6200501));	//"15fps固定"
	        tblStrMerDcrMovieMode.Add(3,						m_wordCtrl.GetWord(6200502));	//"20fps固定"
	        tblStrMerDcrMovieMode.Add(4,						m_wordCtrl.GetWord(6200503));	//"25fps固定"
	        tblStrMerDcrMovieMode.Add(5,						m_wordCtrl.GetWord(6200504));	//"30fps固定"
            m_tblStrings.Add(684, tblStrMerDcrMovieMode);

        	// Property 685 is passed with 405, a second value used only here, and the call for 687
        	// with 9 is the last step of the method.
        	l_CopyStringTable(685, 405);
	        l_CopyStringTable(687, 9);
        }
    }
}
