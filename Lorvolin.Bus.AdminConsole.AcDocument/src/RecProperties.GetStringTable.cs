/*
 * Builds the tables that turn stored property values into display text. Each small Hashtable maps
 * a value to a word from m_wordCtrl.GetWord or to a formatted number, and m_tblStrings then maps a
 * property number to one of those tables, so a lookup goes property number, then value table, then
 * text. Many property numbers share one table instance, so a key added to a shared table shows up
 * for all of them. m_wordCtrl must be set before this runs, and each run replaces m_tblStrOnOff,
 * tblStrRecRate and m_tblStrings with new instances.
 */
using System;
using System.Collections;
using Microsoft.Win32;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 全プロパティ文字列取得はここに置きます
	/// </summary>
	public partial class RecProperties
	{
		/// <summary>
		/// <para>See Super</para>
		/// </summary>
		protected virtual void CreateGetStringTable()
		{
			// Keys across all these tables are boxed Int32, and a Hashtable lookup with a boxed
			// Int64 or Int16 of the same value finds nothing. Callers must look up with an Int32
			// key.
			m_tblStrOnOff = new Hashtable();
			// m_tblStrOnOff is a field rather than a local, so it outlives this method, and it is
			// the table registered for the most property numbers below. Each GetWord call runs
			// once, here, and the table keeps whatever it returned then; the texts change only
			// when this method runs again.
			m_tblStrOnOff.Add(1, m_wordCtrl.GetWord(2000001)); //ON
			m_tblStrOnOff.Add(0, m_wordCtrl.GetWord(2000002)); //OFF

			// Keys run 0 to 39 with no gaps. Word numbers rise in step with the key, so key 0
			// reads word 2000003 and key 39 reads word 2000042.
			Hashtable tblHour = new Hashtable();
			// Properties 14, 15, 61, 62, 209, 231 and 232 all register this one instance, so
			// adding or changing a key here changes the text for all seven.
			tblHour.Add(0, m_wordCtrl.GetWord(2000003));
			tblHour.Add(1, m_wordCtrl.GetWord(2000004));
			tblHour.Add(2, m_wordCtrl.GetWord(2000005));
			tblHour.Add(3, m_wordCtrl.GetWord(2000006));
			tblHour.Add(4, m_wordCtrl.GetWord(2000007));
			tblHour.Add(5, m_wordCtrl.GetWord(2000008));
			tblHour.Add(6, m_wordCtrl.GetWord(2000009));
			tblHour.Add(7, m_wordCtrl.GetWord(2000010));
			tblHour.Add(8, m_wordCtrl.GetWord(2000011));
			tblHour.Add(9, m_wordCtrl.GetWord(2000012));
			tblHour.Add(10, m_wordCtrl.GetWord(2000013));
			tblHour.Add(11, m_wordCtrl.GetWord(2000014));
			tblHour.Add(12, m_wordCtrl.GetWord(2000015));
			tblHour.Add(13, m_wordCtrl.GetWord(2000016));
			tblHour.Add(14, m_wordCtrl.GetWord(2000017));
			tblHour.Add(15, m_wordCtrl.GetWord(2000018));
			tblHour.Add(16, m_wordCtrl.GetWord(2000019));
			tblHour.Add(17, m_wordCtrl.GetWord(2000020));
			tblHour.Add(18, m_wordCtrl.GetWord(2000021));
			tblHour.Add(19, m_wordCtrl.GetWord(2000022));
			tblHour.Add(20, m_wordCtrl.GetWord(2000023));
			tblHour.Add(21, m_wordCtrl.GetWord(2000024));
			tblHour.Add(22, m_wordCtrl.GetWord(2000025));
			tblHour.Add(23, m_wordCtrl.GetWord(2000026));
			tblHour.Add(24, m_wordCtrl.GetWord(2000027));
			tblHour.Add(25, m_wordCtrl.GetWord(2000028));
			tblHour.Add(26, m_wordCtrl.GetWord(2000029));
			tblHour.Add(27, m_wordCtrl.GetWord(2000030));
			tblHour.Add(28, m_wordCtrl.GetWord(2000031));
			tblHour.Add(29, m_wordCtrl.GetWord(2000032));
			tblHour.Add(30, m_wordCtrl.GetWord(2000033));
			tblHour.Add(31, m_wordCtrl.GetWord(2000034));
			tblHour.Add(32, m_wordCtrl.GetWord(2000035));
			tblHour.Add(33, m_wordCtrl.GetWord(2000036));
			tblHour.Add(34, m_wordCtrl.GetWord(2000037));
			tblHour.Add(35, m_wordCtrl.GetWord(2000038));
			tblHour.Add(36, m_wordCtrl.GetWord(2000039));
			tblHour.Add(37, m_wordCtrl.GetWord(2000040));
			tblHour.Add(38, m_wordCtrl.GetWord(2000041));
			tblHour.Add(39, m_wordCtrl.GetWord(2000042));

			// Only the keys 2, 3, 5, 10 and 20 exist. Any other stored value has no entry and gets
			// no text from this table.
			Hashtable tblMin = new Hashtable();
			// Each word number is 2000103 plus the key: key 2 reads 2000105 and key 20 reads
			// 2000123. Only property 212 uses tblMin.
			tblMin.Add(2, m_wordCtrl.GetWord(2000105));	//2
			tblMin.Add(3, m_wordCtrl.GetWord(2000106));	//3
			tblMin.Add(5, m_wordCtrl.GetWord(2000108));	//5
			tblMin.Add(10, m_wordCtrl.GetWord(2000113));	//10
			tblMin.Add(20, m_wordCtrl.GetWord(2000123));	//20
			// Keys are not in order and are not continuous. Any value between the listed ones has
			// no entry.
			tblStrRecRate = new Hashtable();
			// For the first eighteen keys, 0 through 65535, the word number rises by one in key
			// order, from 2000074 to 2000091. Hashtable.Add throws ArgumentException for a key
			// already present, so a new rate must use a key not listed anywhere in this table,
			// including the entries added after this run.
			tblStrRecRate.Add(0, m_wordCtrl.GetWord(2000074));
			tblStrRecRate.Add(1, m_wordCtrl.GetWord(2000075));
			tblStrRecRate.Add(2, m_wordCtrl.GetWord(2000076));
			tblStrRecRate.Add(3, m_wordCtrl.GetWord(2000077));
			tblStrRecRate.Add(5, m_wordCtrl.GetWord(2000078));
			tblStrRecRate.Add(10, m_wordCtrl.GetWord(2000079));
			tblStrRecRate.Add(20, m_wordCtrl.GetWord(2000080));
			tblStrRecRate.Add(30, m_wordCtrl.GetWord(2000081));
			tblStrRecRate.Add(50, m_wordCtrl.GetWord(2000082));
			tblStrRecRate.Add(100, m_wordCtrl.GetWord(2000083));
			tblStrRecRate.Add(200, m_wordCtrl.GetWord(2000084));
			tblStrRecRate.Add(300, m_wordCtrl.GetWord(2000085));
			tblStrRecRate.Add(500, m_wordCtrl.GetWord(2000086));
			tblStrRecRate.Add(1000, m_wordCtrl.GetWord(2000087));
			tblStrRecRate.Add(1500, m_wordCtrl.GetWord(2000088));
			tblStrRecRate.Add(30000, m_wordCtrl.GetWord(2000089));
			tblStrRecRate.Add(40000, m_wordCtrl.GetWord(2000090));
			tblStrRecRate.Add(65535, m_wordCtrl.GetWord(2000091));
			// 40001 reuses the ON word, so it shows the same text as value 1 in the on/off table.
			tblStrRecRate.Add(40001, m_wordCtrl.GetWord(2000001)); //ON
			// These four rates fit numerically among the earlier keys, 2500 between 1500 and 3000
			// and 6000 between 5000 and 30000, but read words from three other ranges, 2271106,
			// 4200058 and 6000104 to 6000105, rather than from the rising run above.
			tblStrRecRate.Add(3000, m_wordCtrl.GetWord(2271106));
			tblStrRecRate.Add(6000, m_wordCtrl.GetWord(4200058)); //「分」
			tblStrRecRate.Add(2500, m_wordCtrl.GetWord(6000104));
			tblStrRecRate.Add(5000, m_wordCtrl.GetWord(6000105));

			// Keys 0 to 12 are all present, but 8 is added out of order. Its word number lies
			// between those of keys 2 and 3.
			Hashtable tblGraphKind = new Hashtable();
			// Word 110000002, the not-selected text, is reused across many tables: key 0 here, -1
			// and 99 in tblHour1, 0 in tblHour2 and tblKeyLock, 2 in tblQuickStart, and 99 in
			// tblCarrier, tblYear, tblDateHour, tblHotelChannelKind, tblCategoryStartUp and
			// tblAutoScan. Which stored value means not selected therefore depends on the table.
			// tblGraphKind serves property 193 only.
			tblGraphKind.Add(0, m_wordCtrl.GetWord(110000002)); //選択されていません
			tblGraphKind.Add(1, m_wordCtrl.GetWord(2000500)); //WALLPAPER1
			tblGraphKind.Add(2, m_wordCtrl.GetWord(2000501)); //WALLPAPER2
			tblGraphKind.Add(8, m_wordCtrl.GetWord(2000502)); //IMAGE><GRAPH WALLPAPER
			tblGraphKind.Add(3, m_wordCtrl.GetWord(2000503)); //SCREENSAVER1
			tblGraphKind.Add(4, m_wordCtrl.GetWord(2000504)); //SCREENSAVER2
			tblGraphKind.Add(5, m_wordCtrl.GetWord(2000507)); //MY PIC><SCREEN SAVER
			tblGraphKind.Add(6, m_wordCtrl.GetWord(2000505)); //IMAGE><SCREEN SAVER
			tblGraphKind.Add(7, m_wordCtrl.GetWord(2000506)); //HTML
			tblGraphKind.Add(9, m_wordCtrl.GetWord(2000508)); //HTTP
			tblGraphKind.Add(10, m_wordCtrl.GetWord(2000509)); //VIDEO
			tblGraphKind.Add(11, m_wordCtrl.GetWord(2000510)); //HTTP VIDEO
			tblGraphKind.Add(12, m_wordCtrl.GetWord(2000511)); //ONLINE UPDATE

			// Insertion order does not matter to a Hashtable, so keys added out of sequence here
			// (17, 18, 19, 20, 47 to 63 and others) behave the same as if sorted. Only the
			// key-to-word pairs count.
			Hashtable tblPublicInfo = new Hashtable();
			// Registered only for property 192, tblPublicInfo ends up with every key from 0 to 217
			// except 135, plus 999999, so 218 entries in all, the largest table here. Key 0 reads
			// 4200130, outside the 2001000 run that key 1 starts.
			tblPublicInfo.Add(0, m_wordCtrl.GetWord(4200130));
			tblPublicInfo.Add(1, m_wordCtrl.GetWord(2001000));
			tblPublicInfo.Add(17, m_wordCtrl.GetWord(2001001));
			tblPublicInfo.Add(2, m_wordCtrl.GetWord(2001002));
			tblPublicInfo.Add(3, m_wordCtrl.GetWord(2001003));
			tblPublicInfo.Add(18, m_wordCtrl.GetWord(2001004));
			tblPublicInfo.Add(19, m_wordCtrl.GetWord(2001018));
			tblPublicInfo.Add(4, m_wordCtrl.GetWord(2001005));
			tblPublicInfo.Add(5, m_wordCtrl.GetWord(2001006));
			tblPublicInfo.Add(6, m_wordCtrl.GetWord(2001007));
			tblPublicInfo.Add(7, m_wordCtrl.GetWord(2001008));
			tblPublicInfo.Add(20, m_wordCtrl.GetWord(2001019));
			tblPublicInfo.Add(8, m_wordCtrl.GetWord(2001009));
			tblPublicInfo.Add(9, m_wordCtrl.GetWord(2001010));
			tblPublicInfo.Add(10, m_wordCtrl.GetWord(2001011));
			tblPublicInfo.Add(11, m_wordCtrl.GetWord(2001012));
			tblPublicInfo.Add(12, m_wordCtrl.GetWord(2001013));
			tblPublicInfo.Add(13, m_wordCtrl.GetWord(2001014));
			tblPublicInfo.Add(14, m_wordCtrl.GetWord(2001015));
			tblPublicInfo.Add(15, m_wordCtrl.GetWord(2001016));
			tblPublicInfo.Add(16, m_wordCtrl.GetWord(2001017));
			tblPublicInfo.Add(56, m_wordCtrl.GetWord(2001020));
			tblPublicInfo.Add(57, m_wordCtrl.GetWord(2001021));
			tblPublicInfo.Add(58, m_wordCtrl.GetWord(2001022));
			tblPublicInfo.Add(59, m_wordCtrl.GetWord(2001023));
			tblPublicInfo.Add(47, m_wordCtrl.GetWord(2001028));
			tblPublicInfo.Add(48, m_wordCtrl.GetWord(2001029));
			tblPublicInfo.Add(49, m_wordCtrl.GetWord(2001030));
			tblPublicInfo.Add(50, m_wordCtrl.GetWord(2001031));
			tblPublicInfo.Add(60, m_wordCtrl.GetWord(2001032));
			tblPublicInfo.Add(61, m_wordCtrl.GetWord(2001033));
			tblPublicInfo.Add(62, m_wordCtrl.GetWord(2001034));
			tblPublicInfo.Add(51, m_wordCtrl.GetWord(2001024));
			tblPublicInfo.Add(52, m_wordCtrl.GetWord(2001025));
			tblPublicInfo.Add(53, m_wordCtrl.GetWord(2001026));
			tblPublicInfo.Add(54, m_wordCtrl.GetWord(2001027));
			tblPublicInfo.Add(63, m_wordCtrl.GetWord(2001035));
			// Keys 64 to 68 read their words in falling order, 64 reading 2001040 down to 68
			// reading 2001036, and key 69 resumes the rise at 2001041.
			tblPublicInfo.Add(64, m_wordCtrl.GetWord(2001040));
			tblPublicInfo.Add(65, m_wordCtrl.GetWord(2001039));
			tblPublicInfo.Add(66, m_wordCtrl.GetWord(2001038));
			tblPublicInfo.Add(67, m_wordCtrl.GetWord(2001037));
			tblPublicInfo.Add(68, m_wordCtrl.GetWord(2001036));
			tblPublicInfo.Add(69, m_wordCtrl.GetWord(2001041));
			tblPublicInfo.Add(70, m_wordCtrl.GetWord(2001042));
			tblPublicInfo.Add(71, m_wordCtrl.GetWord(2001043));
			tblPublicInfo.Add(72, m_wordCtrl.GetWord(2001044));
			tblPublicInfo.Add(73, m_wordCtrl.GetWord(2001045));
			tblPublicInfo.Add(74, m_wordCtrl.GetWord(2001046));
			// Keys 75 to 80 interleave their words: 75 and 76 read 2001048 and 2001049, 77 reads
			// 2001051, 78 reads 2001053, 79 reads 2001050 and 80 reads 2001052. Word 2001047,
			// between key 74's 2001046 and key 75's, is not read by this table.
			tblPublicInfo.Add(75, m_wordCtrl.GetWord(2001048));
			tblPublicInfo.Add(76, m_wordCtrl.GetWord(2001049));
			tblPublicInfo.Add(77, m_wordCtrl.GetWord(2001051));
			tblPublicInfo.Add(78, m_wordCtrl.GetWord(2001053));
			tblPublicInfo.Add(79, m_wordCtrl.GetWord(2001050));
			tblPublicInfo.Add(80, m_wordCtrl.GetWord(2001052));
			tblPublicInfo.Add(81, m_wordCtrl.GetWord(2001054));
			tblPublicInfo.Add(82, m_wordCtrl.GetWord(2001055));
			tblPublicInfo.Add(83, m_wordCtrl.GetWord(2001056));
			tblPublicInfo.Add(84, m_wordCtrl.GetWord(2001057));
			tblPublicInfo.Add(85, m_wordCtrl.GetWord(2001058));
			tblPublicInfo.Add(87, m_wordCtrl.GetWord(2001060));
			tblPublicInfo.Add(89, m_wordCtrl.GetWord(2001062));
			tblPublicInfo.Add(86, m_wordCtrl.GetWord(2001059));
			tblPublicInfo.Add(88, m_wordCtrl.GetWord(2001061));
			tblPublicInfo.Add(90, m_wordCtrl.GetWord(2001063));
			tblPublicInfo.Add(91, m_wordCtrl.GetWord(2001064));
			tblPublicInfo.Add(92, m_wordCtrl.GetWord(2001065));
			tblPublicInfo.Add(93, m_wordCtrl.GetWord(2001066));
			tblPublicInfo.Add(94, m_wordCtrl.GetWord(2001067));
			tblPublicInfo.Add(95, m_wordCtrl.GetWord(2001068));
			tblPublicInfo.Add(96, m_wordCtrl.GetWord(2001069));
			tblPublicInfo.Add(97, m_wordCtrl.GetWord(2001070));
			tblPublicInfo.Add(98, m_wordCtrl.GetWord(2001071));
			tblPublicInfo.Add(99, m_wordCtrl.GetWord(2001072));
			tblPublicInfo.Add(100, m_wordCtrl.GetWord(2001073));
			tblPublicInfo.Add(101, m_wordCtrl.GetWord(2001074));
			// From key 102 the words come from the 4200000 range and no longer follow key order:
			// 108 reads 4200005, 109 reads 4200080 and 110 reads 4200004.
			tblPublicInfo.Add(102, m_wordCtrl.GetWord(4200006));
			tblPublicInfo.Add(103, m_wordCtrl.GetWord(4200007));
			tblPublicInfo.Add(104, m_wordCtrl.GetWord(4200008));
			tblPublicInfo.Add(105, m_wordCtrl.GetWord(4200009));
			tblPublicInfo.Add(106, m_wordCtrl.GetWord(4200010));
			tblPublicInfo.Add(107, m_wordCtrl.GetWord(4200011));
			tblPublicInfo.Add(109, m_wordCtrl.GetWord(4200080));
			tblPublicInfo.Add(110, m_wordCtrl.GetWord(4200004));
			tblPublicInfo.Add(108, m_wordCtrl.GetWord(4200005));
			tblPublicInfo.Add(111, m_wordCtrl.GetWord(4200014));
			tblPublicInfo.Add(112, m_wordCtrl.GetWord(4200015));
			tblPublicInfo.Add(113, m_wordCtrl.GetWord(4200016));
			tblPublicInfo.Add(114, m_wordCtrl.GetWord(4200017));
			tblPublicInfo.Add(115, m_wordCtrl.GetWord(4200018));
			tblPublicInfo.Add(116, m_wordCtrl.GetWord(4200019));
			tblPublicInfo.Add(117, m_wordCtrl.GetWord(4200020));
			tblPublicInfo.Add(118, m_wordCtrl.GetWord(4200021));
			tblPublicInfo.Add(119, m_wordCtrl.GetWord(4200098));
			tblPublicInfo.Add(120, m_wordCtrl.GetWord(4200012));
			tblPublicInfo.Add(121, m_wordCtrl.GetWord(4200081)); //IMAGE/VIDEO (1)
			tblPublicInfo.Add(122, m_wordCtrl.GetWord(4200013)); //HTML(1)
			tblPublicInfo.Add(123, m_wordCtrl.GetWord(4200082)); // (2)
			tblPublicInfo.Add(124, m_wordCtrl.GetWord(4200099)); // (3)
			tblPublicInfo.Add(125, m_wordCtrl.GetWord(4200100)); // (4)
			tblPublicInfo.Add(126, m_wordCtrl.GetWord(4200114));
			tblPublicInfo.Add(127, m_wordCtrl.GetWord(4200115));
			tblPublicInfo.Add(128, m_wordCtrl.GetWord(4200131));
			tblPublicInfo.Add(129, m_wordCtrl.GetWord(4200132));
			tblPublicInfo.Add(130, m_wordCtrl.GetWord(4200133));
			tblPublicInfo.Add(131, m_wordCtrl.GetWord(4200134));
			// Key 135 is never added, so a stored 135 finds no text; keys 132 to 134 are all
			// present, with 132 added after the other two.
			tblPublicInfo.Add(133, m_wordCtrl.GetWord(4200135));
			tblPublicInfo.Add(134, m_wordCtrl.GetWord(4200117));
			tblPublicInfo.Add(132, m_wordCtrl.GetWord(4200116));
			tblPublicInfo.Add(136, m_wordCtrl.GetWord(4200140));
			tblPublicInfo.Add(137, m_wordCtrl.GetWord(4200141));
			tblPublicInfo.Add(138, m_wordCtrl.GetWord(4200142));
			tblPublicInfo.Add(139, m_wordCtrl.GetWord(4200143));
			tblPublicInfo.Add(140, m_wordCtrl.GetWord(4200144));
			tblPublicInfo.Add(141, m_wordCtrl.GetWord(4200145));
			tblPublicInfo.Add(142, m_wordCtrl.GetWord(4200146));
			tblPublicInfo.Add(143, m_wordCtrl.GetWord(4200147));
			tblPublicInfo.Add(144, m_wordCtrl.GetWord(4200148));
			tblPublicInfo.Add(145, m_wordCtrl.GetWord(4200149));
			tblPublicInfo.Add(146, m_wordCtrl.GetWord(4200150));
			tblPublicInfo.Add(147, m_wordCtrl.GetWord(4200151));
			tblPublicInfo.Add(148, m_wordCtrl.GetWord(4200152));
			tblPublicInfo.Add(149, m_wordCtrl.GetWord(4200153));
			tblPublicInfo.Add(150, m_wordCtrl.GetWord(4200154));
			tblPublicInfo.Add(151, m_wordCtrl.GetWord(4200155));
			tblPublicInfo.Add(152, m_wordCtrl.GetWord(4200156));
			tblPublicInfo.Add(153, m_wordCtrl.GetWord(4200157));
			tblPublicInfo.Add(154, m_wordCtrl.GetWord(4200158));
			tblPublicInfo.Add(155, m_wordCtrl.GetWord(4200159));
			tblPublicInfo.Add(156, m_wordCtrl.GetWord(4200160));
			tblPublicInfo.Add(157, m_wordCtrl.GetWord(4200161));
			tblPublicInfo.Add(158, m_wordCtrl.GetWord(4200162));
			tblPublicInfo.Add(159, m_wordCtrl.GetWord(4200163));
			tblPublicInfo.Add(160, m_wordCtrl.GetWord(4200164));
			// 161 reuses word 2001033, the same text already used for key 61. Both values display
			// identically.
			tblPublicInfo.Add(161, m_wordCtrl.GetWord(2001033));	//退室
			tblPublicInfo.Add(162, m_wordCtrl.GetWord(4200165));	//滞在日数
			tblPublicInfo.Add(163, m_wordCtrl.GetWord(4200166));	//選択項目
			tblPublicInfo.Add(164, m_wordCtrl.GetWord(4200167));	//セレクト
			tblPublicInfo.Add(165, m_wordCtrl.GetWord(4200168));	//ファンクション
			tblPublicInfo.Add(166, m_wordCtrl.GetWord(4200169));	//複合ファンクション
			tblPublicInfo.Add(167, m_wordCtrl.GetWord(4200170));	//複合変換
			tblPublicInfo.Add(168, m_wordCtrl.GetWord(4200180));	//外部アプリケーション
			// Keys 21 to 46 and 55 are added only here. Keys 21 to 25 read 2001479 plus the key,
			// 26 to 29 read 2002000 to 2002003 and 55 continues that run at 2002004, while 30 to
			// 46 read 2002270 plus the key, so 46 reads 2002316.
			tblPublicInfo.Add(21, m_wordCtrl.GetWord(2001500));
			tblPublicInfo.Add(22, m_wordCtrl.GetWord(2001501));
			tblPublicInfo.Add(23, m_wordCtrl.GetWord(2001502));
			tblPublicInfo.Add(24, m_wordCtrl.GetWord(2001503));
			tblPublicInfo.Add(25, m_wordCtrl.GetWord(2001504));
			tblPublicInfo.Add(26, m_wordCtrl.GetWord(2002000));
			tblPublicInfo.Add(27, m_wordCtrl.GetWord(2002001));
			tblPublicInfo.Add(28, m_wordCtrl.GetWord(2002002));
			tblPublicInfo.Add(29, m_wordCtrl.GetWord(2002003));
			tblPublicInfo.Add(55, m_wordCtrl.GetWord(2002004));
			tblPublicInfo.Add(30, m_wordCtrl.GetWord(2002300));
			tblPublicInfo.Add(31, m_wordCtrl.GetWord(2002301));
			tblPublicInfo.Add(32, m_wordCtrl.GetWord(2002302));
			tblPublicInfo.Add(33, m_wordCtrl.GetWord(2002303));
			tblPublicInfo.Add(34, m_wordCtrl.GetWord(2002304));
			tblPublicInfo.Add(35, m_wordCtrl.GetWord(2002305));
			tblPublicInfo.Add(36, m_wordCtrl.GetWord(2002306));
			tblPublicInfo.Add(37, m_wordCtrl.GetWord(2002307));
			tblPublicInfo.Add(38, m_wordCtrl.GetWord(2002308));
			tblPublicInfo.Add(39, m_wordCtrl.GetWord(2002309));
			tblPublicInfo.Add(40, m_wordCtrl.GetWord(2002310));
			tblPublicInfo.Add(41, m_wordCtrl.GetWord(2002311));
			tblPublicInfo.Add(42, m_wordCtrl.GetWord(2002312));
			tblPublicInfo.Add(43, m_wordCtrl.GetWord(2002313));
			tblPublicInfo.Add(44, m_wordCtrl.GetWord(2002314));
			tblPublicInfo.Add(45, m_wordCtrl.GetWord(2002315));
			tblPublicInfo.Add(46, m_wordCtrl.GetWord(2002316));
			tblPublicInfo.Add(169, m_wordCtrl.GetWord(4200200));
			tblPublicInfo.Add(170, m_wordCtrl.GetWord(4200201));
			tblPublicInfo.Add(171, m_wordCtrl.GetWord(4200202));
			tblPublicInfo.Add(172, m_wordCtrl.GetWord(4200203));
			tblPublicInfo.Add(173, m_wordCtrl.GetWord(4200204));
			tblPublicInfo.Add(174, m_wordCtrl.GetWord(4200205));
			tblPublicInfo.Add(175, m_wordCtrl.GetWord(4200206));
			tblPublicInfo.Add(176, m_wordCtrl.GetWord(4200207));
			tblPublicInfo.Add(177, m_wordCtrl.GetWord(4200208));
			tblPublicInfo.Add(178, m_wordCtrl.GetWord(4200209));
			tblPublicInfo.Add(179, m_wordCtrl.GetWord(4200210));
			tblPublicInfo.Add(180, m_wordCtrl.GetWord(4200211));
			tblPublicInfo.Add(181, m_wordCtrl.GetWord(4200212));
			tblPublicInfo.Add(182, m_wordCtrl.GetWord(4200213));
			tblPublicInfo.Add(183, m_wordCtrl.GetWord(4200214));
			tblPublicInfo.Add(184, m_wordCtrl.GetWord(4200215));
			tblPublicInfo.Add(185, m_wordCtrl.GetWord(4200216));
			tblPublicInfo.Add(186, m_wordCtrl.GetWord(4200217));
			tblPublicInfo.Add(187, m_wordCtrl.GetWord(4200218));
			tblPublicInfo.Add(188, m_wordCtrl.GetWord(4200219));
			tblPublicInfo.Add(189, m_wordCtrl.GetWord(4200220));
			tblPublicInfo.Add(190, m_wordCtrl.GetWord(4200221));
			tblPublicInfo.Add(191, m_wordCtrl.GetWord(4200222));
			tblPublicInfo.Add(192, m_wordCtrl.GetWord(4200223));
			tblPublicInfo.Add(193, m_wordCtrl.GetWord(4200224));
			tblPublicInfo.Add(194, m_wordCtrl.GetWord(4200225));
			tblPublicInfo.Add(195, m_wordCtrl.GetWord(4200226));
			tblPublicInfo.Add(196, m_wordCtrl.GetWord(4200227));
			tblPublicInfo.Add(197, m_wordCtrl.GetWord(4200228));
			tblPublicInfo.Add(198, m_wordCtrl.GetWord(4200229));
			tblPublicInfo.Add(199, m_wordCtrl.GetWord(4200230));
			tblPublicInfo.Add(200, m_wordCtrl.GetWord(4200231));
			tblPublicInfo.Add(201, m_wordCtrl.GetWord(4200232));
			tblPublicInfo.Add(202, m_wordCtrl.GetWord(4200233));
			tblPublicInfo.Add(203, m_wordCtrl.GetWord(4200234));
			tblPublicInfo.Add(204, m_wordCtrl.GetWord(4200235));
			tblPublicInfo.Add(205, m_wordCtrl.GetWord(4200236));
			tblPublicInfo.Add(206, m_wordCtrl.GetWord(4200237));
			tblPublicInfo.Add(207, m_wordCtrl.GetWord(4200238));
			// Keys 208 to 212 read 6203028 plus the key, so 208 reads 6203236 and 212 reads
			// 6203240.
			tblPublicInfo.Add(208, m_wordCtrl.GetWord(6203236));
			tblPublicInfo.Add(209, m_wordCtrl.GetWord(6203237));
			tblPublicInfo.Add(210, m_wordCtrl.GetWord(6203238));
			tblPublicInfo.Add(211, m_wordCtrl.GetWord(6203239));	//スポーツゲームライブ
			tblPublicInfo.Add(212, m_wordCtrl.GetWord(6203240));
			// 999999 sits apart from the rest of the run and is added partway through it. Its
			// position in the code has no effect on lookups.
			tblPublicInfo.Add(999999, m_wordCtrl.GetWord(4000884));
			// Keys 213 to 217 read 6203034 plus the key, from 6203247 to 6203251, so words 6203241
			// to 6203246 are not read by this table.
			tblPublicInfo.Add(213, m_wordCtrl.GetWord(6203247));
			tblPublicInfo.Add(214, m_wordCtrl.GetWord(6203248));
			tblPublicInfo.Add(215, m_wordCtrl.GetWord(6203249));
			tblPublicInfo.Add(216, m_wordCtrl.GetWord(6203250));
			tblPublicInfo.Add(217, m_wordCtrl.GetWord(6203251));

			// Holds -1 for the not-selected text, then 0 to 59 as plain numbers. Key 99 is added
			// further down, after the other tables are built.
			Hashtable tblHour1 = new Hashtable();
			// The (Int32) cast only states the type: -1 is already an int literal, so the key is a
			// boxed Int32 like every other key and an Int32 lookup of -1 finds it.
			tblHour1.Add((Int32)(-1), m_wordCtrl.GetWord(110000002));
			// Keys 0 to 59 inclusive show without padding: 5 shows as "5".
			for (int i = 0; 60 > i; i++)
			{
				tblHour1.Add(i, i.ToString());
			}

			// Key 0 is the not-selected text, and keys 1 to 9 are listed values.
			Hashtable tblHour2 = new Hashtable();
			// tblHour2 serves property 12 only. Keys 1 to 8 read 2100000 plus the key, but key 9
			// jumps to 2100248, the word just after the last one read by tblHotelChannelKind.
			tblHour2.Add(0, m_wordCtrl.GetWord(110000002)); //選択されていません
			tblHour2.Add(1, m_wordCtrl.GetWord(2100001));
			tblHour2.Add(2, m_wordCtrl.GetWord(2100002));
			tblHour2.Add(3, m_wordCtrl.GetWord(2100003));
			tblHour2.Add(4, m_wordCtrl.GetWord(2100004));
			tblHour2.Add(5, m_wordCtrl.GetWord(2100005));
			tblHour2.Add(6, m_wordCtrl.GetWord(2100006));
			tblHour2.Add(7, m_wordCtrl.GetWord(2100007));
			tblHour2.Add(8, m_wordCtrl.GetWord(2100008));
			tblHour2.Add(9, m_wordCtrl.GetWord(2100248));

			Hashtable tblHour3 = new Hashtable();
			// tblHour3, for property 13, continues the 2100000 word run where tblHour2 key 8
			// stopped: key 0 reads 2100009 and key 4 reads 2100013.
			tblHour3.Add(0, m_wordCtrl.GetWord(2100009));
			tblHour3.Add(1, m_wordCtrl.GetWord(2100010));
			tblHour3.Add(2, m_wordCtrl.GetWord(2100011));
			tblHour3.Add(3, m_wordCtrl.GetWord(2100012));
			tblHour3.Add(4, m_wordCtrl.GetWord(2100013));

			Hashtable tblTuner = new Hashtable();
			// With a single key 0, tblTuner gives text only for value 0 of property 342; any other
			// stored value finds no entry.
			tblTuner.Add(0, m_wordCtrl.GetWord(2100014));

			Hashtable tblACH = new Hashtable();
			// The word is 2100015 plus the key, so key 15 reads 2100030. Properties 355 and 367
			// share this table.
			tblACH.Add(0, m_wordCtrl.GetWord(2100015));
			tblACH.Add(1, m_wordCtrl.GetWord(2100016));
			tblACH.Add(2, m_wordCtrl.GetWord(2100017));
			tblACH.Add(3, m_wordCtrl.GetWord(2100018));
			tblACH.Add(4, m_wordCtrl.GetWord(2100019));
			tblACH.Add(5, m_wordCtrl.GetWord(2100020));
			tblACH.Add(6, m_wordCtrl.GetWord(2100021));
			tblACH.Add(7, m_wordCtrl.GetWord(2100022));
			tblACH.Add(8, m_wordCtrl.GetWord(2100023));
			tblACH.Add(9, m_wordCtrl.GetWord(2100024));
			tblACH.Add(10, m_wordCtrl.GetWord(2100025));
			tblACH.Add(11, m_wordCtrl.GetWord(2100026));
			tblACH.Add(12, m_wordCtrl.GetWord(2100027));
			tblACH.Add(13, m_wordCtrl.GetWord(2100028));
			tblACH.Add(14, m_wordCtrl.GetWord(2100029));
			tblACH.Add(15, m_wordCtrl.GetWord(2100030));

			Hashtable tblRFCH = new Hashtable();
			// The word is 2100031 plus the key, key 7 reading 2100038; properties 116 and 129
			// share this table.
			tblRFCH.Add(0, m_wordCtrl.GetWord(2100031));
			tblRFCH.Add(1, m_wordCtrl.GetWord(2100032));
			tblRFCH.Add(2, m_wordCtrl.GetWord(2100033));
			tblRFCH.Add(3, m_wordCtrl.GetWord(2100034));
			tblRFCH.Add(4, m_wordCtrl.GetWord(2100035));
			tblRFCH.Add(5, m_wordCtrl.GetWord(2100036));
			tblRFCH.Add(6, m_wordCtrl.GetWord(2100037));
			tblRFCH.Add(7, m_wordCtrl.GetWord(2100038));

			Hashtable tblBaudRate = new Hashtable();
			// Keys 0 to 7 read 2100500 plus the key, then the words skip: key 8 reads 2100509 and
			// keys 9 to 11 read 2100511 to 2100513, so 2100508 and 2100510 are not read. Only
			// property 252 uses this table.
			tblBaudRate.Add(0, m_wordCtrl.GetWord(2100500));
			tblBaudRate.Add(1, m_wordCtrl.GetWord(2100501));
			tblBaudRate.Add(2, m_wordCtrl.GetWord(2100502));
			tblBaudRate.Add(3, m_wordCtrl.GetWord(2100503));
			tblBaudRate.Add(4, m_wordCtrl.GetWord(2100504));
			tblBaudRate.Add(5, m_wordCtrl.GetWord(2100505));
			tblBaudRate.Add(6, m_wordCtrl.GetWord(2100506));
			tblBaudRate.Add(7, m_wordCtrl.GetWord(2100507));
			tblBaudRate.Add(8, m_wordCtrl.GetWord(2100509));
			tblBaudRate.Add(9, m_wordCtrl.GetWord(2100511));
			tblBaudRate.Add(10, m_wordCtrl.GetWord(2100512));
			tblBaudRate.Add(11, m_wordCtrl.GetWord(2100513));

			// Besides 99 for not-selected, the listed keys run 1 to 9 and key 0 is absent.
			Hashtable tblCarrier = new Hashtable();
			// The word is 2100050 plus the key, so key 9 reads 2100059. Properties 108 and 152
			// share this table.
			tblCarrier.Add(1, m_wordCtrl.GetWord(2100051));
			tblCarrier.Add(2, m_wordCtrl.GetWord(2100052));
			tblCarrier.Add(3, m_wordCtrl.GetWord(2100053));
			tblCarrier.Add(4, m_wordCtrl.GetWord(2100054));
			tblCarrier.Add(5, m_wordCtrl.GetWord(2100055));
			tblCarrier.Add(6, m_wordCtrl.GetWord(2100056));
			tblCarrier.Add(7, m_wordCtrl.GetWord(2100057));
			tblCarrier.Add(8, m_wordCtrl.GetWord(2100058));
			tblCarrier.Add(9, m_wordCtrl.GetWord(2100059));
			tblCarrier.Add(99, m_wordCtrl.GetWord(110000002));

			Hashtable tblTransmit = new Hashtable();
			// tblTransmit serves property 205, and tblPCParam below serves property 276 with words
			// 2100103 to 2100105.
			tblTransmit.Add(0, m_wordCtrl.GetWord(2100060));
			tblTransmit.Add(1, m_wordCtrl.GetWord(2100061));

			Hashtable tblPCParam = new Hashtable();
			tblPCParam.Add(0, m_wordCtrl.GetWord(2100103));
			tblPCParam.Add(1, m_wordCtrl.GetWord(2100104));
			tblPCParam.Add(2, m_wordCtrl.GetWord(2100105));

			Hashtable tblAutoExec = new Hashtable();
			// From here to tblHotelChannelKind most tables read words from one rising run starting
			// at 2100106: tblAutoExec 2100106 to 2100110, tblColor to 2100115, tblFixed, tblRFType
			// and tblInternal two each, tblMessage 2100122 to 2100129, then tblPlaylistInterval
			// from 2100133. Extending one table with the next word number would read a word
			// another table already uses. tblAutoExec serves property 301.
			tblAutoExec.Add(0, m_wordCtrl.GetWord(2100106));
			tblAutoExec.Add(1, m_wordCtrl.GetWord(2100107));
			tblAutoExec.Add(2, m_wordCtrl.GetWord(2100108));
			tblAutoExec.Add(3, m_wordCtrl.GetWord(2100109));
			tblAutoExec.Add(4, m_wordCtrl.GetWord(2100110));

			Hashtable tblColor = new Hashtable();
			// tblColor serves property 217.
			tblColor.Add(0, m_wordCtrl.GetWord(2100111));
			tblColor.Add(1, m_wordCtrl.GetWord(2100112));
			tblColor.Add(2, m_wordCtrl.GetWord(2100113));
			tblColor.Add(3, m_wordCtrl.GetWord(2100114));
			tblColor.Add(4, m_wordCtrl.GetWord(2100115));

			Hashtable tblFixed = new Hashtable();
			tblFixed.Add(0, m_wordCtrl.GetWord(2100116));
			tblFixed.Add(1, m_wordCtrl.GetWord(2100117));

			Hashtable tblRFType = new Hashtable();
			tblRFType.Add(0, m_wordCtrl.GetWord(2100118));
			tblRFType.Add(1, m_wordCtrl.GetWord(2100119));

			Hashtable tblInternal = new Hashtable();
			tblInternal.Add(0, m_wordCtrl.GetWord(2100120));
			tblInternal.Add(1, m_wordCtrl.GetWord(2100121));

			Hashtable tblMessage = new Hashtable();
			// tblMessage serves property 16.
			tblMessage.Add(0, m_wordCtrl.GetWord(2100122));
			tblMessage.Add(1, m_wordCtrl.GetWord(2100123));
			tblMessage.Add(2, m_wordCtrl.GetWord(2100124));
			tblMessage.Add(3, m_wordCtrl.GetWord(2100125));
			tblMessage.Add(4, m_wordCtrl.GetWord(2100126));
			tblMessage.Add(5, m_wordCtrl.GetWord(2100127));
			tblMessage.Add(6, m_wordCtrl.GetWord(2100128));
			tblMessage.Add(7, m_wordCtrl.GetWord(2100129));

			Hashtable tblVirtualKey = new Hashtable();
			// tblVirtualKey, for property 20, reads 2100300 plus the key for keys 0 to 4.
			tblVirtualKey.Add(0, m_wordCtrl.GetWord(2100300));	//KEY 01
			tblVirtualKey.Add(1, m_wordCtrl.GetWord(2100301));	//KEY 02
			tblVirtualKey.Add(2, m_wordCtrl.GetWord(2100302));	//KEY 03
			tblVirtualKey.Add(3, m_wordCtrl.GetWord(2100303));	//KEY 04
			tblVirtualKey.Add(4, m_wordCtrl.GetWord(2100304));	//KEY 05

			Hashtable tblPlaylistType = new Hashtable();
			// Property 21 uses this table; the word is 4000903 plus the key.
			tblPlaylistType.Add(0, m_wordCtrl.GetWord(4000903));
			tblPlaylistType.Add(1, m_wordCtrl.GetWord(4000904));
			tblPlaylistType.Add(2, m_wordCtrl.GetWord(4000905));
			tblPlaylistType.Add(3, m_wordCtrl.GetWord(4000906));
			tblPlaylistType.Add(4, m_wordCtrl.GetWord(4000907));

			Hashtable tblPlaylistInterval = new Hashtable();
			// Only 12 and 24 are keys, so property 22 shows text for those two values and none for
			// any other.
			tblPlaylistInterval.Add(12, m_wordCtrl.GetWord(2100133));	//12時
			tblPlaylistInterval.Add(24, m_wordCtrl.GetWord(2100134));	//24時

			Hashtable tblWeekDays = new Hashtable();
			// There are 33 keys, 0 to 32, and the word is 2100135 plus the key, so key 32 reads
			// 2100167. Properties 23 and 200 share this table.
			tblWeekDays.Add(0, m_wordCtrl.GetWord(2100135));
			tblWeekDays.Add(1, m_wordCtrl.GetWord(2100136));
			tblWeekDays.Add(2, m_wordCtrl.GetWord(2100137));
			tblWeekDays.Add(3, m_wordCtrl.GetWord(2100138));
			tblWeekDays.Add(4, m_wordCtrl.GetWord(2100139));
			tblWeekDays.Add(5, m_wordCtrl.GetWord(2100140));
			tblWeekDays.Add(6, m_wordCtrl.GetWord(2100141));
			tblWeekDays.Add(7, m_wordCtrl.GetWord(2100142));
			tblWeekDays.Add(8, m_wordCtrl.GetWord(2100143));
			tblWeekDays.Add(9, m_wordCtrl.GetWord(2100144));
			tblWeekDays.Add(10, m_wordCtrl.GetWord(2100145));
			tblWeekDays.Add(11, m_wordCtrl.GetWord(2100146));
			tblWeekDays.Add(12, m_wordCtrl.GetWord(2100147));
			tblWeekDays.Add(13, m_wordCtrl.GetWord(2100148));
			tblWeekDays.Add(14, m_wordCtrl.GetWord(2100149));
			tblWeekDays.Add(15, m_wordCtrl.GetWord(2100150));
			tblWeekDays.Add(16, m_wordCtrl.GetWord(2100151));
			tblWeekDays.Add(17, m_wordCtrl.GetWord(2100152));
			tblWeekDays.Add(18, m_wordCtrl.GetWord(2100153));
			tblWeekDays.Add(19, m_wordCtrl.GetWord(2100154));
			tblWeekDays.Add(20, m_wordCtrl.GetWord(2100155));
			tblWeekDays.Add(21, m_wordCtrl.GetWord(2100156));
			tblWeekDays.Add(22, m_wordCtrl.GetWord(2100157));
			tblWeekDays.Add(23, m_wordCtrl.GetWord(2100158));
			tblWeekDays.Add(24, m_wordCtrl.GetWord(2100159));
			tblWeekDays.Add(25, m_wordCtrl.GetWord(2100160));
			tblWeekDays.Add(26, m_wordCtrl.GetWord(2100161));
			tblWeekDays.Add(27, m_wordCtrl.GetWord(2100162));
			tblWeekDays.Add(28, m_wordCtrl.GetWord(2100163));
			tblWeekDays.Add(29, m_wordCtrl.GetWord(2100164));
			tblWeekDays.Add(30, m_wordCtrl.GetWord(2100165));
			tblWeekDays.Add(31, m_wordCtrl.GetWord(2100166));
			tblWeekDays.Add(32, m_wordCtrl.GetWord(2100167));

			Hashtable tblStartUp = new Hashtable();
			// tblStartUp and tblShutDown each have keys 0 to 2 and serve properties 24 and 26;
			// their words, 2100168 to 2100173, follow straight on from tblWeekDays.
			tblStartUp.Add(0, m_wordCtrl.GetWord(2100168));
			tblStartUp.Add(1, m_wordCtrl.GetWord(2100169));
			tblStartUp.Add(2, m_wordCtrl.GetWord(2100170));

			Hashtable tblShutDown = new Hashtable();
			tblShutDown.Add(0, m_wordCtrl.GetWord(2100171));
			tblShutDown.Add(1, m_wordCtrl.GetWord(2100172));
			tblShutDown.Add(2, m_wordCtrl.GetWord(2100173));

			Hashtable tblIdlingJumpMode = new Hashtable();
			// Properties 341, 354 and 366 share tblIdlingJumpMode, as 344, 357 and 369 share
			// tblQuickStart, so a change to either table reaches all three properties.
			tblIdlingJumpMode.Add(0, m_wordCtrl.GetWord(2100174));
			tblIdlingJumpMode.Add(1, m_wordCtrl.GetWord(2100175));
			tblIdlingJumpMode.Add(2, m_wordCtrl.GetWord(2100176));
			tblIdlingJumpMode.Add(3, m_wordCtrl.GetWord(2100177));

			Hashtable tblMultiChannelKey = new Hashtable();
			// tblMultiChannelKey serves property 238 and tblUseSchedulePlay below serves property
			// 190.
			tblMultiChannelKey.Add(0, m_wordCtrl.GetWord(2100178));
			tblMultiChannelKey.Add(1, m_wordCtrl.GetWord(2100179));
			tblMultiChannelKey.Add(2, m_wordCtrl.GetWord(2100180));

			Hashtable tblUseSchedulePlay = new Hashtable();
			tblUseSchedulePlay.Add(0, m_wordCtrl.GetWord(2100181));
			tblUseSchedulePlay.Add(1, m_wordCtrl.GetWord(2100182));

			Hashtable tblWhitePanelMode = new Hashtable();
			// Unlike its neighbours, tblWhitePanelMode, for property 403, reads words from the
			// 6200500 range; 2100183 to 2100185, between tblUseSchedulePlay and tblOSDStartedMode,
			// are not read by any table here.
			tblWhitePanelMode.Add(0, m_wordCtrl.GetWord(6200500));
			tblWhitePanelMode.Add(1, m_wordCtrl.GetWord(6200501));
			tblWhitePanelMode.Add(2, m_wordCtrl.GetWord(6200502));

			Hashtable tblOSDStartedMode = new Hashtable();
			// Four properties, 395 to 398, share tblOSDStartedMode, and the next four, 399 to 402,
			// share tblBackColor.
			tblOSDStartedMode.Add(0, m_wordCtrl.GetWord(2100186));
			tblOSDStartedMode.Add(1, m_wordCtrl.GetWord(2100187));

			Hashtable tblBackColor = new Hashtable();
			// Eleven keys, 0 to 10, with the word 2100188 plus the key.
			tblBackColor.Add(0, m_wordCtrl.GetWord(2100188));
			tblBackColor.Add(1, m_wordCtrl.GetWord(2100189));
			tblBackColor.Add(2, m_wordCtrl.GetWord(2100190));
			tblBackColor.Add(3, m_wordCtrl.GetWord(2100191));
			tblBackColor.Add(4, m_wordCtrl.GetWord(2100192));
			tblBackColor.Add(5, m_wordCtrl.GetWord(2100193));
			tblBackColor.Add(6, m_wordCtrl.GetWord(2100194));
			tblBackColor.Add(7, m_wordCtrl.GetWord(2100195));
			tblBackColor.Add(8, m_wordCtrl.GetWord(2100196));
			tblBackColor.Add(9, m_wordCtrl.GetWord(2100197));
			tblBackColor.Add(10, m_wordCtrl.GetWord(2100198));

			Hashtable tblMultiChannelDetection = new Hashtable();
			// Keys 0 to 12 read 2100199 plus the key, and property 405 is the only user.
			tblMultiChannelDetection.Add(0, m_wordCtrl.GetWord(2100199));
			tblMultiChannelDetection.Add(1, m_wordCtrl.GetWord(2100200));
			tblMultiChannelDetection.Add(2, m_wordCtrl.GetWord(2100201));
			tblMultiChannelDetection.Add(3, m_wordCtrl.GetWord(2100202));
			tblMultiChannelDetection.Add(4, m_wordCtrl.GetWord(2100203));
			tblMultiChannelDetection.Add(5, m_wordCtrl.GetWord(2100204));
			tblMultiChannelDetection.Add(6, m_wordCtrl.GetWord(2100205));
			tblMultiChannelDetection.Add(7, m_wordCtrl.GetWord(2100206));
			tblMultiChannelDetection.Add(8, m_wordCtrl.GetWord(2100207));
			tblMultiChannelDetection.Add(9, m_wordCtrl.GetWord(2100208));
			tblMultiChannelDetection.Add(10, m_wordCtrl.GetWord(2100209));
			tblMultiChannelDetection.Add(11, m_wordCtrl.GetWord(2100210));
			tblMultiChannelDetection.Add(12, m_wordCtrl.GetWord(2100211));
			// Keys 13 to 18 read words 2100213 to 2100218, and key 19 takes 2100212. The key and
			// word numbers therefore do not rise together here.
			tblMultiChannelDetection.Add(13, m_wordCtrl.GetWord(2100213));
			tblMultiChannelDetection.Add(14, m_wordCtrl.GetWord(2100214));
			tblMultiChannelDetection.Add(15, m_wordCtrl.GetWord(2100215));
			tblMultiChannelDetection.Add(16, m_wordCtrl.GetWord(2100216));
			tblMultiChannelDetection.Add(17, m_wordCtrl.GetWord(2100217));
			tblMultiChannelDetection.Add(18, m_wordCtrl.GetWord(2100218));
			tblMultiChannelDetection.Add(19, m_wordCtrl.GetWord(2100212));

			Hashtable tblKeyLock = new Hashtable();
			// Key 0 is the not-selected text and keys 1 to 8 read 2100218 plus the key. Property
			// 196 uses this table.
			tblKeyLock.Add(0, m_wordCtrl.GetWord(110000002));
			tblKeyLock.Add(1, m_wordCtrl.GetWord(2100219));
			tblKeyLock.Add(2, m_wordCtrl.GetWord(2100220));
			tblKeyLock.Add(3, m_wordCtrl.GetWord(2100221));
			tblKeyLock.Add(4, m_wordCtrl.GetWord(2100222));
			tblKeyLock.Add(5, m_wordCtrl.GetWord(2100223));
			tblKeyLock.Add(6, m_wordCtrl.GetWord(2100224));
			tblKeyLock.Add(7, m_wordCtrl.GetWord(2100225));
			tblKeyLock.Add(8, m_wordCtrl.GetWord(2100226));

			Hashtable tblHotelChannelSetting = new Hashtable();
			// Each of the five two-key tables from here, for properties 216, 219, 45, 234 and 253,
			// reads two consecutive words between 2100227 and 2100236.
			tblHotelChannelSetting.Add(0, m_wordCtrl.GetWord(2100227));
			tblHotelChannelSetting.Add(1, m_wordCtrl.GetWord(2100228));

			Hashtable tblChannelInfoDisplay = new Hashtable();
			tblChannelInfoDisplay.Add(0, m_wordCtrl.GetWord(2100229));
			tblChannelInfoDisplay.Add(1, m_wordCtrl.GetWord(2100230));

			Hashtable tblNoSignalDetection = new Hashtable();
			tblNoSignalDetection.Add(0, m_wordCtrl.GetWord(2100231));
			tblNoSignalDetection.Add(1, m_wordCtrl.GetWord(2100232));

			// Both keys 0 and 1 exist. Their insertion order has no effect.
			Hashtable tblMenuDisplayEffect = new Hashtable();
			// Here key 1 reads the lower word, 2100233, and key 0 the higher, 2100234, the reverse
			// of the neighbouring two-key tables.
			tblMenuDisplayEffect.Add(1, m_wordCtrl.GetWord(2100233));
			tblMenuDisplayEffect.Add(0, m_wordCtrl.GetWord(2100234));

			Hashtable tblFixedChannelSet = new Hashtable();
			tblFixedChannelSet.Add(0, m_wordCtrl.GetWord(2100235));
			tblFixedChannelSet.Add(1, m_wordCtrl.GetWord(2100236));

			Hashtable tblQuickStart = new Hashtable();
			// Keys 0 and 1 read 2100237 and 2100238, the words just before tblHotelChannelKind's.
			tblQuickStart.Add(0, m_wordCtrl.GetWord(2100237));
			tblQuickStart.Add(1, m_wordCtrl.GetWord(2100238));
			// Key 2 is the not-selected text, not a third option.
			tblQuickStart.Add(2, m_wordCtrl.GetWord(110000002));

			// Adding to tblHour1 here still affects every property that is registered with it
			// below, because the same instance is registered. -1 and 99 now both show the
			// not-selected text.
			tblHour1.Add((Int32)(99), m_wordCtrl.GetWord(110000002));

			// 99 is the not-selected text. Years 2008 to 2037 inclusive give 30 entries, shown as
			// the plain number. A year outside that range has no text.
			Hashtable tblYear = new Hashtable();
			// Properties 27 and 32 use tblYear, and properties 31, 36, 110 and 112 use
			// tblDateHour.
			tblYear.Add(99, m_wordCtrl.GetWord(110000002));
			for (int i = 2008; i <= 2037; i++)
			{
				tblYear.Add(i, i.ToString());
			}
			// 99 is the not-selected text. Values 0 to 59 are padded to two digits, so 5 shows as
			// "05" and 45 as "45".
			Hashtable tblDateHour = new Hashtable();
			tblDateHour.Add(99, m_wordCtrl.GetWord(110000002));
			for (int i = 0; 60 > i; i++)
			{
				tblDateHour.Add(i, i.ToString("00"));
			}
			Hashtable tblHotelChannelKind = new Hashtable();
			// tblHotelChannelKind, shared by properties 44 and 126, reads 2100238 plus the key for
			// keys 1 to 9, so key 9 reads 2100247; 0 has no entry.
			tblHotelChannelKind.Add(1, m_wordCtrl.GetWord(2100239));
			tblHotelChannelKind.Add(2, m_wordCtrl.GetWord(2100240));
			tblHotelChannelKind.Add(3, m_wordCtrl.GetWord(2100241));
			tblHotelChannelKind.Add(4, m_wordCtrl.GetWord(2100242));
			tblHotelChannelKind.Add(5, m_wordCtrl.GetWord(2100243));
			tblHotelChannelKind.Add(6, m_wordCtrl.GetWord(2100244));
			tblHotelChannelKind.Add(7, m_wordCtrl.GetWord(2100245));
			tblHotelChannelKind.Add(8, m_wordCtrl.GetWord(2100246));
			tblHotelChannelKind.Add(9, m_wordCtrl.GetWord(2100247));
			tblHotelChannelKind.Add(99, m_wordCtrl.GetWord(110000002));

			Hashtable tblCategoryStartUp = new Hashtable();
			// Property 42 only; keys 1 to 12 read 4000731 plus the key, and 99 is the not-selected
			// text.
			tblCategoryStartUp.Add(1, m_wordCtrl.GetWord(4000732));
			tblCategoryStartUp.Add(2, m_wordCtrl.GetWord(4000733));
			tblCategoryStartUp.Add(3, m_wordCtrl.GetWord(4000734));
			tblCategoryStartUp.Add(4, m_wordCtrl.GetWord(4000735));
			tblCategoryStartUp.Add(5, m_wordCtrl.GetWord(4000736));
			tblCategoryStartUp.Add(6, m_wordCtrl.GetWord(4000737));
			tblCategoryStartUp.Add(7, m_wordCtrl.GetWord(4000738));
			tblCategoryStartUp.Add(8, m_wordCtrl.GetWord(4000739));
			tblCategoryStartUp.Add(9, m_wordCtrl.GetWord(4000740));
			tblCategoryStartUp.Add(10, m_wordCtrl.GetWord(4000741));
			tblCategoryStartUp.Add(11, m_wordCtrl.GetWord(4000742));
			tblCategoryStartUp.Add(12, m_wordCtrl.GetWord(4000743));
			tblCategoryStartUp.Add(99, m_wordCtrl.GetWord(110000002));

			// Only keys 1 to 5 and 99 exist. 0 has no entry.
			Hashtable tblAutoScan = new Hashtable();
			// Property 43 uses this table; keys 1 to 5 read 4110002 plus the key.
			tblAutoScan.Add(1, m_wordCtrl.GetWord(4110003));
			tblAutoScan.Add(2, m_wordCtrl.GetWord(4110004));
			tblAutoScan.Add(3, m_wordCtrl.GetWord(4110005));
			tblAutoScan.Add(4, m_wordCtrl.GetWord(4110006));
			tblAutoScan.Add(5, m_wordCtrl.GetWord(4110007));
			tblAutoScan.Add(99, m_wordCtrl.GetWord(110000002));

			// Maps a property number to its value table. Many numbers share one instance, and a
			// property number missing here has no table at all.
			m_tblStrings = new Hashtable();
			// Property numbers are added in rising order up to 432. Hashtable.Add throws
			// ArgumentException for a number already present, and the method then stops with
			// m_tblStrings only partly filled, so each number may appear once across this block
			// and the additions after it. When the method ends the map holds 138 property numbers.
			m_tblStrings.Add(9, m_tblStrOnOff);
			m_tblStrings.Add(10, m_tblStrOnOff);
			m_tblStrings.Add(12, tblHour2);
			m_tblStrings.Add(13, tblHour3);
			m_tblStrings.Add(14, tblHour);
			m_tblStrings.Add(15, tblHour);
			m_tblStrings.Add(16, tblMessage);
			m_tblStrings.Add(17, m_tblStrOnOff);
			m_tblStrings.Add(18, m_tblStrOnOff);
			m_tblStrings.Add(20, tblVirtualKey);
			m_tblStrings.Add(21, tblPlaylistType);
			m_tblStrings.Add(22, tblPlaylistInterval);
			m_tblStrings.Add(23, tblWeekDays);
			m_tblStrings.Add(24, tblStartUp);
			// Properties 25, 28 to 30, 33 to 35 and others all share tblHour1 and so all accept -1
			// and 99.
			m_tblStrings.Add(25, tblHour1);
			m_tblStrings.Add(26, tblShutDown);
			m_tblStrings.Add(27, tblYear);
			m_tblStrings.Add(28, tblHour1);
			m_tblStrings.Add(29, tblHour1);
			m_tblStrings.Add(30, tblHour1);
			m_tblStrings.Add(31, tblDateHour);
			m_tblStrings.Add(32, tblYear);
			m_tblStrings.Add(33, tblHour1);
			m_tblStrings.Add(34, tblHour1);
			m_tblStrings.Add(35, tblHour1);
			m_tblStrings.Add(36, tblDateHour);
			m_tblStrings.Add(42, tblCategoryStartUp);
			m_tblStrings.Add(43, tblAutoScan);
			m_tblStrings.Add(44, tblHotelChannelKind);
			m_tblStrings.Add(45, tblNoSignalDetection);
			m_tblStrings.Add(46, m_tblStrOnOff);
			// 56, 58, 132, 135, 137, 138, 141, 145 and 432 all share tblStrRecRate.
			m_tblStrings.Add(56, tblStrRecRate);
			m_tblStrings.Add(57, m_tblStrOnOff);
			m_tblStrings.Add(58, tblStrRecRate);
			m_tblStrings.Add(61, tblHour);
			m_tblStrings.Add(62, tblHour);
			m_tblStrings.Add(74, m_tblStrOnOff);
			m_tblStrings.Add(108, tblCarrier);
			m_tblStrings.Add(109, tblHour1);
			m_tblStrings.Add(110, tblDateHour);
			m_tblStrings.Add(111, tblHour1);
			m_tblStrings.Add(112, tblDateHour);
			m_tblStrings.Add(116, tblRFCH);
			// Properties 117 to 124 form an unbroken block of eight that all share m_tblStrOnOff.
			m_tblStrings.Add(117, m_tblStrOnOff);
			m_tblStrings.Add(118, m_tblStrOnOff);
			m_tblStrings.Add(119, m_tblStrOnOff);
			m_tblStrings.Add(120, m_tblStrOnOff);
			m_tblStrings.Add(121, m_tblStrOnOff);
			m_tblStrings.Add(122, m_tblStrOnOff);
			m_tblStrings.Add(123, m_tblStrOnOff);
			m_tblStrings.Add(124, m_tblStrOnOff);
			m_tblStrings.Add(126, tblHotelChannelKind);
			m_tblStrings.Add(129, tblRFCH);
			m_tblStrings.Add(132, tblStrRecRate);
			m_tblStrings.Add(133, m_tblStrOnOff);
			m_tblStrings.Add(135, tblStrRecRate);
			m_tblStrings.Add(137, tblStrRecRate);
			m_tblStrings.Add(138, tblStrRecRate);
			m_tblStrings.Add(141, tblStrRecRate);
			m_tblStrings.Add(144, m_tblStrOnOff);
			m_tblStrings.Add(145, tblStrRecRate);
			m_tblStrings.Add(149, tblHour1);
			m_tblStrings.Add(150, tblHour1);
			m_tblStrings.Add(152, tblCarrier);
			// Numbers skipped in this sequence, such as 11, 19 or 37 to 41, have no entry, so
			// their values get no text from m_tblStrings.
			m_tblStrings.Add(190, tblUseSchedulePlay);
			// Property 192 is the only user of tblPublicInfo, the largest table built here.
			m_tblStrings.Add(192, tblPublicInfo);
			m_tblStrings.Add(193, tblGraphKind);
			m_tblStrings.Add(196, tblKeyLock);
			m_tblStrings.Add(200, tblWeekDays);
			m_tblStrings.Add(205, tblTransmit);
			m_tblStrings.Add(209, tblHour);
			m_tblStrings.Add(212, tblMin);
			m_tblStrings.Add(214, m_tblStrOnOff);
			m_tblStrings.Add(216, tblHotelChannelSetting);
			m_tblStrings.Add(217, tblColor);
			m_tblStrings.Add(218, tblHour1);
			m_tblStrings.Add(219, tblChannelInfoDisplay);
			m_tblStrings.Add(223, tblFixed);
			m_tblStrings.Add(225, tblRFType);
			m_tblStrings.Add(227, tblInternal);
			m_tblStrings.Add(228, m_tblStrOnOff);
			m_tblStrings.Add(231, tblHour);
			m_tblStrings.Add(232, tblHour);
			m_tblStrings.Add(233, m_tblStrOnOff);
			m_tblStrings.Add(234, tblMenuDisplayEffect);
			m_tblStrings.Add(238, tblMultiChannelKey);
			m_tblStrings.Add(242, m_tblStrOnOff);
			m_tblStrings.Add(243, m_tblStrOnOff);
			m_tblStrings.Add(246, m_tblStrOnOff);
			m_tblStrings.Add(247, m_tblStrOnOff);
			m_tblStrings.Add(251, m_tblStrOnOff);
			m_tblStrings.Add(252, tblBaudRate);
			m_tblStrings.Add(253, tblFixedChannelSet);
			m_tblStrings.Add(256, m_tblStrOnOff);
			m_tblStrings.Add(260, m_tblStrOnOff);
			m_tblStrings.Add(264, m_tblStrOnOff);
			m_tblStrings.Add(268, m_tblStrOnOff);
			m_tblStrings.Add(276, tblPCParam);
			m_tblStrings.Add(281, m_tblStrOnOff);
			m_tblStrings.Add(284, m_tblStrOnOff);
			m_tblStrings.Add(288, m_tblStrOnOff);
			m_tblStrings.Add(292, m_tblStrOnOff);
			m_tblStrings.Add(298, m_tblStrOnOff);
			m_tblStrings.Add(301, tblAutoExec);
			m_tblStrings.Add(308, tblHour1);
			m_tblStrings.Add(332, m_tblStrOnOff);
			m_tblStrings.Add(333, m_tblStrOnOff);
			// Properties 341 to 346, 354 to 359 and 366 to 371 form three similar groups. Each
			// starts with tblIdlingJumpMode, has tblQuickStart third from last and two on/off
			// entries at the end, but the second entry differs: tblTuner for 342 and tblACH for
			// 355 and 367.
			m_tblStrings.Add(341, tblIdlingJumpMode);
			m_tblStrings.Add(342, tblTuner);
			m_tblStrings.Add(344, tblQuickStart);
			m_tblStrings.Add(345, m_tblStrOnOff);
			m_tblStrings.Add(346, m_tblStrOnOff);
			m_tblStrings.Add(354, tblIdlingJumpMode);
			m_tblStrings.Add(355, tblACH);
			m_tblStrings.Add(357, tblQuickStart);
			m_tblStrings.Add(358, m_tblStrOnOff);
			m_tblStrings.Add(359, m_tblStrOnOff);
			m_tblStrings.Add(366, tblIdlingJumpMode);
			m_tblStrings.Add(367, tblACH);
			m_tblStrings.Add(369, tblQuickStart);
			m_tblStrings.Add(370, m_tblStrOnOff);
			m_tblStrings.Add(371, m_tblStrOnOff);
			m_tblStrings.Add(395, tblOSDStartedMode);
			m_tblStrings.Add(396, tblOSDStartedMode);
			m_tblStrings.Add(397, tblOSDStartedMode);
			m_tblStrings.Add(398, tblOSDStartedMode);
			m_tblStrings.Add(399, tblBackColor);
			m_tblStrings.Add(400, tblBackColor);
			m_tblStrings.Add(401, tblBackColor);
			m_tblStrings.Add(402, tblBackColor);
			m_tblStrings.Add(403, tblWhitePanelMode);
			m_tblStrings.Add(405, tblMultiChannelDetection);
			m_tblStrings.Add(408, m_tblStrOnOff);
			m_tblStrings.Add(432, tblStrRecRate);

			// Key 1 is absent: the listed keys are 0, 2, 3 and 4.
			Hashtable tblSelectMode = new Hashtable();
			// Property 417 only. The words come from two ranges: key 3 reads 4000433, while 0, 2
			// and 4 read 2272012, 2272014 and 2272015, so 2272013 is not read.
			tblSelectMode.Add(0, m_wordCtrl.GetWord(2272012));
			tblSelectMode.Add(2, m_wordCtrl.GetWord(2272014));
			tblSelectMode.Add(3, m_wordCtrl.GetWord(4000433));
			tblSelectMode.Add(4, m_wordCtrl.GetWord(2272015));
			// This is registered after the main block. The key 417 still must not appear earlier,
			// or Add throws.
			m_tblStrings.Add(417, tblSelectMode);

			// Keys are minute counts, so 1440 is 24 × 60 and 360 is 6 × 60. The words are the same
			// ones used by tblAutoExec for keys 0 to 4, so both tables show the same texts.
			Hashtable tblIntervalMinutes = new Hashtable();
			tblIntervalMinutes.Add(10, m_wordCtrl.GetWord(2100106));
			tblIntervalMinutes.Add(30, m_wordCtrl.GetWord(2100107));
			tblIntervalMinutes.Add(60, m_wordCtrl.GetWord(2100108));
			tblIntervalMinutes.Add(360, m_wordCtrl.GetWord(2100109));
			tblIntervalMinutes.Add(1440, m_wordCtrl.GetWord(2100110));
			// 421, 425 and 429 share this one instance.
			m_tblStrings.Add(421, tblIntervalMinutes);
			m_tblStrings.Add(425, tblIntervalMinutes);
			m_tblStrings.Add(429, tblIntervalMinutes);

			// Nothing is returned. The results are the fields m_tblStrOnOff, tblStrRecRate and
			// m_tblStrings, which other code reads after this method ends.
			return;
		}
	}
}
