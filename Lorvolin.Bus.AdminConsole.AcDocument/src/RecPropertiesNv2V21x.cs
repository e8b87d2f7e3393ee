/*
 * Extends an inherited string-table build with seventeen more lookup tables, each mapping small
 * integer codes to display text fetched through m_wordCtrl.GetWord. The override first lets the
 * base class fill m_tblStrings, then builds every inner Hashtable in a local variable and
 * registers them in m_tblStrings only after all of them are complete, each under its own outer
 * key. Most values are one localized word. The table stored under 445 instead joins a base word,
 * an optional literal tag and one of three qualifier words with spaces. A few tables put literal
 * digit strings in place of looked-up words, and every text is resolved once, at build time.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    using System.Collections;

    /// <summary>
    /// Declares no fields of its own and works entirely through the inherited m_wordCtrl and
    /// m_tblStrings. Its only constructor has an empty body, so the implicit base constructor call
    /// is all that runs at construction.
    /// </summary>
    public class RecPropertiesNv2V21x : RecPropertiesNd4V34x
    {
        // Methods
        public RecPropertiesNv2V21x()
        {
        }

        /// <summary>
        /// Fills m_tblStrings with code-to-text tables for this class. m_wordCtrl is dereferenced
        /// for nearly every entry, so it must be set before this runs; a null there throws
        /// NullReferenceException while the local tables are still being built. In that case the
        /// base entries stay in place but none of the tables below is registered, because the
        /// registrations come last.
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // The base tables go in first, so the outer keys added at the end must not repeat any
            // key the base has already used. The Add calls below never check for an existing
            // entry.
            base.CreateGetStringTable();
            // Table stored under outer key 441, with contiguous keys 0 through 33, one localized
            // word each.
            Hashtable hashtable = new Hashtable();
            hashtable.Add(0, this.m_wordCtrl.GetWord(2100135));
            hashtable.Add(1, this.m_wordCtrl.GetWord(2100136));
            hashtable.Add(2, this.m_wordCtrl.GetWord(2100137));
            hashtable.Add(3, this.m_wordCtrl.GetWord(2100138));
            hashtable.Add(4, this.m_wordCtrl.GetWord(2100139));
            hashtable.Add(5, this.m_wordCtrl.GetWord(2100140));
            hashtable.Add(6, this.m_wordCtrl.GetWord(2100141));
            hashtable.Add(7, this.m_wordCtrl.GetWord(2100142));
            // Key 8 takes word 2100249, which breaks the otherwise sequential run of IDs. Keys 0
            // to 7 use 2100135 + key (key 7 gives 2100142).
            hashtable.Add(8, this.m_wordCtrl.GetWord(2100249));
            // From key 9 onward the IDs resume where key 7 left off, so key n maps to 2100134 + n.
            // For example, key 9 gives 2100143 and key 33 gives 2100167. Inserting a new code in
            // the middle means renumbering every later line.
            hashtable.Add(9, this.m_wordCtrl.GetWord(2100143));
            hashtable.Add(10, this.m_wordCtrl.GetWord(2100144));
            hashtable.Add(11, this.m_wordCtrl.GetWord(2100145));
            hashtable.Add(12, this.m_wordCtrl.GetWord(2100146));
            hashtable.Add(13, this.m_wordCtrl.GetWord(2100147));
            hashtable.Add(14, this.m_wordCtrl.GetWord(2100148));
            hashtable.Add(15, this.m_wordCtrl.GetWord(2100149));
            hashtable.Add(16, this.m_wordCtrl.GetWord(2100150));
            hashtable.Add(17, this.m_wordCtrl.GetWord(2100151));
            hashtable.Add(18, this.m_wordCtrl.GetWord(2100152));
            hashtable.Add(19, this.m_wordCtrl.GetWord(2100153));
            hashtable.Add(20, this.m_wordCtrl.GetWord(2100154));
            hashtable.Add(21, this.m_wordCtrl.GetWord(2100155));
            hashtable.Add(22, this.m_wordCtrl.GetWord(2100156));
            hashtable.Add(23, this.m_wordCtrl.GetWord(2100157));
            hashtable.Add(24, this.m_wordCtrl.GetWord(2100158));
            hashtable.Add(25, this.m_wordCtrl.GetWord(2100159));
            hashtable.Add(26, this.m_wordCtrl.GetWord(2100160));
            hashtable.Add(27, this.m_wordCtrl.GetWord(2100161));
            hashtable.Add(28, this.m_wordCtrl.GetWord(2100162));
            hashtable.Add(29, this.m_wordCtrl.GetWord(2100163));
            hashtable.Add(30, this.m_wordCtrl.GetWord(2100164));
            hashtable.Add(31, this.m_wordCtrl.GetWord(2100165));
            hashtable.Add(32, this.m_wordCtrl.GetWord(2100166));
            hashtable.Add(33, this.m_wordCtrl.GetWord(2100167));
            // Table stored under outer key 445, with sparse keys inserted out of numeric order.
            // Each value is a base word, an optional literal tag such as "(P)" or "-1", a single
            // space, and a qualifier word. The qualifier is always one of 2000500, 2000501 or
            // 2000507, so a change to one of those three words shows up across hundreds of
            // entries.
            Hashtable hashtable2 = new Hashtable();
            // Keys 252 and 253 share base word 2001063 and differ only in qualifier: 2000507 for
            // the first, 2000500 for the second. Many later base words follow the same pairing.
            hashtable2.Add(252, this.m_wordCtrl.GetWord(2001063) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(253, this.m_wordCtrl.GetWord(2001063) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 30 and 31 each carry a single entry with qualifier 2000500. There is no
            // matching 2000507 or 2000501 variant for these base words.
            hashtable2.Add(30, this.m_wordCtrl.GetWord(2002011) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(31, this.m_wordCtrl.GetWord(2002012) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 35 to 37 form the common triple layout: the same base word followed by
            // qualifiers 2000507, 2000500 and 2000501 in that order. Triples at 49 to 60, 61 to 72
            // and elsewhere repeat it.
            hashtable2.Add(35, this.m_wordCtrl.GetWord(2002013) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(36, this.m_wordCtrl.GetWord(2002013) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(37, this.m_wordCtrl.GetWord(2002013) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(41, this.m_wordCtrl.GetWord(2002016) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(42, this.m_wordCtrl.GetWord(2002017) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(43, this.m_wordCtrl.GetWord(2002018) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(44, this.m_wordCtrl.GetWord(2002019) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(45, this.m_wordCtrl.GetWord(2002020) + " " + this.m_wordCtrl.GetWord(2000500));
            // Key 144 is inserted between 45 and 46. Hashtable ignores insertion order, and
            // enumerating it yields no particular order, so any list filled by iterating this
            // table must sort its keys itself.
            hashtable2.Add(144, this.m_wordCtrl.GetWord(2002021) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(46, this.m_wordCtrl.GetWord(2002022) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(47, this.m_wordCtrl.GetWord(2002002) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(48, this.m_wordCtrl.GetWord(2002003) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(49, this.m_wordCtrl.GetWord(2002023) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(50, this.m_wordCtrl.GetWord(2002023) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(51, this.m_wordCtrl.GetWord(2002023) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(52, this.m_wordCtrl.GetWord(2002024) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(53, this.m_wordCtrl.GetWord(2002024) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(54, this.m_wordCtrl.GetWord(2002024) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(55, this.m_wordCtrl.GetWord(2002025) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(56, this.m_wordCtrl.GetWord(2002025) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(57, this.m_wordCtrl.GetWord(2002025) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(58, this.m_wordCtrl.GetWord(2002026) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(59, this.m_wordCtrl.GetWord(2002026) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(60, this.m_wordCtrl.GetWord(2002026) + " " + this.m_wordCtrl.GetWord(2000501));
            // Keys 231 and 232 sit in a pair for base word 2001065, well away from their numeric
            // neighbours. A lookup depends only on the exact key, not on where the line sits.
            hashtable2.Add(231, this.m_wordCtrl.GetWord(2001065) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(232, this.m_wordCtrl.GetWord(2001065) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(61, this.m_wordCtrl.GetWord(2001020) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(62, this.m_wordCtrl.GetWord(2001020) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(63, this.m_wordCtrl.GetWord(2001020) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(64, this.m_wordCtrl.GetWord(2001021) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(65, this.m_wordCtrl.GetWord(2001021) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(66, this.m_wordCtrl.GetWord(2001021) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(67, this.m_wordCtrl.GetWord(2001022) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(68, this.m_wordCtrl.GetWord(2001022) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(69, this.m_wordCtrl.GetWord(2001022) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(70, this.m_wordCtrl.GetWord(2001023) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(71, this.m_wordCtrl.GetWord(2001023) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(72, this.m_wordCtrl.GetWord(2001023) + " " + this.m_wordCtrl.GetWord(2000501));
            // Keys 1 and 2 are the lowest in this table. There is no key 0, and keys 3 through 29
            // have no entry either, so a Hashtable indexer lookup for those codes returns null
            // rather than text.
            hashtable2.Add(1, this.m_wordCtrl.GetWord(2001511) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(2, this.m_wordCtrl.GetWord(2001511) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(145, this.m_wordCtrl.GetWord(2001512) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(146, this.m_wordCtrl.GetWord(2001512) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(147, this.m_wordCtrl.GetWord(2001512) + " " + this.m_wordCtrl.GetWord(2000501));
            // Key 202 is a single entry with qualifier 2000500 only, the same shape as key 214
            // further down.
            hashtable2.Add(202, this.m_wordCtrl.GetWord(2001520) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 73 to 80 come in pairs using qualifiers 2000500 and 2000501, with no 2000507
            // member. Base words 2001000, 2001001, 2001002 and 2001004 each get one pair.
            hashtable2.Add(73, this.m_wordCtrl.GetWord(2001000) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(74, this.m_wordCtrl.GetWord(2001000) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(75, this.m_wordCtrl.GetWord(2001001) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(76, this.m_wordCtrl.GetWord(2001001) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(77, this.m_wordCtrl.GetWord(2001002) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(78, this.m_wordCtrl.GetWord(2001002) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(79, this.m_wordCtrl.GetWord(2001004) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(80, this.m_wordCtrl.GetWord(2001004) + " " + this.m_wordCtrl.GetWord(2000501));
            // Keys 81 to 83 are a triple for base word 2001018. Key 172 then repeats exactly the
            // text of key 81, so mapping text back to a code cannot tell 81 from 172.
            hashtable2.Add(81, this.m_wordCtrl.GetWord(2001018) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(82, this.m_wordCtrl.GetWord(2001018) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(83, this.m_wordCtrl.GetWord(2001018) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(172, this.m_wordCtrl.GetWord(2001018) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(84, this.m_wordCtrl.GetWord(2001006) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(85, this.m_wordCtrl.GetWord(2001006) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(86, this.m_wordCtrl.GetWord(2001007) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(87, this.m_wordCtrl.GetWord(2001007) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(88, this.m_wordCtrl.GetWord(2001008) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(89, this.m_wordCtrl.GetWord(2001008) + " " + this.m_wordCtrl.GetWord(2000501));
            // Same pattern as the 2001018 group: keys 90 to 92 form a triple and key 173
            // duplicates the text of key 90.
            hashtable2.Add(90, this.m_wordCtrl.GetWord(2001019) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(91, this.m_wordCtrl.GetWord(2001019) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(92, this.m_wordCtrl.GetWord(2001019) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(173, this.m_wordCtrl.GetWord(2001019) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(93, this.m_wordCtrl.GetWord(2001009) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(94, this.m_wordCtrl.GetWord(2001009) + " " + this.m_wordCtrl.GetWord(2000501));
            // Keys 250 and 251 pair base word 2001064 with qualifiers 2000507 and 2000500.
            hashtable2.Add(250, this.m_wordCtrl.GetWord(2001064) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(251, this.m_wordCtrl.GetWord(2001064) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(214, this.m_wordCtrl.GetWord(2001521) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 123 to 125 form a triple, and key 180 repeats the text of key 123. Keys 126 to
            // 128 with key 181 do the same for base word 2001034.
            hashtable2.Add(123, this.m_wordCtrl.GetWord(2001035) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(124, this.m_wordCtrl.GetWord(2001035) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(125, this.m_wordCtrl.GetWord(2001035) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(180, this.m_wordCtrl.GetWord(2001035) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(126, this.m_wordCtrl.GetWord(2001034) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(127, this.m_wordCtrl.GetWord(2001034) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(128, this.m_wordCtrl.GetWord(2001034) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(181, this.m_wordCtrl.GetWord(2001034) + " " + this.m_wordCtrl.GetWord(2000507));
            // Base word 2001046 opens at key 170 and continues at 185 to 187. Key 187 repeats key
            // 170's text, so this group has four codes but only three distinct strings.
            hashtable2.Add(170, this.m_wordCtrl.GetWord(2001046) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(185, this.m_wordCtrl.GetWord(2001046) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(186, this.m_wordCtrl.GetWord(2001046) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(187, this.m_wordCtrl.GetWord(2001046) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 304, 306 and 334 share base word 2001069. 305 is not defined, and 334 repeats
            // 304's text.
            hashtable2.Add(304, this.m_wordCtrl.GetWord(2001069) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(306, this.m_wordCtrl.GetWord(2001069) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(334, this.m_wordCtrl.GetWord(2001069) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 148 and 149 pair base word 2001041. Keys 150 to 152 follow for 2001042, where
            // 152 repeats 150's text.
            hashtable2.Add(148, this.m_wordCtrl.GetWord(2001041) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(149, this.m_wordCtrl.GetWord(2001041) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(150, this.m_wordCtrl.GetWord(2001042) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(151, this.m_wordCtrl.GetWord(2001042) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(152, this.m_wordCtrl.GetWord(2001042) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 310, 312 and 336 mirror the 304/306/334 layout for base word 2001072. 311 has
            // no entry, and 336 duplicates 310.
            hashtable2.Add(310, this.m_wordCtrl.GetWord(2001072) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(312, this.m_wordCtrl.GetWord(2001072) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(336, this.m_wordCtrl.GetWord(2001072) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 95 to 97 form a plain triple. Base words 2001025 to 2001027 that follow each
            // add a fourth key, 174 to 176, repeating the first member's text.
            hashtable2.Add(95, this.m_wordCtrl.GetWord(2001024) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(96, this.m_wordCtrl.GetWord(2001024) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(97, this.m_wordCtrl.GetWord(2001024) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(98, this.m_wordCtrl.GetWord(2001025) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(99, this.m_wordCtrl.GetWord(2001025) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(100, this.m_wordCtrl.GetWord(2001025) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(174, this.m_wordCtrl.GetWord(2001025) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(101, this.m_wordCtrl.GetWord(2001026) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(102, this.m_wordCtrl.GetWord(2001026) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(103, this.m_wordCtrl.GetWord(2001026) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(175, this.m_wordCtrl.GetWord(2001026) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(104, this.m_wordCtrl.GetWord(2001027) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(105, this.m_wordCtrl.GetWord(2001027) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(106, this.m_wordCtrl.GetWord(2001027) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(176, this.m_wordCtrl.GetWord(2001027) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 316, 318 and 338 again follow the two-plus-repeat layout, here for base word
            // 2001074. 317 is absent.
            hashtable2.Add(316, this.m_wordCtrl.GetWord(2001074) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(318, this.m_wordCtrl.GetWord(2001074) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(338, this.m_wordCtrl.GetWord(2001074) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 138 to 140 form a plain triple. Keys 141 to 143 with 184 add the repeated
            // 2000507 member for base word 2001039.
            hashtable2.Add(138, this.m_wordCtrl.GetWord(2001040) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(139, this.m_wordCtrl.GetWord(2001040) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(140, this.m_wordCtrl.GetWord(2001040) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(141, this.m_wordCtrl.GetWord(2001039) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(142, this.m_wordCtrl.GetWord(2001039) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(143, this.m_wordCtrl.GetWord(2001039) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(184, this.m_wordCtrl.GetWord(2001039) + " " + this.m_wordCtrl.GetWord(2000507));
            // Base word 2001066 carries literal tags written directly into the text, not fetched
            // through GetWord, so they stay untranslated in every language. Between the tag and
            // the qualifier the code adds a single space, while nothing separates the base word
            // from the tag. For example, key 256 gives word 2001066, then "(DP)", then a space,
            // then word 2000507.
            hashtable2.Add(256, this.m_wordCtrl.GetWord(2001066) + "(DP)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(257, this.m_wordCtrl.GetWord(2001066) + "(P)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(258, this.m_wordCtrl.GetWord(2001066) + "(FE)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(259, this.m_wordCtrl.GetWord(2001066) + "(FE)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(260, this.m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(261, this.m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(262, this.m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(263, this.m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 264 to 267 append "-1" through "-4" instead of a parenthesised tag, all with
            // qualifier 2000507.
            hashtable2.Add(264, this.m_wordCtrl.GetWord(2001066) + "-1" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(265, this.m_wordCtrl.GetWord(2001066) + "-2" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(266, this.m_wordCtrl.GetWord(2001066) + "-3" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(267, this.m_wordCtrl.GetWord(2001066) + "-4" + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 292 to 295 produce the same strings as keys 256, 257, 260 and 262, so each of
            // those four texts is reachable through two different codes.
            hashtable2.Add(292, this.m_wordCtrl.GetWord(2001066) + "(DP)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(293, this.m_wordCtrl.GetWord(2001066) + "(P)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(294, this.m_wordCtrl.GetWord(2001066) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(295, this.m_wordCtrl.GetWord(2001066) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 322 to 343 repeat the 2001066 layout for base word 2001068, offset by 66. For
            // example, 322 matches 256's tags and 340 matches 292's.
            hashtable2.Add(322, this.m_wordCtrl.GetWord(2001068) + "(DP)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(323, this.m_wordCtrl.GetWord(2001068) + "(P)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(324, this.m_wordCtrl.GetWord(2001068) + "(FE)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(325, this.m_wordCtrl.GetWord(2001068) + "(FE)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(326, this.m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(327, this.m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(328, this.m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(329, this.m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(330, this.m_wordCtrl.GetWord(2001068) + "-1" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(331, this.m_wordCtrl.GetWord(2001068) + "-2" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(332, this.m_wordCtrl.GetWord(2001068) + "-3" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(333, this.m_wordCtrl.GetWord(2001068) + "-4" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(340, this.m_wordCtrl.GetWord(2001068) + "(DP)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(341, this.m_wordCtrl.GetWord(2001068) + "(P)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(342, this.m_wordCtrl.GetWord(2001068) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(343, this.m_wordCtrl.GetWord(2001068) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 219 to 230 are added out of order, and 226 comes before 225. Within each base
            // word, the 2000507 qualifier appears twice; for example, 219 and 220 hold identical
            // text.
            hashtable2.Add(219, this.m_wordCtrl.GetWord(2001059) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(221, this.m_wordCtrl.GetWord(2001059) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(220, this.m_wordCtrl.GetWord(2001059) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(226, this.m_wordCtrl.GetWord(2001061) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(222, this.m_wordCtrl.GetWord(2001060) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(224, this.m_wordCtrl.GetWord(2001060) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(223, this.m_wordCtrl.GetWord(2001060) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(229, this.m_wordCtrl.GetWord(2001062) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(225, this.m_wordCtrl.GetWord(2001061) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(227, this.m_wordCtrl.GetWord(2001061) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(228, this.m_wordCtrl.GetWord(2001062) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(230, this.m_wordCtrl.GetWord(2001062) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 107 to 110 are two pairs with no 2000501 member, for base words 2001032 and
            // 2001033. Key 344 further down repeats key 109's text.
            hashtable2.Add(107, this.m_wordCtrl.GetWord(2001032) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(108, this.m_wordCtrl.GetWord(2001032) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(109, this.m_wordCtrl.GetWord(2001033) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(110, this.m_wordCtrl.GetWord(2001033) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 111 to 113 form a plain triple. Base words 2001029 to 2001031 that follow each
            // add a fourth key, 177 to 179, repeating the first member.
            hashtable2.Add(111, this.m_wordCtrl.GetWord(2001028) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(112, this.m_wordCtrl.GetWord(2001028) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(113, this.m_wordCtrl.GetWord(2001028) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(114, this.m_wordCtrl.GetWord(2001029) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(115, this.m_wordCtrl.GetWord(2001029) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(116, this.m_wordCtrl.GetWord(2001029) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(177, this.m_wordCtrl.GetWord(2001029) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(117, this.m_wordCtrl.GetWord(2001030) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(118, this.m_wordCtrl.GetWord(2001030) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(119, this.m_wordCtrl.GetWord(2001030) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(178, this.m_wordCtrl.GetWord(2001030) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(120, this.m_wordCtrl.GetWord(2001031) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(121, this.m_wordCtrl.GetWord(2001031) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(122, this.m_wordCtrl.GetWord(2001031) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(179, this.m_wordCtrl.GetWord(2001031) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 319, 321 and 339 use the two-plus-repeat layout for base word 2001073. 320 is
            // absent.
            hashtable2.Add(319, this.m_wordCtrl.GetWord(2001073) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(321, this.m_wordCtrl.GetWord(2001073) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(339, this.m_wordCtrl.GetWord(2001073) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 188 to 193 are two groups of three: 2000507, 2000500, then 2000507 again. The
            // third key of each group repeats the first.
            hashtable2.Add(188, this.m_wordCtrl.GetWord(2001050) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(189, this.m_wordCtrl.GetWord(2001050) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(190, this.m_wordCtrl.GetWord(2001050) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(191, this.m_wordCtrl.GetWord(2001051) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(192, this.m_wordCtrl.GetWord(2001051) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(193, this.m_wordCtrl.GetWord(2001051) + " " + this.m_wordCtrl.GetWord(2000507));
            // Base words 2001058 and 2001057 split across keys 211 to 216. Key 215, inserted after
            // 216, repeats 213's text.
            hashtable2.Add(211, this.m_wordCtrl.GetWord(2001058) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(212, this.m_wordCtrl.GetWord(2001058) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(213, this.m_wordCtrl.GetWord(2001057) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(216, this.m_wordCtrl.GetWord(2001057) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(215, this.m_wordCtrl.GetWord(2001057) + " " + this.m_wordCtrl.GetWord(2000507));
            // Base word 2001044 spans keys 155, 156 and 157 with 157 repeating 155. Key 205,
            // placed between them, belongs to 2001055, whose other keys 206 and 207 are added
            // further down.
            hashtable2.Add(153, this.m_wordCtrl.GetWord(2001043) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(154, this.m_wordCtrl.GetWord(2001043) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(155, this.m_wordCtrl.GetWord(2001044) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(156, this.m_wordCtrl.GetWord(2001044) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(205, this.m_wordCtrl.GetWord(2001055) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(157, this.m_wordCtrl.GetWord(2001044) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 313, 315 and 337 follow the two-plus-repeat layout for base word 2001071. 314
            // has no entry.
            hashtable2.Add(313, this.m_wordCtrl.GetWord(2001071) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(315, this.m_wordCtrl.GetWord(2001071) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(337, this.m_wordCtrl.GetWord(2001071) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 203 and 204 pair base word 2001056. Keys 208 to 210 are added as 208, 210, 209
            // for 2001054, and 209 repeats 208.
            hashtable2.Add(203, this.m_wordCtrl.GetWord(2001056) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(204, this.m_wordCtrl.GetWord(2001056) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(208, this.m_wordCtrl.GetWord(2001054) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(210, this.m_wordCtrl.GetWord(2001054) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(209, this.m_wordCtrl.GetWord(2001054) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(207, this.m_wordCtrl.GetWord(2001055) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(206, this.m_wordCtrl.GetWord(2001055) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 162 to 165 and 166 to 169 use all three qualifiers. The fourth key in each
            // group repeats the first one's text.
            hashtable2.Add(162, this.m_wordCtrl.GetWord(2001049) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(163, this.m_wordCtrl.GetWord(2001049) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(164, this.m_wordCtrl.GetWord(2001049) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(165, this.m_wordCtrl.GetWord(2001049) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(166, this.m_wordCtrl.GetWord(2001048) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(167, this.m_wordCtrl.GetWord(2001048) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(168, this.m_wordCtrl.GetWord(2001048) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(169, this.m_wordCtrl.GetWord(2001048) + " " + this.m_wordCtrl.GetWord(2000507));
            // Base word 2001038 has only a triple at 132 to 134. 2001037 and 2001036 each add a
            // fourth key, 182 and 183, repeating their first member.
            hashtable2.Add(132, this.m_wordCtrl.GetWord(2001038) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(133, this.m_wordCtrl.GetWord(2001038) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(134, this.m_wordCtrl.GetWord(2001038) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(135, this.m_wordCtrl.GetWord(2001037) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(136, this.m_wordCtrl.GetWord(2001037) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(137, this.m_wordCtrl.GetWord(2001037) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(182, this.m_wordCtrl.GetWord(2001037) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(129, this.m_wordCtrl.GetWord(2001036) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(130, this.m_wordCtrl.GetWord(2001036) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(131, this.m_wordCtrl.GetWord(2001036) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(183, this.m_wordCtrl.GetWord(2001036) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(158, this.m_wordCtrl.GetWord(2001045) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(159, this.m_wordCtrl.GetWord(2001045) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(160, this.m_wordCtrl.GetWord(2001045) + " " + this.m_wordCtrl.GetWord(2000501));
            hashtable2.Add(161, this.m_wordCtrl.GetWord(2001045) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 280 to 303 copy the tag layout of the 2001066 and 2001068 groups for base word
            // 2001067. Keys 292 to 299 are not used by this group.
            hashtable2.Add(280, this.m_wordCtrl.GetWord(2001067) + "(DP)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(281, this.m_wordCtrl.GetWord(2001067) + "(P)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(282, this.m_wordCtrl.GetWord(2001067) + "(FE)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(283, this.m_wordCtrl.GetWord(2001067) + "(FE)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(284, this.m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(285, this.m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(286, this.m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(287, this.m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(288, this.m_wordCtrl.GetWord(2001067) + "-1" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(289, this.m_wordCtrl.GetWord(2001067) + "-2" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(290, this.m_wordCtrl.GetWord(2001067) + "-3" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(291, this.m_wordCtrl.GetWord(2001067) + "-4" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(300, this.m_wordCtrl.GetWord(2001067) + "(DP)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(301, this.m_wordCtrl.GetWord(2001067) + "(P)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(302, this.m_wordCtrl.GetWord(2001067) + "(4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(303, this.m_wordCtrl.GetWord(2001067) + "(1PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 195 to 200 are two groups of three whose third member repeats the first. There
            // is no key 194.
            hashtable2.Add(195, this.m_wordCtrl.GetWord(2001052) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(196, this.m_wordCtrl.GetWord(2001052) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(197, this.m_wordCtrl.GetWord(2001052) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(198, this.m_wordCtrl.GetWord(2001053) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(199, this.m_wordCtrl.GetWord(2001053) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(200, this.m_wordCtrl.GetWord(2001053) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 307, 309 and 335 follow the two-plus-repeat layout for base word 2001070, and
            // keys 217 and 218 give a plain pair for 2001075.
            hashtable2.Add(307, this.m_wordCtrl.GetWord(2001070) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(309, this.m_wordCtrl.GetWord(2001070) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(335, this.m_wordCtrl.GetWord(2001070) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(217, this.m_wordCtrl.GetWord(2001075) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(218, this.m_wordCtrl.GetWord(2001075) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 398 and 399 carry the combined tag "(FE+4PTZ)". The plus sign is a literal
            // character in the text. Key 400, the matching 2001067 entry, is added later on.
            hashtable2.Add(398, this.m_wordCtrl.GetWord(2001066) + "(FE+4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(399, this.m_wordCtrl.GetWord(2001068) + "(FE+4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            // From here most base words come from the 4200000 range of IDs, added as
            // 2000507/2000500 pairs. Pairs are not added in key order; for example, 372 to 375
            // come before 345 to 348.
            hashtable2.Add(372, this.m_wordCtrl.GetWord(4200014) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(373, this.m_wordCtrl.GetWord(4200014) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(374, this.m_wordCtrl.GetWord(4200015) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(375, this.m_wordCtrl.GetWord(4200015) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(345, this.m_wordCtrl.GetWord(4200006) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(346, this.m_wordCtrl.GetWord(4200006) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(347, this.m_wordCtrl.GetWord(4200007) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(348, this.m_wordCtrl.GetWord(4200007) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(376, this.m_wordCtrl.GetWord(4200016) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(377, this.m_wordCtrl.GetWord(4200016) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(378, this.m_wordCtrl.GetWord(4200017) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(379, this.m_wordCtrl.GetWord(4200017) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(349, this.m_wordCtrl.GetWord(4200008) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(350, this.m_wordCtrl.GetWord(4200008) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(351, this.m_wordCtrl.GetWord(4200009) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(352, this.m_wordCtrl.GetWord(4200009) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(380, this.m_wordCtrl.GetWord(4200018) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(381, this.m_wordCtrl.GetWord(4200018) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(382, this.m_wordCtrl.GetWord(4200019) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(383, this.m_wordCtrl.GetWord(4200019) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(353, this.m_wordCtrl.GetWord(4200010) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(354, this.m_wordCtrl.GetWord(4200010) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(355, this.m_wordCtrl.GetWord(4200011) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(356, this.m_wordCtrl.GetWord(4200011) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(384, this.m_wordCtrl.GetWord(4200005) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(385, this.m_wordCtrl.GetWord(4200005) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(386, this.m_wordCtrl.GetWord(4200020) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(387, this.m_wordCtrl.GetWord(4200020) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(388, this.m_wordCtrl.GetWord(4200021) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(389, this.m_wordCtrl.GetWord(4200021) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(366, this.m_wordCtrl.GetWord(4200012) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(367, this.m_wordCtrl.GetWord(4200012) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(368, this.m_wordCtrl.GetWord(4200013) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(369, this.m_wordCtrl.GetWord(4200013) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(357, this.m_wordCtrl.GetWord(4200004) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(358, this.m_wordCtrl.GetWord(4200004) + " " + this.m_wordCtrl.GetWord(2000500));
            // Key 400 completes the "(FE+4PTZ)" set begun at 398 and 399. Key 344 reuses base word
            // 2001033, so it has the same text as key 109.
            hashtable2.Add(400, this.m_wordCtrl.GetWord(2001067) + "(FE+4PTZ)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(344, this.m_wordCtrl.GetWord(2001033) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 359 to 397 are single 2000507 entries that repeat the first member of earlier
            // pairs. For example, 359 matches 345 and 390 matches 372.
            hashtable2.Add(359, this.m_wordCtrl.GetWord(4200006) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(360, this.m_wordCtrl.GetWord(4200007) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(361, this.m_wordCtrl.GetWord(4200008) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(362, this.m_wordCtrl.GetWord(4200009) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(363, this.m_wordCtrl.GetWord(4200010) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(364, this.m_wordCtrl.GetWord(4200011) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(365, this.m_wordCtrl.GetWord(4200004) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(370, this.m_wordCtrl.GetWord(4200012) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(371, this.m_wordCtrl.GetWord(4200013) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(390, this.m_wordCtrl.GetWord(4200014) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(391, this.m_wordCtrl.GetWord(4200015) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(392, this.m_wordCtrl.GetWord(4200016) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(393, this.m_wordCtrl.GetWord(4200017) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(394, this.m_wordCtrl.GetWord(4200018) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(395, this.m_wordCtrl.GetWord(4200019) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(396, this.m_wordCtrl.GetWord(4200020) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(397, this.m_wordCtrl.GetWord(4200021) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 402 to 407 add the literal "(R48)" tag after base words 4200012 and 4200013.
            // Keys 406 and 407 repeat the text of 402 and 404. Codes 408, 409 and 416 have no
            // entry.
            hashtable2.Add(410, this.m_wordCtrl.GetWord(4200098) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(411, this.m_wordCtrl.GetWord(4200098) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(402, this.m_wordCtrl.GetWord(4200012) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(403, this.m_wordCtrl.GetWord(4200012) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(404, this.m_wordCtrl.GetWord(4200013) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(405, this.m_wordCtrl.GetWord(4200013) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(412, this.m_wordCtrl.GetWord(4200099) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(413, this.m_wordCtrl.GetWord(4200099) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(414, this.m_wordCtrl.GetWord(4200100) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(415, this.m_wordCtrl.GetWord(4200100) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(406, this.m_wordCtrl.GetWord(4200012) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(407, this.m_wordCtrl.GetWord(4200013) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(417, this.m_wordCtrl.GetWord(4200098) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(418, this.m_wordCtrl.GetWord(4200099) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(419, this.m_wordCtrl.GetWord(4200100) + " " + this.m_wordCtrl.GetWord(2000507));
            // Keys 463 to 560 follow a mix of plain pairs and "(R48)" pairs, often four keys per
            // base word. For example, 467 to 470 all use 4200149, with and without the tag.
            hashtable2.Add(463, this.m_wordCtrl.GetWord(4200140) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(464, this.m_wordCtrl.GetWord(4200140) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(541, this.m_wordCtrl.GetWord(4200163) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(542, this.m_wordCtrl.GetWord(4200163) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(465, this.m_wordCtrl.GetWord(4200141) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(466, this.m_wordCtrl.GetWord(4200141) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(467, this.m_wordCtrl.GetWord(4200149) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(468, this.m_wordCtrl.GetWord(4200149) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(469, this.m_wordCtrl.GetWord(4200149) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(470, this.m_wordCtrl.GetWord(4200149) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(471, this.m_wordCtrl.GetWord(4200142) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(472, this.m_wordCtrl.GetWord(4200142) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(473, this.m_wordCtrl.GetWord(4200151) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(474, this.m_wordCtrl.GetWord(4200151) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(475, this.m_wordCtrl.GetWord(4200151) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(476, this.m_wordCtrl.GetWord(4200151) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(477, this.m_wordCtrl.GetWord(4200153) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(478, this.m_wordCtrl.GetWord(4200153) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(479, this.m_wordCtrl.GetWord(4200153) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(480, this.m_wordCtrl.GetWord(4200153) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(481, this.m_wordCtrl.GetWord(4200143) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(482, this.m_wordCtrl.GetWord(4200143) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(483, this.m_wordCtrl.GetWord(4200155) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(484, this.m_wordCtrl.GetWord(4200155) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(485, this.m_wordCtrl.GetWord(4200155) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(486, this.m_wordCtrl.GetWord(4200155) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(487, this.m_wordCtrl.GetWord(4200144) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(488, this.m_wordCtrl.GetWord(4200144) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(489, this.m_wordCtrl.GetWord(4200157) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(490, this.m_wordCtrl.GetWord(4200157) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(491, this.m_wordCtrl.GetWord(4200157) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(492, this.m_wordCtrl.GetWord(4200157) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(493, this.m_wordCtrl.GetWord(4200131) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(494, this.m_wordCtrl.GetWord(4200131) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(495, this.m_wordCtrl.GetWord(4200131) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(496, this.m_wordCtrl.GetWord(4200131) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(497, this.m_wordCtrl.GetWord(4200133) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(498, this.m_wordCtrl.GetWord(4200133) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(499, this.m_wordCtrl.GetWord(4200133) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(500, this.m_wordCtrl.GetWord(4200133) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 453 to 456 are inserted among the 49x and 50x codes. These are inner keys of
            // this table only and share nothing with the outer keys 453 to 456 used for
            // registration at the end.
            hashtable2.Add(453, this.m_wordCtrl.GetWord(4200116) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(454, this.m_wordCtrl.GetWord(4200116) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(501, this.m_wordCtrl.GetWord(4200135) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(502, this.m_wordCtrl.GetWord(4200135) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(503, this.m_wordCtrl.GetWord(4200159) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(504, this.m_wordCtrl.GetWord(4200159) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(505, this.m_wordCtrl.GetWord(4200159) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(506, this.m_wordCtrl.GetWord(4200159) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(507, this.m_wordCtrl.GetWord(4200161) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(508, this.m_wordCtrl.GetWord(4200161) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(509, this.m_wordCtrl.GetWord(4200161) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(510, this.m_wordCtrl.GetWord(4200161) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(455, this.m_wordCtrl.GetWord(4200117) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(456, this.m_wordCtrl.GetWord(4200117) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(511, this.m_wordCtrl.GetWord(4200145) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(512, this.m_wordCtrl.GetWord(4200145) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(513, this.m_wordCtrl.GetWord(4200146) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(514, this.m_wordCtrl.GetWord(4200146) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(543, this.m_wordCtrl.GetWord(4200165) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(544, this.m_wordCtrl.GetWord(4200165) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(545, this.m_wordCtrl.GetWord(4200166) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(546, this.m_wordCtrl.GetWord(4200166) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(549, this.m_wordCtrl.GetWord(4200167) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(550, this.m_wordCtrl.GetWord(4200167) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(551, this.m_wordCtrl.GetWord(4200168) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(552, this.m_wordCtrl.GetWord(4200168) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(553, this.m_wordCtrl.GetWord(4200169) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(554, this.m_wordCtrl.GetWord(4200169) + " " + this.m_wordCtrl.GetWord(2000500));
            hashtable2.Add(555, this.m_wordCtrl.GetWord(4200170) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(556, this.m_wordCtrl.GetWord(4200170) + " " + this.m_wordCtrl.GetWord(2000500));
            // Keys 457 to 560 in this tail are single 2000507 entries, each repeating the first
            // member of an earlier pair. For example, 457 matches 453, and 518 matches the "(R48)"
            // text of 469.
            hashtable2.Add(457, this.m_wordCtrl.GetWord(4200116) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(458, this.m_wordCtrl.GetWord(4200117) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(515, this.m_wordCtrl.GetWord(4200140) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(516, this.m_wordCtrl.GetWord(4200141) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(517, this.m_wordCtrl.GetWord(4200149) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(518, this.m_wordCtrl.GetWord(4200149) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(519, this.m_wordCtrl.GetWord(4200142) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(520, this.m_wordCtrl.GetWord(4200151) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(521, this.m_wordCtrl.GetWord(4200151) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(522, this.m_wordCtrl.GetWord(4200153) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(523, this.m_wordCtrl.GetWord(4200153) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(524, this.m_wordCtrl.GetWord(4200143) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(525, this.m_wordCtrl.GetWord(4200155) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(526, this.m_wordCtrl.GetWord(4200155) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(527, this.m_wordCtrl.GetWord(4200144) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(528, this.m_wordCtrl.GetWord(4200157) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(529, this.m_wordCtrl.GetWord(4200157) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(530, this.m_wordCtrl.GetWord(4200131) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(531, this.m_wordCtrl.GetWord(4200131) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(532, this.m_wordCtrl.GetWord(4200133) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(533, this.m_wordCtrl.GetWord(4200133) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(534, this.m_wordCtrl.GetWord(4200135) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(535, this.m_wordCtrl.GetWord(4200159) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(536, this.m_wordCtrl.GetWord(4200159) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(537, this.m_wordCtrl.GetWord(4200161) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(538, this.m_wordCtrl.GetWord(4200161) + "(R48)" + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(539, this.m_wordCtrl.GetWord(4200145) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(540, this.m_wordCtrl.GetWord(4200146) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(547, this.m_wordCtrl.GetWord(4200165) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(548, this.m_wordCtrl.GetWord(4200166) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(557, this.m_wordCtrl.GetWord(4200167) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(558, this.m_wordCtrl.GetWord(4200168) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(559, this.m_wordCtrl.GetWord(4200169) + " " + this.m_wordCtrl.GetWord(2000507));
            hashtable2.Add(560, this.m_wordCtrl.GetWord(4200170) + " " + this.m_wordCtrl.GetWord(2000507));
            // Table stored under outer key 443, with keys 0 to 6. Only keys 0, 2 and 6 are looked
            // up. Keys 1, 3, 4 and 5 hold literal digit strings equal to their key, so those texts
            // never change with the language.
            Hashtable hashtable3 = new Hashtable();
            // Word 110000002 is also used for key 7 of the table registered under 450, so both
            // tables show the same word for those codes.
            hashtable3.Add(0, this.m_wordCtrl.GetWord(110000002));
            hashtable3.Add(1, "1");
            hashtable3.Add(2, this.m_wordCtrl.GetWord(4000048));
            hashtable3.Add(3, "3");
            hashtable3.Add(4, "4");
            hashtable3.Add(5, "5");
            hashtable3.Add(6, this.m_wordCtrl.GetWord(4000049));
            // Table stored under 446, with keys 0 to 3 mapping to 4000908 + key.
            Hashtable hashtable4 = new Hashtable();
            hashtable4.Add(0, this.m_wordCtrl.GetWord(4000908));
            hashtable4.Add(1, this.m_wordCtrl.GetWord(4000909));
            hashtable4.Add(2, this.m_wordCtrl.GetWord(4000910));
            hashtable4.Add(3, this.m_wordCtrl.GetWord(4000911));
            // Table stored under 447. Keys 0 to 30 map to 2000003 + key; for example, key 30 gives
            // 2000033. Key 31 jumps to 2000041, so extending the run needs an explicit ID, not the
            // formula.
            Hashtable hashtable5 = new Hashtable();
            hashtable5.Add(0, this.m_wordCtrl.GetWord(2000003));
            hashtable5.Add(1, this.m_wordCtrl.GetWord(2000004));
            hashtable5.Add(2, this.m_wordCtrl.GetWord(2000005));
            hashtable5.Add(3, this.m_wordCtrl.GetWord(2000006));
            hashtable5.Add(4, this.m_wordCtrl.GetWord(2000007));
            hashtable5.Add(5, this.m_wordCtrl.GetWord(2000008));
            hashtable5.Add(6, this.m_wordCtrl.GetWord(2000009));
            hashtable5.Add(7, this.m_wordCtrl.GetWord(2000010));
            hashtable5.Add(8, this.m_wordCtrl.GetWord(2000011));
            hashtable5.Add(9, this.m_wordCtrl.GetWord(2000012));
            hashtable5.Add(10, this.m_wordCtrl.GetWord(2000013));
            hashtable5.Add(11, this.m_wordCtrl.GetWord(2000014));
            hashtable5.Add(12, this.m_wordCtrl.GetWord(2000015));
            hashtable5.Add(13, this.m_wordCtrl.GetWord(2000016));
            hashtable5.Add(14, this.m_wordCtrl.GetWord(2000017));
            hashtable5.Add(15, this.m_wordCtrl.GetWord(2000018));
            hashtable5.Add(16, this.m_wordCtrl.GetWord(2000019));
            hashtable5.Add(17, this.m_wordCtrl.GetWord(2000020));
            hashtable5.Add(18, this.m_wordCtrl.GetWord(2000021));
            hashtable5.Add(19, this.m_wordCtrl.GetWord(2000022));
            hashtable5.Add(20, this.m_wordCtrl.GetWord(2000023));
            hashtable5.Add(21, this.m_wordCtrl.GetWord(2000024));
            hashtable5.Add(22, this.m_wordCtrl.GetWord(2000025));
            hashtable5.Add(23, this.m_wordCtrl.GetWord(2000026));
            hashtable5.Add(24, this.m_wordCtrl.GetWord(2000027));
            hashtable5.Add(25, this.m_wordCtrl.GetWord(2000028));
            hashtable5.Add(26, this.m_wordCtrl.GetWord(2000029));
            hashtable5.Add(27, this.m_wordCtrl.GetWord(2000030));
            hashtable5.Add(28, this.m_wordCtrl.GetWord(2000031));
            hashtable5.Add(29, this.m_wordCtrl.GetWord(2000032));
            hashtable5.Add(30, this.m_wordCtrl.GetWord(2000033));
            hashtable5.Add(31, this.m_wordCtrl.GetWord(2000041));
            // Table stored under 448. Key 0 reuses word 2000003, the same word as key 0 of the
            // tables under 447, 449 and 451, and keys 1 to 4 map to 4000943 + key.
            Hashtable hashtable6 = new Hashtable();
            hashtable6.Add(0, this.m_wordCtrl.GetWord(2000003));
            hashtable6.Add(1, this.m_wordCtrl.GetWord(4000944));
            hashtable6.Add(2, this.m_wordCtrl.GetWord(4000945));
            hashtable6.Add(3, this.m_wordCtrl.GetWord(4000946));
            hashtable6.Add(4, this.m_wordCtrl.GetWord(4000947));
            // Table stored under 449, with the same shape as the table under 448. Key 0 is
            // 2000003, and keys 1 to 4 map to 4000947 + key.
            Hashtable hashtable7 = new Hashtable();
            hashtable7.Add(0, this.m_wordCtrl.GetWord(2000003));
            hashtable7.Add(1, this.m_wordCtrl.GetWord(4000948));
            hashtable7.Add(2, this.m_wordCtrl.GetWord(4000949));
            hashtable7.Add(3, this.m_wordCtrl.GetWord(4000950));
            hashtable7.Add(4, this.m_wordCtrl.GetWord(4000951));
            // Table stored under 450. Keys 1 to 6 run downward, key n mapping to 2100069 − n; for
            // example, key 1 gives 2100068 and key 6 gives 2100063. Key 0 uses 2100062 and key 7
            // uses 110000002, outside that formula.
            Hashtable hashtable8 = new Hashtable();
            hashtable8.Add(0, this.m_wordCtrl.GetWord(2100062));
            hashtable8.Add(1, this.m_wordCtrl.GetWord(2100068));
            hashtable8.Add(2, this.m_wordCtrl.GetWord(2100067));
            hashtable8.Add(3, this.m_wordCtrl.GetWord(2100066));
            hashtable8.Add(4, this.m_wordCtrl.GetWord(2100065));
            hashtable8.Add(5, this.m_wordCtrl.GetWord(2100064));
            hashtable8.Add(6, this.m_wordCtrl.GetWord(2100063));
            hashtable8.Add(7, this.m_wordCtrl.GetWord(110000002));
            // Table stored under 451, combining IDs from other tables: 4000944, 4000945 and
            // 4000946 from the 448 table, 4000949 from the 449 table, plus 2000037 and 2000039,
            // which no other table here uses.
            Hashtable hashtable9 = new Hashtable();
            hashtable9.Add(0, this.m_wordCtrl.GetWord(2000003));
            hashtable9.Add(1, this.m_wordCtrl.GetWord(4000944));
            hashtable9.Add(2, this.m_wordCtrl.GetWord(2000037));
            hashtable9.Add(3, this.m_wordCtrl.GetWord(4000945));
            hashtable9.Add(4, this.m_wordCtrl.GetWord(2000039));
            hashtable9.Add(5, this.m_wordCtrl.GetWord(4000946));
            hashtable9.Add(6, this.m_wordCtrl.GetWord(4000949));
            // Table stored under 452, with keys 0 to 3 mapping to 4000461 + key.
            Hashtable hashtable10 = new Hashtable();
            hashtable10.Add(0, this.m_wordCtrl.GetWord(4000461));
            hashtable10.Add(1, this.m_wordCtrl.GetWord(4000462));
            hashtable10.Add(2, this.m_wordCtrl.GetWord(4000463));
            hashtable10.Add(3, this.m_wordCtrl.GetWord(4000464));
            // Table stored under 453. It starts at key 1, so code 0 has no text. Keys 1 to 32 map
            // to 4000951 + key; for example, key 32 gives 4000983.
            Hashtable hashtable11 = new Hashtable();
            hashtable11.Add(1, this.m_wordCtrl.GetWord(4000952));
            hashtable11.Add(2, this.m_wordCtrl.GetWord(4000953));
            hashtable11.Add(3, this.m_wordCtrl.GetWord(4000954));
            hashtable11.Add(4, this.m_wordCtrl.GetWord(4000955));
            hashtable11.Add(5, this.m_wordCtrl.GetWord(4000956));
            hashtable11.Add(6, this.m_wordCtrl.GetWord(4000957));
            hashtable11.Add(7, this.m_wordCtrl.GetWord(4000958));
            hashtable11.Add(8, this.m_wordCtrl.GetWord(4000959));
            hashtable11.Add(9, this.m_wordCtrl.GetWord(4000960));
            hashtable11.Add(10, this.m_wordCtrl.GetWord(4000961));
            hashtable11.Add(11, this.m_wordCtrl.GetWord(4000962));
            hashtable11.Add(12, this.m_wordCtrl.GetWord(4000963));
            hashtable11.Add(13, this.m_wordCtrl.GetWord(4000964));
            hashtable11.Add(14, this.m_wordCtrl.GetWord(4000965));
            hashtable11.Add(15, this.m_wordCtrl.GetWord(4000966));
            hashtable11.Add(16, this.m_wordCtrl.GetWord(4000967));
            hashtable11.Add(17, this.m_wordCtrl.GetWord(4000968));
            hashtable11.Add(18, this.m_wordCtrl.GetWord(4000969));
            hashtable11.Add(19, this.m_wordCtrl.GetWord(4000970));
            hashtable11.Add(20, this.m_wordCtrl.GetWord(4000971));
            hashtable11.Add(21, this.m_wordCtrl.GetWord(4000972));
            hashtable11.Add(22, this.m_wordCtrl.GetWord(4000973));
            hashtable11.Add(23, this.m_wordCtrl.GetWord(4000974));
            hashtable11.Add(24, this.m_wordCtrl.GetWord(4000975));
            hashtable11.Add(25, this.m_wordCtrl.GetWord(4000976));
            hashtable11.Add(26, this.m_wordCtrl.GetWord(4000977));
            hashtable11.Add(27, this.m_wordCtrl.GetWord(4000978));
            hashtable11.Add(28, this.m_wordCtrl.GetWord(4000979));
            hashtable11.Add(29, this.m_wordCtrl.GetWord(4000980));
            hashtable11.Add(30, this.m_wordCtrl.GetWord(4000981));
            hashtable11.Add(31, this.m_wordCtrl.GetWord(4000982));
            hashtable11.Add(32, this.m_wordCtrl.GetWord(4000983));
            // Keys 33 to 36 switch to 4000445 + key (key 33 gives 4000478). Keys 37 to 40 then use
            // 4000409 + key, and the run is not monotonic in word ID.
            hashtable11.Add(33, this.m_wordCtrl.GetWord(4000478));
            hashtable11.Add(34, this.m_wordCtrl.GetWord(4000479));
            hashtable11.Add(35, this.m_wordCtrl.GetWord(4000480));
            hashtable11.Add(36, this.m_wordCtrl.GetWord(4000481));
            hashtable11.Add(37, this.m_wordCtrl.GetWord(4000446));
            hashtable11.Add(38, this.m_wordCtrl.GetWord(4000447));
            hashtable11.Add(39, this.m_wordCtrl.GetWord(4000448));
            hashtable11.Add(40, this.m_wordCtrl.GetWord(4000449));
            // Key 41 takes 4000488, and keys 42 and 43 resume at 4000450 and 4000451. Each has to
            // be read individually, since no single formula covers them.
            hashtable11.Add(41, this.m_wordCtrl.GetWord(4000488));
            hashtable11.Add(42, this.m_wordCtrl.GetWord(4000450));
            hashtable11.Add(43, this.m_wordCtrl.GetWord(4000451));
            // Keys 44 to 47 hold their own number as literal text with no GetWord lookup, so they
            // read the same in every language.
            hashtable11.Add(44, "44");
            hashtable11.Add(45, "45");
            hashtable11.Add(46, "46");
            hashtable11.Add(47, "47");
            // Table stored under 454. Keys 0 to 10 map to 2000043 + key. Key 11 takes 4000612.
            // Keys 12 to 31 map to 2000042 + key; for example, key 12 gives 2000054 and key 31
            // gives 2000073.
            Hashtable hashtable12 = new Hashtable();
            hashtable12.Add(0, this.m_wordCtrl.GetWord(2000043));
            hashtable12.Add(1, this.m_wordCtrl.GetWord(2000044));
            hashtable12.Add(2, this.m_wordCtrl.GetWord(2000045));
            hashtable12.Add(3, this.m_wordCtrl.GetWord(2000046));
            hashtable12.Add(4, this.m_wordCtrl.GetWord(2000047));
            hashtable12.Add(5, this.m_wordCtrl.GetWord(2000048));
            hashtable12.Add(6, this.m_wordCtrl.GetWord(2000049));
            hashtable12.Add(7, this.m_wordCtrl.GetWord(2000050));
            hashtable12.Add(8, this.m_wordCtrl.GetWord(2000051));
            hashtable12.Add(9, this.m_wordCtrl.GetWord(2000052));
            hashtable12.Add(10, this.m_wordCtrl.GetWord(2000053));
            hashtable12.Add(11, this.m_wordCtrl.GetWord(4000612));
            hashtable12.Add(12, this.m_wordCtrl.GetWord(2000054));
            hashtable12.Add(13, this.m_wordCtrl.GetWord(2000055));
            hashtable12.Add(14, this.m_wordCtrl.GetWord(2000056));
            hashtable12.Add(15, this.m_wordCtrl.GetWord(2000057));
            hashtable12.Add(16, this.m_wordCtrl.GetWord(2000058));
            hashtable12.Add(17, this.m_wordCtrl.GetWord(2000059));
            hashtable12.Add(18, this.m_wordCtrl.GetWord(2000060));
            hashtable12.Add(19, this.m_wordCtrl.GetWord(2000061));
            hashtable12.Add(20, this.m_wordCtrl.GetWord(2000062));
            hashtable12.Add(21, this.m_wordCtrl.GetWord(2000063));
            hashtable12.Add(22, this.m_wordCtrl.GetWord(2000064));
            hashtable12.Add(23, this.m_wordCtrl.GetWord(2000065));
            hashtable12.Add(24, this.m_wordCtrl.GetWord(2000066));
            hashtable12.Add(25, this.m_wordCtrl.GetWord(2000067));
            hashtable12.Add(26, this.m_wordCtrl.GetWord(2000068));
            hashtable12.Add(27, this.m_wordCtrl.GetWord(2000069));
            hashtable12.Add(28, this.m_wordCtrl.GetWord(2000070));
            hashtable12.Add(29, this.m_wordCtrl.GetWord(2000071));
            hashtable12.Add(30, this.m_wordCtrl.GetWord(2000072));
            hashtable12.Add(31, this.m_wordCtrl.GetWord(2000073));
            // Table stored under 455. Its keys are the eight values 10, 20, 30, 40, 50, 60, 360
            // and 1440, so a lookup must use exactly one of them. Something like 15 or 120 finds
            // no entry and yields null.
            Hashtable hashtable13 = new Hashtable();
            hashtable13.Add(10, this.m_wordCtrl.GetWord(4000626));
            hashtable13.Add(20, this.m_wordCtrl.GetWord(4000628));
            hashtable13.Add(30, this.m_wordCtrl.GetWord(4000629));
            hashtable13.Add(40, this.m_wordCtrl.GetWord(4000638));
            hashtable13.Add(50, this.m_wordCtrl.GetWord(4000639));
            hashtable13.Add(60, this.m_wordCtrl.GetWord(4000642));
            hashtable13.Add(360, this.m_wordCtrl.GetWord(4000647));
            hashtable13.Add(1440, this.m_wordCtrl.GetWord(4000651));
            // Table stored under 456. Key 0 is 2000002, also key 0 of the tables under 458 and
            // 459, and keys 1 to 4 map to 4000204 + key.
            Hashtable hashtable14 = new Hashtable();
            hashtable14.Add(0, this.m_wordCtrl.GetWord(2000002));
            hashtable14.Add(1, this.m_wordCtrl.GetWord(4000205));
            hashtable14.Add(2, this.m_wordCtrl.GetWord(4000206));
            hashtable14.Add(3, this.m_wordCtrl.GetWord(4000207));
            hashtable14.Add(4, this.m_wordCtrl.GetWord(4000208));
            // Table stored under 457, with two keys mapping to 4000217 and 4000218.
            Hashtable hashtable15 = new Hashtable();
            hashtable15.Add(0, this.m_wordCtrl.GetWord(4000217));
            hashtable15.Add(1, this.m_wordCtrl.GetWord(4000218));
            // Table stored under 458, with three keys. Key 0 uses 2000002, key 1 uses 2000001 and
            // key 2 uses 4000187.
            Hashtable hashtable16 = new Hashtable();
            hashtable16.Add(0, this.m_wordCtrl.GetWord(2000002));
            hashtable16.Add(1, this.m_wordCtrl.GetWord(2000001));
            hashtable16.Add(2, this.m_wordCtrl.GetWord(4000187));
            // Table stored under 459, with key 0 using 2000002 and keys 1 and 2 using 4000141 and
            // 4000142.
            Hashtable hashtable17 = new Hashtable();
            hashtable17.Add(0, this.m_wordCtrl.GetWord(2000002));
            hashtable17.Add(1, this.m_wordCtrl.GetWord(4000141));
            hashtable17.Add(2, this.m_wordCtrl.GetWord(4000142));
            // Registration happens only after every local table is complete, so an exception while
            // building leaves none of these keys in m_tblStrings. The outer keys are 441 and 443
            // through 459; 442 and 444 are not used here. Keys are boxed Int32 values, so a lookup
            // with a long or short key does not match.
            this.m_tblStrings.Add(441, hashtable);
            // The table for 445 is registered before 443. Order makes no difference to lookups,
            // because each table sits under its own key.
            this.m_tblStrings.Add(445, hashtable2);
            this.m_tblStrings.Add(443, hashtable3);
            this.m_tblStrings.Add(446, hashtable4);
            // Each inner Hashtable is stored by reference. Changes made later through
            // m_tblStrings[447] or any other key alter the same object built here.
            this.m_tblStrings.Add(447, hashtable5);
            this.m_tblStrings.Add(448, hashtable6);
            this.m_tblStrings.Add(449, hashtable7);
            this.m_tblStrings.Add(450, hashtable8);
            this.m_tblStrings.Add(451, hashtable9);
            this.m_tblStrings.Add(452, hashtable10);
            this.m_tblStrings.Add(453, hashtable11);
            this.m_tblStrings.Add(454, hashtable12);
            this.m_tblStrings.Add(455, hashtable13);
            this.m_tblStrings.Add(456, hashtable14);
            this.m_tblStrings.Add(457, hashtable15);
            this.m_tblStrings.Add(458, hashtable16);
            // This is the last table registered. Any new table added to this method needs an outer
            // key not used by this method or by the base class, and must be registered after its
            // entries are filled.
            this.m_tblStrings.Add(459, hashtable17);
        }
    }
}
