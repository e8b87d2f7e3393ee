/*
 * Fills m_tblStrings, a lookup from a numeric table id to a Hashtable that maps numeric codes to
 * text. The override first lets the base class fill m_tblStrings, then adds or replaces its own
 * entries. Most text comes from m_wordCtrl.GetWord by numeric word id, some is made by loops over
 * number ranges, some is literal, and the largest table joins two words with a space. Many inner
 * Hashtable objects, and m_tblStrOnOff, are stored under several table ids, so those ids share one
 * instance. Entries written with the indexer may replace what the base stored, while entries
 * written with Add expect the id to be new.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// KX-NT40x用パラメータ情報の取得
    /// </summary>
    /// <remarks>
    /// KX-NT400/NT401用パラメータ情報の取得の各メソッドを提供する。
    /// </remarks>
    public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
    {

        /// <summary>
        /// 文字列テーブル作成処理
        /// </summary>
        /// <remarks>
        /// KX-NT400/NT401の文字列テーブル初期化処理
        /// </remarks>
        /// <returns> なし </returns>
        protected override void CreateGetStringTable()
        {
            //親クラスの作成
            base.CreateGetStringTable();

            // The base call just above has to stay first. The indexer writes below must have the
            // last word on ids the base may also fill. If the base ran afterwards, its own writes
            // would either overwrite these tables or, where it uses Add, fail on ids already
            // present. Each local Hashtable is built completely before it is stored, so a lookup
            // through m_tblStrings never reaches a half-filled table once this method returns.
            Hashtable inHash5218 = new Hashtable();
            // Keys are int literals, so they are stored boxed as Int32. Hashtable matches keys
            // with Equals, and a boxed Int32 never equals a boxed Int64 or Int16, even for the
            // same number. A lookup with a long 1 therefore misses the entry stored under int 1,
            // so callers have to pass int keys. Hashtable.Add throws ArgumentException when a key
            // is already present, which guards every table built here against a repeated code.
            inHash5218.Add(1, m_wordCtrl.GetWord(6000329));
            inHash5218.Add(2, m_wordCtrl.GetWord(6000330));
            inHash5218.Add(3, m_wordCtrl.GetWord(6000333));
            inHash5218.Add(4, m_wordCtrl.GetWord(6000334));
            inHash5218.Add(5, m_wordCtrl.GetWord(6000335));
            inHash5218.Add(6, m_wordCtrl.GetWord(6000336));
            inHash5218.Add(7, m_wordCtrl.GetWord(6000338));
            inHash5218.Add(9, m_wordCtrl.GetWord(6000298));
            inHash5218.Add(11, m_wordCtrl.GetWord(6000242));
            // Keys 8 and 10 are added after key 11, and this changes nothing. A Hashtable neither
            // keeps nor reports insertion order, so lookups are the same, and enumerating this
            // table gives no particular order either way. Code that lists these choices in a fixed
            // order has to sort the keys itself. The table ends with eleven entries, keys 1 to 11.
            inHash5218.Add(8, m_wordCtrl.GetWord(6000340));
            inHash5218.Add(10, m_wordCtrl.GetWord(6000341));
            // The indexer set here replaces any table the base stored under 461 instead of
            // failing, unlike the Add calls used for ids such as 861. If m_tblStrings is a
            // Hashtable or a generic Dictionary, Add throws on an existing key while indexer
            // assignment overwrites. The choice between the two forms therefore decides which ids
            // this override may take over from base.CreateGetStringTable and which ids it requires
            // to be absent.
            m_tblStrings[461] = inHash5218;

            // The five codes 0 to 4 are contiguous and each maps to the next word id, 6000301 to
            // 6000305. Code 2, for example, yields GetWord(6000303). Any code outside 0 to 4, such
            // as 5 or -1, finds no entry, and the Hashtable indexer returns null for it rather
            // than throwing.
            Hashtable inHash721 = new Hashtable();
            inHash721.Add(0, m_wordCtrl.GetWord(6000301));
            inHash721.Add(1, m_wordCtrl.GetWord(6000302));
            inHash721.Add(2, m_wordCtrl.GetWord(6000303));
            inHash721.Add(3, m_wordCtrl.GetWord(6000304));
            inHash721.Add(4, m_wordCtrl.GetWord(6000305));
            m_tblStrings[20] = inHash721;

            // Only codes 12 and 24 are present, so this table accepts exactly two values. A lookup
            // with 13 or with 0 returns null from the Hashtable indexer. The keys are the codes
            // themselves, not positions in a list, so code that turns a selection index into a
            // code cannot just use 0 and 1 here.
            Hashtable inHash1112 = new Hashtable();
            inHash1112.Add(12, m_wordCtrl.GetWord(6000047));
            inHash1112.Add(24, m_wordCtrl.GetWord(6000049));
            m_tblStrings[22] = inHash1112;

            // Key 0 maps to word 6000299, which several other tables below also use for their key
            // 0, and for key 99 of the table stored at 528. Changing what m_wordCtrl returns for
            // 6000299 therefore changes the text of every table built from it. It does not change
            // this table alone.
            Hashtable inHash1113 = new Hashtable();
            inHash1113.Add(0, m_wordCtrl.GetWord(6000299));
            inHash1113.Add(1, m_wordCtrl.GetWord(6020036));
            inHash1113.Add(2, m_wordCtrl.GetWord(6020037));
            m_tblStrings[24] = inHash1113;

            Hashtable inHash861 = new Hashtable();
            inHash861.Add(0, m_wordCtrl.GetWord(6020034));
            inHash861.Add(1, m_wordCtrl.GetWord(6020035));

            // This id is written with Add, so it must not already hold a table from
            // base.CreateGetStringTable. If it does, the call throws and every table after this
            // point is never stored. The same applies to each later m_tblStrings.Add in this
            // method.
            m_tblStrings.Add(861, inHash861);
            
            //月
            Hashtable inHash5179_5180_5181_5182_5183 = new Hashtable();
            // Key 99 goes in before the loop fills 1 to 12. The loop range never reaches 99, so
            // the Add calls cannot clash, and the table ends with 13 entries. If the loop's upper
            // bound were raised to 99 or beyond, Hashtable.Add would throw ArgumentException when
            // the loop came to 99.
            inHash5179_5180_5181_5182_5183.Add(99, m_wordCtrl.GetWord(6200010));    //オフ：－－
            // Each month code maps to its own number as text, with no padding. Code 1 gives "1"
            // and code 12 gives "12", so a display built from this table shows one-digit months
            // without a leading zero, unlike the minute table below.
            for (int x = 1; x <= 12; x = x + 1)
            {
                // The loop variable is copied into dispStr only to call ToString on it. An int
                // formats with the default pattern, which gives plain digits for these
                // non-negative values.
                int dispStr = x;
                inHash5179_5180_5181_5182_5183.Add(x, dispStr.ToString());
            }

            //外線
            Hashtable inHash5184_5185_5186_5187_5188 = new Hashtable();
            // Codes 1 to 5 each map to the next word id from 6020027 to 6020031, and code 99 maps
            // to word 6200010. Word 6200010 is the same word used for key 99 in the month,
            // weekday, hour, minute and day tables. There is no key 0, so a lookup with 0 returns
            // null.
            inHash5184_5185_5186_5187_5188.Add(99, m_wordCtrl.GetWord(6200010));    //外線：－－
            inHash5184_5185_5186_5187_5188.Add(1, m_wordCtrl.GetWord(6020027));
            inHash5184_5185_5186_5187_5188.Add(2, m_wordCtrl.GetWord(6020028));
            inHash5184_5185_5186_5187_5188.Add(3, m_wordCtrl.GetWord(6020029));
            inHash5184_5185_5186_5187_5188.Add(4, m_wordCtrl.GetWord(6020030));
            inHash5184_5185_5186_5187_5188.Add(5, m_wordCtrl.GetWord(6020031));

            //曜日
            Hashtable inHash5189_5190_5191_5192_5193 = new Hashtable();
            // Codes 1 to 7 map to words 6000153 to 6000159 in order, and code 99 maps to word
            // 6200010. Code 1 gives GetWord(6000153) and code 7 gives GetWord(6000159). Code 0 and
            // code 8 have no entry, so a caller that counts weekdays from zero will get null for
            // its first value.
            inHash5189_5190_5191_5192_5193.Add(99, m_wordCtrl.GetWord(6200010));    //オフ：－－
            inHash5189_5190_5191_5192_5193.Add(1, m_wordCtrl.GetWord(6000153));
            inHash5189_5190_5191_5192_5193.Add(2, m_wordCtrl.GetWord(6000154));
            inHash5189_5190_5191_5192_5193.Add(3, m_wordCtrl.GetWord(6000155));
            inHash5189_5190_5191_5192_5193.Add(4, m_wordCtrl.GetWord(6000156));
            inHash5189_5190_5191_5192_5193.Add(5, m_wordCtrl.GetWord(6000157));
            inHash5189_5190_5191_5192_5193.Add(6, m_wordCtrl.GetWord(6000158));
            inHash5189_5190_5191_5192_5193.Add(7, m_wordCtrl.GetWord(6000159));

            //時   
            Hashtable inHash5203_5205_5207_5208_5210 = new Hashtable();
            // Both 99 and -1 map to the same word 6200010, so two different stored codes show the
            // same text. This makes the mapping one-way: from the shown text alone, a reverse
            // lookup cannot tell whether the stored code was 99 or -1. The month and day tables
            // have only key 99, not key -1.
            inHash5203_5205_5207_5208_5210.Add(99, m_wordCtrl.GetWord(6200010));//オフ：－－
            inHash5203_5205_5207_5208_5210.Add(-1, m_wordCtrl.GetWord(6200010));    //"－－"
            // The loop runs from 0 to 24 inclusive, giving 25 hour entries, plus keys 99 and -1,
            // for 27 in all. Neither extra key lies in 0 to 24, so no Add clashes. Stretching the
            // bound to 99 or more would make Add throw ArgumentException on key 99, which is
            // already present.
            for (int x = 0; x <= 24; x = x + 1)
            {
                int dispStr = x;
                inHash5203_5205_5207_5208_5210.Add(x, dispStr.ToString());
            }

            //分
            Hashtable inHash5204_5206_5209_5211_5212 = new Hashtable();
            // This table mirrors the hour table: keys 99 and -1 both map to word 6200010, and
            // numbers follow. The loop covers 0 to 59, so the table holds 62 entries. Any code
            // from 60 to 98 returns null from the Hashtable indexer.
            inHash5204_5206_5209_5211_5212.Add(99, m_wordCtrl.GetWord(6200010));//オフ：－－
            inHash5204_5206_5209_5211_5212.Add(-1, m_wordCtrl.GetWord(6200010));    //"－－"
            for (int x = 0; x <= 59; x = x + 1)
            {
                int dispStr = x;
                // The "00" format pads to two digits: code 5 gives "05", code 0 gives "00" and
                // code 59 gives "59". The hour table uses plain ToString, so hour code 5 gives
                // "5". Text built by joining the two would read as "5" followed by "05", never
                // "05" followed by "05".
                inHash5204_5206_5209_5211_5212.Add(x, dispStr.ToString("00"));
            }

            //日（日付）テーブル作成
            Hashtable inHash5213_5214_5217 = new Hashtable();            
            // Codes 1 to 31 plus key 99 give 32 entries. Unlike the hour and minute tables this
            // one has no key -1, so a lookup with -1 returns null here, though it finds text in
            // those two tables. Every month shares the same 31 codes, since nothing here depends
            // on the month.
            inHash5213_5214_5217.Add(99, m_wordCtrl.GetWord(6200010));//オフ：－－            
            for (int x = 1; x <= 31; x = x + 1)
            {
                int dispStr = x;
                inHash5213_5214_5217.Add(x, dispStr.ToString());
            }

            // Each of the five tables built above is stored under several ids. Ids 862 and 868
            // both hold the same month Hashtable object, for example. A later change made through
            // one id, such as adding or removing a key, is therefore seen through every other id
            // that holds that table. Anything that needs different content for one id has to store
            // a new Hashtable for it.
            m_tblStrings.Add(862, inHash5179_5180_5181_5182_5183);
            m_tblStrings.Add(863, inHash5184_5185_5186_5187_5188);
            m_tblStrings.Add(864, inHash5189_5190_5191_5192_5193);
            m_tblStrings.Add(865, inHash5203_5205_5207_5208_5210);
            m_tblStrings.Add(866, inHash5204_5206_5209_5211_5212);
            // The ids come in groups. 862 to 866 and 868 to 872 each take month, trunk, weekday,
            // hour and minute in that order. 874 to 877 and 880 to 883 each take month, day, hour
            // and minute. Ids 867, 873, 878 and 879 are not written in this method. Every write
            // here is an Add, so each of these ids must be absent when this method runs.
            m_tblStrings.Add(868, inHash5179_5180_5181_5182_5183);
            m_tblStrings.Add(869, inHash5184_5185_5186_5187_5188);
            m_tblStrings.Add(870, inHash5189_5190_5191_5192_5193);
            m_tblStrings.Add(871, inHash5203_5205_5207_5208_5210);
            m_tblStrings.Add(872, inHash5204_5206_5209_5211_5212);
            m_tblStrings.Add(874, inHash5179_5180_5181_5182_5183);
            m_tblStrings.Add(875, inHash5213_5214_5217);
            m_tblStrings.Add(876, inHash5203_5205_5207_5208_5210);
            m_tblStrings.Add(877, inHash5204_5206_5209_5211_5212);
            m_tblStrings.Add(880, inHash5179_5180_5181_5182_5183);
            m_tblStrings.Add(881, inHash5213_5214_5217);
            m_tblStrings.Add(882, inHash5203_5205_5207_5208_5210);
            m_tblStrings.Add(883, inHash5204_5206_5209_5211_5212);
                     
            // Codes 0, 1 and 2 map to words 6000289, 6000290 and 6000515. The third word id is far
            // from the first two, so the word ids need not run in order even when the codes do.
            // The indexer write replaces any table the base stored under 462.
            Hashtable inHash5239 = new Hashtable();
            inHash5239.Add(0, m_wordCtrl.GetWord(6000289));
            inHash5239.Add(1, m_wordCtrl.GetWord(6000290));
            inHash5239.Add(2, m_wordCtrl.GetWord(6000515));
            m_tblStrings[462] = inHash5239;

            // The table is stored under 887, and the number in the local variable's name is not
            // that id. Only the stored id links this table to whoever reads it. Codes 0 to 2 map
            // to words 6030126 to 6030128, one word id per code.
            Hashtable inHash5201 = new Hashtable();
            inHash5201.Add(0, m_wordCtrl.GetWord(6030126));
            inHash5201.Add(1, m_wordCtrl.GetWord(6030127));
            inHash5201.Add(2, m_wordCtrl.GetWord(6030128));
            m_tblStrings.Add(887, inHash5201);

            // Two codes, 0 and 1, map to words 6040303 and 6040304. Word 6040304 also appears as
            // code 1 of the table stored at 972 below. Those two tables therefore share one text
            // for code 1 but not for code 0.
            Hashtable inHash5241 = new Hashtable();
            inHash5241.Add(0, m_wordCtrl.GetWord(6040303));
            inHash5241.Add(1, m_wordCtrl.GetWord(6040304));
            m_tblStrings.Add(915, inHash5241);

            // The table stored here is whatever m_tblStrOnOff holds when this line runs. Later ids
            // such as 923, 935 and 970 also take it, so every one of them shows the same pair of
            // texts. m_tblStrOnOff is not built in this method, so it has to be set before this
            // override runs.
            m_tblStrings.Add(916, m_tblStrOnOff);

            // The codes are sparse, from 2 to 31, and do not map to word ids by a fixed offset.
            // Code 5 gives word 6000004 and code 13 gives word 6000012, an offset of one. Code 14
            // gives word 6000015, an offset of 6000001, and code 30 gives word 6000317. Each pair
            // has to be read from the table itself. A code such as 3 or 20 has no entry.
            Hashtable inHashKokyu = new Hashtable();
            inHashKokyu.Add(2, m_wordCtrl.GetWord(6000001));
            inHashKokyu.Add(5, m_wordCtrl.GetWord(6000004));
            inHashKokyu.Add(10, m_wordCtrl.GetWord(6000009));
            inHashKokyu.Add(12, m_wordCtrl.GetWord(6000011));
            inHashKokyu.Add(13, m_wordCtrl.GetWord(6000012));
            inHashKokyu.Add(14, m_wordCtrl.GetWord(6000015));
            inHashKokyu.Add(15, m_wordCtrl.GetWord(6000016));
            inHashKokyu.Add(16, m_wordCtrl.GetWord(6000017));
            inHashKokyu.Add(18, m_wordCtrl.GetWord(6000019));
            inHashKokyu.Add(23, m_wordCtrl.GetWord(6000024));
            inHashKokyu.Add(24, m_wordCtrl.GetWord(6000025));
            inHashKokyu.Add(30, m_wordCtrl.GetWord(6000317));
            inHashKokyu.Add(31, m_wordCtrl.GetWord(6000318));
            // The indexer replaces whatever the base may have stored under 504, so this class's 13
            // codes are the full set seen there. No key from a base table survives, since the
            // whole inner Hashtable is swapped, not merged.
            m_tblStrings[504] = inHashKokyu;

            // Codes 0, 5, 10 and 11 map to words 6000035, 6000004, 6000009 and 6000010. Codes 5
            // and 10 use the same words as codes 5 and 10 of the table stored at 504, so those two
            // tables show matching text for those codes and differ for the rest.
            Hashtable inHash354 = new Hashtable();
            inHash354.Add(0, m_wordCtrl.GetWord(6000035));
            inHash354.Add(5, m_wordCtrl.GetWord(6000004));
            inHash354.Add(10, m_wordCtrl.GetWord(6000009));
            inHash354.Add(11, m_wordCtrl.GetWord(6000010));
            m_tblStrings[505] = inHash354;

            // Ids 923 and 924 are written with Add, so they must be new. Ids 507, 508 and 925 are
            // written with the indexer, so a table already stored there is replaced instead of
            // causing an exception. All five ids end up holding m_tblStrOnOff.
            m_tblStrings.Add(923, m_tblStrOnOff);
            m_tblStrings.Add(924, m_tblStrOnOff);
            m_tblStrings[507] = m_tblStrOnOff;
            m_tblStrings[508] = m_tblStrOnOff;
            m_tblStrings[925] = m_tblStrOnOff;

            // Codes 0 to 3 are contiguous. Codes 0 and 1 use words 6000299 and 6000300, which also
            // start the tables stored at 533 and 962. Codes 2 and 3 use 6040219 and 6040220. The
            // table goes under 525 through the indexer.
            Hashtable inHash922 = new Hashtable();
            inHash922.Add(0, m_wordCtrl.GetWord(6000299));
            inHash922.Add(1, m_wordCtrl.GetWord(6000300));
            inHash922.Add(2, m_wordCtrl.GetWord(6040219));
            inHash922.Add(3, m_wordCtrl.GetWord(6040220));
            m_tblStrings[525] = inHash922;

            // Key 99 is added first and maps to word 6000299. The loop then adds codes 0x00 to
            // 0x0F, which are 0 to 15, so the table holds 17 entries. 99 lies outside 0 to 15, so
            // the Add calls cannot collide. The same Hashtable is stored again under 934 further
            // down.
            Hashtable inHash923 = new Hashtable();
            inHash923.Add(99, m_wordCtrl.GetWord(6000299));
            for (int x = 0x00; x <= 0x0F; x = x + 1)
            {
                // Each label is word 6040201 followed directly by the code plus one, with no
                // separator. Code 0 gives the word then "1", and code 15 gives the word then "16".
                // The displayed number is one higher than the stored code, so a caller that parses
                // the text back to a code has to subtract one.
                inHash923.Add(x, m_wordCtrl.GetWord(6040201) + (x + 1).ToString());
            }
            m_tblStrings[528] = inHash923;

            // The codes are sparse: 100, 300, 500, 1000, 1500, 2500, 3000 and 65534. A value
            // between them, such as 200, has no entry and returns null. Ids 926 and 927 both
            // receive this same Hashtable instance.
            Hashtable inHash5180_5183 = new Hashtable();
            inHash5180_5183.Add(100, m_wordCtrl.GetWord(6000090));
            inHash5180_5183.Add(300, m_wordCtrl.GetWord(6000091));
            inHash5180_5183.Add(500, m_wordCtrl.GetWord(6000092));
            inHash5180_5183.Add(1000, m_wordCtrl.GetWord(6000093));
            inHash5180_5183.Add(1500, m_wordCtrl.GetWord(6000094));
            inHash5180_5183.Add(2500, m_wordCtrl.GetWord(6000104));
            inHash5180_5183.Add(3000, m_wordCtrl.GetWord(6000095));
            inHash5180_5183.Add(65534, m_wordCtrl.GetWord(6040254));

            m_tblStrings.Add(926, inHash5180_5183);
            m_tblStrings.Add(927, inHash5180_5183);

            // This table reuses word ids from the one stored at 504, but under other codes. Here
            // code 20 gives word 6000011 and code 30 gives word 6000012, while there code 12 gives
            // 6000011 and code 13 gives 6000012. The two tables cannot be swapped for each other.
            // Ids 529 and 530 share this instance.
            Hashtable inHash5211 = new Hashtable();
            inHash5211.Add(0, m_wordCtrl.GetWord(6000035));
            inHash5211.Add(2, m_wordCtrl.GetWord(6000001));
            inHash5211.Add(5, m_wordCtrl.GetWord(6000004));
            inHash5211.Add(10, m_wordCtrl.GetWord(6000009));
            inHash5211.Add(20, m_wordCtrl.GetWord(6000011));
            inHash5211.Add(30, m_wordCtrl.GetWord(6000012));
            inHash5211.Add(33, m_wordCtrl.GetWord(6000015));
            inHash5211.Add(38, m_wordCtrl.GetWord(6000318));
            inHash5211.Add(39, m_wordCtrl.GetWord(6000319));
            m_tblStrings[529] = inHash5211;
            m_tblStrings[530] = inHash5211;

            // Unlike the table just above, there is no code 0, so a lookup with 0 returns null.
            // Codes 35 and 37 are present, mapping to words 6000017 and 6000019, and code 39 is
            // absent. The table replaces whatever was stored under 531.
            Hashtable inHash5215 = new Hashtable();
            inHash5215.Add(2, m_wordCtrl.GetWord(6000001));
            inHash5215.Add(5, m_wordCtrl.GetWord(6000004));
            inHash5215.Add(10, m_wordCtrl.GetWord(6000009));
            inHash5215.Add(20, m_wordCtrl.GetWord(6000011));
            inHash5215.Add(30, m_wordCtrl.GetWord(6000012));
            inHash5215.Add(33, m_wordCtrl.GetWord(6000015));
            inHash5215.Add(35, m_wordCtrl.GetWord(6000017));
            inHash5215.Add(37, m_wordCtrl.GetWord(6000019));
            inHash5215.Add(38, m_wordCtrl.GetWord(6000318));
            m_tblStrings[531] = inHash5215;

            // Codes 0 and 1 use the same two words, 6000299 and 6000300, as the table stored at
            // 525, and code 2 uses word 6040202. A change to either of those two shared words
            // alters the text of both tables.
            Hashtable inHash5233 = new Hashtable();
            inHash5233.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5233.Add(1, m_wordCtrl.GetWord(6000300));
            inHash5233.Add(2, m_wordCtrl.GetWord(6040202));
            m_tblStrings[533] = inHash5233;

            // Two codes map to words 6040205 and 6040206. The id 929 is written with Add, so the
            // base must not have stored anything under 929.
            Hashtable inHash635 = new Hashtable();
            inHash635.Add(0, m_wordCtrl.GetWord(6040205));
            inHash635.Add(1, m_wordCtrl.GetWord(6040206));
            m_tblStrings.Add(929, inHash635);

            // Code 0 gives word 6040195 and code 1 gives the lower id 6040194, so the word ids run
            // backwards against the codes. This Hashtable is stored under 536 here, then under
            // 543, 550 and 558 further down, all sharing one instance.
            Hashtable inHash5216 = new Hashtable();
            inHash5216.Add(0, m_wordCtrl.GetWord(6040195));
            inHash5216.Add(1, m_wordCtrl.GetWord(6040194));
            m_tblStrings[536] = inHash5216;

            // Codes 0 to 4. Code 0 uses word 6000299, and codes 1 to 4 use words 6040221 to
            // 6040224. The instance is stored under 537 here and later under 544 and 551.
            Hashtable inHash5273 = new Hashtable();
            inHash5273.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5273.Add(1, m_wordCtrl.GetWord(6040221));
            inHash5273.Add(2, m_wordCtrl.GetWord(6040222));
            inHash5273.Add(3, m_wordCtrl.GetWord(6040223));
            inHash5273.Add(4, m_wordCtrl.GetWord(6040224));
            m_tblStrings[537] = inHash5273;

            // The table maps codes 0 to 128 and 255, 130 entries in all. Codes 129 to 254 have no
            // entry, and the Hashtable indexer returns null for them. Code 0 maps to word 6000299,
            // while the other codes follow the two word ranges marked further down. The same
            // instance later goes under 539, 546 and 553, and its codes 1 to 128 reappear, with
            // the same words, in the tables stored at 959 and 669.
            Hashtable inHash10000 = new Hashtable();
            inHash10000.Add(0, m_wordCtrl.GetWord(6000299));
            // Codes 1 to 32 map to word 6000349 plus the code. Code 1 gives 6000350, code 10 gives
            // 6000359 and code 32 gives 6000381. A maintainer extending this range has to keep
            // that offset, or the new code will show another code's text.
            inHash10000.Add(1, m_wordCtrl.GetWord(6000350));
            inHash10000.Add(2, m_wordCtrl.GetWord(6000351));
            inHash10000.Add(3, m_wordCtrl.GetWord(6000352));
            inHash10000.Add(4, m_wordCtrl.GetWord(6000353));
            inHash10000.Add(5, m_wordCtrl.GetWord(6000354));
            inHash10000.Add(6, m_wordCtrl.GetWord(6000355));
            inHash10000.Add(7, m_wordCtrl.GetWord(6000356));
            inHash10000.Add(8, m_wordCtrl.GetWord(6000357));
            inHash10000.Add(9, m_wordCtrl.GetWord(6000358));
            inHash10000.Add(10, m_wordCtrl.GetWord(6000359));
            inHash10000.Add(11, m_wordCtrl.GetWord(6000360));
            inHash10000.Add(12, m_wordCtrl.GetWord(6000361));
            inHash10000.Add(13, m_wordCtrl.GetWord(6000362));
            inHash10000.Add(14, m_wordCtrl.GetWord(6000363));
            inHash10000.Add(15, m_wordCtrl.GetWord(6000364));
            inHash10000.Add(16, m_wordCtrl.GetWord(6000365));
            inHash10000.Add(17, m_wordCtrl.GetWord(6000366));
            inHash10000.Add(18, m_wordCtrl.GetWord(6000367));
            inHash10000.Add(19, m_wordCtrl.GetWord(6000368));
            inHash10000.Add(20, m_wordCtrl.GetWord(6000369));
            inHash10000.Add(21, m_wordCtrl.GetWord(6000370));
            inHash10000.Add(22, m_wordCtrl.GetWord(6000371));
            inHash10000.Add(23, m_wordCtrl.GetWord(6000372));
            inHash10000.Add(24, m_wordCtrl.GetWord(6000373));
            inHash10000.Add(25, m_wordCtrl.GetWord(6000374));
            inHash10000.Add(26, m_wordCtrl.GetWord(6000375));
            inHash10000.Add(27, m_wordCtrl.GetWord(6000376));
            inHash10000.Add(28, m_wordCtrl.GetWord(6000377));
            inHash10000.Add(29, m_wordCtrl.GetWord(6000378));
            inHash10000.Add(30, m_wordCtrl.GetWord(6000379));
            inHash10000.Add(31, m_wordCtrl.GetWord(6000380));
            inHash10000.Add(32, m_wordCtrl.GetWord(6000381));
            // From code 33 the offset changes to 6000366: code 33 gives 6000399 and code 128 gives
            // 6000494. Words 6000382 to 6000398 are skipped by this run, and 6000382 is used only
            // for code 255 at the end of the table.
            inHash10000.Add(33, m_wordCtrl.GetWord(6000399));
            inHash10000.Add(34, m_wordCtrl.GetWord(6000400));
            inHash10000.Add(35, m_wordCtrl.GetWord(6000401));
            inHash10000.Add(36, m_wordCtrl.GetWord(6000402));
            inHash10000.Add(37, m_wordCtrl.GetWord(6000403));
            inHash10000.Add(38, m_wordCtrl.GetWord(6000404));
            inHash10000.Add(39, m_wordCtrl.GetWord(6000405));
            inHash10000.Add(40, m_wordCtrl.GetWord(6000406));
            inHash10000.Add(41, m_wordCtrl.GetWord(6000407));
            inHash10000.Add(42, m_wordCtrl.GetWord(6000408));
            inHash10000.Add(43, m_wordCtrl.GetWord(6000409));
            inHash10000.Add(44, m_wordCtrl.GetWord(6000410));
            inHash10000.Add(45, m_wordCtrl.GetWord(6000411));
            inHash10000.Add(46, m_wordCtrl.GetWord(6000412));
            inHash10000.Add(47, m_wordCtrl.GetWord(6000413));
            inHash10000.Add(48, m_wordCtrl.GetWord(6000414));
            inHash10000.Add(49, m_wordCtrl.GetWord(6000415));
            inHash10000.Add(50, m_wordCtrl.GetWord(6000416));
            inHash10000.Add(51, m_wordCtrl.GetWord(6000417));
            inHash10000.Add(52, m_wordCtrl.GetWord(6000418));
            inHash10000.Add(53, m_wordCtrl.GetWord(6000419));
            inHash10000.Add(54, m_wordCtrl.GetWord(6000420));
            inHash10000.Add(55, m_wordCtrl.GetWord(6000421));
            inHash10000.Add(56, m_wordCtrl.GetWord(6000422));
            inHash10000.Add(57, m_wordCtrl.GetWord(6000423));
            inHash10000.Add(58, m_wordCtrl.GetWord(6000424));
            inHash10000.Add(59, m_wordCtrl.GetWord(6000425));
            inHash10000.Add(60, m_wordCtrl.GetWord(6000426));
            inHash10000.Add(61, m_wordCtrl.GetWord(6000427));
            inHash10000.Add(62, m_wordCtrl.GetWord(6000428));
            inHash10000.Add(63, m_wordCtrl.GetWord(6000429));
            inHash10000.Add(64, m_wordCtrl.GetWord(6000430));
            inHash10000.Add(65, m_wordCtrl.GetWord(6000431));
            inHash10000.Add(66, m_wordCtrl.GetWord(6000432));
            inHash10000.Add(67, m_wordCtrl.GetWord(6000433));
            inHash10000.Add(68, m_wordCtrl.GetWord(6000434));
            inHash10000.Add(69, m_wordCtrl.GetWord(6000435));
            inHash10000.Add(70, m_wordCtrl.GetWord(6000436));
            inHash10000.Add(71, m_wordCtrl.GetWord(6000437));
            inHash10000.Add(72, m_wordCtrl.GetWord(6000438));
            inHash10000.Add(73, m_wordCtrl.GetWord(6000439));
            inHash10000.Add(74, m_wordCtrl.GetWord(6000440));
            inHash10000.Add(75, m_wordCtrl.GetWord(6000441));
            inHash10000.Add(76, m_wordCtrl.GetWord(6000442));
            inHash10000.Add(77, m_wordCtrl.GetWord(6000443));
            inHash10000.Add(78, m_wordCtrl.GetWord(6000444));
            inHash10000.Add(79, m_wordCtrl.GetWord(6000445));
            inHash10000.Add(80, m_wordCtrl.GetWord(6000446));
            inHash10000.Add(81, m_wordCtrl.GetWord(6000447));
            inHash10000.Add(82, m_wordCtrl.GetWord(6000448));
            inHash10000.Add(83, m_wordCtrl.GetWord(6000449));
            inHash10000.Add(84, m_wordCtrl.GetWord(6000450));
            inHash10000.Add(85, m_wordCtrl.GetWord(6000451));
            inHash10000.Add(86, m_wordCtrl.GetWord(6000452));
            inHash10000.Add(87, m_wordCtrl.GetWord(6000453));
            inHash10000.Add(88, m_wordCtrl.GetWord(6000454));
            inHash10000.Add(89, m_wordCtrl.GetWord(6000455));
            inHash10000.Add(90, m_wordCtrl.GetWord(6000456));
            inHash10000.Add(91, m_wordCtrl.GetWord(6000457));
            inHash10000.Add(92, m_wordCtrl.GetWord(6000458));
            inHash10000.Add(93, m_wordCtrl.GetWord(6000459));
            inHash10000.Add(94, m_wordCtrl.GetWord(6000460));
            inHash10000.Add(95, m_wordCtrl.GetWord(6000461));
            inHash10000.Add(96, m_wordCtrl.GetWord(6000462));
            inHash10000.Add(97, m_wordCtrl.GetWord(6000463));
            inHash10000.Add(98, m_wordCtrl.GetWord(6000464));
            // Code 99 here is an ordinary entry mapping to word 6000465, from the same run as its
            // neighbours. It is not the word 6200010 that key 99 carries in the month, hour,
            // minute and day tables, so the meaning of 99 differs from table to table.
            inHash10000.Add(99, m_wordCtrl.GetWord(6000465));
            inHash10000.Add(100, m_wordCtrl.GetWord(6000466));
            inHash10000.Add(101, m_wordCtrl.GetWord(6000467));
            inHash10000.Add(102, m_wordCtrl.GetWord(6000468));
            inHash10000.Add(103, m_wordCtrl.GetWord(6000469));
            inHash10000.Add(104, m_wordCtrl.GetWord(6000470));
            inHash10000.Add(105, m_wordCtrl.GetWord(6000471));
            inHash10000.Add(106, m_wordCtrl.GetWord(6000472));
            inHash10000.Add(107, m_wordCtrl.GetWord(6000473));
            inHash10000.Add(108, m_wordCtrl.GetWord(6000474));
            inHash10000.Add(109, m_wordCtrl.GetWord(6000475));
            inHash10000.Add(110, m_wordCtrl.GetWord(6000476));
            inHash10000.Add(111, m_wordCtrl.GetWord(6000477));
            inHash10000.Add(112, m_wordCtrl.GetWord(6000478));
            inHash10000.Add(113, m_wordCtrl.GetWord(6000479));
            inHash10000.Add(114, m_wordCtrl.GetWord(6000480));
            inHash10000.Add(115, m_wordCtrl.GetWord(6000481));
            inHash10000.Add(116, m_wordCtrl.GetWord(6000482));
            inHash10000.Add(117, m_wordCtrl.GetWord(6000483));
            inHash10000.Add(118, m_wordCtrl.GetWord(6000484));
            inHash10000.Add(119, m_wordCtrl.GetWord(6000485));
            inHash10000.Add(120, m_wordCtrl.GetWord(6000486));
            inHash10000.Add(121, m_wordCtrl.GetWord(6000487));
            inHash10000.Add(122, m_wordCtrl.GetWord(6000488));
            inHash10000.Add(123, m_wordCtrl.GetWord(6000489));
            inHash10000.Add(124, m_wordCtrl.GetWord(6000490));
            inHash10000.Add(125, m_wordCtrl.GetWord(6000491));
            inHash10000.Add(126, m_wordCtrl.GetWord(6000492));
            inHash10000.Add(127, m_wordCtrl.GetWord(6000493));
            inHash10000.Add(128, m_wordCtrl.GetWord(6000494));
            // Code 255 is the only entry above 128, and it maps to word 6000382, the word skipped
            // by the code-to-word runs. A code such as 200 finds nothing, so callers see null for
            // every code from 129 to 254.
            inHash10000.Add(255, m_wordCtrl.GetWord(6000382));
            m_tblStrings[539] = inHash10000;

            // These indexer writes register three shared tables under a repeating pattern. 543,
            // 550 and 558 take the two-code table from 536. 544 and 551 take the table from 537.
            // 546 and 553 take the 130-entry table from 539. Because they are indexer writes,
            // whatever the base held under these ids is replaced.
            m_tblStrings[543] = inHash5216;
            m_tblStrings[544] = inHash5273;
            m_tblStrings[546] = inHash10000;
            m_tblStrings[550] = inHash5216;
            m_tblStrings[551] = inHash5273;
            m_tblStrings[553] = inHash10000;
            m_tblStrings[558] = inHash5216;

            // Two codes map to words 6040213 and 6040214. The id 931 goes in with Add, so it has
            // to be absent from m_tblStrings at this point.
            Hashtable inHash5303 = new Hashtable();
            inHash5303.Add(0, m_wordCtrl.GetWord(6040213));
            inHash5303.Add(1, m_wordCtrl.GetWord(6040214));
            m_tblStrings.Add(931, inHash5303);

            // Codes 2, 3, 5 and 10 map to words 6000001, 6000002, 6000004 and 6000009. Each of
            // these words is one less than its code plus 6000000. The same four words appear, with
            // codes 3, 5 and 10, in the table stored at 945.
            Hashtable inHash635_5211 = new Hashtable();
            inHash635_5211.Add(2, m_wordCtrl.GetWord(6000001));
            inHash635_5211.Add(3, m_wordCtrl.GetWord(6000002));
            inHash635_5211.Add(5, m_wordCtrl.GetWord(6000004));
            inHash635_5211.Add(10, m_wordCtrl.GetWord(6000009));
            m_tblStrings[564] = inHash635_5211;

            // Id 934 reuses the 17-entry table from 528, so the two show identical text for every
            // code, including key 99. Id 935 takes m_tblStrOnOff.
            m_tblStrings.Add(934, inHash923);
            m_tblStrings.Add(935, m_tblStrOnOff);

            // Codes 13 to 31 use the same words as the same codes of the table stored at 504. This
            // one leaves out codes 2 to 12 and 15, and adds code 26, which maps to word 6000027.
            // Code 30 gives word 6000317 in both tables.
            Hashtable inHash927 = new Hashtable();
            inHash927.Add(13, m_wordCtrl.GetWord(6000012));
            inHash927.Add(14, m_wordCtrl.GetWord(6000015));
            inHash927.Add(16, m_wordCtrl.GetWord(6000017));
            inHash927.Add(18, m_wordCtrl.GetWord(6000019));
            inHash927.Add(23, m_wordCtrl.GetWord(6000024));
            inHash927.Add(24, m_wordCtrl.GetWord(6000025));
            inHash927.Add(26, m_wordCtrl.GetWord(6000027));
            inHash927.Add(30, m_wordCtrl.GetWord(6000317));
            inHash927.Add(31, m_wordCtrl.GetWord(6000318));

            m_tblStrings.Add(936, inHash927);

            // Ids 937 to 943 are all added with Add. 937, 938, 939 and 943 take m_tblStrOnOff.
            // 940, 941 and 942 reuse the month, day and weekday tables built earlier, so those
            // three ids share instances with 862, 875 and 864.
            m_tblStrings.Add(937, m_tblStrOnOff);
            m_tblStrings.Add(938, m_tblStrOnOff);
            m_tblStrings.Add(939, m_tblStrOnOff);
            m_tblStrings.Add(940, inHash5179_5180_5181_5182_5183);
            m_tblStrings.Add(941, inHash5213_5214_5217);
            m_tblStrings.Add(942, inHash5189_5190_5191_5192_5193);
            m_tblStrings.Add(943, m_tblStrOnOff);
            
            // The codes are 0, 1, 2, 5, 7, 8 and 9, added out of numeric order, which does not
            // matter to a Hashtable. Codes 3, 4 and 6 are absent. The same instance is stored
            // under 944 here and under 569 below.
            Hashtable inHash5198 = new Hashtable();
            inHash5198.Add(0, m_wordCtrl.GetWord(6050034));
            inHash5198.Add(1, m_wordCtrl.GetWord(6050035));
            inHash5198.Add(5, m_wordCtrl.GetWord(6050044));
            inHash5198.Add(7, m_wordCtrl.GetWord(6050061));
            inHash5198.Add(2, m_wordCtrl.GetWord(6050036));
            inHash5198.Add(8, m_wordCtrl.GetWord(6050070));
            inHash5198.Add(9, m_wordCtrl.GetWord(6050073));
            m_tblStrings.Add(944, inHash5198);

            // Codes 3, 5 and 10 map to words 6000002, 6000004 and 6000009. There is no code 2, so
            // this table differs from the one stored at 564, which has code 2 as well.
            Hashtable inHashKdat = new Hashtable();
            inHashKdat.Add(3, m_wordCtrl.GetWord(6000002));
            inHashKdat.Add(5, m_wordCtrl.GetWord(6000004));
            inHashKdat.Add(10, m_wordCtrl.GetWord(6000009));
            m_tblStrings.Add(945, inHashKdat);

            m_tblStrings.Add(953, m_tblStrOnOff);
            // Id 569 is written with the indexer and receives the same Hashtable already stored
            // under 944. The adjacent ids 953 and 955 are written with Add and both take
            // m_tblStrOnOff.
            m_tblStrings[569] = inHash5198;
            m_tblStrings.Add(955, m_tblStrOnOff);            
            
            Hashtable inHashGen = new Hashtable();
            // These eight labels are literal strings "G1" to "G8" keyed by codes 1 to 8. They do
            // not pass through m_wordCtrl, so they read the same whatever m_wordCtrl returns for
            // any word id. There is no code 0.
            inHashGen.Add(1, "G1");
            inHashGen.Add(2, "G2");
            inHashGen.Add(3, "G3");
            inHashGen.Add(4, "G4");
            inHashGen.Add(5, "G5");
            inHashGen.Add(6, "G6");
            inHashGen.Add(7, "G7");
            inHashGen.Add(8, "G8");
            m_tblStrings.Add(957, inHashGen);    
            
            // Codes 1 to 64 map to the same words as codes 1 to 64 of the table stored at 539:
            // 6000349 plus the code up to 32, then 6000366 plus the code. Code 0 differs, using
            // word 6050022 in place of 6000299. The table has 65 entries, so codes 65 and above
            // return null.
            Hashtable inHashkyu2 = new Hashtable();
            inHashkyu2.Add(0, m_wordCtrl.GetWord(6050022));
            inHashkyu2.Add(1, m_wordCtrl.GetWord(6000350));
            inHashkyu2.Add(2, m_wordCtrl.GetWord(6000351));
            inHashkyu2.Add(3, m_wordCtrl.GetWord(6000352));
            inHashkyu2.Add(4, m_wordCtrl.GetWord(6000353));
            inHashkyu2.Add(5, m_wordCtrl.GetWord(6000354));
            inHashkyu2.Add(6, m_wordCtrl.GetWord(6000355));
            inHashkyu2.Add(7, m_wordCtrl.GetWord(6000356));
            inHashkyu2.Add(8, m_wordCtrl.GetWord(6000357));
            inHashkyu2.Add(9, m_wordCtrl.GetWord(6000358));
            inHashkyu2.Add(10, m_wordCtrl.GetWord(6000359));
            inHashkyu2.Add(11, m_wordCtrl.GetWord(6000360));
            inHashkyu2.Add(12, m_wordCtrl.GetWord(6000361));
            inHashkyu2.Add(13, m_wordCtrl.GetWord(6000362));
            inHashkyu2.Add(14, m_wordCtrl.GetWord(6000363));
            inHashkyu2.Add(15, m_wordCtrl.GetWord(6000364));
            inHashkyu2.Add(16, m_wordCtrl.GetWord(6000365));
            inHashkyu2.Add(17, m_wordCtrl.GetWord(6000366));
            inHashkyu2.Add(18, m_wordCtrl.GetWord(6000367));
            inHashkyu2.Add(19, m_wordCtrl.GetWord(6000368));
            inHashkyu2.Add(20, m_wordCtrl.GetWord(6000369));
            inHashkyu2.Add(21, m_wordCtrl.GetWord(6000370));
            inHashkyu2.Add(22, m_wordCtrl.GetWord(6000371));
            inHashkyu2.Add(23, m_wordCtrl.GetWord(6000372));
            inHashkyu2.Add(24, m_wordCtrl.GetWord(6000373));
            inHashkyu2.Add(25, m_wordCtrl.GetWord(6000374));
            inHashkyu2.Add(26, m_wordCtrl.GetWord(6000375));
            inHashkyu2.Add(27, m_wordCtrl.GetWord(6000376));
            inHashkyu2.Add(28, m_wordCtrl.GetWord(6000377));
            inHashkyu2.Add(29, m_wordCtrl.GetWord(6000378));
            inHashkyu2.Add(30, m_wordCtrl.GetWord(6000379));
            inHashkyu2.Add(31, m_wordCtrl.GetWord(6000380));
            inHashkyu2.Add(32, m_wordCtrl.GetWord(6000381));
            inHashkyu2.Add(33, m_wordCtrl.GetWord(6000399));
            inHashkyu2.Add(34, m_wordCtrl.GetWord(6000400));
            inHashkyu2.Add(35, m_wordCtrl.GetWord(6000401));
            inHashkyu2.Add(36, m_wordCtrl.GetWord(6000402));
            inHashkyu2.Add(37, m_wordCtrl.GetWord(6000403));
            inHashkyu2.Add(38, m_wordCtrl.GetWord(6000404));
            inHashkyu2.Add(39, m_wordCtrl.GetWord(6000405));
            inHashkyu2.Add(40, m_wordCtrl.GetWord(6000406));
            inHashkyu2.Add(41, m_wordCtrl.GetWord(6000407));
            inHashkyu2.Add(42, m_wordCtrl.GetWord(6000408));
            inHashkyu2.Add(43, m_wordCtrl.GetWord(6000409));
            inHashkyu2.Add(44, m_wordCtrl.GetWord(6000410));
            inHashkyu2.Add(45, m_wordCtrl.GetWord(6000411));
            inHashkyu2.Add(46, m_wordCtrl.GetWord(6000412));
            inHashkyu2.Add(47, m_wordCtrl.GetWord(6000413));
            inHashkyu2.Add(48, m_wordCtrl.GetWord(6000414));
            inHashkyu2.Add(49, m_wordCtrl.GetWord(6000415));
            inHashkyu2.Add(50, m_wordCtrl.GetWord(6000416));
            inHashkyu2.Add(51, m_wordCtrl.GetWord(6000417));
            inHashkyu2.Add(52, m_wordCtrl.GetWord(6000418));
            inHashkyu2.Add(53, m_wordCtrl.GetWord(6000419));
            inHashkyu2.Add(54, m_wordCtrl.GetWord(6000420));
            inHashkyu2.Add(55, m_wordCtrl.GetWord(6000421));
            inHashkyu2.Add(56, m_wordCtrl.GetWord(6000422));
            inHashkyu2.Add(57, m_wordCtrl.GetWord(6000423));
            inHashkyu2.Add(58, m_wordCtrl.GetWord(6000424));
            inHashkyu2.Add(59, m_wordCtrl.GetWord(6000425));
            inHashkyu2.Add(60, m_wordCtrl.GetWord(6000426));
            inHashkyu2.Add(61, m_wordCtrl.GetWord(6000427));
            inHashkyu2.Add(62, m_wordCtrl.GetWord(6000428));
            inHashkyu2.Add(63, m_wordCtrl.GetWord(6000429));
            inHashkyu2.Add(64, m_wordCtrl.GetWord(6000430));
            m_tblStrings.Add(959, inHashkyu2);

            Hashtable inHash415 = new Hashtable();
            // Codes 0 and 1 map to the literal strings "NTSC" and "PAL". They do not go through
            // m_wordCtrl, so this text stays fixed whatever m_wordCtrl returns.
            inHash415.Add(0, "NTSC");
            inHash415.Add(1, "PAL");
            m_tblStrings.Add(960, inHash415);            
            
            // Codes 0 and 1 map to words 6000299 and 6000300, as in the tables at 525 and 533.
            // Code 2 maps to 6000315, a word that is also code 0 of the table stored at 964.
            Hashtable inHash5242 = new Hashtable();
            inHash5242.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5242.Add(1, m_wordCtrl.GetWord(6000300));
            inHash5242.Add(2, m_wordCtrl.GetWord(6000315));
            m_tblStrings.Add(962, inHash5242);

            Hashtable inHash5244 = new Hashtable();
            inHash5244.Add(0, m_wordCtrl.GetWord(6060098));
            inHash5244.Add(1, m_wordCtrl.GetWord(6060099));
            m_tblStrings.Add(963, inHash5244);           

            // The codes are 0 and 3 to 7, so codes 1 and 2 have no entry. Code 7 maps to word
            // 6200010, the same word as key 99 of the date and time tables and key -1 of the hour
            // and minute tables.
            Hashtable inHash5246 = new Hashtable();
            inHash5246.Add(0, m_wordCtrl.GetWord(6000315));
            inHash5246.Add(3, m_wordCtrl.GetWord(6000324));
            inHash5246.Add(4, m_wordCtrl.GetWord(6000325));
            inHash5246.Add(5, m_wordCtrl.GetWord(6000326));
            inHash5246.Add(6, m_wordCtrl.GetWord(6000327));
            inHash5246.Add(7, m_wordCtrl.GetWord(6200010));
            m_tblStrings.Add(964, inHash5246);

            // Code 0 gives word 6000384 and code 1 gives the lower id 6000383, so the word order
            // is reversed against the codes, as in the table at 536.
            Hashtable inHash5248 = new Hashtable();
            inHash5248.Add(0, m_wordCtrl.GetWord(6000384));
            inHash5248.Add(1, m_wordCtrl.GetWord(6000383));
            m_tblStrings.Add(965, inHash5248);

            Hashtable inHash5258 = new Hashtable();
            inHash5258.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5258.Add(1, m_wordCtrl.GetWord(6000316));
            m_tblStrings.Add(966, inHash5258);

            // Codes 0, 2 and 3 are present and code 1 is not, so a lookup with 1 returns null even
            // though the codes on either side are filled. The table replaces whatever was under
            // 604.
            Hashtable inHash5258for5262 = new Hashtable();
            inHash5258for5262.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5258for5262.Add(2, m_wordCtrl.GetWord(6060062));
            inHash5258for5262.Add(3, m_wordCtrl.GetWord(6060075));
            m_tblStrings[604] = inHash5258for5262;

            // Codes 0 to 2. Code 0 uses word 6000299, as many tables here do, and codes 1 and 2
            // use 6060095 and 6060096. Stored under 621 with the indexer.
            Hashtable inHash5263 = new Hashtable();
            inHash5263.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5263.Add(1, m_wordCtrl.GetWord(6060095));
            inHash5263.Add(2, m_wordCtrl.GetWord(6060096));
            m_tblStrings[621] = inHash5263;

            m_tblStrings.Add(970, m_tblStrOnOff);

            // Code 0 gives word 6040305 and code 1 gives 6040304. Code 1 matches code 1 of the
            // table stored at 915, while code 0 differs. Id 656 just below is set to m_tblStrOnOff
            // with the indexer.
            Hashtable inHash5279 = new Hashtable();
            inHash5279.Add(0, m_wordCtrl.GetWord(6040305));
            inHash5279.Add(1, m_wordCtrl.GetWord(6040304));
            m_tblStrings.Add(972, inHash5279);

            m_tblStrings[656] = m_tblStrOnOff;

            // Codes 1 to 128 repeat the words of the table stored at 539, with neither code 0 nor
            // code 255. Codes 129 to 191 are added in four runs with gaps at 168 to 175 and 180 to
            // 183, where the Hashtable indexer returns null. The table has 191 minus 12, that is
            // 179, entries.
            Hashtable inHash10001_5278 = new Hashtable();
            inHash10001_5278.Add(1, m_wordCtrl.GetWord(6000350));
            inHash10001_5278.Add(2, m_wordCtrl.GetWord(6000351));
            inHash10001_5278.Add(3, m_wordCtrl.GetWord(6000352));
            inHash10001_5278.Add(4, m_wordCtrl.GetWord(6000353));
            inHash10001_5278.Add(5, m_wordCtrl.GetWord(6000354));
            inHash10001_5278.Add(6, m_wordCtrl.GetWord(6000355));
            inHash10001_5278.Add(7, m_wordCtrl.GetWord(6000356));
            inHash10001_5278.Add(8, m_wordCtrl.GetWord(6000357));
            inHash10001_5278.Add(9, m_wordCtrl.GetWord(6000358));
            inHash10001_5278.Add(10, m_wordCtrl.GetWord(6000359));
            inHash10001_5278.Add(11, m_wordCtrl.GetWord(6000360));
            inHash10001_5278.Add(12, m_wordCtrl.GetWord(6000361));
            inHash10001_5278.Add(13, m_wordCtrl.GetWord(6000362));
            inHash10001_5278.Add(14, m_wordCtrl.GetWord(6000363));
            inHash10001_5278.Add(15, m_wordCtrl.GetWord(6000364));
            inHash10001_5278.Add(16, m_wordCtrl.GetWord(6000365));
            inHash10001_5278.Add(17, m_wordCtrl.GetWord(6000366));
            inHash10001_5278.Add(18, m_wordCtrl.GetWord(6000367));
            inHash10001_5278.Add(19, m_wordCtrl.GetWord(6000368));
            inHash10001_5278.Add(20, m_wordCtrl.GetWord(6000369));
            inHash10001_5278.Add(21, m_wordCtrl.GetWord(6000370));
            inHash10001_5278.Add(22, m_wordCtrl.GetWord(6000371));
            inHash10001_5278.Add(23, m_wordCtrl.GetWord(6000372));
            inHash10001_5278.Add(24, m_wordCtrl.GetWord(6000373));
            inHash10001_5278.Add(25, m_wordCtrl.GetWord(6000374));
            inHash10001_5278.Add(26, m_wordCtrl.GetWord(6000375));
            inHash10001_5278.Add(27, m_wordCtrl.GetWord(6000376));
            inHash10001_5278.Add(28, m_wordCtrl.GetWord(6000377));
            inHash10001_5278.Add(29, m_wordCtrl.GetWord(6000378));
            inHash10001_5278.Add(30, m_wordCtrl.GetWord(6000379));
            inHash10001_5278.Add(31, m_wordCtrl.GetWord(6000380));
            inHash10001_5278.Add(32, m_wordCtrl.GetWord(6000381));
            inHash10001_5278.Add(33, m_wordCtrl.GetWord(6000399));
            inHash10001_5278.Add(34, m_wordCtrl.GetWord(6000400));
            inHash10001_5278.Add(35, m_wordCtrl.GetWord(6000401));
            inHash10001_5278.Add(36, m_wordCtrl.GetWord(6000402));
            inHash10001_5278.Add(37, m_wordCtrl.GetWord(6000403));
            inHash10001_5278.Add(38, m_wordCtrl.GetWord(6000404));
            inHash10001_5278.Add(39, m_wordCtrl.GetWord(6000405));
            inHash10001_5278.Add(40, m_wordCtrl.GetWord(6000406));
            inHash10001_5278.Add(41, m_wordCtrl.GetWord(6000407));
            inHash10001_5278.Add(42, m_wordCtrl.GetWord(6000408));
            inHash10001_5278.Add(43, m_wordCtrl.GetWord(6000409));
            inHash10001_5278.Add(44, m_wordCtrl.GetWord(6000410));
            inHash10001_5278.Add(45, m_wordCtrl.GetWord(6000411));
            inHash10001_5278.Add(46, m_wordCtrl.GetWord(6000412));
            inHash10001_5278.Add(47, m_wordCtrl.GetWord(6000413));
            inHash10001_5278.Add(48, m_wordCtrl.GetWord(6000414));
            inHash10001_5278.Add(49, m_wordCtrl.GetWord(6000415));
            inHash10001_5278.Add(50, m_wordCtrl.GetWord(6000416));
            inHash10001_5278.Add(51, m_wordCtrl.GetWord(6000417));
            inHash10001_5278.Add(52, m_wordCtrl.GetWord(6000418));
            inHash10001_5278.Add(53, m_wordCtrl.GetWord(6000419));
            inHash10001_5278.Add(54, m_wordCtrl.GetWord(6000420));
            inHash10001_5278.Add(55, m_wordCtrl.GetWord(6000421));
            inHash10001_5278.Add(56, m_wordCtrl.GetWord(6000422));
            inHash10001_5278.Add(57, m_wordCtrl.GetWord(6000423));
            inHash10001_5278.Add(58, m_wordCtrl.GetWord(6000424));
            inHash10001_5278.Add(59, m_wordCtrl.GetWord(6000425));
            inHash10001_5278.Add(60, m_wordCtrl.GetWord(6000426));
            inHash10001_5278.Add(61, m_wordCtrl.GetWord(6000427));
            inHash10001_5278.Add(62, m_wordCtrl.GetWord(6000428));
            inHash10001_5278.Add(63, m_wordCtrl.GetWord(6000429));
            inHash10001_5278.Add(64, m_wordCtrl.GetWord(6000430));
            inHash10001_5278.Add(65, m_wordCtrl.GetWord(6000431));
            inHash10001_5278.Add(66, m_wordCtrl.GetWord(6000432));
            inHash10001_5278.Add(67, m_wordCtrl.GetWord(6000433));
            inHash10001_5278.Add(68, m_wordCtrl.GetWord(6000434));
            inHash10001_5278.Add(69, m_wordCtrl.GetWord(6000435));
            inHash10001_5278.Add(70, m_wordCtrl.GetWord(6000436));
            inHash10001_5278.Add(71, m_wordCtrl.GetWord(6000437));
            inHash10001_5278.Add(72, m_wordCtrl.GetWord(6000438));
            inHash10001_5278.Add(73, m_wordCtrl.GetWord(6000439));
            inHash10001_5278.Add(74, m_wordCtrl.GetWord(6000440));
            inHash10001_5278.Add(75, m_wordCtrl.GetWord(6000441));
            inHash10001_5278.Add(76, m_wordCtrl.GetWord(6000442));
            inHash10001_5278.Add(77, m_wordCtrl.GetWord(6000443));
            inHash10001_5278.Add(78, m_wordCtrl.GetWord(6000444));
            inHash10001_5278.Add(79, m_wordCtrl.GetWord(6000445));
            inHash10001_5278.Add(80, m_wordCtrl.GetWord(6000446));
            inHash10001_5278.Add(81, m_wordCtrl.GetWord(6000447));
            inHash10001_5278.Add(82, m_wordCtrl.GetWord(6000448));
            inHash10001_5278.Add(83, m_wordCtrl.GetWord(6000449));
            inHash10001_5278.Add(84, m_wordCtrl.GetWord(6000450));
            inHash10001_5278.Add(85, m_wordCtrl.GetWord(6000451));
            inHash10001_5278.Add(86, m_wordCtrl.GetWord(6000452));
            inHash10001_5278.Add(87, m_wordCtrl.GetWord(6000453));
            inHash10001_5278.Add(88, m_wordCtrl.GetWord(6000454));
            inHash10001_5278.Add(89, m_wordCtrl.GetWord(6000455));
            inHash10001_5278.Add(90, m_wordCtrl.GetWord(6000456));
            inHash10001_5278.Add(91, m_wordCtrl.GetWord(6000457));
            inHash10001_5278.Add(92, m_wordCtrl.GetWord(6000458));
            inHash10001_5278.Add(93, m_wordCtrl.GetWord(6000459));
            inHash10001_5278.Add(94, m_wordCtrl.GetWord(6000460));
            inHash10001_5278.Add(95, m_wordCtrl.GetWord(6000461));
            inHash10001_5278.Add(96, m_wordCtrl.GetWord(6000462));
            inHash10001_5278.Add(97, m_wordCtrl.GetWord(6000463));
            inHash10001_5278.Add(98, m_wordCtrl.GetWord(6000464));
            inHash10001_5278.Add(99, m_wordCtrl.GetWord(6000465));
            inHash10001_5278.Add(100, m_wordCtrl.GetWord(6000466));
            inHash10001_5278.Add(101, m_wordCtrl.GetWord(6000467));
            inHash10001_5278.Add(102, m_wordCtrl.GetWord(6000468));
            inHash10001_5278.Add(103, m_wordCtrl.GetWord(6000469));
            inHash10001_5278.Add(104, m_wordCtrl.GetWord(6000470));
            inHash10001_5278.Add(105, m_wordCtrl.GetWord(6000471));
            inHash10001_5278.Add(106, m_wordCtrl.GetWord(6000472));
            inHash10001_5278.Add(107, m_wordCtrl.GetWord(6000473));
            inHash10001_5278.Add(108, m_wordCtrl.GetWord(6000474));
            inHash10001_5278.Add(109, m_wordCtrl.GetWord(6000475));
            inHash10001_5278.Add(110, m_wordCtrl.GetWord(6000476));
            inHash10001_5278.Add(111, m_wordCtrl.GetWord(6000477));
            inHash10001_5278.Add(112, m_wordCtrl.GetWord(6000478));
            inHash10001_5278.Add(113, m_wordCtrl.GetWord(6000479));
            inHash10001_5278.Add(114, m_wordCtrl.GetWord(6000480));
            inHash10001_5278.Add(115, m_wordCtrl.GetWord(6000481));
            inHash10001_5278.Add(116, m_wordCtrl.GetWord(6000482));
            inHash10001_5278.Add(117, m_wordCtrl.GetWord(6000483));
            inHash10001_5278.Add(118, m_wordCtrl.GetWord(6000484));
            inHash10001_5278.Add(119, m_wordCtrl.GetWord(6000485));
            inHash10001_5278.Add(120, m_wordCtrl.GetWord(6000486));
            inHash10001_5278.Add(121, m_wordCtrl.GetWord(6000487));
            inHash10001_5278.Add(122, m_wordCtrl.GetWord(6000488));
            inHash10001_5278.Add(123, m_wordCtrl.GetWord(6000489));
            inHash10001_5278.Add(124, m_wordCtrl.GetWord(6000490));
            inHash10001_5278.Add(125, m_wordCtrl.GetWord(6000491));
            inHash10001_5278.Add(126, m_wordCtrl.GetWord(6000492));
            inHash10001_5278.Add(127, m_wordCtrl.GetWord(6000493));
            inHash10001_5278.Add(128, m_wordCtrl.GetWord(6000494));
            // Codes 129 to 144 map to word 6069942 plus the code: code 129 gives 6070071 and code
            // 144 gives 6070086. These word ids are a separate range from the 6000350 words used
            // for codes 1 to 128.
            inHash10001_5278.Add(129, m_wordCtrl.GetWord(6070071));
            inHash10001_5278.Add(130, m_wordCtrl.GetWord(6070072));
            inHash10001_5278.Add(131, m_wordCtrl.GetWord(6070073));
            inHash10001_5278.Add(132, m_wordCtrl.GetWord(6070074));
            inHash10001_5278.Add(133, m_wordCtrl.GetWord(6070075));
            inHash10001_5278.Add(134, m_wordCtrl.GetWord(6070076));
            inHash10001_5278.Add(135, m_wordCtrl.GetWord(6070077));
            inHash10001_5278.Add(136, m_wordCtrl.GetWord(6070078));
            inHash10001_5278.Add(137, m_wordCtrl.GetWord(6070079));
            inHash10001_5278.Add(138, m_wordCtrl.GetWord(6070080));
            inHash10001_5278.Add(139, m_wordCtrl.GetWord(6070081));
            inHash10001_5278.Add(140, m_wordCtrl.GetWord(6070082));
            inHash10001_5278.Add(141, m_wordCtrl.GetWord(6070083));
            inHash10001_5278.Add(142, m_wordCtrl.GetWord(6070084));
            inHash10001_5278.Add(143, m_wordCtrl.GetWord(6070085));
            inHash10001_5278.Add(144, m_wordCtrl.GetWord(6070086));
            // Codes 145 to 160 jump to words 6070104 to 6070119, word 6069959 plus the code. Code
            // 150 gives 6070109. The word ids 6070087 to 6070103 skipped here are partly used by
            // codes 161 to 167 and 176 to 179 below.
            inHash10001_5278.Add(145, m_wordCtrl.GetWord(6070104));
            inHash10001_5278.Add(146, m_wordCtrl.GetWord(6070105));
            inHash10001_5278.Add(147, m_wordCtrl.GetWord(6070106));
            inHash10001_5278.Add(148, m_wordCtrl.GetWord(6070107));
            inHash10001_5278.Add(149, m_wordCtrl.GetWord(6070108));
            inHash10001_5278.Add(150, m_wordCtrl.GetWord(6070109));
            inHash10001_5278.Add(151, m_wordCtrl.GetWord(6070110));
            inHash10001_5278.Add(152, m_wordCtrl.GetWord(6070111));
            inHash10001_5278.Add(153, m_wordCtrl.GetWord(6070112));
            inHash10001_5278.Add(154, m_wordCtrl.GetWord(6070113));
            inHash10001_5278.Add(155, m_wordCtrl.GetWord(6070114));
            inHash10001_5278.Add(156, m_wordCtrl.GetWord(6070115));
            inHash10001_5278.Add(157, m_wordCtrl.GetWord(6070116));
            inHash10001_5278.Add(158, m_wordCtrl.GetWord(6070117));
            inHash10001_5278.Add(159, m_wordCtrl.GetWord(6070118));
            inHash10001_5278.Add(160, m_wordCtrl.GetWord(6070119));
            // Codes 161 to 167 take words 6070087 to 6070093, which are lower than those of codes
            // 145 to 160. Codes 168 to 175 are then skipped entirely, so a lookup with 170 returns
            // null.
            inHash10001_5278.Add(161, m_wordCtrl.GetWord(6070087));
            inHash10001_5278.Add(162, m_wordCtrl.GetWord(6070088));
            inHash10001_5278.Add(163, m_wordCtrl.GetWord(6070089));
            inHash10001_5278.Add(164, m_wordCtrl.GetWord(6070090));
            inHash10001_5278.Add(165, m_wordCtrl.GetWord(6070091));
            inHash10001_5278.Add(166, m_wordCtrl.GetWord(6070092));
            inHash10001_5278.Add(167, m_wordCtrl.GetWord(6070093));
            // Codes 176 to 179 take words 6070094 to 6070097, continuing from code 167's word
            // 6070093. Codes 180 to 183 are skipped, so 180 has no entry.
            inHash10001_5278.Add(176, m_wordCtrl.GetWord(6070094));
            inHash10001_5278.Add(177, m_wordCtrl.GetWord(6070095));
            inHash10001_5278.Add(178, m_wordCtrl.GetWord(6070096));
            inHash10001_5278.Add(179, m_wordCtrl.GetWord(6070097));
            // Codes 184 to 191 use scattered word ids: 184 to 187 take 6070048 to 6070051, 188 and
            // 189 take 6070098 and 6070099, 190 takes 6070053 and 191 takes 6070120. No arithmetic
            // rule links code to word here, so each pair must be kept by hand.
            inHash10001_5278.Add(184, m_wordCtrl.GetWord(6070048));
            inHash10001_5278.Add(185, m_wordCtrl.GetWord(6070049));
            inHash10001_5278.Add(186, m_wordCtrl.GetWord(6070050));
            inHash10001_5278.Add(187, m_wordCtrl.GetWord(6070051));
            inHash10001_5278.Add(188, m_wordCtrl.GetWord(6070098));
            inHash10001_5278.Add(189, m_wordCtrl.GetWord(6070099));
            inHash10001_5278.Add(190, m_wordCtrl.GetWord(6070053));
            inHash10001_5278.Add(191, m_wordCtrl.GetWord(6070120));
            // Ids 669, 674 and, just below, 680 take this instance through the indexer, while 974
            // takes it through Add. All four share one Hashtable, so a change made through any of
            // them shows in all the others.
            m_tblStrings[669] = inHash10001_5278;
            m_tblStrings[674] = inHash10001_5278;

            // Codes 0 to 2 map to words 6070019 to 6070021, stored at 679. This id sits among the
            // ids that share the 179-entry table, but it holds a separate three-entry table.
            Hashtable inHash5286 = new Hashtable();
            inHash5286.Add(0, m_wordCtrl.GetWord(6070019));
            inHash5286.Add(1, m_wordCtrl.GetWord(6070020));
            inHash5286.Add(2, m_wordCtrl.GetWord(6070021));
            m_tblStrings[679] = inHash5286;

            m_tblStrings[680] = inHash10001_5278;
            m_tblStrings.Add(974, inHash10001_5278);
            
            // This table holds the same codes and words as the one stored at 529 and 530, minus
            // code 39. A lookup with 39 finds text through 529 but null through 681 or 682. Ids
            // 681 and 682 share this instance.
            Hashtable inHash5289 = new Hashtable();
            inHash5289.Add(0, m_wordCtrl.GetWord(6000035));
            inHash5289.Add(2, m_wordCtrl.GetWord(6000001));
            inHash5289.Add(5, m_wordCtrl.GetWord(6000004));
            inHash5289.Add(10, m_wordCtrl.GetWord(6000009));
            inHash5289.Add(20, m_wordCtrl.GetWord(6000011));
            inHash5289.Add(30, m_wordCtrl.GetWord(6000012));
            inHash5289.Add(33, m_wordCtrl.GetWord(6000015));
            inHash5289.Add(38, m_wordCtrl.GetWord(6000318));
            m_tblStrings[681] = inHash5289;
            m_tblStrings[682] = inHash5289;

            // Codes 0 to 5. Code 0 uses word 6000299, and codes 1 to 5 use words 6200500 to
            // 6200504, which is 6200499 plus the code.
            Hashtable inHash5292 = new Hashtable();
            inHash5292.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5292.Add(1, m_wordCtrl.GetWord(6200500));
            inHash5292.Add(2, m_wordCtrl.GetWord(6200501));
            inHash5292.Add(3, m_wordCtrl.GetWord(6200502));
            inHash5292.Add(4, m_wordCtrl.GetWord(6200503));
            inHash5292.Add(5, m_wordCtrl.GetWord(6200504));
            m_tblStrings[684] = inHash5292;

            // Codes 1 to 19 map to word 6200509 plus the code: code 1 gives 6200510 and code 19
            // gives 6200528. Code 0 uses 6000299. The table has 20 entries and is stored under
            // 685.
            Hashtable inHash5293 = new Hashtable();
            inHash5293.Add(0, m_wordCtrl.GetWord(6000299));
            inHash5293.Add(1, m_wordCtrl.GetWord(6200510));
            inHash5293.Add(2, m_wordCtrl.GetWord(6200511));
            inHash5293.Add(3, m_wordCtrl.GetWord(6200512));
            inHash5293.Add(4, m_wordCtrl.GetWord(6200513));
            inHash5293.Add(5, m_wordCtrl.GetWord(6200514));
            inHash5293.Add(6, m_wordCtrl.GetWord(6200515));
            inHash5293.Add(7, m_wordCtrl.GetWord(6200516));
            inHash5293.Add(8, m_wordCtrl.GetWord(6200517));
            inHash5293.Add(9, m_wordCtrl.GetWord(6200518));
            inHash5293.Add(10, m_wordCtrl.GetWord(6200519));
            inHash5293.Add(11, m_wordCtrl.GetWord(6200520));
            inHash5293.Add(12, m_wordCtrl.GetWord(6200521));
            inHash5293.Add(13, m_wordCtrl.GetWord(6200522));
            inHash5293.Add(14, m_wordCtrl.GetWord(6200523));
            inHash5293.Add(15, m_wordCtrl.GetWord(6200524));
            inHash5293.Add(16, m_wordCtrl.GetWord(6200525));
            inHash5293.Add(17, m_wordCtrl.GetWord(6200526));
            inHash5293.Add(18, m_wordCtrl.GetWord(6200527));
            inHash5293.Add(19, m_wordCtrl.GetWord(6200528));
            m_tblStrings[685] = inHash5293;            

            // Codes 0 to 8 are contiguous, but their words are not. Code 0 gives 6000009, code 3
            // gives 6000015 and code 8 gives 6000318. The code here is a position in the list of
            // choices, not the number the word stands for, unlike the sparse tables stored at 504
            // and 529.
            Hashtable inHash5294 = new Hashtable();
            inHash5294.Add(0, m_wordCtrl.GetWord(6000009));
            inHash5294.Add(1, m_wordCtrl.GetWord(6000011));
            inHash5294.Add(2, m_wordCtrl.GetWord(6000012));
            inHash5294.Add(3, m_wordCtrl.GetWord(6000015));
            inHash5294.Add(4, m_wordCtrl.GetWord(6000016));
            inHash5294.Add(5, m_wordCtrl.GetWord(6000017));
            inHash5294.Add(6, m_wordCtrl.GetWord(6000018));
            inHash5294.Add(7, m_wordCtrl.GetWord(6000019));
            inHash5294.Add(8, m_wordCtrl.GetWord(6000318));
            m_tblStrings.Add(975, inHash5294);

            m_tblStrings.Add(976, m_tblStrOnOff);

            // For the codes both tables hold, 0, 1, 2, 5, 7, 8 and 9, this table uses the same
            // words as the one stored at 944 and 569. It adds code 3 with word 6050038, code 4
            // with 6050037 and code 6 with 6050060. Stored under 466 with the indexer.
            Hashtable inHashXXPTR = new Hashtable();
            inHashXXPTR.Add(0, m_wordCtrl.GetWord(6050034));
            inHashXXPTR.Add(1, m_wordCtrl.GetWord(6050035));
            inHashXXPTR.Add(2, m_wordCtrl.GetWord(6050036));
            inHashXXPTR.Add(3, m_wordCtrl.GetWord(6050038));
            inHashXXPTR.Add(4, m_wordCtrl.GetWord(6050037));
            inHashXXPTR.Add(5, m_wordCtrl.GetWord(6050044));
            inHashXXPTR.Add(6, m_wordCtrl.GetWord(6050060));
            inHashXXPTR.Add(7, m_wordCtrl.GetWord(6050061));
            inHashXXPTR.Add(8, m_wordCtrl.GetWord(6050070));
            inHashXXPTR.Add(9, m_wordCtrl.GetWord(6050073));
            m_tblStrings[466] = inHashXXPTR;

            // The codes run from 0 to 23 but skip 9, 11, 17 and 18, so the table has 20 entries.
            // The word ids do not follow the codes: code 7 gives 6000263, while code 3 gives
            // 6000264. Id 977 is written with Add.
            Hashtable inHashPTTFLG = new Hashtable();
            inHashPTTFLG.Add(0,m_wordCtrl.GetWord(6000260));
            inHashPTTFLG.Add(1,m_wordCtrl.GetWord(6000261));
            inHashPTTFLG.Add(2,m_wordCtrl.GetWord(6000262));
            inHashPTTFLG.Add(3,m_wordCtrl.GetWord(6000264));
            inHashPTTFLG.Add(4,m_wordCtrl.GetWord(6000265));
            inHashPTTFLG.Add(5,m_wordCtrl.GetWord(6000267));
            inHashPTTFLG.Add(6,m_wordCtrl.GetWord(6000268));
            inHashPTTFLG.Add(7,m_wordCtrl.GetWord(6000263));
            inHashPTTFLG.Add(8,m_wordCtrl.GetWord(6000283));
            inHashPTTFLG.Add(10,m_wordCtrl.GetWord(6000246));
            inHashPTTFLG.Add(12,m_wordCtrl.GetWord(6000247));
            inHashPTTFLG.Add(13,m_wordCtrl.GetWord(6000244));
            inHashPTTFLG.Add(14,m_wordCtrl.GetWord(6000245));
            inHashPTTFLG.Add(15,m_wordCtrl.GetWord(6000248));
            inHashPTTFLG.Add(16,m_wordCtrl.GetWord(6000249));
            inHashPTTFLG.Add(19,m_wordCtrl.GetWord(6000506));
            inHashPTTFLG.Add(20,m_wordCtrl.GetWord(6000505));
            inHashPTTFLG.Add(21,m_wordCtrl.GetWord(6000504));
            inHashPTTFLG.Add(22,m_wordCtrl.GetWord(6000539));
            inHashPTTFLG.Add(23,m_wordCtrl.GetWord(6000538));
            m_tblStrings.Add(977, inHashPTTFLG);

            // Every label here joins two GetWord results with a single space. The first word
            // varies by entry, and the second is one of 6000507, 6000259, 6000511, 6000513,
            // 6000514, 6000509 and 6000510. Keys are sparse, from 1 up to 1071. C# string
            // concatenation turns a null operand into an empty string, so a missing word leaves a
            // label that starts or ends with the space.
            Hashtable inHash978 = new Hashtable();
            inHash978.Add(231, m_wordCtrl.GetWord(6203000) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(232, m_wordCtrl.GetWord(6203000) + " " + m_wordCtrl.GetWord(6000259));
            // Most first words appear in a pair of keys: the lower key with 6000507 and the next
            // key with 6000259. For first word 6203001, key 61 gives the 6000507 form and key 62
            // the 6000259 form. Key 1, added just below, has only the 6000259 form.
            inHash978.Add(61, m_wordCtrl.GetWord(6203001) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(62, m_wordCtrl.GetWord(6203001) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(64, m_wordCtrl.GetWord(6203002) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(65, m_wordCtrl.GetWord(6203002) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(67, m_wordCtrl.GetWord(6203003) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(68, m_wordCtrl.GetWord(6203003) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(70, m_wordCtrl.GetWord(6203004) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(71, m_wordCtrl.GetWord(6203004) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1, m_wordCtrl.GetWord(6203005) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(145, m_wordCtrl.GetWord(6203006) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(462, m_wordCtrl.GetWord(6203007) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(81, m_wordCtrl.GetWord(6203008) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(82, m_wordCtrl.GetWord(6203008) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(90, m_wordCtrl.GetWord(6203009) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(91, m_wordCtrl.GetWord(6203009) + " " + m_wordCtrl.GetWord(6000259));
            // From first word 6203010 on, many first words get a block of seven consecutive keys.
            // The second words always come in the same order: 6000511, 6000513, 6000514, 6000507,
            // 6000509, 6000510, 6000259. For 6203010 this fills keys 521 to 527, and key 524 gets
            // the 6000507 form. Each later block of seven keeps the same order.
            inHash978.Add(521, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(522, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(523, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(524, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(525, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(526, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(527, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(528, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(529, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(530, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(531, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(532, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(533, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(534, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(535, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(536, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(537, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(538, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(539, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(540, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(541, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(542, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(543, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(544, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(545, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(546, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(547, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(548, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(549, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(550, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(551, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(552, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(553, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(554, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(555, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(556, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(557, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(558, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(559, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(560, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(561, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(562, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(563, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(564, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(565, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(566, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(567, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(568, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(569, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(570, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(571, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(572, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(573, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(574, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(575, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(576, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000259));
            // Block keys do not rise with the first word. First word 6203018 takes keys 591 to 597
            // and 6203022 takes 577 to 583, so a new block's keys can't be worked out from its
            // first word and must come from the list itself.
            inHash978.Add(591, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(592, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(593, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(594, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(595, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(596, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(597, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(598, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(599, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(600, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(601, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(602, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(603, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(604, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(612, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(613, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(614, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(615, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(616, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(617, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(618, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(619, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(620, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(621, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(622, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(623, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(624, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(625, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(577, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(578, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(579, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(580, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(581, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(582, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(583, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(584, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(585, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(586, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(587, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(588, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(589, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(590, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(605, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(606, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(607, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(608, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(609, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(610, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(611, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(626, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(627, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(628, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(629, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(630, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(631, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(632, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(633, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(634, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(635, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(636, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(637, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(638, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(639, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(640, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(641, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(642, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(643, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(644, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(645, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(646, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(647, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(648, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(649, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(650, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(651, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(652, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(653, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(654, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(655, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(656, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(657, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(658, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(659, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(660, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(661, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(662, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(663, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(664, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(665, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(666, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(667, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(668, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(669, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(670, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(671, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(672, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(673, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(674, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(675, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(676, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(677, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(678, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(679, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(680, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(681, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(682, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(683, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(684, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(685, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(686, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(687, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(688, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(689, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(690, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(691, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(692, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(693, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(694, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(695, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(696, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(697, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(698, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(699, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(700, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(701, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(702, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(703, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(704, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(705, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(706, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(707, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(708, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(709, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(710, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(711, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(712, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(713, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(714, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(715, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(716, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(717, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(718, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(719, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(720, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(721, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(722, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(723, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(724, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(725, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(726, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(727, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(728, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(729, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(730, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(731, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(732, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(733, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(734, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(735, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(736, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(737, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000259));
            // In some pairs the two keys are not adjacent. First word 6203045 uses keys 170 and
            // 185, and 6203047 uses 304 and 306. A key between them, such as 305, has no entry at
            // all, and the Hashtable indexer returns null for it.
            inHash978.Add(463, m_wordCtrl.GetWord(6203041) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(464, m_wordCtrl.GetWord(6203041) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(499, m_wordCtrl.GetWord(6203042) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(500, m_wordCtrl.GetWord(6203042) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(123, m_wordCtrl.GetWord(6203043) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(124, m_wordCtrl.GetWord(6203043) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(126, m_wordCtrl.GetWord(6203044) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(127, m_wordCtrl.GetWord(6203044) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(170, m_wordCtrl.GetWord(6203045) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(185, m_wordCtrl.GetWord(6203045) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(465, m_wordCtrl.GetWord(6203046) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(466, m_wordCtrl.GetWord(6203046) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(304, m_wordCtrl.GetWord(6203047) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(306, m_wordCtrl.GetWord(6203047) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(148, m_wordCtrl.GetWord(6203048) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(149, m_wordCtrl.GetWord(6203048) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(150, m_wordCtrl.GetWord(6203049) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(151, m_wordCtrl.GetWord(6203049) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(310, m_wordCtrl.GetWord(6203050) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(312, m_wordCtrl.GetWord(6203050) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(95, m_wordCtrl.GetWord(6203051) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(96, m_wordCtrl.GetWord(6203051) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(98, m_wordCtrl.GetWord(6203052) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(99, m_wordCtrl.GetWord(6203052) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(101, m_wordCtrl.GetWord(6203053) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(102, m_wordCtrl.GetWord(6203053) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(104, m_wordCtrl.GetWord(6203054) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(105, m_wordCtrl.GetWord(6203054) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(316, m_wordCtrl.GetWord(6203055) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(318, m_wordCtrl.GetWord(6203055) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(138, m_wordCtrl.GetWord(6203056) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(139, m_wordCtrl.GetWord(6203056) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(141, m_wordCtrl.GetWord(6203057) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(142, m_wordCtrl.GetWord(6203057) + " " + m_wordCtrl.GetWord(6000259));
            // Some first words carry only the 6000507 form. Keys 256 and 257, for words 6203058
            // and 6203059, have no companion key with the 6000259 form, while key 258 with word
            // 6203060 does have one at 259.
            inHash978.Add(256, m_wordCtrl.GetWord(6203058) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(257, m_wordCtrl.GetWord(6203059) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(258, m_wordCtrl.GetWord(6203060) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(259, m_wordCtrl.GetWord(6203060) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(260, m_wordCtrl.GetWord(6203061) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(261, m_wordCtrl.GetWord(6203061) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(262, m_wordCtrl.GetWord(6203062) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(263, m_wordCtrl.GetWord(6203062) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(398, m_wordCtrl.GetWord(6203063) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(264, m_wordCtrl.GetWord(6203064) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(265, m_wordCtrl.GetWord(6203065) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(266, m_wordCtrl.GetWord(6203066) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(267, m_wordCtrl.GetWord(6203067) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(322, m_wordCtrl.GetWord(6203068) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(323, m_wordCtrl.GetWord(6203069) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(324, m_wordCtrl.GetWord(6203070) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(325, m_wordCtrl.GetWord(6203070) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(326, m_wordCtrl.GetWord(6203071) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(327, m_wordCtrl.GetWord(6203071) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(328, m_wordCtrl.GetWord(6203072) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(329, m_wordCtrl.GetWord(6203072) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(399, m_wordCtrl.GetWord(6203073) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(330, m_wordCtrl.GetWord(6203074) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(331, m_wordCtrl.GetWord(6203075) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(332, m_wordCtrl.GetWord(6203076) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(333, m_wordCtrl.GetWord(6203077) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(219, m_wordCtrl.GetWord(6203078) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(221, m_wordCtrl.GetWord(6203078) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(222, m_wordCtrl.GetWord(6203079) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(224, m_wordCtrl.GetWord(6203079) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(225, m_wordCtrl.GetWord(6203080) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(227, m_wordCtrl.GetWord(6203080) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(228, m_wordCtrl.GetWord(6203081) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(230, m_wordCtrl.GetWord(6203081) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(507, m_wordCtrl.GetWord(6203082) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(508, m_wordCtrl.GetWord(6203082) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(509, m_wordCtrl.GetWord(6203083) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(510, m_wordCtrl.GetWord(6203083) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(372, m_wordCtrl.GetWord(6203084) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(373, m_wordCtrl.GetWord(6203084) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(374, m_wordCtrl.GetWord(6203085) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(375, m_wordCtrl.GetWord(6203085) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(738, m_wordCtrl.GetWord(6203086) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(739, m_wordCtrl.GetWord(6203086) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(740, m_wordCtrl.GetWord(6203087) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(741, m_wordCtrl.GetWord(6203087) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(425, m_wordCtrl.GetWord(6203088) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(426, m_wordCtrl.GetWord(6203088) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(423, m_wordCtrl.GetWord(6203089) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(424, m_wordCtrl.GetWord(6203090) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(467, m_wordCtrl.GetWord(6203091) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(468, m_wordCtrl.GetWord(6203091) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(469, m_wordCtrl.GetWord(6203092) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(470, m_wordCtrl.GetWord(6203092) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(427, m_wordCtrl.GetWord(6203093) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(428, m_wordCtrl.GetWord(6203094) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(429, m_wordCtrl.GetWord(6203095) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(430, m_wordCtrl.GetWord(6203096) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(431, m_wordCtrl.GetWord(6203097) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(432, m_wordCtrl.GetWord(6203098) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(433, m_wordCtrl.GetWord(6203099) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(471, m_wordCtrl.GetWord(6203100) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(472, m_wordCtrl.GetWord(6203100) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(742, m_wordCtrl.GetWord(6203101) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(743, m_wordCtrl.GetWord(6203101) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(744, m_wordCtrl.GetWord(6203102) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(745, m_wordCtrl.GetWord(6203102) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(746, m_wordCtrl.GetWord(6203103) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(747, m_wordCtrl.GetWord(6203103) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(748, m_wordCtrl.GetWord(6203104) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(749, m_wordCtrl.GetWord(6203104) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(345, m_wordCtrl.GetWord(6203105) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(346, m_wordCtrl.GetWord(6203105) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(347, m_wordCtrl.GetWord(6203106) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(348, m_wordCtrl.GetWord(6203106) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(376, m_wordCtrl.GetWord(6203107) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(377, m_wordCtrl.GetWord(6203107) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(378, m_wordCtrl.GetWord(6203108) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(379, m_wordCtrl.GetWord(6203108) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(473, m_wordCtrl.GetWord(6203109) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(474, m_wordCtrl.GetWord(6203109) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(349, m_wordCtrl.GetWord(6203110) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(350, m_wordCtrl.GetWord(6203110) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(351, m_wordCtrl.GetWord(6203111) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(352, m_wordCtrl.GetWord(6203111) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(511, m_wordCtrl.GetWord(6203112) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(512, m_wordCtrl.GetWord(6203112) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(513, m_wordCtrl.GetWord(6203113) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(514, m_wordCtrl.GetWord(6203113) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(380, m_wordCtrl.GetWord(6203114) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(381, m_wordCtrl.GetWord(6203114) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(382, m_wordCtrl.GetWord(6203115) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(383, m_wordCtrl.GetWord(6203115) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(750, m_wordCtrl.GetWord(6203116) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(751, m_wordCtrl.GetWord(6203116) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(752, m_wordCtrl.GetWord(6203117) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(753, m_wordCtrl.GetWord(6203117) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(436, m_wordCtrl.GetWord(6203118) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(437, m_wordCtrl.GetWord(6203118) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(434, m_wordCtrl.GetWord(6203119) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(435, m_wordCtrl.GetWord(6203120) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(475, m_wordCtrl.GetWord(6203121) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(476, m_wordCtrl.GetWord(6203121) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(477, m_wordCtrl.GetWord(6203122) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(478, m_wordCtrl.GetWord(6203122) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(438, m_wordCtrl.GetWord(6203123) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(439, m_wordCtrl.GetWord(6203124) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(440, m_wordCtrl.GetWord(6203125) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(441, m_wordCtrl.GetWord(6203126) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(442, m_wordCtrl.GetWord(6203127) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(443, m_wordCtrl.GetWord(6203128) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(444, m_wordCtrl.GetWord(6203129) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(479, m_wordCtrl.GetWord(6203130) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(480, m_wordCtrl.GetWord(6203130) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(754, m_wordCtrl.GetWord(6203131) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(755, m_wordCtrl.GetWord(6203131) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(756, m_wordCtrl.GetWord(6203132) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(757, m_wordCtrl.GetWord(6203132) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(353, m_wordCtrl.GetWord(6203133) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(354, m_wordCtrl.GetWord(6203133) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(355, m_wordCtrl.GetWord(6203134) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(356, m_wordCtrl.GetWord(6203134) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(481, m_wordCtrl.GetWord(6203135) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(482, m_wordCtrl.GetWord(6203135) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(401, m_wordCtrl.GetWord(6203136) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(107, m_wordCtrl.GetWord(6203137) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(108, m_wordCtrl.GetWord(6203137) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(384, m_wordCtrl.GetWord(6203138) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(385, m_wordCtrl.GetWord(6203138) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(109, m_wordCtrl.GetWord(6203139) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(110, m_wordCtrl.GetWord(6203139) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(111, m_wordCtrl.GetWord(6203140) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(112, m_wordCtrl.GetWord(6203140) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(114, m_wordCtrl.GetWord(6203141) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(115, m_wordCtrl.GetWord(6203141) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(117, m_wordCtrl.GetWord(6203142) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(118, m_wordCtrl.GetWord(6203142) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(120, m_wordCtrl.GetWord(6203143) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(121, m_wordCtrl.GetWord(6203143) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(319, m_wordCtrl.GetWord(6203144) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(321, m_wordCtrl.GetWord(6203144) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(188, m_wordCtrl.GetWord(6203145) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(189, m_wordCtrl.GetWord(6203145) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(191, m_wordCtrl.GetWord(6203146) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(192, m_wordCtrl.GetWord(6203146) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(386, m_wordCtrl.GetWord(6203147) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(387, m_wordCtrl.GetWord(6203147) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(388, m_wordCtrl.GetWord(6203148) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(389, m_wordCtrl.GetWord(6203148) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(758, m_wordCtrl.GetWord(6203149) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(759, m_wordCtrl.GetWord(6203149) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(760, m_wordCtrl.GetWord(6203150) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(761, m_wordCtrl.GetWord(6203150) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(410, m_wordCtrl.GetWord(6203152) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(411, m_wordCtrl.GetWord(6203152) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(762, m_wordCtrl.GetWord(6203153) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(763, m_wordCtrl.GetWord(6203153) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(764, m_wordCtrl.GetWord(6203154) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(765, m_wordCtrl.GetWord(6203154) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(366, m_wordCtrl.GetWord(6203155) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(367, m_wordCtrl.GetWord(6203155) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(402, m_wordCtrl.GetWord(6203156) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(403, m_wordCtrl.GetWord(6203156) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(368, m_wordCtrl.GetWord(6203157) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(369, m_wordCtrl.GetWord(6203157) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(404, m_wordCtrl.GetWord(6203158) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(405, m_wordCtrl.GetWord(6203158) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(483, m_wordCtrl.GetWord(6203159) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(484, m_wordCtrl.GetWord(6203159) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(453, m_wordCtrl.GetWord(6203160) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(454, m_wordCtrl.GetWord(6203160) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(496, m_wordCtrl.GetWord(6203161) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(497, m_wordCtrl.GetWord(6203161) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(501, m_wordCtrl.GetWord(6203162) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(502, m_wordCtrl.GetWord(6203162) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(766, m_wordCtrl.GetWord(6203163) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(767, m_wordCtrl.GetWord(6203163) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(768, m_wordCtrl.GetWord(6203164) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(769, m_wordCtrl.GetWord(6203164) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(412, m_wordCtrl.GetWord(6203165) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(413, m_wordCtrl.GetWord(6203165) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(503, m_wordCtrl.GetWord(6203166) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(504, m_wordCtrl.GetWord(6203166) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(770, m_wordCtrl.GetWord(6203167) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(771, m_wordCtrl.GetWord(6203167) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(772, m_wordCtrl.GetWord(6203168) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(773, m_wordCtrl.GetWord(6203168) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(455, m_wordCtrl.GetWord(6203170) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(456, m_wordCtrl.GetWord(6203170) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(414, m_wordCtrl.GetWord(6203171) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(415, m_wordCtrl.GetWord(6203171) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(211, m_wordCtrl.GetWord(6203172) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(212, m_wordCtrl.GetWord(6203172) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(213, m_wordCtrl.GetWord(6203173) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(216, m_wordCtrl.GetWord(6203173) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(519, m_wordCtrl.GetWord(6203174) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(520, m_wordCtrl.GetWord(6203174) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(357, m_wordCtrl.GetWord(6203175) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(358, m_wordCtrl.GetWord(6203175) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(153, m_wordCtrl.GetWord(6203176) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(154, m_wordCtrl.GetWord(6203176) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(155, m_wordCtrl.GetWord(6203177) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(156, m_wordCtrl.GetWord(6203177) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(313, m_wordCtrl.GetWord(6203178) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(315, m_wordCtrl.GetWord(6203178) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(203, m_wordCtrl.GetWord(6203179) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(204, m_wordCtrl.GetWord(6203179) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(208, m_wordCtrl.GetWord(6203180) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(210, m_wordCtrl.GetWord(6203180) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(205, m_wordCtrl.GetWord(6203181) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(207, m_wordCtrl.GetWord(6203181) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(162, m_wordCtrl.GetWord(6203182) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(163, m_wordCtrl.GetWord(6203182) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(166, m_wordCtrl.GetWord(6203183) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(167, m_wordCtrl.GetWord(6203183) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(132, m_wordCtrl.GetWord(6203184) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(133, m_wordCtrl.GetWord(6203184) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(135, m_wordCtrl.GetWord(6203185) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(136, m_wordCtrl.GetWord(6203185) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(485, m_wordCtrl.GetWord(6203186) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(486, m_wordCtrl.GetWord(6203186) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(129, m_wordCtrl.GetWord(6203187) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(130, m_wordCtrl.GetWord(6203187) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(158, m_wordCtrl.GetWord(6203188) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(159, m_wordCtrl.GetWord(6203188) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(487, m_wordCtrl.GetWord(6203189) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(488, m_wordCtrl.GetWord(6203189) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(280, m_wordCtrl.GetWord(6203190) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(281, m_wordCtrl.GetWord(6203191) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(282, m_wordCtrl.GetWord(6203192) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(283, m_wordCtrl.GetWord(6203192) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(284, m_wordCtrl.GetWord(6203193) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(285, m_wordCtrl.GetWord(6203193) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(286, m_wordCtrl.GetWord(6203194) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(287, m_wordCtrl.GetWord(6203194) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(400, m_wordCtrl.GetWord(6203195) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(288, m_wordCtrl.GetWord(6203196) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(289, m_wordCtrl.GetWord(6203197) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(290, m_wordCtrl.GetWord(6203198) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(291, m_wordCtrl.GetWord(6203199) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(195, m_wordCtrl.GetWord(6203200) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(196, m_wordCtrl.GetWord(6203200) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(198, m_wordCtrl.GetWord(6203201) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(199, m_wordCtrl.GetWord(6203201) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(307, m_wordCtrl.GetWord(6203202) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(309, m_wordCtrl.GetWord(6203202) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(217, m_wordCtrl.GetWord(6203203) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(218, m_wordCtrl.GetWord(6203203) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(824, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(825, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(826, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(827, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(828, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(829, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(830, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(831, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(832, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(833, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(834, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(835, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(836, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(837, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000259));
            // Keys 420 and 31 carry only the 6000259 form, for words 6203207 and 6203208. Keys 41
            // to 48 and 144 below are the same: each has one 6000259 label and no 6000507
            // companion.
            inHash978.Add(420, m_wordCtrl.GetWord(6203207) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(31, m_wordCtrl.GetWord(6203208) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(421, m_wordCtrl.GetWord(6203210) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(422, m_wordCtrl.GetWord(6203210) + " " + m_wordCtrl.GetWord(6000259));
            // Keys 252 and 253 share first word 6203211, and key 202, added between them, uses
            // 6203212. Because a Hashtable ignores insertion order, this placement has no effect.
            // Only the key numbers matter.
            inHash978.Add(252, m_wordCtrl.GetWord(6203211) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(202, m_wordCtrl.GetWord(6203212) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(253, m_wordCtrl.GetWord(6203211) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(250, m_wordCtrl.GetWord(6203213) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(251, m_wordCtrl.GetWord(6203213) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(41, m_wordCtrl.GetWord(6203214) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(42, m_wordCtrl.GetWord(6203215) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(43, m_wordCtrl.GetWord(6203216) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(44, m_wordCtrl.GetWord(6203217) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(45, m_wordCtrl.GetWord(6203218) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(144, m_wordCtrl.GetWord(6203219) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(46, m_wordCtrl.GetWord(6203220) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(47, m_wordCtrl.GetWord(6203221) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(48, m_wordCtrl.GetWord(6203222) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(49, m_wordCtrl.GetWord(6203223) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(50, m_wordCtrl.GetWord(6203223) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(52, m_wordCtrl.GetWord(6203224) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(53, m_wordCtrl.GetWord(6203224) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(55, m_wordCtrl.GetWord(6203225) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(56, m_wordCtrl.GetWord(6203225) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(58, m_wordCtrl.GetWord(6203226) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(59, m_wordCtrl.GetWord(6203226) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(73, m_wordCtrl.GetWord(6203227) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(75, m_wordCtrl.GetWord(6203228) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(77, m_wordCtrl.GetWord(6203229) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(79, m_wordCtrl.GetWord(6203230) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(84, m_wordCtrl.GetWord(6203231) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(86, m_wordCtrl.GetWord(6203232) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(88, m_wordCtrl.GetWord(6203233) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(93, m_wordCtrl.GetWord(6203234) + " " + m_wordCtrl.GetWord(6000259));
            // From key 172 on, many first words already used above get an extra key with the
            // 6000507 form. Key 172 gives the same text as key 81, both word 6203008 followed by
            // 6000507. Two keys can therefore produce identical labels, so a reverse lookup from
            // label to key cannot single out one key.
            inHash978.Add(172, m_wordCtrl.GetWord(6203008) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(173, m_wordCtrl.GetWord(6203009) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(174, m_wordCtrl.GetWord(6203052) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(175, m_wordCtrl.GetWord(6203053) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(176, m_wordCtrl.GetWord(6203054) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(177, m_wordCtrl.GetWord(6203141) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(178, m_wordCtrl.GetWord(6203142) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(179, m_wordCtrl.GetWord(6203143) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(180, m_wordCtrl.GetWord(6203043) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(181, m_wordCtrl.GetWord(6203044) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(182, m_wordCtrl.GetWord(6203185) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(183, m_wordCtrl.GetWord(6203187) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(184, m_wordCtrl.GetWord(6203057) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(152, m_wordCtrl.GetWord(6203049) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(157, m_wordCtrl.GetWord(6203177) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(161, m_wordCtrl.GetWord(6203188) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(165, m_wordCtrl.GetWord(6203182) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(169, m_wordCtrl.GetWord(6203183) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(187, m_wordCtrl.GetWord(6203045) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(190, m_wordCtrl.GetWord(6203145) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(193, m_wordCtrl.GetWord(6203146) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(197, m_wordCtrl.GetWord(6203200) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(200, m_wordCtrl.GetWord(6203201) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(206, m_wordCtrl.GetWord(6203181) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(209, m_wordCtrl.GetWord(6203180) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(215, m_wordCtrl.GetWord(6203173) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(220, m_wordCtrl.GetWord(6203078) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(223, m_wordCtrl.GetWord(6203079) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(226, m_wordCtrl.GetWord(6203080) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(229, m_wordCtrl.GetWord(6203081) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(294, m_wordCtrl.GetWord(6203061) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(295, m_wordCtrl.GetWord(6203062) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(302, m_wordCtrl.GetWord(6203193) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(303, m_wordCtrl.GetWord(6203194) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(334, m_wordCtrl.GetWord(6203047) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(335, m_wordCtrl.GetWord(6203202) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(336, m_wordCtrl.GetWord(6203050) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(337, m_wordCtrl.GetWord(6203178) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(338, m_wordCtrl.GetWord(6203055) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(339, m_wordCtrl.GetWord(6203144) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(342, m_wordCtrl.GetWord(6203071) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(343, m_wordCtrl.GetWord(6203072) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(344, m_wordCtrl.GetWord(6203139) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(359, m_wordCtrl.GetWord(6203105) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(360, m_wordCtrl.GetWord(6203106) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(361, m_wordCtrl.GetWord(6203110) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(362, m_wordCtrl.GetWord(6203111) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(363, m_wordCtrl.GetWord(6203133) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(364, m_wordCtrl.GetWord(6203134) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(365, m_wordCtrl.GetWord(6203175) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(370, m_wordCtrl.GetWord(6203155) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(371, m_wordCtrl.GetWord(6203157) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(390, m_wordCtrl.GetWord(6203084) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(391, m_wordCtrl.GetWord(6203085) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(392, m_wordCtrl.GetWord(6203107) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(393, m_wordCtrl.GetWord(6203108) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(394, m_wordCtrl.GetWord(6203114) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(395, m_wordCtrl.GetWord(6203115) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(396, m_wordCtrl.GetWord(6203147) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(397, m_wordCtrl.GetWord(6203148) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(406, m_wordCtrl.GetWord(6203156) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(407, m_wordCtrl.GetWord(6203158) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(417, m_wordCtrl.GetWord(6203152) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(418, m_wordCtrl.GetWord(6203165) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(419, m_wordCtrl.GetWord(6203171) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(457, m_wordCtrl.GetWord(6203160) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(458, m_wordCtrl.GetWord(6203170) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(489, m_wordCtrl.GetWord(6203041) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(490, m_wordCtrl.GetWord(6203046) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(491, m_wordCtrl.GetWord(6203100) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(492, m_wordCtrl.GetWord(6203109) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(493, m_wordCtrl.GetWord(6203130) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(494, m_wordCtrl.GetWord(6203186) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(495, m_wordCtrl.GetWord(6203189) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(498, m_wordCtrl.GetWord(6203161) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(505, m_wordCtrl.GetWord(6203162) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(506, m_wordCtrl.GetWord(6203166) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(515, m_wordCtrl.GetWord(6203082) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(516, m_wordCtrl.GetWord(6203083) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(517, m_wordCtrl.GetWord(6203112) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(518, m_wordCtrl.GetWord(6203113) + " " + m_wordCtrl.GetWord(6000507));
            // Keys 774 to 839 give a further 6000507 label for each seven-key block, and for some
            // pairs. Key 774 shows the same text as key 524 and key 839 the same as key 834. Keys
            // 774 to 788 do not follow the blocks' order: word 6203022 takes key 782, while word
            // 6203018 takes 784.
            inHash978.Add(774, m_wordCtrl.GetWord(6203010) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(775, m_wordCtrl.GetWord(6203011) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(776, m_wordCtrl.GetWord(6203012) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(777, m_wordCtrl.GetWord(6203013) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(778, m_wordCtrl.GetWord(6203014) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(779, m_wordCtrl.GetWord(6203015) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(780, m_wordCtrl.GetWord(6203016) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(781, m_wordCtrl.GetWord(6203017) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(784, m_wordCtrl.GetWord(6203018) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(785, m_wordCtrl.GetWord(6203019) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(787, m_wordCtrl.GetWord(6203020) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(788, m_wordCtrl.GetWord(6203021) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(782, m_wordCtrl.GetWord(6203022) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(783, m_wordCtrl.GetWord(6203023) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(786, m_wordCtrl.GetWord(6203024) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(789, m_wordCtrl.GetWord(6203025) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(790, m_wordCtrl.GetWord(6203026) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(791, m_wordCtrl.GetWord(6203027) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(792, m_wordCtrl.GetWord(6203028) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(793, m_wordCtrl.GetWord(6203029) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(794, m_wordCtrl.GetWord(6203030) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(795, m_wordCtrl.GetWord(6203031) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(796, m_wordCtrl.GetWord(6203032) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(797, m_wordCtrl.GetWord(6203033) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(798, m_wordCtrl.GetWord(6203034) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(799, m_wordCtrl.GetWord(6203035) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(801, m_wordCtrl.GetWord(6203036) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(802, m_wordCtrl.GetWord(6203037) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(803, m_wordCtrl.GetWord(6203038) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(804, m_wordCtrl.GetWord(6203039) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(805, m_wordCtrl.GetWord(6203040) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(806, m_wordCtrl.GetWord(6203086) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(807, m_wordCtrl.GetWord(6203087) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(808, m_wordCtrl.GetWord(6203101) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(809, m_wordCtrl.GetWord(6203102) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(810, m_wordCtrl.GetWord(6203103) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(811, m_wordCtrl.GetWord(6203104) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(812, m_wordCtrl.GetWord(6203116) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(813, m_wordCtrl.GetWord(6203117) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(814, m_wordCtrl.GetWord(6203131) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(815, m_wordCtrl.GetWord(6203132) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(816, m_wordCtrl.GetWord(6203149) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(817, m_wordCtrl.GetWord(6203150) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(818, m_wordCtrl.GetWord(6203153) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(819, m_wordCtrl.GetWord(6203154) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(820, m_wordCtrl.GetWord(6203163) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(821, m_wordCtrl.GetWord(6203164) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(822, m_wordCtrl.GetWord(6203167) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(823, m_wordCtrl.GetWord(6203168) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(838, m_wordCtrl.GetWord(6203204) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(839, m_wordCtrl.GetWord(6203205) + " " + m_wordCtrl.GetWord(6000507));
            // Key 873 joins word 6203006 with 6000511, while key 145 joins the same word with
            // 6000507. Keys 874 to 908 then add five more seven-key blocks, for words 6203236 to
            // 6203240, in the usual order of second words.
            inHash978.Add(873, m_wordCtrl.GetWord(6203006) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(874, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(875, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(876, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(877, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(878, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(879, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(880, m_wordCtrl.GetWord(6203236) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(881, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(882, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(883, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(884, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(885, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(886, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(887, m_wordCtrl.GetWord(6203237) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(888, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(889, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(890, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(891, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(892, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(893, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(894, m_wordCtrl.GetWord(6203238) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(895, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(896, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(897, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(898, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(899, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(900, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(901, m_wordCtrl.GetWord(6203239) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(902, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(903, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000513));
            inHash978.Add(904, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000514));
            inHash978.Add(905, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(906, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000509));
            inHash978.Add(907, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000510));
            inHash978.Add(908, m_wordCtrl.GetWord(6203240) + " " + m_wordCtrl.GetWord(6000259));
            // Words 6203241 to 6203246 each get three consecutive keys: 6000511, then 6000507,
            // then 6000259. For 6203241 these are keys 919, 920 and 921, so this layout sits
            // between the two-key pairs and the seven-key blocks.
            inHash978.Add(919, m_wordCtrl.GetWord(6203241) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(920, m_wordCtrl.GetWord(6203241) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(921, m_wordCtrl.GetWord(6203241) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(922, m_wordCtrl.GetWord(6203242) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(923, m_wordCtrl.GetWord(6203242) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(924, m_wordCtrl.GetWord(6203242) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(925, m_wordCtrl.GetWord(6203243) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(926, m_wordCtrl.GetWord(6203243) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(927, m_wordCtrl.GetWord(6203243) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(928, m_wordCtrl.GetWord(6203244) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(929, m_wordCtrl.GetWord(6203244) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(930, m_wordCtrl.GetWord(6203244) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(931, m_wordCtrl.GetWord(6203245) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(932, m_wordCtrl.GetWord(6203245) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(933, m_wordCtrl.GetWord(6203245) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(934, m_wordCtrl.GetWord(6203246) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(935, m_wordCtrl.GetWord(6203246) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(936, m_wordCtrl.GetWord(6203246) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(937, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(938, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(939, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000259));
            // Word 6203247 covers the 27 keys from 937 to 963. The second words alternate between
            // 6000511 and 6000507, except at offsets 2, 9 and 12, where 6000259 appears (keys 939,
            // 946 and 949). Keys 940 and 937 both give word 6203247 followed by 6000511, so the
            // text repeats across keys.
            inHash978.Add(940, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(941, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(942, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(943, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(944, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(945, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(946, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(947, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(948, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(949, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(950, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(951, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(952, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(953, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(954, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(955, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(956, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(957, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(958, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(959, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(960, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(961, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(962, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(963, m_wordCtrl.GetWord(6203247) + " " + m_wordCtrl.GetWord(6000507));
            // Word 6203248 repeats the same 27-key layout over keys 964 to 990. 6000259 sits at
            // offsets 2, 9 and 12 from the start, which are keys 966, 973 and 976, and the other
            // keys alternate between 6000511 and 6000507.
            inHash978.Add(964, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(965, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(966, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(967, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(968, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(969, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(970, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(971, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(972, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(973, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(974, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(975, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(976, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(977, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(978, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(979, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(980, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(981, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(982, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(983, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(984, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(985, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(986, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(987, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(988, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(989, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(990, m_wordCtrl.GetWord(6203248) + " " + m_wordCtrl.GetWord(6000507));
            // Word 6203249 fills keys 991 to 1017 with the same layout: 6000259 at keys 993, 1000
            // and 1003, which are 991 plus 2, 9 and 12. A new run added in this pattern needs its
            // first key chosen so that its 27 keys stay free of those already used.
            inHash978.Add(991, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(992, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(993, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(994, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(995, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(996, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(997, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(998, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(999, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1000, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1001, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1002, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1003, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1004, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1005, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1006, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1007, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1008, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1009, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1010, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1011, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1012, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1013, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1014, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1015, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1016, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1017, m_wordCtrl.GetWord(6203249) + " " + m_wordCtrl.GetWord(6000507));
            // Word 6203250 takes keys 1018 to 1044, again with 27 keys. The 6000259 form falls at
            // 1020, 1027 and 1030, and the rest alternate between 6000511 and 6000507.
            inHash978.Add(1018, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1019, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1020, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1021, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1022, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1023, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1024, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1025, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1026, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1027, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1028, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1029, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1030, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1031, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1032, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1033, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1034, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1035, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1036, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1037, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1038, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1039, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1040, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1041, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1042, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1043, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1044, m_wordCtrl.GetWord(6203250) + " " + m_wordCtrl.GetWord(6000507));
            // Word 6203251 is the last run, keys 1045 to 1071. The 6000259 form is at 1047, 1054
            // and 1057, and key 1071, the highest key in this table, carries the 6000507 form.
            inHash978.Add(1045, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1046, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1047, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1048, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1049, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1050, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1051, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1052, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1053, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1054, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1055, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1056, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1057, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000259));
            inHash978.Add(1058, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1059, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1060, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1061, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1062, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1063, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1064, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1065, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1066, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1067, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1068, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1069, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            inHash978.Add(1070, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000511));
            inHash978.Add(1071, m_wordCtrl.GetWord(6203251) + " " + m_wordCtrl.GetWord(6000507));
            // The finished table goes in with Add under 978, the last write of the method. It is
            // stored only after every label has been built, so if one Add above throws on a
            // repeated key, id 978 is never registered. Add also throws if the base already stored
            // something under 978.
            m_tblStrings.Add(978, inHash978);
        }


    }
}
