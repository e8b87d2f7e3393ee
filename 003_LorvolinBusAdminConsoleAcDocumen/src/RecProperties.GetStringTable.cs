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
			m_tblStrOnOff.Add((Int32)1, m_wordCtrl.GetWord(2000001)); //ON
			m_tblStrOnOff.Add((Int32)0, m_wordCtrl.GetWord(2000002)); //OFF

			// Keys run 0 to 39 with no gaps. Word numbers rise in step with the key, so key 0
			// reads word 2000003 and key 39 reads word 2000042.
			Hashtable tblHour = new Hashtable();
			tblHour.Add((Int32)0, m_wordCtrl.GetWord(2000003));
			tblHour.Add((Int32)1, m_wordCtrl.GetWord(2000004));
			tblHour.Add((Int32)2, m_wordCtrl.GetWord(2000005));
			tblHour.Add((Int32)3, m_wordCtrl.GetWord(2000006));
			tblHour.Add((Int32)4, m_wordCtrl.GetWord(2000007));
			tblHour.Add((Int32)5, m_wordCtrl.GetWord(2000008));
			tblHour.Add((Int32)6, m_wordCtrl.GetWord(2000009));
			tblHour.Add((Int32)7, m_wordCtrl.GetWord(2000010));
			tblHour.Add((Int32)8, m_wordCtrl.GetWord(2000011));
			tblHour.Add((Int32)9, m_wordCtrl.GetWord(2000012));
			tblHour.Add((Int32)10, m_wordCtrl.GetWord(2000013));
			tblHour.Add((Int32)11, m_wordCtrl.GetWord(2000014));
			tblHour.Add((Int32)12, m_wordCtrl.GetWord(2000015));
			tblHour.Add((Int32)13, m_wordCtrl.GetWord(2000016));
			tblHour.Add((Int32)14, m_wordCtrl.GetWord(2000017));
			tblHour.Add((Int32)15, m_wordCtrl.GetWord(2000018));
			tblHour.Add((Int32)16, m_wordCtrl.GetWord(2000019));
			tblHour.Add((Int32)17, m_wordCtrl.GetWord(2000020));
			tblHour.Add((Int32)18, m_wordCtrl.GetWord(2000021));
			tblHour.Add((Int32)19, m_wordCtrl.GetWord(2000022));
			tblHour.Add((Int32)20, m_wordCtrl.GetWord(2000023));
			tblHour.Add((Int32)21, m_wordCtrl.GetWord(2000024));
			tblHour.Add((Int32)22, m_wordCtrl.GetWord(2000025));
			tblHour.Add((Int32)23, m_wordCtrl.GetWord(2000026));
			tblHour.Add((Int32)24, m_wordCtrl.GetWord(2000027));
			tblHour.Add((Int32)25, m_wordCtrl.GetWord(2000028));
			tblHour.Add((Int32)26, m_wordCtrl.GetWord(2000029));
			tblHour.Add((Int32)27, m_wordCtrl.GetWord(2000030));
			tblHour.Add((Int32)28, m_wordCtrl.GetWord(2000031));
			tblHour.Add((Int32)29, m_wordCtrl.GetWord(2000032));
			tblHour.Add((Int32)30, m_wordCtrl.GetWord(2000033));
			tblHour.Add((Int32)31, m_wordCtrl.GetWord(2000034));
			tblHour.Add((Int32)32, m_wordCtrl.GetWord(2000035));
			tblHour.Add((Int32)33, m_wordCtrl.GetWord(2000036));
			tblHour.Add((Int32)34, m_wordCtrl.GetWord(2000037));
			tblHour.Add((Int32)35, m_wordCtrl.GetWord(2000038));
			tblHour.Add((Int32)36, m_wordCtrl.GetWord(2000039));
			tblHour.Add((Int32)37, m_wordCtrl.GetWord(2000040));
			tblHour.Add((Int32)38, m_wordCtrl.GetWord(2000041));
			tblHour.Add((Int32)39, m_wordCtrl.GetWord(2000042));

			// Only the keys 2, 3, 5, 10 and 20 exist. Any other stored value has no entry and gets
			// no text from this table.
			Hashtable tblMin = new Hashtable();
			tblMin.Add((Int32)2, m_wordCtrl.GetWord(2000105));	//2
			tblMin.Add((Int32)3, m_wordCtrl.GetWord(2000106));	//3
			tblMin.Add((Int32)5, m_wordCtrl.GetWord(2000108));	//5
			tblMin.Add((Int32)10, m_wordCtrl.GetWord(2000113));	//10
			tblMin.Add((Int32)20, m_wordCtrl.GetWord(2000123));	//20
			// Keys are not in order and are not continuous. Any value between the listed ones has
			// no entry.
			tblStrRecRate = new Hashtable();
			tblStrRecRate.Add((Int32)0, m_wordCtrl.GetWord(2000074));
			tblStrRecRate.Add((Int32)1, m_wordCtrl.GetWord(2000075));
			tblStrRecRate.Add((Int32)2, m_wordCtrl.GetWord(2000076));
			tblStrRecRate.Add((Int32)3, m_wordCtrl.GetWord(2000077));
			tblStrRecRate.Add((Int32)5, m_wordCtrl.GetWord(2000078));
			tblStrRecRate.Add((Int32)10, m_wordCtrl.GetWord(2000079));
			tblStrRecRate.Add((Int32)20, m_wordCtrl.GetWord(2000080));
			tblStrRecRate.Add((Int32)30, m_wordCtrl.GetWord(2000081));
			tblStrRecRate.Add((Int32)50, m_wordCtrl.GetWord(2000082));
			tblStrRecRate.Add((Int32)100, m_wordCtrl.GetWord(2000083));
			tblStrRecRate.Add((Int32)200, m_wordCtrl.GetWord(2000084));
			tblStrRecRate.Add((Int32)300, m_wordCtrl.GetWord(2000085));
			tblStrRecRate.Add((Int32)500, m_wordCtrl.GetWord(2000086));
			tblStrRecRate.Add((Int32)1000, m_wordCtrl.GetWord(2000087));
			tblStrRecRate.Add((Int32)1500, m_wordCtrl.GetWord(2000088));
			tblStrRecRate.Add((Int32)30000, m_wordCtrl.GetWord(2000089));
			tblStrRecRate.Add((Int32)40000, m_wordCtrl.GetWord(2000090));
			tblStrRecRate.Add((Int32)65535, m_wordCtrl.GetWord(2000091));
			// 40001 reuses the ON word, so it shows the same text as value 1 in the on/off table.
			tblStrRecRate.Add((Int32)40001, m_wordCtrl.GetWord(2000001)); //ON
			tblStrRecRate.Add((Int32)3000, m_wordCtrl.GetWord(2271106));
			tblStrRecRate.Add((Int32)6000, m_wordCtrl.GetWord(4200058)); //「分」
			tblStrRecRate.Add((Int32)2500, m_wordCtrl.GetWord(6000104));
			tblStrRecRate.Add((Int32)5000, m_wordCtrl.GetWord(6000105));

			// Keys 0 to 12 are all present, but 8 is added out of order. Its word number lies
			// between those of keys 2 and 3.
			Hashtable tblGraphKind = new Hashtable();
			tblGraphKind.Add((Int32)0, m_wordCtrl.GetWord(110000002)); //選択されていません
			tblGraphKind.Add((Int32)1, m_wordCtrl.GetWord(2000500)); //WALLPAPER1
			tblGraphKind.Add((Int32)2, m_wordCtrl.GetWord(2000501)); //WALLPAPER2
			tblGraphKind.Add((Int32)8, m_wordCtrl.GetWord(2000502)); //IMAGE><GRAPH WALLPAPER
			tblGraphKind.Add((Int32)3, m_wordCtrl.GetWord(2000503)); //SCREENSAVER1
			tblGraphKind.Add((Int32)4, m_wordCtrl.GetWord(2000504)); //SCREENSAVER2
			tblGraphKind.Add((Int32)5, m_wordCtrl.GetWord(2000507)); //MY PIC><SCREEN SAVER
			tblGraphKind.Add((Int32)6, m_wordCtrl.GetWord(2000505)); //IMAGE><SCREEN SAVER
			tblGraphKind.Add((Int32)7, m_wordCtrl.GetWord(2000506)); //HTML
			tblGraphKind.Add((Int32)9, m_wordCtrl.GetWord(2000508)); //HTTP
			tblGraphKind.Add((Int32)10, m_wordCtrl.GetWord(2000509)); //VIDEO
			tblGraphKind.Add((Int32)11, m_wordCtrl.GetWord(2000510)); //HTTP VIDEO
			tblGraphKind.Add((Int32)12, m_wordCtrl.GetWord(2000511)); //ONLINE UPDATE

			// Insertion order does not matter to a Hashtable, so keys added out of sequence here
			// (17, 18, 19, 20, 47 to 63 and others) behave the same as if sorted. Only the
			// key-to-word pairs count.
			Hashtable tblPublicInfo = new Hashtable();
			tblPublicInfo.Add((Int32)0, m_wordCtrl.GetWord(4200130));
			tblPublicInfo.Add((Int32)1, m_wordCtrl.GetWord(2001000));
			tblPublicInfo.Add((Int32)17, m_wordCtrl.GetWord(2001001));
			tblPublicInfo.Add((Int32)2, m_wordCtrl.GetWord(2001002));
			tblPublicInfo.Add((Int32)3, m_wordCtrl.GetWord(2001003));
			tblPublicInfo.Add((Int32)18, m_wordCtrl.GetWord(2001004));
			tblPublicInfo.Add((Int32)19, m_wordCtrl.GetWord(2001018));
			tblPublicInfo.Add((Int32)4, m_wordCtrl.GetWord(2001005));
			tblPublicInfo.Add((Int32)5, m_wordCtrl.GetWord(2001006));
			tblPublicInfo.Add((Int32)6, m_wordCtrl.GetWord(2001007));
			tblPublicInfo.Add((Int32)7, m_wordCtrl.GetWord(2001008));
			tblPublicInfo.Add((Int32)20, m_wordCtrl.GetWord(2001019));
			tblPublicInfo.Add((Int32)8, m_wordCtrl.GetWord(2001009));
			tblPublicInfo.Add((Int32)9, m_wordCtrl.GetWord(2001010));
			tblPublicInfo.Add((Int32)10, m_wordCtrl.GetWord(2001011));
			tblPublicInfo.Add((Int32)11, m_wordCtrl.GetWord(2001012));
			tblPublicInfo.Add((Int32)12, m_wordCtrl.GetWord(2001013));
			tblPublicInfo.Add((Int32)13, m_wordCtrl.GetWord(2001014));
			tblPublicInfo.Add((Int32)14, m_wordCtrl.GetWord(2001015));
			tblPublicInfo.Add((Int32)15, m_wordCtrl.GetWord(2001016));
			tblPublicInfo.Add((Int32)16, m_wordCtrl.GetWord(2001017));
			tblPublicInfo.Add((Int32)56, m_wordCtrl.GetWord(2001020));
			tblPublicInfo.Add((Int32)57, m_wordCtrl.GetWord(2001021));
			tblPublicInfo.Add((Int32)58, m_wordCtrl.GetWord(2001022));
			tblPublicInfo.Add((Int32)59, m_wordCtrl.GetWord(2001023));
			tblPublicInfo.Add((Int32)47, m_wordCtrl.GetWord(2001028));
			tblPublicInfo.Add((Int32)48, m_wordCtrl.GetWord(2001029));
			tblPublicInfo.Add((Int32)49, m_wordCtrl.GetWord(2001030));
			tblPublicInfo.Add((Int32)50, m_wordCtrl.GetWord(2001031));
			tblPublicInfo.Add((Int32)60, m_wordCtrl.GetWord(2001032));
			tblPublicInfo.Add((Int32)61, m_wordCtrl.GetWord(2001033));
			tblPublicInfo.Add((Int32)62, m_wordCtrl.GetWord(2001034));
			tblPublicInfo.Add((Int32)51, m_wordCtrl.GetWord(2001024));
			tblPublicInfo.Add((Int32)52, m_wordCtrl.GetWord(2001025));
			tblPublicInfo.Add((Int32)53, m_wordCtrl.GetWord(2001026));
			tblPublicInfo.Add((Int32)54, m_wordCtrl.GetWord(2001027));
			tblPublicInfo.Add((Int32)63, m_wordCtrl.GetWord(2001035));
			tblPublicInfo.Add((Int32)64, m_wordCtrl.GetWord(2001040));
			tblPublicInfo.Add((Int32)65, m_wordCtrl.GetWord(2001039));
			tblPublicInfo.Add((Int32)66, m_wordCtrl.GetWord(2001038));
			tblPublicInfo.Add((Int32)67, m_wordCtrl.GetWord(2001037));
			tblPublicInfo.Add((Int32)68, m_wordCtrl.GetWord(2001036));
			tblPublicInfo.Add((Int32)69, m_wordCtrl.GetWord(2001041));
			tblPublicInfo.Add((Int32)70, m_wordCtrl.GetWord(2001042));
			tblPublicInfo.Add((Int32)71, m_wordCtrl.GetWord(2001043));
			tblPublicInfo.Add((Int32)72, m_wordCtrl.GetWord(2001044));
			tblPublicInfo.Add((Int32)73, m_wordCtrl.GetWord(2001045));
			tblPublicInfo.Add((Int32)74, m_wordCtrl.GetWord(2001046));
			tblPublicInfo.Add((Int32)75, m_wordCtrl.GetWord(2001048));
			tblPublicInfo.Add((Int32)76, m_wordCtrl.GetWord(2001049));
			tblPublicInfo.Add((Int32)77, m_wordCtrl.GetWord(2001051));
			tblPublicInfo.Add((Int32)78, m_wordCtrl.GetWord(2001053));
			tblPublicInfo.Add((Int32)79, m_wordCtrl.GetWord(2001050));
			tblPublicInfo.Add((Int32)80, m_wordCtrl.GetWord(2001052));
			tblPublicInfo.Add((Int32)81, m_wordCtrl.GetWord(2001054));
			tblPublicInfo.Add((Int32)82, m_wordCtrl.GetWord(2001055));
			tblPublicInfo.Add((Int32)83, m_wordCtrl.GetWord(2001056));
			tblPublicInfo.Add((Int32)84, m_wordCtrl.GetWord(2001057));
			tblPublicInfo.Add((Int32)85, m_wordCtrl.GetWord(2001058));
			tblPublicInfo.Add((Int32)87, m_wordCtrl.GetWord(2001060));
			tblPublicInfo.Add((Int32)89, m_wordCtrl.GetWord(2001062));
			tblPublicInfo.Add((Int32)86, m_wordCtrl.GetWord(2001059));
			tblPublicInfo.Add((Int32)88, m_wordCtrl.GetWord(2001061));
			tblPublicInfo.Add((Int32)90, m_wordCtrl.GetWord(2001063));
			tblPublicInfo.Add((Int32)91, m_wordCtrl.GetWord(2001064));
			tblPublicInfo.Add((Int32)92, m_wordCtrl.GetWord(2001065));
			tblPublicInfo.Add((Int32)93, m_wordCtrl.GetWord(2001066));
			tblPublicInfo.Add((Int32)94, m_wordCtrl.GetWord(2001067));
			tblPublicInfo.Add((Int32)95, m_wordCtrl.GetWord(2001068));
			tblPublicInfo.Add((Int32)96, m_wordCtrl.GetWord(2001069));
			tblPublicInfo.Add((Int32)97, m_wordCtrl.GetWord(2001070));
			tblPublicInfo.Add((Int32)98, m_wordCtrl.GetWord(2001071));
			tblPublicInfo.Add((Int32)99, m_wordCtrl.GetWord(2001072));
			tblPublicInfo.Add((Int32)100, m_wordCtrl.GetWord(2001073));
			tblPublicInfo.Add((Int32)101, m_wordCtrl.GetWord(2001074));
			tblPublicInfo.Add((Int32)102, m_wordCtrl.GetWord(4200006));
			tblPublicInfo.Add((Int32)103, m_wordCtrl.GetWord(4200007));
			tblPublicInfo.Add((Int32)104, m_wordCtrl.GetWord(4200008));
			tblPublicInfo.Add((Int32)105, m_wordCtrl.GetWord(4200009));
			tblPublicInfo.Add((Int32)106, m_wordCtrl.GetWord(4200010));
			tblPublicInfo.Add((Int32)107, m_wordCtrl.GetWord(4200011));
			tblPublicInfo.Add((Int32)109, m_wordCtrl.GetWord(4200080));
			tblPublicInfo.Add((Int32)110, m_wordCtrl.GetWord(4200004));
			tblPublicInfo.Add((Int32)108, m_wordCtrl.GetWord(4200005));
			tblPublicInfo.Add((Int32)111, m_wordCtrl.GetWord(4200014));
			tblPublicInfo.Add((Int32)112, m_wordCtrl.GetWord(4200015));
			tblPublicInfo.Add((Int32)113, m_wordCtrl.GetWord(4200016));
			tblPublicInfo.Add((Int32)114, m_wordCtrl.GetWord(4200017));
			tblPublicInfo.Add((Int32)115, m_wordCtrl.GetWord(4200018));
			tblPublicInfo.Add((Int32)116, m_wordCtrl.GetWord(4200019));
			tblPublicInfo.Add((Int32)117, m_wordCtrl.GetWord(4200020));
			tblPublicInfo.Add((Int32)118, m_wordCtrl.GetWord(4200021));
			tblPublicInfo.Add((Int32)119, m_wordCtrl.GetWord(4200098));
			tblPublicInfo.Add((Int32)120, m_wordCtrl.GetWord(4200012));
			tblPublicInfo.Add((Int32)121, m_wordCtrl.GetWord(4200081)); //IMAGE/VIDEO (1)
			tblPublicInfo.Add((Int32)122, m_wordCtrl.GetWord(4200013)); //HTML(1)
			tblPublicInfo.Add((Int32)123, m_wordCtrl.GetWord(4200082)); // (2)
			tblPublicInfo.Add((Int32)124, m_wordCtrl.GetWord(4200099)); // (3)
			tblPublicInfo.Add((Int32)125, m_wordCtrl.GetWord(4200100)); // (4)
			tblPublicInfo.Add((Int32)126, m_wordCtrl.GetWord(4200114));
			tblPublicInfo.Add((Int32)127, m_wordCtrl.GetWord(4200115));
			tblPublicInfo.Add((Int32)128, m_wordCtrl.GetWord(4200131));
			tblPublicInfo.Add((Int32)129, m_wordCtrl.GetWord(4200132));
			tblPublicInfo.Add((Int32)130, m_wordCtrl.GetWord(4200133));
			tblPublicInfo.Add((Int32)131, m_wordCtrl.GetWord(4200134));
			tblPublicInfo.Add((Int32)133, m_wordCtrl.GetWord(4200135));
			tblPublicInfo.Add((Int32)134, m_wordCtrl.GetWord(4200117));
			tblPublicInfo.Add((Int32)132, m_wordCtrl.GetWord(4200116));
			tblPublicInfo.Add((Int32)136, m_wordCtrl.GetWord(4200140));
			tblPublicInfo.Add((Int32)137, m_wordCtrl.GetWord(4200141));
			tblPublicInfo.Add((Int32)138, m_wordCtrl.GetWord(4200142));
			tblPublicInfo.Add((Int32)139, m_wordCtrl.GetWord(4200143));
			tblPublicInfo.Add((Int32)140, m_wordCtrl.GetWord(4200144));
			tblPublicInfo.Add((Int32)141, m_wordCtrl.GetWord(4200145));
			tblPublicInfo.Add((Int32)142, m_wordCtrl.GetWord(4200146));
			tblPublicInfo.Add((Int32)143, m_wordCtrl.GetWord(4200147));
			tblPublicInfo.Add((Int32)144, m_wordCtrl.GetWord(4200148));
			tblPublicInfo.Add((Int32)145, m_wordCtrl.GetWord(4200149));
			tblPublicInfo.Add((Int32)146, m_wordCtrl.GetWord(4200150));
			tblPublicInfo.Add((Int32)147, m_wordCtrl.GetWord(4200151));
			tblPublicInfo.Add((Int32)148, m_wordCtrl.GetWord(4200152));
			tblPublicInfo.Add((Int32)149, m_wordCtrl.GetWord(4200153));
			tblPublicInfo.Add((Int32)150, m_wordCtrl.GetWord(4200154));
			tblPublicInfo.Add((Int32)151, m_wordCtrl.GetWord(4200155));
			tblPublicInfo.Add((Int32)152, m_wordCtrl.GetWord(4200156));
			tblPublicInfo.Add((Int32)153, m_wordCtrl.GetWord(4200157));
			tblPublicInfo.Add((Int32)154, m_wordCtrl.GetWord(4200158));
			tblPublicInfo.Add((Int32)155, m_wordCtrl.GetWord(4200159));
			tblPublicInfo.Add((Int32)156, m_wordCtrl.GetWord(4200160));
			tblPublicInfo.Add((Int32)157, m_wordCtrl.GetWord(4200161));
			tblPublicInfo.Add((Int32)158, m_wordCtrl.GetWord(4200162));
			tblPublicInfo.Add((Int32)159, m_wordCtrl.GetWord(4200163));
			tblPublicInfo.Add((Int32)160, m_wordCtrl.GetWord(4200164));
			// 161 reuses word 2001033, the same text already used for key 61. Both values display
			// identically.
			tblPublicInfo.Add((Int32)161, m_wordCtrl.GetWord(2001033));	//退室
			tblPublicInfo.Add((Int32)162, m_wordCtrl.GetWord(4200165));	//滞在日数
			tblPublicInfo.Add((Int32)163, m_wordCtrl.GetWord(4200166));	//選択項目
			tblPublicInfo.Add((Int32)164, m_wordCtrl.GetWord(4200167));	//セレクト
			tblPublicInfo.Add((Int32)165, m_wordCtrl.GetWord(4200168));	//ファンクション
			tblPublicInfo.Add((Int32)166, m_wordCtrl.GetWord(4200169));	//複合ファンクション
			tblPublicInfo.Add((Int32)167, m_wordCtrl.GetWord(4200170));	//複合変換
			tblPublicInfo.Add((Int32)168, m_wordCtrl.GetWord(4200180));	//外部アプリケーション
			tblPublicInfo.Add((Int32)21, m_wordCtrl.GetWord(2001500));
			tblPublicInfo.Add((Int32)22, m_wordCtrl.GetWord(2001501));
			tblPublicInfo.Add((Int32)23, m_wordCtrl.GetWord(2001502));
			tblPublicInfo.Add((Int32)24, m_wordCtrl.GetWord(2001503));
			tblPublicInfo.Add((Int32)25, m_wordCtrl.GetWord(2001504));
			tblPublicInfo.Add((Int32)26, m_wordCtrl.GetWord(2002000));
			tblPublicInfo.Add((Int32)27, m_wordCtrl.GetWord(2002001));
			tblPublicInfo.Add((Int32)28, m_wordCtrl.GetWord(2002002));
			tblPublicInfo.Add((Int32)29, m_wordCtrl.GetWord(2002003));
			tblPublicInfo.Add((Int32)55, m_wordCtrl.GetWord(2002004));
			tblPublicInfo.Add((Int32)30, m_wordCtrl.GetWord(2002300));
			tblPublicInfo.Add((Int32)31, m_wordCtrl.GetWord(2002301));
			tblPublicInfo.Add((Int32)32, m_wordCtrl.GetWord(2002302));
			tblPublicInfo.Add((Int32)33, m_wordCtrl.GetWord(2002303));
			tblPublicInfo.Add((Int32)34, m_wordCtrl.GetWord(2002304));
			tblPublicInfo.Add((Int32)35, m_wordCtrl.GetWord(2002305));
			tblPublicInfo.Add((Int32)36, m_wordCtrl.GetWord(2002306));
			tblPublicInfo.Add((Int32)37, m_wordCtrl.GetWord(2002307));
			tblPublicInfo.Add((Int32)38, m_wordCtrl.GetWord(2002308));
			tblPublicInfo.Add((Int32)39, m_wordCtrl.GetWord(2002309));
			tblPublicInfo.Add((Int32)40, m_wordCtrl.GetWord(2002310));
			tblPublicInfo.Add((Int32)41, m_wordCtrl.GetWord(2002311));
			tblPublicInfo.Add((Int32)42, m_wordCtrl.GetWord(2002312));
			tblPublicInfo.Add((Int32)43, m_wordCtrl.GetWord(2002313));
			tblPublicInfo.Add((Int32)44, m_wordCtrl.GetWord(2002314));
			tblPublicInfo.Add((Int32)45, m_wordCtrl.GetWord(2002315));
			tblPublicInfo.Add((Int32)46, m_wordCtrl.GetWord(2002316));
			tblPublicInfo.Add((Int32)169, m_wordCtrl.GetWord(4200200));
			tblPublicInfo.Add((Int32)170, m_wordCtrl.GetWord(4200201));
			tblPublicInfo.Add((Int32)171, m_wordCtrl.GetWord(4200202));
			tblPublicInfo.Add((Int32)172, m_wordCtrl.GetWord(4200203));
			tblPublicInfo.Add((Int32)173, m_wordCtrl.GetWord(4200204));
			tblPublicInfo.Add((Int32)174, m_wordCtrl.GetWord(4200205));
			tblPublicInfo.Add((Int32)175, m_wordCtrl.GetWord(4200206));
			tblPublicInfo.Add((Int32)176, m_wordCtrl.GetWord(4200207));
			tblPublicInfo.Add((Int32)177, m_wordCtrl.GetWord(4200208));
			tblPublicInfo.Add((Int32)178, m_wordCtrl.GetWord(4200209));
			tblPublicInfo.Add((Int32)179, m_wordCtrl.GetWord(4200210));
			tblPublicInfo.Add((Int32)180, m_wordCtrl.GetWord(4200211));
			tblPublicInfo.Add((Int32)181, m_wordCtrl.GetWord(4200212));
			tblPublicInfo.Add((Int32)182, m_wordCtrl.GetWord(4200213));
			tblPublicInfo.Add((Int32)183, m_wordCtrl.GetWord(4200214));
			tblPublicInfo.Add((Int32)184, m_wordCtrl.GetWord(4200215));
			tblPublicInfo.Add((Int32)185, m_wordCtrl.GetWord(4200216));
			tblPublicInfo.Add((Int32)186, m_wordCtrl.GetWord(4200217));
			tblPublicInfo.Add((Int32)187, m_wordCtrl.GetWord(4200218));
			tblPublicInfo.Add((Int32)188, m_wordCtrl.GetWord(4200219));
			tblPublicInfo.Add((Int32)189, m_wordCtrl.GetWord(4200220));
			tblPublicInfo.Add((Int32)190, m_wordCtrl.GetWord(4200221));
			tblPublicInfo.Add((Int32)191, m_wordCtrl.GetWord(4200222));
			tblPublicInfo.Add((Int32)192, m_wordCtrl.GetWord(4200223));
			tblPublicInfo.Add((Int32)193, m_wordCtrl.GetWord(4200224));
			tblPublicInfo.Add((Int32)194, m_wordCtrl.GetWord(4200225));
			tblPublicInfo.Add((Int32)195, m_wordCtrl.GetWord(4200226));
			tblPublicInfo.Add((Int32)196, m_wordCtrl.GetWord(4200227));
			tblPublicInfo.Add((Int32)197, m_wordCtrl.GetWord(4200228));
			tblPublicInfo.Add((Int32)198, m_wordCtrl.GetWord(4200229));
			tblPublicInfo.Add((Int32)199, m_wordCtrl.GetWord(4200230));
			tblPublicInfo.Add((Int32)200, m_wordCtrl.GetWord(4200231));
			tblPublicInfo.Add((Int32)201, m_wordCtrl.GetWord(4200232));
			tblPublicInfo.Add((Int32)202, m_wordCtrl.GetWord(4200233));
			tblPublicInfo.Add((Int32)203, m_wordCtrl.GetWord(4200234));
			tblPublicInfo.Add((Int32)204, m_wordCtrl.GetWord(4200235));
			tblPublicInfo.Add((Int32)205, m_wordCtrl.GetWord(4200236));
			tblPublicInfo.Add((Int32)206, m_wordCtrl.GetWord(4200237));
			tblPublicInfo.Add((Int32)207, m_wordCtrl.GetWord(4200238));
			tblPublicInfo.Add((Int32)208, m_wordCtrl.GetWord(6203236));
			tblPublicInfo.Add((Int32)209, m_wordCtrl.GetWord(6203237));
			tblPublicInfo.Add((Int32)210, m_wordCtrl.GetWord(6203238));
			tblPublicInfo.Add((Int32)211, m_wordCtrl.GetWord(6203239));	//スポーツゲームライブ
			tblPublicInfo.Add((Int32)212, m_wordCtrl.GetWord(6203240));
			// 999999 sits apart from the rest of the run and is added partway through it. Its
			// position in the code has no effect on lookups.
			tblPublicInfo.Add((Int32)999999, m_wordCtrl.GetWord(4000884));
			tblPublicInfo.Add((Int32)213, m_wordCtrl.GetWord(6203247));
			tblPublicInfo.Add((Int32)214, m_wordCtrl.GetWord(6203248));
			tblPublicInfo.Add((Int32)215, m_wordCtrl.GetWord(6203249));
			tblPublicInfo.Add((Int32)216, m_wordCtrl.GetWord(6203250));
			tblPublicInfo.Add((Int32)217, m_wordCtrl.GetWord(6203251));

			// Holds -1 for the not-selected text, then 0 to 59 as plain numbers. Key 99 is added
			// further down, after the other tables are built.
			Hashtable tblHour1 = new Hashtable();
			tblHour1.Add((Int32)(-1), m_wordCtrl.GetWord(110000002));
			// Keys 0 to 59 inclusive show without padding: 5 shows as "5".
			for (int i = 0; 60 > i; i++)
			{
				tblHour1.Add(i, i.ToString());
			}

			// Key 0 is the not-selected text, and keys 1 to 9 are listed values.
			Hashtable tblHour2 = new Hashtable();
			tblHour2.Add((Int32)0, m_wordCtrl.GetWord(110000002)); //選択されていません
			tblHour2.Add((Int32)1, m_wordCtrl.GetWord(2100001));
			tblHour2.Add((Int32)2, m_wordCtrl.GetWord(2100002));
			tblHour2.Add((Int32)3, m_wordCtrl.GetWord(2100003));
			tblHour2.Add((Int32)4, m_wordCtrl.GetWord(2100004));
			tblHour2.Add((Int32)5, m_wordCtrl.GetWord(2100005));
			tblHour2.Add((Int32)6, m_wordCtrl.GetWord(2100006));
			tblHour2.Add((Int32)7, m_wordCtrl.GetWord(2100007));
			tblHour2.Add((Int32)8, m_wordCtrl.GetWord(2100008));
			tblHour2.Add((Int32)9, m_wordCtrl.GetWord(2100248));

			Hashtable tblHour3 = new Hashtable();
			tblHour3.Add((Int32)0, m_wordCtrl.GetWord(2100009));
			tblHour3.Add((Int32)1, m_wordCtrl.GetWord(2100010));
			tblHour3.Add((Int32)2, m_wordCtrl.GetWord(2100011));
			tblHour3.Add((Int32)3, m_wordCtrl.GetWord(2100012));
			tblHour3.Add((Int32)4, m_wordCtrl.GetWord(2100013));

			Hashtable tblTuner = new Hashtable();
			tblTuner.Add((Int32)0, m_wordCtrl.GetWord(2100014));

			Hashtable tblACH = new Hashtable();
			tblACH.Add((Int32)0, m_wordCtrl.GetWord(2100015));
			tblACH.Add((Int32)1, m_wordCtrl.GetWord(2100016));
			tblACH.Add((Int32)2, m_wordCtrl.GetWord(2100017));
			tblACH.Add((Int32)3, m_wordCtrl.GetWord(2100018));
			tblACH.Add((Int32)4, m_wordCtrl.GetWord(2100019));
			tblACH.Add((Int32)5, m_wordCtrl.GetWord(2100020));
			tblACH.Add((Int32)6, m_wordCtrl.GetWord(2100021));
			tblACH.Add((Int32)7, m_wordCtrl.GetWord(2100022));
			tblACH.Add((Int32)8, m_wordCtrl.GetWord(2100023));
			tblACH.Add((Int32)9, m_wordCtrl.GetWord(2100024));
			tblACH.Add((Int32)10, m_wordCtrl.GetWord(2100025));
			tblACH.Add((Int32)11, m_wordCtrl.GetWord(2100026));
			tblACH.Add((Int32)12, m_wordCtrl.GetWord(2100027));
			tblACH.Add((Int32)13, m_wordCtrl.GetWord(2100028));
			tblACH.Add((Int32)14, m_wordCtrl.GetWord(2100029));
			tblACH.Add((Int32)15, m_wordCtrl.GetWord(2100030));

			Hashtable tblRFCH = new Hashtable();
			tblRFCH.Add((Int32)0, m_wordCtrl.GetWord(2100031));
			tblRFCH.Add((Int32)1, m_wordCtrl.GetWord(2100032));
			tblRFCH.Add((Int32)2, m_wordCtrl.GetWord(2100033));
			tblRFCH.Add((Int32)3, m_wordCtrl.GetWord(2100034));
			tblRFCH.Add((Int32)4, m_wordCtrl.GetWord(2100035));
			tblRFCH.Add((Int32)5, m_wordCtrl.GetWord(2100036));
			tblRFCH.Add((Int32)6, m_wordCtrl.GetWord(2100037));
			tblRFCH.Add((Int32)7, m_wordCtrl.GetWord(2100038));

			Hashtable tblBaudRate = new Hashtable();
			tblBaudRate.Add((Int32)0, m_wordCtrl.GetWord(2100500));
			tblBaudRate.Add((Int32)1, m_wordCtrl.GetWord(2100501));
			tblBaudRate.Add((Int32)2, m_wordCtrl.GetWord(2100502));
			tblBaudRate.Add((Int32)3, m_wordCtrl.GetWord(2100503));
			tblBaudRate.Add((Int32)4, m_wordCtrl.GetWord(2100504));
			tblBaudRate.Add((Int32)5, m_wordCtrl.GetWord(2100505));
			tblBaudRate.Add((Int32)6, m_wordCtrl.GetWord(2100506));
			tblBaudRate.Add((Int32)7, m_wordCtrl.GetWord(2100507));
			tblBaudRate.Add((Int32)8, m_wordCtrl.GetWord(2100509));
			tblBaudRate.Add((Int32)9, m_wordCtrl.GetWord(2100511));
			tblBaudRate.Add((Int32)10, m_wordCtrl.GetWord(2100512));
			tblBaudRate.Add((Int32)11, m_wordCtrl.GetWord(2100513));

			// Besides 99 for not-selected, the listed keys run 1 to 9 and key 0 is absent.
			Hashtable tblCarrier = new Hashtable();
			tblCarrier.Add((Int32)1, m_wordCtrl.GetWord(2100051));
			tblCarrier.Add((Int32)2, m_wordCtrl.GetWord(2100052));
			tblCarrier.Add((Int32)3, m_wordCtrl.GetWord(2100053));
			tblCarrier.Add((Int32)4, m_wordCtrl.GetWord(2100054));
			tblCarrier.Add((Int32)5, m_wordCtrl.GetWord(2100055));
			tblCarrier.Add((Int32)6, m_wordCtrl.GetWord(2100056));
			tblCarrier.Add((Int32)7, m_wordCtrl.GetWord(2100057));
			tblCarrier.Add((Int32)8, m_wordCtrl.GetWord(2100058));
			tblCarrier.Add((Int32)9, m_wordCtrl.GetWord(2100059));
			tblCarrier.Add((Int32)99, m_wordCtrl.GetWord(110000002));

			Hashtable tblTransmit = new Hashtable();
			tblTransmit.Add((Int32)0, m_wordCtrl.GetWord(2100060));
			tblTransmit.Add((Int32)1, m_wordCtrl.GetWord(2100061));

			Hashtable tblPCParam = new Hashtable();
			tblPCParam.Add((Int32)0, m_wordCtrl.GetWord(2100103));
			tblPCParam.Add((Int32)1, m_wordCtrl.GetWord(2100104));
			tblPCParam.Add((Int32)2, m_wordCtrl.GetWord(2100105));

			Hashtable tblAutoExec = new Hashtable();
			tblAutoExec.Add((Int32)0, m_wordCtrl.GetWord(2100106));
			tblAutoExec.Add((Int32)1, m_wordCtrl.GetWord(2100107));
			tblAutoExec.Add((Int32)2, m_wordCtrl.GetWord(2100108));
			tblAutoExec.Add((Int32)3, m_wordCtrl.GetWord(2100109));
			tblAutoExec.Add((Int32)4, m_wordCtrl.GetWord(2100110));

			Hashtable tblColor = new Hashtable();
			tblColor.Add((Int32)0, m_wordCtrl.GetWord(2100111));
			tblColor.Add((Int32)1, m_wordCtrl.GetWord(2100112));
			tblColor.Add((Int32)2, m_wordCtrl.GetWord(2100113));
			tblColor.Add((Int32)3, m_wordCtrl.GetWord(2100114));
			tblColor.Add((Int32)4, m_wordCtrl.GetWord(2100115));

			Hashtable tblFixed = new Hashtable();
			tblFixed.Add((Int32)0, m_wordCtrl.GetWord(2100116));
			tblFixed.Add((Int32)1, m_wordCtrl.GetWord(2100117));

			Hashtable tblRFType = new Hashtable();
			tblRFType.Add((Int32)0, m_wordCtrl.GetWord(2100118));
			tblRFType.Add((Int32)1, m_wordCtrl.GetWord(2100119));

			Hashtable tblInternal = new Hashtable();
			tblInternal.Add((Int32)0, m_wordCtrl.GetWord(2100120));
			tblInternal.Add((Int32)1, m_wordCtrl.GetWord(2100121));

			Hashtable tblMessage = new Hashtable();
			tblMessage.Add((Int32)0, m_wordCtrl.GetWord(2100122));
			tblMessage.Add((Int32)1, m_wordCtrl.GetWord(2100123));
			tblMessage.Add((Int32)2, m_wordCtrl.GetWord(2100124));
			tblMessage.Add((Int32)3, m_wordCtrl.GetWord(2100125));
			tblMessage.Add((Int32)4, m_wordCtrl.GetWord(2100126));
			tblMessage.Add((Int32)5, m_wordCtrl.GetWord(2100127));
			tblMessage.Add((Int32)6, m_wordCtrl.GetWord(2100128));
			tblMessage.Add((Int32)7, m_wordCtrl.GetWord(2100129));

			Hashtable tblVirtualKey = new Hashtable();
			tblVirtualKey.Add((Int32)0, m_wordCtrl.GetWord(2100300));	//KEY 01
			tblVirtualKey.Add((Int32)1, m_wordCtrl.GetWord(2100301));	//KEY 02
			tblVirtualKey.Add((Int32)2, m_wordCtrl.GetWord(2100302));	//KEY 03
			tblVirtualKey.Add((Int32)3, m_wordCtrl.GetWord(2100303));	//KEY 04
			tblVirtualKey.Add((Int32)4, m_wordCtrl.GetWord(2100304));	//KEY 05

			Hashtable tblPlaylistType = new Hashtable();
			tblPlaylistType.Add((Int32)0, m_wordCtrl.GetWord(4000903));
			tblPlaylistType.Add((Int32)1, m_wordCtrl.GetWord(4000904));
			tblPlaylistType.Add((Int32)2, m_wordCtrl.GetWord(4000905));
			tblPlaylistType.Add((Int32)3, m_wordCtrl.GetWord(4000906));
			tblPlaylistType.Add((Int32)4, m_wordCtrl.GetWord(4000907));

			Hashtable tblPlaylistInterval = new Hashtable();
			tblPlaylistInterval.Add((Int32)12, m_wordCtrl.GetWord(2100133));	//12時
			tblPlaylistInterval.Add((Int32)24, m_wordCtrl.GetWord(2100134));	//24時

			Hashtable tblWeekDays = new Hashtable();
			tblWeekDays.Add((Int32)0, m_wordCtrl.GetWord(2100135));
			tblWeekDays.Add((Int32)1, m_wordCtrl.GetWord(2100136));
			tblWeekDays.Add((Int32)2, m_wordCtrl.GetWord(2100137));
			tblWeekDays.Add((Int32)3, m_wordCtrl.GetWord(2100138));
			tblWeekDays.Add((Int32)4, m_wordCtrl.GetWord(2100139));
			tblWeekDays.Add((Int32)5, m_wordCtrl.GetWord(2100140));
			tblWeekDays.Add((Int32)6, m_wordCtrl.GetWord(2100141));
			tblWeekDays.Add((Int32)7, m_wordCtrl.GetWord(2100142));
			tblWeekDays.Add((Int32)8, m_wordCtrl.GetWord(2100143));
			tblWeekDays.Add((Int32)9, m_wordCtrl.GetWord(2100144));
			tblWeekDays.Add((Int32)10, m_wordCtrl.GetWord(2100145));
			tblWeekDays.Add((Int32)11, m_wordCtrl.GetWord(2100146));
			tblWeekDays.Add((Int32)12, m_wordCtrl.GetWord(2100147));
			tblWeekDays.Add((Int32)13, m_wordCtrl.GetWord(2100148));
			tblWeekDays.Add((Int32)14, m_wordCtrl.GetWord(2100149));
			tblWeekDays.Add((Int32)15, m_wordCtrl.GetWord(2100150));
			tblWeekDays.Add((Int32)16, m_wordCtrl.GetWord(2100151));
			tblWeekDays.Add((Int32)17, m_wordCtrl.GetWord(2100152));
			tblWeekDays.Add((Int32)18, m_wordCtrl.GetWord(2100153));
			tblWeekDays.Add((Int32)19, m_wordCtrl.GetWord(2100154));
			tblWeekDays.Add((Int32)20, m_wordCtrl.GetWord(2100155));
			tblWeekDays.Add((Int32)21, m_wordCtrl.GetWord(2100156));
			tblWeekDays.Add((Int32)22, m_wordCtrl.GetWord(2100157));
			tblWeekDays.Add((Int32)23, m_wordCtrl.GetWord(2100158));
			tblWeekDays.Add((Int32)24, m_wordCtrl.GetWord(2100159));
			tblWeekDays.Add((Int32)25, m_wordCtrl.GetWord(2100160));
			tblWeekDays.Add((Int32)26, m_wordCtrl.GetWord(2100161));
			tblWeekDays.Add((Int32)27, m_wordCtrl.GetWord(2100162));
			tblWeekDays.Add((Int32)28, m_wordCtrl.GetWord(2100163));
			tblWeekDays.Add((Int32)29, m_wordCtrl.GetWord(2100164));
			tblWeekDays.Add((Int32)30, m_wordCtrl.GetWord(2100165));
			tblWeekDays.Add((Int32)31, m_wordCtrl.GetWord(2100166));
			tblWeekDays.Add((Int32)32, m_wordCtrl.GetWord(2100167));

			Hashtable tblStartUp = new Hashtable();
			tblStartUp.Add((Int32)0, m_wordCtrl.GetWord(2100168));
			tblStartUp.Add((Int32)1, m_wordCtrl.GetWord(2100169));
			tblStartUp.Add((Int32)2, m_wordCtrl.GetWord(2100170));

			Hashtable tblShutDown = new Hashtable();
			tblShutDown.Add((Int32)0, m_wordCtrl.GetWord(2100171));
			tblShutDown.Add((Int32)1, m_wordCtrl.GetWord(2100172));
			tblShutDown.Add((Int32)2, m_wordCtrl.GetWord(2100173));

			Hashtable tblIdlingJumpMode = new Hashtable();
			tblIdlingJumpMode.Add((Int32)0, m_wordCtrl.GetWord(2100174));
			tblIdlingJumpMode.Add((Int32)1, m_wordCtrl.GetWord(2100175));
			tblIdlingJumpMode.Add((Int32)2, m_wordCtrl.GetWord(2100176));
			tblIdlingJumpMode.Add((Int32)3, m_wordCtrl.GetWord(2100177));

			Hashtable tblMultiChannelKey = new Hashtable();
			tblMultiChannelKey.Add((Int32)0, m_wordCtrl.GetWord(2100178));
			tblMultiChannelKey.Add((Int32)1, m_wordCtrl.GetWord(2100179));
			tblMultiChannelKey.Add((Int32)2, m_wordCtrl.GetWord(2100180));

			Hashtable tblUseSchedulePlay = new Hashtable();
			tblUseSchedulePlay.Add((Int32)0, m_wordCtrl.GetWord(2100181));
			tblUseSchedulePlay.Add((Int32)1, m_wordCtrl.GetWord(2100182));

			Hashtable tblWhitePanelMode = new Hashtable();
			tblWhitePanelMode.Add((Int32)0, m_wordCtrl.GetWord(6200500));
			tblWhitePanelMode.Add((Int32)1, m_wordCtrl.GetWord(6200501));
			tblWhitePanelMode.Add((Int32)2, m_wordCtrl.GetWord(6200502));

			Hashtable tblOSDStartedMode = new Hashtable();
			tblOSDStartedMode.Add((Int32)0, m_wordCtrl.GetWord(2100186));
			tblOSDStartedMode.Add((Int32)1, m_wordCtrl.GetWord(2100187));

			Hashtable tblBackColor = new Hashtable();
			tblBackColor.Add((Int32)0, m_wordCtrl.GetWord(2100188));
			tblBackColor.Add((Int32)1, m_wordCtrl.GetWord(2100189));
			tblBackColor.Add((Int32)2, m_wordCtrl.GetWord(2100190));
			tblBackColor.Add((Int32)3, m_wordCtrl.GetWord(2100191));
			tblBackColor.Add((Int32)4, m_wordCtrl.GetWord(2100192));
			tblBackColor.Add((Int32)5, m_wordCtrl.GetWord(2100193));
			tblBackColor.Add((Int32)6, m_wordCtrl.GetWord(2100194));
			tblBackColor.Add((Int32)7, m_wordCtrl.GetWord(2100195));
			tblBackColor.Add((Int32)8, m_wordCtrl.GetWord(2100196));
			tblBackColor.Add((Int32)9, m_wordCtrl.GetWord(2100197));
			tblBackColor.Add((Int32)10, m_wordCtrl.GetWord(2100198));

			Hashtable tblMultiChannelDetection = new Hashtable();
			tblMultiChannelDetection.Add((Int32)0, m_wordCtrl.GetWord(2100199));
			tblMultiChannelDetection.Add((Int32)1, m_wordCtrl.GetWord(2100200));
			tblMultiChannelDetection.Add((Int32)2, m_wordCtrl.GetWord(2100201));
			tblMultiChannelDetection.Add((Int32)3, m_wordCtrl.GetWord(2100202));
			tblMultiChannelDetection.Add((Int32)4, m_wordCtrl.GetWord(2100203));
			tblMultiChannelDetection.Add((Int32)5, m_wordCtrl.GetWord(2100204));
			tblMultiChannelDetection.Add((Int32)6, m_wordCtrl.GetWord(2100205));
			tblMultiChannelDetection.Add((Int32)7, m_wordCtrl.GetWord(2100206));
			tblMultiChannelDetection.Add((Int32)8, m_wordCtrl.GetWord(2100207));
			tblMultiChannelDetection.Add((Int32)9, m_wordCtrl.GetWord(2100208));
			tblMultiChannelDetection.Add((Int32)10, m_wordCtrl.GetWord(2100209));
			tblMultiChannelDetection.Add((Int32)11, m_wordCtrl.GetWord(2100210));
			tblMultiChannelDetection.Add((Int32)12, m_wordCtrl.GetWord(2100211));
			// Keys 13 to 18 read words 2100213 to 2100218, and key 19 takes 2100212. The key and
			// word numbers therefore do not rise together here.
			tblMultiChannelDetection.Add((Int32)13, m_wordCtrl.GetWord(2100213));
			tblMultiChannelDetection.Add((Int32)14, m_wordCtrl.GetWord(2100214));
			tblMultiChannelDetection.Add((Int32)15, m_wordCtrl.GetWord(2100215));
			tblMultiChannelDetection.Add((Int32)16, m_wordCtrl.GetWord(2100216));
			tblMultiChannelDetection.Add((Int32)17, m_wordCtrl.GetWord(2100217));
			tblMultiChannelDetection.Add((Int32)18, m_wordCtrl.GetWord(2100218));
			tblMultiChannelDetection.Add((Int32)19, m_wordCtrl.GetWord(2100212));

			Hashtable tblKeyLock = new Hashtable();
			tblKeyLock.Add((Int32)0, m_wordCtrl.GetWord(110000002));
			tblKeyLock.Add((Int32)1, m_wordCtrl.GetWord(2100219));
			tblKeyLock.Add((Int32)2, m_wordCtrl.GetWord(2100220));
			tblKeyLock.Add((Int32)3, m_wordCtrl.GetWord(2100221));
			tblKeyLock.Add((Int32)4, m_wordCtrl.GetWord(2100222));
			tblKeyLock.Add((Int32)5, m_wordCtrl.GetWord(2100223));
			tblKeyLock.Add((Int32)6, m_wordCtrl.GetWord(2100224));
			tblKeyLock.Add((Int32)7, m_wordCtrl.GetWord(2100225));
			tblKeyLock.Add((Int32)8, m_wordCtrl.GetWord(2100226));

			Hashtable tblHotelChannelSetting = new Hashtable();
			tblHotelChannelSetting.Add((Int32)0, m_wordCtrl.GetWord(2100227));
			tblHotelChannelSetting.Add((Int32)1, m_wordCtrl.GetWord(2100228));

			Hashtable tblChannelInfoDisplay = new Hashtable();
			tblChannelInfoDisplay.Add((Int32)0, m_wordCtrl.GetWord(2100229));
			tblChannelInfoDisplay.Add((Int32)1, m_wordCtrl.GetWord(2100230));

			Hashtable tblNoSignalDetection = new Hashtable();
			tblNoSignalDetection.Add((Int32)0, m_wordCtrl.GetWord(2100231));
			tblNoSignalDetection.Add((Int32)1, m_wordCtrl.GetWord(2100232));

			// Both keys 0 and 1 exist. Their insertion order has no effect.
			Hashtable tblMenuDisplayEffect = new Hashtable();
			tblMenuDisplayEffect.Add((Int32)1, m_wordCtrl.GetWord(2100233));
			tblMenuDisplayEffect.Add((Int32)0, m_wordCtrl.GetWord(2100234));

			Hashtable tblFixedChannelSet = new Hashtable();
			tblFixedChannelSet.Add((Int32)0, m_wordCtrl.GetWord(2100235));
			tblFixedChannelSet.Add((Int32)1, m_wordCtrl.GetWord(2100236));

			Hashtable tblQuickStart = new Hashtable();
			tblQuickStart.Add((Int32)0, m_wordCtrl.GetWord(2100237));
			tblQuickStart.Add((Int32)1, m_wordCtrl.GetWord(2100238));
			// Key 2 is the not-selected text, not a third option.
			tblQuickStart.Add((Int32)2, m_wordCtrl.GetWord(110000002));

			// Adding to tblHour1 here still affects every property that is registered with it
			// below, because the same instance is registered. -1 and 99 now both show the
			// not-selected text.
			tblHour1.Add((Int32)(99), m_wordCtrl.GetWord(110000002));

			// 99 is the not-selected text. Years 2008 to 2037 inclusive give 30 entries, shown as
			// the plain number. A year outside that range has no text.
			Hashtable tblYear = new Hashtable();
			tblYear.Add((Int32)99, m_wordCtrl.GetWord(110000002));
			for (int i = 2008; i <= 2037; i++)
			{
				tblYear.Add(i, i.ToString());
			}
			// 99 is the not-selected text. Values 0 to 59 are padded to two digits, so 5 shows as
			// "05" and 45 as "45".
			Hashtable tblDateHour = new Hashtable();
			tblDateHour.Add((Int32)99, m_wordCtrl.GetWord(110000002));
			for (int i = 0; 60 > i; i++)
			{
				tblDateHour.Add(i, i.ToString("00"));
			}
			Hashtable tblHotelChannelKind = new Hashtable();
			tblHotelChannelKind.Add((Int32)1, m_wordCtrl.GetWord(2100239));
			tblHotelChannelKind.Add((Int32)2, m_wordCtrl.GetWord(2100240));
			tblHotelChannelKind.Add((Int32)3, m_wordCtrl.GetWord(2100241));
			tblHotelChannelKind.Add((Int32)4, m_wordCtrl.GetWord(2100242));
			tblHotelChannelKind.Add((Int32)5, m_wordCtrl.GetWord(2100243));
			tblHotelChannelKind.Add((Int32)6, m_wordCtrl.GetWord(2100244));
			tblHotelChannelKind.Add((Int32)7, m_wordCtrl.GetWord(2100245));
			tblHotelChannelKind.Add((Int32)8, m_wordCtrl.GetWord(2100246));
			tblHotelChannelKind.Add((Int32)9, m_wordCtrl.GetWord(2100247));
			tblHotelChannelKind.Add((Int32)99, m_wordCtrl.GetWord(110000002));

			Hashtable tblCategoryStartUp = new Hashtable();
			tblCategoryStartUp.Add((Int32)1, m_wordCtrl.GetWord(4000732));
			tblCategoryStartUp.Add((Int32)2, m_wordCtrl.GetWord(4000733));
			tblCategoryStartUp.Add((Int32)3, m_wordCtrl.GetWord(4000734));
			tblCategoryStartUp.Add((Int32)4, m_wordCtrl.GetWord(4000735));
			tblCategoryStartUp.Add((Int32)5, m_wordCtrl.GetWord(4000736));
			tblCategoryStartUp.Add((Int32)6, m_wordCtrl.GetWord(4000737));
			tblCategoryStartUp.Add((Int32)7, m_wordCtrl.GetWord(4000738));
			tblCategoryStartUp.Add((Int32)8, m_wordCtrl.GetWord(4000739));
			tblCategoryStartUp.Add((Int32)9, m_wordCtrl.GetWord(4000740));
			tblCategoryStartUp.Add((Int32)10, m_wordCtrl.GetWord(4000741));
			tblCategoryStartUp.Add((Int32)11, m_wordCtrl.GetWord(4000742));
			tblCategoryStartUp.Add((Int32)12, m_wordCtrl.GetWord(4000743));
			tblCategoryStartUp.Add((Int32)99, m_wordCtrl.GetWord(110000002));

			// Only keys 1 to 5 and 99 exist. 0 has no entry.
			Hashtable tblAutoScan = new Hashtable();
			tblAutoScan.Add((Int32)1, m_wordCtrl.GetWord(4110003));
			tblAutoScan.Add((Int32)2, m_wordCtrl.GetWord(4110004));
			tblAutoScan.Add((Int32)3, m_wordCtrl.GetWord(4110005));
			tblAutoScan.Add((Int32)4, m_wordCtrl.GetWord(4110006));
			tblAutoScan.Add((Int32)5, m_wordCtrl.GetWord(4110007));
			tblAutoScan.Add((Int32)99, m_wordCtrl.GetWord(110000002));

			// Maps a property number to its value table. Many numbers share one instance, and a
			// property number missing here has no table at all.
			m_tblStrings = new Hashtable();
			m_tblStrings.Add((Int32)9, m_tblStrOnOff);
			m_tblStrings.Add((Int32)10, m_tblStrOnOff);
			m_tblStrings.Add((Int32)12, tblHour2);
			m_tblStrings.Add((Int32)13, tblHour3);
			m_tblStrings.Add((Int32)14, tblHour);
			m_tblStrings.Add((Int32)15, tblHour);
			m_tblStrings.Add((Int32)16, tblMessage);
			m_tblStrings.Add((Int32)17, m_tblStrOnOff);
			m_tblStrings.Add((Int32)18, m_tblStrOnOff);
			m_tblStrings.Add((Int32)20, tblVirtualKey);
			m_tblStrings.Add((Int32)21, tblPlaylistType);
			m_tblStrings.Add((Int32)22, tblPlaylistInterval);
			m_tblStrings.Add((Int32)23, tblWeekDays);
			m_tblStrings.Add((Int32)24, tblStartUp);
			// Properties 25, 28 to 30, 33 to 35 and others all share tblHour1 and so all accept -1
			// and 99.
			m_tblStrings.Add((Int32)25, tblHour1);
			m_tblStrings.Add((Int32)26, tblShutDown);
			m_tblStrings.Add((Int32)27, tblYear);
			m_tblStrings.Add((Int32)28, tblHour1);
			m_tblStrings.Add((Int32)29, tblHour1);
			m_tblStrings.Add((Int32)30, tblHour1);
			m_tblStrings.Add((Int32)31, tblDateHour);
			m_tblStrings.Add((Int32)32, tblYear);
			m_tblStrings.Add((Int32)33, tblHour1);
			m_tblStrings.Add((Int32)34, tblHour1);
			m_tblStrings.Add((Int32)35, tblHour1);
			m_tblStrings.Add((Int32)36, tblDateHour);
			m_tblStrings.Add((Int32)42, tblCategoryStartUp);
			m_tblStrings.Add((Int32)43, tblAutoScan);
			m_tblStrings.Add((Int32)44, tblHotelChannelKind);
			m_tblStrings.Add((Int32)45, tblNoSignalDetection);
			m_tblStrings.Add((Int32)46, m_tblStrOnOff);
			// 56, 58, 132, 135, 137, 138, 141, 145 and 432 all share tblStrRecRate.
			m_tblStrings.Add((Int32)56, tblStrRecRate);
			m_tblStrings.Add((Int32)57, m_tblStrOnOff);
			m_tblStrings.Add((Int32)58, tblStrRecRate);
			m_tblStrings.Add((Int32)61, tblHour);
			m_tblStrings.Add((Int32)62, tblHour);
			m_tblStrings.Add((Int32)74, m_tblStrOnOff);
			m_tblStrings.Add((Int32)108, tblCarrier);
			m_tblStrings.Add((Int32)109, tblHour1);
			m_tblStrings.Add((Int32)110, tblDateHour);
			m_tblStrings.Add((Int32)111, tblHour1);
			m_tblStrings.Add((Int32)112, tblDateHour);
			m_tblStrings.Add((Int32)116, tblRFCH);
			m_tblStrings.Add((Int32)117, m_tblStrOnOff);
			m_tblStrings.Add((Int32)118, m_tblStrOnOff);
			m_tblStrings.Add((Int32)119, m_tblStrOnOff);
			m_tblStrings.Add((Int32)120, m_tblStrOnOff);
			m_tblStrings.Add((Int32)121, m_tblStrOnOff);
			m_tblStrings.Add((Int32)122, m_tblStrOnOff);
			m_tblStrings.Add((Int32)123, m_tblStrOnOff);
			m_tblStrings.Add((Int32)124, m_tblStrOnOff);
			m_tblStrings.Add((Int32)126, tblHotelChannelKind);
			m_tblStrings.Add((Int32)129, tblRFCH);
			m_tblStrings.Add((Int32)132, tblStrRecRate);
			m_tblStrings.Add((Int32)133, m_tblStrOnOff);
			m_tblStrings.Add((Int32)135, tblStrRecRate);
			m_tblStrings.Add((Int32)137, tblStrRecRate);
			m_tblStrings.Add((Int32)138, tblStrRecRate);
			m_tblStrings.Add((Int32)141, tblStrRecRate);
			m_tblStrings.Add((Int32)144, m_tblStrOnOff);
			m_tblStrings.Add((Int32)145, tblStrRecRate);
			m_tblStrings.Add((Int32)149, tblHour1);
			m_tblStrings.Add((Int32)150, tblHour1);
			m_tblStrings.Add((Int32)152, tblCarrier);
			m_tblStrings.Add((Int32)190, tblUseSchedulePlay);
			m_tblStrings.Add((Int32)192, tblPublicInfo);
			m_tblStrings.Add((Int32)193, tblGraphKind);
			m_tblStrings.Add((Int32)196, tblKeyLock);
			m_tblStrings.Add((Int32)200, tblWeekDays);
			m_tblStrings.Add((Int32)205, tblTransmit);
			m_tblStrings.Add((Int32)209, tblHour);
			m_tblStrings.Add((Int32)212, tblMin);
			m_tblStrings.Add((Int32)214, m_tblStrOnOff);
			m_tblStrings.Add((Int32)216, tblHotelChannelSetting);
			m_tblStrings.Add((Int32)217, tblColor);
			m_tblStrings.Add((Int32)218, tblHour1);
			m_tblStrings.Add((Int32)219, tblChannelInfoDisplay);
			m_tblStrings.Add((Int32)223, tblFixed);
			m_tblStrings.Add((Int32)225, tblRFType);
			m_tblStrings.Add((Int32)227, tblInternal);
			m_tblStrings.Add((Int32)228, m_tblStrOnOff);
			m_tblStrings.Add((Int32)231, tblHour);
			m_tblStrings.Add((Int32)232, tblHour);
			m_tblStrings.Add((Int32)233, m_tblStrOnOff);
			m_tblStrings.Add((Int32)234, tblMenuDisplayEffect);
			m_tblStrings.Add((Int32)238, tblMultiChannelKey);
			m_tblStrings.Add((Int32)242, m_tblStrOnOff);
			m_tblStrings.Add((Int32)243, m_tblStrOnOff);
			m_tblStrings.Add((Int32)246, m_tblStrOnOff);
			m_tblStrings.Add((Int32)247, m_tblStrOnOff);
			m_tblStrings.Add((Int32)251, m_tblStrOnOff);
			m_tblStrings.Add((Int32)252, tblBaudRate);
			m_tblStrings.Add((Int32)253, tblFixedChannelSet);
			m_tblStrings.Add((Int32)256, m_tblStrOnOff);
			m_tblStrings.Add((Int32)260, m_tblStrOnOff);
			m_tblStrings.Add((Int32)264, m_tblStrOnOff);
			m_tblStrings.Add((Int32)268, m_tblStrOnOff);
			m_tblStrings.Add((Int32)276, tblPCParam);
			m_tblStrings.Add((Int32)281, m_tblStrOnOff);
			m_tblStrings.Add((Int32)284, m_tblStrOnOff);
			m_tblStrings.Add((Int32)288, m_tblStrOnOff);
			m_tblStrings.Add((Int32)292, m_tblStrOnOff);
			m_tblStrings.Add((Int32)298, m_tblStrOnOff);
			m_tblStrings.Add((Int32)301, tblAutoExec);
			m_tblStrings.Add((Int32)308, tblHour1);
			m_tblStrings.Add((Int32)332, m_tblStrOnOff);
			m_tblStrings.Add((Int32)333, m_tblStrOnOff);
			m_tblStrings.Add((Int32)341, tblIdlingJumpMode);
			m_tblStrings.Add((Int32)342, tblTuner);
			m_tblStrings.Add((Int32)344, tblQuickStart);
			m_tblStrings.Add((Int32)345, m_tblStrOnOff);
			m_tblStrings.Add((Int32)346, m_tblStrOnOff);
			m_tblStrings.Add((Int32)354, tblIdlingJumpMode);
			m_tblStrings.Add((Int32)355, tblACH);
			m_tblStrings.Add((Int32)357, tblQuickStart);
			m_tblStrings.Add((Int32)358, m_tblStrOnOff);
			m_tblStrings.Add((Int32)359, m_tblStrOnOff);
			m_tblStrings.Add((Int32)366, tblIdlingJumpMode);
			m_tblStrings.Add((Int32)367, tblACH);
			m_tblStrings.Add((Int32)369, tblQuickStart);
			m_tblStrings.Add((Int32)370, m_tblStrOnOff);
			m_tblStrings.Add((Int32)371, m_tblStrOnOff);
			m_tblStrings.Add((Int32)395, tblOSDStartedMode);
			m_tblStrings.Add((Int32)396, tblOSDStartedMode);
			m_tblStrings.Add((Int32)397, tblOSDStartedMode);
			m_tblStrings.Add((Int32)398, tblOSDStartedMode);
			m_tblStrings.Add((Int32)399, tblBackColor);
			m_tblStrings.Add((Int32)400, tblBackColor);
			m_tblStrings.Add((Int32)401, tblBackColor);
			m_tblStrings.Add((Int32)402, tblBackColor);
			m_tblStrings.Add((Int32)403, tblWhitePanelMode);
			m_tblStrings.Add((Int32)405, tblMultiChannelDetection);
			m_tblStrings.Add((Int32)408, m_tblStrOnOff);
			m_tblStrings.Add((Int32)432, tblStrRecRate);

			// Key 1 is absent: the listed keys are 0, 2, 3 and 4.
			Hashtable tblSelectMode = new Hashtable();
			tblSelectMode.Add((Int32)0, m_wordCtrl.GetWord(2272012));
			tblSelectMode.Add((Int32)2, m_wordCtrl.GetWord(2272014));
			tblSelectMode.Add((Int32)3, m_wordCtrl.GetWord(4000433));
			tblSelectMode.Add((Int32)4, m_wordCtrl.GetWord(2272015));
			// This is registered after the main block. The key 417 still must not appear earlier,
			// or Add throws.
			m_tblStrings.Add((Int32)417, tblSelectMode);

			// Keys are minute counts, so 1440 is 24 × 60 and 360 is 6 × 60. The words are the same
			// ones used by tblAutoExec for keys 0 to 4, so both tables show the same texts.
			Hashtable tblIntervalMinutes = new Hashtable();
			tblIntervalMinutes.Add((Int32)10, m_wordCtrl.GetWord(2100106));
			tblIntervalMinutes.Add((Int32)30, m_wordCtrl.GetWord(2100107));
			tblIntervalMinutes.Add((Int32)60, m_wordCtrl.GetWord(2100108));
			tblIntervalMinutes.Add((Int32)360, m_wordCtrl.GetWord(2100109));
			tblIntervalMinutes.Add((Int32)1440, m_wordCtrl.GetWord(2100110));
			// 421, 425 and 429 share this one instance.
			m_tblStrings.Add((Int32)421, tblIntervalMinutes);
			m_tblStrings.Add((Int32)425, tblIntervalMinutes);
			m_tblStrings.Add((Int32)429, tblIntervalMinutes);

			return;
		}
	}
}
