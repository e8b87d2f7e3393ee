/*
 * Builds integer-keyed text tables from word ids looked up through m_wordCtrl and registers them
 * in m_tblStrings, on top of the entries the base class adds. CreateGetStringTable first lets the
 * base class fill its entries. It then fills several Hashtables and finally stores each table in
 * m_tblStrings under an integer key. Three private helpers do the filling: AddWords maps
 * consecutive keys to consecutive word ids, AddCombinedWord stores a prefix word and a suffix word
 * joined by a space, and AddCombinedWords repeats that over a suffix array using consecutive keys.
 * Every insertion uses Hashtable.Add, so a repeated key in any table throws ArgumentException
 * instead of overwriting the entry.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    using System;
    using System.Collections;

    /// <summary>
    /// ND4V10x Properties Class
    /// </summary>
    public partial class RecPropertiesV10 : RecPropertiesNd400
    {
        /// <summary>
        /// Fill CmbBox Get String List
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // The base entries go in first. m_tblStrings.Add throws on an existing key, so none of
            // the keys registered at the end of this method may already be present after this
            // call.
            base.CreateGetStringTable();
            // Each suffix array lists the word ids placed after a prefix word. Its length sets how
            // many consecutive keys one AddCombinedWords call fills: threeSuffixes fills key,
            // key+1 and key+2, and sevenSuffixes fills key through key+6.
            int[] pairSuffixes = new int[] { 2000500, 2000501 };
            // The order is 2000502 then 2000500, so with this array the first key gets the 2000502
            // suffix and the next key gets the 2000500 suffix.
            int[] alternatePairSuffixes = new int[] { 2000502, 2000500 };
            int[] threeSuffixes = new int[] { 2000500, 2000505, 2000506 };
            int[] fiveSuffixes = new int[] { 2000500, 2000503, 2000504, 2000505, 2000506 };
            int[] sevenSuffixes = new int[] { 2000500, 2000505, 2000506, 2000508, 2000509, 2000510, 2000511 };

            Hashtable outList = new Hashtable();
            // Keys 0 to 30 map to word ids 2000043 to 2000073.
            AddWords(outList, 0, 2000043, 31);

            Hashtable outList2 = new Hashtable();
            // The ids do not rise with the key: key 0 takes 2100062, then keys 1 to 6 take 2100068
            // down to 2100063. For that reason this list is filled by hand rather than with
            // AddWords.
            outList2.Add(0, m_wordCtrl.GetWord(2100062));
            outList2.Add(1, m_wordCtrl.GetWord(2100068));
            outList2.Add(2, m_wordCtrl.GetWord(2100067));
            outList2.Add(3, m_wordCtrl.GetWord(2100066));
            outList2.Add(4, m_wordCtrl.GetWord(2100065));
            outList2.Add(5, m_wordCtrl.GetWord(2100064));
            outList2.Add(6, m_wordCtrl.GetWord(2100063));

            Hashtable outList3 = new Hashtable();
            // Key 0 holds word 110000002, the same word that hash uses at key 0. Keys 1 to 64 then
            // take word ids 2000129 to 2000192.
            outList3.Add(0, m_wordCtrl.GetWord(110000002));
            AddWords(outList3, 1, 2000129, 64);

            Hashtable outList4 = new Hashtable();
            // outList4 gets keys 65 to 81 (word ids 2100086 to 2100102). outList3 gets the same
            // entries after its key 64, so outList3 spans keys 0 to 81 while outList4 starts at
            // 65.
            AddWords(outList4, 65, 2100086, 17);
            AddWords(outList3, 65, 2100086, 17);

            // hash gathers prefix-plus-suffix strings under keys that do not follow prefix order.
            // Hashtable.Add rejects a repeated key, so any new entry must take a key that no call
            // below already fills.
            Hashtable hash = new Hashtable();
            hash.Add(0, m_wordCtrl.GetWord(110000002));
            // Example: key 108 gets word 2001000, a space and word 2000500, and key 109 gets the
            // same prefix with word 2000501.
            AddCombinedWords(hash, 108, 2001000, pairSuffixes);
            AddCombinedWords(hash, 10, 2001002, pairSuffixes);
            AddCombinedWords(hash, 13, 2001003, pairSuffixes);
            AddCombinedWords(hash, 16, 2001005, pairSuffixes);
            AddCombinedWords(hash, 110, 2001006, pairSuffixes);
            AddCombinedWords(hash, 120, 2001007, pairSuffixes);
            AddCombinedWords(hash, 18, 2001008, pairSuffixes);
            AddCombinedWords(hash, 122, 2001009, pairSuffixes);
            AddCombinedWords(hash, 100, 2001010, pairSuffixes);
            AddCombinedWords(hash, 102, 2001011, pairSuffixes);
            AddCombinedWords(hash, 104, 2001012, pairSuffixes);
            AddCombinedWords(hash, 106, 2001013, pairSuffixes);
            AddCombinedWords(hash, 112, 2001014, pairSuffixes);
            AddCombinedWords(hash, 114, 2001015, pairSuffixes);
            AddCombinedWords(hash, 116, 2001016, pairSuffixes);
            AddCombinedWords(hash, 118, 2001017, pairSuffixes);
            AddCombinedWords(hash, 124, 2001001, pairSuffixes);
            AddCombinedWords(hash, 126, 2001004, pairSuffixes);
            AddCombinedWords(hash, 128, 2001018, fiveSuffixes);
            AddCombinedWords(hash, 133, 2001019, fiveSuffixes);
            // Single calls fill one key where only one suffix applies. Keys 1 and 15 pair
            // different prefixes with different suffixes.
            AddCombinedWord(hash, 1, 2001500, 2000502);
            AddCombinedWord(hash, 15, 2001501, 2000500);
            // With alternatePairSuffixes, key 3 gets prefix 2001502 with suffix 2000502, and key 4
            // gets the same prefix with suffix 2000500.
            AddCombinedWords(hash, 3, 2001502, alternatePairSuffixes);
            AddCombinedWords(hash, 5, 2001503, alternatePairSuffixes);
            AddCombinedWords(hash, 7, 2001504, alternatePairSuffixes);
            AddCombinedWord(hash, 205, 2002000, 2000500);
            AddCombinedWord(hash, 206, 2002001, 2000500);
            AddCombinedWord(hash, 208, 2002002, 2000500);
            AddCombinedWord(hash, 207, 2002003, 2000500);
            for (int i = 0; i < 5; i++)
            {
                // Keys 23 to 27 get prefixes 2002300 to 2002304, each with suffix 2000500. The
                // next two prefixes, 2002305 and 2002306, go to keys 20 and 28 below.
                AddCombinedWord(hash, 23 + i, 2002300 + i, 2000500);
            }
            AddCombinedWord(hash, 20, 2002305, 2000500);
            AddCombinedWord(hash, 28, 2002306, 2000500);
            for (int i = 0; i < 10; i++)
            {
                // Keys 29 to 38 get prefixes 2002307 to 2002316, each with suffix 2000501.
                AddCombinedWord(hash, 29 + i, 2002307 + i, 2000501);
            }
            AddCombinedWords(hash, 70, 2001028, fiveSuffixes);
            AddCombinedWords(hash, 75, 2001029, fiveSuffixes);
            AddCombinedWords(hash, 80, 2001030, fiveSuffixes);
            AddCombinedWords(hash, 85, 2001031, fiveSuffixes);
            AddCombinedWords(hash, 140, 2001024, fiveSuffixes);
            AddCombinedWords(hash, 145, 2001025, fiveSuffixes);
            AddCombinedWords(hash, 150, 2001026, fiveSuffixes);
            AddCombinedWords(hash, 155, 2001027, fiveSuffixes);
            AddCombinedWords(hash, 175, 2001032, threeSuffixes);
            AddCombinedWords(hash, 178, 2001033, threeSuffixes);
            AddCombinedWords(hash, 160, 2001034, fiveSuffixes);
            AddCombinedWords(hash, 170, 2001035, fiveSuffixes);
            AddCombinedWords(hash, 181, 2001040, fiveSuffixes);
            AddCombinedWords(hash, 186, 2001039, fiveSuffixes);
            AddCombinedWords(hash, 191, 2001038, fiveSuffixes);
            AddCombinedWords(hash, 196, 2001037, fiveSuffixes);
            AddCombinedWords(hash, 165, 2001036, fiveSuffixes);
            AddCombinedWords(hash, 214, 2001041, threeSuffixes);
            AddCombinedWords(hash, 217, 2001042, threeSuffixes);
            AddCombinedWords(hash, 220, 2001043, threeSuffixes);
            AddCombinedWords(hash, 223, 2001044, threeSuffixes);
            AddCombinedWords(hash, 246, 2001046, fiveSuffixes);
            AddCombinedWords(hash, 44, 2001050, threeSuffixes);
            AddCombinedWords(hash, 47, 2001051, threeSuffixes);
            AddCombinedWords(hash, 226, 2001058, threeSuffixes);
            AddCombinedWords(hash, 229, 2001057, threeSuffixes);
            AddCombinedWords(hash, 232, 2001056, threeSuffixes);
            AddCombinedWords(hash, 238, 2001054, threeSuffixes);
            AddCombinedWords(hash, 235, 2001055, threeSuffixes);
            AddCombinedWords(hash, 39, 2001049, fiveSuffixes);
            AddCombinedWords(hash, 251, 2001048, fiveSuffixes);
            AddCombinedWords(hash, 241, 2001045, fiveSuffixes);
            AddCombinedWords(hash, 90, 2001052, threeSuffixes);
            AddCombinedWords(hash, 93, 2001053, threeSuffixes);
            AddCombinedWords(hash, 96, 2001059, threeSuffixes);
            AddCombinedWords(hash, 201, 2001060, threeSuffixes);
            // Prefix 2001061 is spread over keys 21, 22 and 52, taking suffixes 2000500, 2000505
            // and 2000506 in turn. AddCombinedWords needs consecutive keys, so it cannot be used
            // here.
            AddCombinedWord(hash, 21, 2001061, 2000500);
            AddCombinedWord(hash, 22, 2001061, 2000505);
            AddCombinedWord(hash, 52, 2001061, 2000506);
            AddCombinedWord(hash, 54, 2001062, 2000500);
            AddCombinedWord(hash, 57, 2001062, 2000505);
            AddCombinedWord(hash, 59, 2001062, 2000506);
            AddCombinedWord(hash, 2, 2001063, 2000507);
            AddCombinedWord(hash, 138, 2001064, 2000500);
            AddCombinedWord(hash, 139, 2001064, 2000507);
            AddCombinedWords(hash, 256, 2001065, threeSuffixes);
            AddCombinedWords(hash, 259, 2001066, sevenSuffixes);
            AddCombinedWords(hash, 273, 2001067, sevenSuffixes);
            AddCombinedWords(hash, 280, 2001069, threeSuffixes);
            AddCombinedWords(hash, 283, 2001072, threeSuffixes);
            AddCombinedWords(hash, 286, 2001074, threeSuffixes);
            AddCombinedWords(hash, 289, 2001068, sevenSuffixes);
            AddCombinedWords(hash, 296, 2001073, threeSuffixes);
            AddCombinedWords(hash, 299, 2001071, threeSuffixes);
            AddCombinedWords(hash, 302, 2001070, threeSuffixes);
            AddCombinedWords(hash, 209, 2002004, fiveSuffixes);
            // Each of prefixes 2001020 to 2001023 takes suffixes 2000500, 2000501 and 2000507 on
            // keys with a gap, such as 50, 51 and 53. They are therefore added one key at a time.
            AddCombinedWord(hash, 50, 2001020, 2000500);
            AddCombinedWord(hash, 51, 2001020, 2000501);
            AddCombinedWord(hash, 53, 2001020, 2000507);
            AddCombinedWord(hash, 55, 2001021, 2000500);
            AddCombinedWord(hash, 56, 2001021, 2000501);
            AddCombinedWord(hash, 58, 2001021, 2000507);
            AddCombinedWord(hash, 60, 2001022, 2000500);
            AddCombinedWord(hash, 61, 2001022, 2000501);
            AddCombinedWord(hash, 63, 2001022, 2000507);
            AddCombinedWord(hash, 65, 2001023, 2000500);
            AddCombinedWord(hash, 66, 2001023, 2000501);
            AddCombinedWord(hash, 68, 2001023, 2000507);
            for (int i = 0; i < 6; i++)
            {
                // Each pass fills three keys: i = 0 gives keys 305 to 307 with prefix 4200006, and
                // i = 5 gives keys 320 to 322 with prefix 4200011.
                AddCombinedWords(hash, 305 + (i * 3), 4200006 + i, threeSuffixes);
            }
            AddCombinedWords(hash, 326, 4200004, threeSuffixes);
            AddCombinedWord(hash, 329, 4200080, 2000505);
            AddCombinedWords(hash, 323, 4200005, threeSuffixes);
            for (int i = 0; i < 8; i++)
            {
                // This loop fills keys 330 to 353 with prefixes 4200014 to 4200021, and key 354
                // below continues right after.
                AddCombinedWords(hash, 330 + (i * 3), 4200014 + i, threeSuffixes);
            }
            AddCombinedWords(hash, 354, 4200098, threeSuffixes);
            AddCombinedWords(hash, 357, 4200012, threeSuffixes);
            AddCombinedWords(hash, 369, 4200081, threeSuffixes);
            AddCombinedWords(hash, 360, 4200013, threeSuffixes);
            AddCombinedWords(hash, 372, 4200082, threeSuffixes);
            AddCombinedWords(hash, 363, 4200099, threeSuffixes);
            AddCombinedWords(hash, 366, 4200100, threeSuffixes);
            AddCombinedWords(hash, 375, 4200114, sevenSuffixes);
            AddCombinedWords(hash, 382, 4200115, sevenSuffixes);
            // Prefix 4200131 fills keys 398 to 400 one call at a time, mixed in with keys 401 to
            // 403 for prefix 4200132. The order of Add calls does not matter to a Hashtable; only
            // distinct keys do.
            AddCombinedWord(hash, 398, 4200131, 2000500);
            AddCombinedWords(hash, 401, 4200132, threeSuffixes);
            AddCombinedWord(hash, 399, 4200131, 2000505);
            AddCombinedWord(hash, 400, 4200131, 2000506);
            AddCombinedWord(hash, 404, 4200133, 2000500);
            AddCombinedWords(hash, 407, 4200134, threeSuffixes);
            AddCombinedWord(hash, 405, 4200133, 2000505);
            AddCombinedWord(hash, 406, 4200133, 2000506);
            AddCombinedWords(hash, 392, 4200135, threeSuffixes);
            AddCombinedWords(hash, 395, 4200117, threeSuffixes);
            AddCombinedWords(hash, 389, 4200116, threeSuffixes);
            AddCombinedWords(hash, 410, 4200140, threeSuffixes);
            AddCombinedWords(hash, 413, 4200141, threeSuffixes);
            AddCombinedWords(hash, 422, 4200142, threeSuffixes);
            AddCombinedWords(hash, 446, 4200144, threeSuffixes);
            AddCombinedWords(hash, 455, 4200147, threeSuffixes);
            AddCombinedWords(hash, 458, 4200148, threeSuffixes);
            AddCombinedWords(hash, 473, 4200145, threeSuffixes);
            AddCombinedWords(hash, 476, 4200146, threeSuffixes);
            AddCombinedWords(hash, 416, 4200149, threeSuffixes);
            AddCombinedWords(hash, 419, 4200150, threeSuffixes);
            AddCombinedWords(hash, 425, 4200151, threeSuffixes);
            AddCombinedWords(hash, 428, 4200152, threeSuffixes);
            AddCombinedWords(hash, 431, 4200153, threeSuffixes);
            AddCombinedWords(hash, 434, 4200154, threeSuffixes);
            AddCombinedWords(hash, 437, 4200143, threeSuffixes);
            AddCombinedWords(hash, 440, 4200155, threeSuffixes);
            AddCombinedWords(hash, 443, 4200156, threeSuffixes);
            AddCombinedWords(hash, 449, 4200157, threeSuffixes);
            AddCombinedWords(hash, 452, 4200158, threeSuffixes);
            AddCombinedWords(hash, 461, 4200159, threeSuffixes);
            AddCombinedWords(hash, 464, 4200160, threeSuffixes);
            AddCombinedWords(hash, 467, 4200161, threeSuffixes);
            AddCombinedWords(hash, 470, 4200162, threeSuffixes);
            AddCombinedWords(hash, 479, 4200163, threeSuffixes);
            AddCombinedWords(hash, 482, 4200164, threeSuffixes);
            // This reuses prefix word 2001033, which also serves keys 178 to 180, under the new
            // keys 485 to 487.
            AddCombinedWords(hash, 485, 2001033, threeSuffixes);
            for (int i = 0; i < 6; i++)
            {
                // This loop fills keys 488 to 505 with prefixes 4200165 to 4200170.
                AddCombinedWords(hash, 488 + (i * 3), 4200165 + i, threeSuffixes);
            }
            AddCombinedWords(hash, 506, 4200180, threeSuffixes);
            for (int i = 0; i < 17; i++)
            {
                // Seventeen passes fill keys 509 to 559 with prefixes 4200200 to 4200216. Prefix
                // 4200217 then continues at key 560.
                AddCombinedWords(hash, 509 + (i * 3), 4200200 + i, threeSuffixes);
            }
            // Keys 560, 562 and 563 take prefix 4200217 with suffixes 2000500, 2000505 and
            // 2000506. Key 561 is filled by no call in this method.
            AddCombinedWord(hash, 560, 4200217, 2000500);
            AddCombinedWord(hash, 562, 4200217, 2000505);
            AddCombinedWord(hash, 563, 4200217, 2000506);
            for (int i = 0; i < 21; i++)
            {
                // This loop fills keys 564 to 626 with prefixes 4200218 to 4200238.
                AddCombinedWords(hash, 564 + (i * 3), 4200218 + i, threeSuffixes);
            }
            for (int i = 0; i < 5; i++)
            {
                // This loop fills keys 627 to 641 with prefixes 6203236 to 6203240.
                AddCombinedWords(hash, 627 + (i * 3), 6203236 + i, threeSuffixes);
            }
            for (int i = 0; i < 5; i++)
            {
                // The stride of 7 matches sevenSuffixes, so the loop fills keys 642 to 676 with
                // prefixes 6203247 to 6203251; for example, i = 1 covers keys 649 to 655.
                AddCombinedWords(hash, 642 + (i * 7), 6203247 + i, sevenSuffixes);
            }

            // Each table is stored by reference. One Hashtable instance, such as outList3, sits
            // under several keys, so a change made to it shows under every one of those keys. The
            // same holds for m_tblStrOnOff.
            m_tblStrings.Add(0x36, outList);
            m_tblStrings.Add(0x41, outList3);
            m_tblStrings.Add(0x45, m_tblStrOnOff);
            m_tblStrings.Add(0x4c, outList3);
            m_tblStrings.Add(80, m_tblStrOnOff);
            m_tblStrings.Add(0x67, outList3);
            m_tblStrings.Add(0x6a, m_tblStrOnOff);
            m_tblStrings.Add(0x8b, outList);
            m_tblStrings.Add(0x8e, outList);
            m_tblStrings.Add(0xce, outList3);
            m_tblStrings.Add(0xd3, outList4);
            m_tblStrings.Add(0x112, outList2);
            m_tblStrings.Add(0x113, outList2);
            m_tblStrings.Add(0x157, outList3);
            m_tblStrings.Add(0x164, outList3);
            m_tblStrings.Add(0x170, outList3);
            // The key 460 is written in decimal, like 80 above, while the other keys are in hex.
            // Both forms are plain ints to Add.
            m_tblStrings.Add(460, hash);
        }

        /// <summary>
        /// Add words with consecutive ids under consecutive keys
        /// </summary>
        private void AddWords(Hashtable table, int firstKey, int firstWordId, int count)
        {
            // Example: firstKey 1, firstWordId 2000129 and count 64 fill keys 1 to 64 with ids
            // 2000129 to 2000192. A count of zero adds nothing.
            for (int i = 0; i < count; i++)
            {
                table.Add(firstKey + i, m_wordCtrl.GetWord(firstWordId + i));
            }
        }

        /// <summary>
        /// Add one word joined with each suffix word under consecutive keys
        /// </summary>
        private void AddCombinedWords(Hashtable table, int firstKey, int prefixWordId, int[] suffixWordIds)
        {
            // The number of keys filled equals the suffix array length, with key firstKey + i
            // taking the fixed prefix and suffixWordIds[i]. A key already in the table throws
            // partway through, and the entries added before it stay in the table.
            for (int i = 0; i < suffixWordIds.Length; i++)
            {
                AddCombinedWord(table, firstKey + i, prefixWordId, suffixWordIds[i]);
            }
        }

        /// <summary>
        /// Add a word joined with a suffix word
        /// </summary>
        private void AddCombinedWord(Hashtable table, int key, int prefixWordId, int suffixWordId)
        {
            // string.Concat over an object array turns a null element into an empty string, so a
            // missing word leaves only the space next to the other word. Both GetWord calls run on
            // every Add.
            table.Add(key, string.Concat(new object[] { m_wordCtrl.GetWord(prefixWordId), " ", m_wordCtrl.GetWord(suffixWordId) }));
        }
    }
}
