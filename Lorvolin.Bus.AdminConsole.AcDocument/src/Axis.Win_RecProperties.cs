/*
 * Defines RecModelCompress, an enum nested in the partial class RecProperties that gives an
 * integer code to each named setup. Apart from SetupNone, most names join the Setup prefix, a name
 * token and a variant suffix such as Mjpeg, Mpeg4, H264, Jpeg, ChN, StreamN or StreamN_H264, so
 * the declaration works as a lookup table between a setup name and a number. Members sharing a
 * name token mostly sit on consecutive numbers, but the written order is not numeric: groups
 * placed later often take numbers that fall between or below earlier ones. Only constants are
 * declared; there are no methods and no state.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument {
  /// <summary>
  /// Recorder properties usefull for use.
  /// </summary>
  public partial class RecProperties {
    #region Base data


    /// <summary>
    /// Backed by int because no base type is given, and values above 255 (from SetupGxe100Mjpeg =
    /// 256 up to SetupX4571Stream4_H264 = 676) mean a byte base type would not compile. Casting an
    /// integer to this enum never checks it, so (RecModelCompress)1000 yields an unnamed value
    /// whose ToString is "1000"; use Enum.IsDefined when an incoming number must map to a member.
    /// Enum.GetValues and Enum.GetNames sort by value, not by the order written here, so they list
    /// SetupNm100Jpeg (1), SetupAxisStreamH264 (2), SetupNp472Jpeg (3) first.
    /// </summary>
    public enum RecModelCompress {

      
      /// <summary>
      /// Being zero, this is what default(RecModelCompress), a new array element or an unassigned
      /// field of this type reads as. The numbers are each member's identity: where codes are
      /// stored or exchanged as integers, renumbering a member changes what existing data decodes
      /// to, while renaming one changes what name-based parsing such as Enum.Parse accepts.
      /// </summary>
      SetupNone = 0,

      #region Recorder setup

      /// <summary>
      /// The written order already departs from the numeric order: SetupNf282 takes 108 and 109,
      /// while SetupNp24x, written after it, takes 10 and 11. In the Mjpeg/Mpeg4 pairs from here
      /// down to SetupNp304, the Mpeg4 member is one above its Mjpeg member.
      /// </summary>
      SetupNf282Mjpeg = 108,
      SetupNf282Mpeg4 = 109,
      
      /// <summary>
      /// SetupNp24x, SetupNp100x, SetupNs202 and SetupNw484 use low numbers (10 to 19) although
      /// they are written among members numbered above 100, so range tests must not assume a
      /// group's numbers are near those of its neighbours in the source.
      /// </summary>
      SetupNp24xMjpeg = 10,
      SetupNp24xMpeg4 = 11,

      SetupNp100xMjpeg = 13,
      SetupNp100xMpeg4 = 14,

      SetupNs202Mjpeg = 16,
      SetupNs202Mpeg4 = 17,

      /// <summary>
      /// SetupNs202a is a separate pair (110, 111) from SetupNs202 (16, 17); a comparison against
      /// one does not match the other.
      /// </summary>
      SetupNs202aMjpeg = 110,
      SetupNs202aMpeg4 = 111,

      SetupNs95xMjpeg = 120,
      SetupNs95xMpeg4 = 121,

      SetupNw484Mjpeg = 18,
      SetupNw484Mpeg4 = 19,

      SetupNw96xMjpeg = 122,
      SetupNw96xMpeg4 = 123,

      /// <summary>
      /// Four channels with two codes each: channel n has Mjpeg = 100 + 2(n - 1) and Mpeg4 one
      /// above, so Ch3 gives 104 and 105. Inside 100 to 107 only, (code - 100) / 2 + 1 recovers the
      /// channel and an odd code marks Mpeg4.
      /// </summary>
      SetupNt304Ch1Mjpeg = 100,
      SetupNt304Ch1Mpeg4 = 101,
      SetupNt304Ch2Mjpeg = 102,
      SetupNt304Ch2Mpeg4 = 103,
      SetupNt304Ch3Mjpeg = 104,
      SetupNt304Ch3Mpeg4 = 105,
      SetupNt304Ch4Mjpeg = 106,
      SetupNt304Ch4Mpeg4 = 107,

      /// <summary>
      /// Same layout from 112: channel n has Mjpeg = 112 + 2(n - 1), so Ch4 is 118 and 119. The
      /// next numbers, 120 and 121, belong to SetupNs95x, which is written earlier.
      /// </summary>
      SetupNt314Ch1Mjpeg = 112,
      SetupNt314Ch1Mpeg4 = 113,
      SetupNt314Ch2Mjpeg = 114,
      SetupNt314Ch2Mpeg4 = 115,
      SetupNt314Ch3Mjpeg = 116,
      SetupNt314Ch3Mpeg4 = 117,
      SetupNt314Ch4Mjpeg = 118,
      SetupNt314Ch4Mpeg4 = 119,

      SetupNf302Mjpeg = 124,
      SetupNf302Mpeg4 = 125,

      SetupNp304Mjpeg = 126,
      SetupNp304Mpeg4 = 127,

      /// <summary>
      /// Five-member groups start here: Mjpeg takes the base and Stream1Mpeg4, Stream2Mpeg4,
      /// Stream1H264, Stream2H264 take base + 1 to base + 4, so SetupNp502 runs 128 to 132 and
      /// SetupNw502s 133 to 137. Mpeg4 variants exist only in some groups, so joining a name token
      /// with a fixed suffix list does not always name a member.
      /// </summary>
      SetupNp502Mjpeg = 128,
      SetupNp502Stream1Mpeg4 = 129,
      SetupNp502Stream2Mpeg4 = 130,
      SetupNp502Stream1H264 = 131,
      SetupNp502Stream2H264 = 132,

      SetupNw502sMjpeg = 133,
      SetupNw502sStream1Mpeg4 = 134,
      SetupNw502sStream2Mpeg4 = 135,
      SetupNw502sStream1H264 = 136,
      SetupNw502sStream2H264 = 137,

      /// <summary>
      /// Single members and Jpeg/Mjpeg pairs fill low numbers: SetupNm100Jpeg is 1, SetupNp472 is 3
      /// and 4, SetupNs32x 5 and 6, SetupNw47x 7 and 8, and SetupNm210fMjpeg is 15, between the
      /// Np100x and Ns202 pairs.
      /// </summary>
      SetupNm100Jpeg = 1,

      SetupNm210fMjpeg = 15,

      SetupNp472Jpeg = 3,
      SetupNp472Mjpeg = 4,

      SetupNs32xJpeg = 5,
      SetupNs32xMjpeg = 6,

      SetupNw47xJpeg = 7,
      SetupNw47xMjpeg = 8,

      /// <summary>
      /// These four are not in numeric order: SetupHcm580Mjpeg is 208 and SetupHcm581Mjpeg, written
      /// after it, is 207.
      /// </summary>
      SetupHcm381Mjpeg = 205,
      SetupHce481Mjpeg = 206,
      SetupHcm580Mjpeg = 208,
      SetupHcm581Mjpeg = 207,

      /// <summary>
      /// SetupAx241sMjpeg is 23 and the four Ax241q channels follow as 23 + n for channel n (Ch1 =
      /// 24, Ch4 = 27).
      /// </summary>
      SetupAx241sMjpeg = 23,
      SetupAx241qCh1Mjpeg = 24,
      SetupAx241qCh2Mjpeg = 25,
      SetupAx241qCh3Mjpeg = 26,
      SetupAx241qCh4Mjpeg = 27,

      /// <summary>
      /// SetupAx210Mjpeg (20) and SetupAx23xdMjpeg (28) sit just below and just above the Ax241
      /// MJPEG codes.
      /// </summary>
      SetupAx210Mjpeg = 20,
      SetupAx23xdMjpeg = 28,

      /// <summary>
      /// The Su and Sm members take 29 and 30, directly after SetupAx23xdMjpeg.
      /// </summary>
      SetupAx241SuMpeg4 = 29,
      SetupAx241SmMpeg4 = 30,

      /// <summary>
      /// The QChNu members are 30 + n (Ch2u = 32) and the QChNm members that follow are 34 + n
      /// (Ch2m = 36), so the u and m variants form two separate blocks of four.
      /// </summary>
      SetupAx241QCh1uMpeg4 = 31,
      SetupAx241QCh2uMpeg4 = 32,
      SetupAx241QCh3uMpeg4 = 33,
      SetupAx241QCh4uMpeg4 = 34,

      SetupAx241QCh1mMpeg4 = 35,
      SetupAx241QCh2mMpeg4 = 36,
      SetupAx241QCh3mMpeg4 = 37,
      SetupAx241QCh4mMpeg4 = 38,

      /// <summary>
      /// Five-member groups in steps of five from 70: SetupSp302 is 70 to 74, Sp304 75 to 79, Sp305
      /// 80 to 84, Sp306 85 to 89, with Mjpeg at the base and Stream1H264 at base + 3
      /// (SetupSp305Stream1H264 = 83).
      /// </summary>
      SetupSp302Mjpeg = 70,
      SetupSp302Stream1Mpeg4 = 71,
      SetupSp302Stream2Mpeg4 = 72,
      SetupSp302Stream1H264 = 73,
      SetupSp302Stream2H264 = 74,

      SetupSp304Mjpeg = 75,
      SetupSp304Stream1Mpeg4 = 76,
      SetupSp304Stream2Mpeg4 = 77,
      SetupSp304Stream1H264 = 78,
      SetupSp304Stream2H264 = 79,

      SetupSp305Mjpeg = 80,
      SetupSp305Stream1Mpeg4 = 81,
      SetupSp305Stream2Mpeg4 = 82,
      SetupSp305Stream1H264 = 83,
      SetupSp305Stream2H264 = 84,

      SetupSp306Mjpeg = 85,
      SetupSp306Stream1Mpeg4 = 86,
      SetupSp306Stream2Mpeg4 = 87,
      SetupSp306Stream1H264 = 88,
      SetupSp306Stream2H264 = 89,

      /// <summary>
      /// SetupSf332 (140 to 144), Sf334, Sf335 and Sf336 (155 to 159) continue the same five-step
      /// pattern.
      /// </summary>
      SetupSf332Mjpeg = 140,
      SetupSf332Stream1Mpeg4 = 141,
      SetupSf332Stream2Mpeg4 = 142,
      SetupSf332Stream1H264 = 143,
      SetupSf332Stream2H264 = 144,

      SetupSf334Mjpeg = 145,
      SetupSf334Stream1Mpeg4 = 146,
      SetupSf334Stream2Mpeg4 = 147,
      SetupSf334Stream1H264 = 148,
      SetupSf334Stream2H264 = 149,

      SetupSf335Mjpeg = 150,
      SetupSf335Stream1Mpeg4 = 151,
      SetupSf335Stream2Mpeg4 = 152,
      SetupSf335Stream1H264 = 153,
      SetupSf335Stream2H264 = 154,

      SetupSf336Mjpeg = 155,
      SetupSf336Stream1Mpeg4 = 156,
      SetupSf336Stream2Mpeg4 = 157,
      SetupSf336Stream1H264 = 158,
      SetupSf336Stream2H264 = 159,

      /// <summary>
      /// Three-member groups have no Mpeg4 members: Mjpeg, Stream1H264 and Stream2H264 take base,
      /// base + 1 and base + 2 (SetupSp102 is 175 to 177). Stream1H264 is therefore base + 1 here
      /// but base + 3 in five-member groups, so an offset from Mjpeg identifies a variant only once
      /// the group's size is known.
      /// </summary>
      SetupSp102Mjpeg = 175,
      SetupSp102Stream1H264 = 176,
      SetupSp102Stream2H264 = 177,

      SetupSp105Mjpeg = 178,
      SetupSp105Stream1H264 = 179,
      SetupSp105Stream2H264 = 180,

      /// <summary>
      /// SetupSc385 (160 to 164) is followed numerically by SetupSw395 (165 to 169), written much
      /// lower, and then SetupSc384 (170 to 174).
      /// </summary>
      SetupSc385Mjpeg = 160,
      SetupSc385Stream1Mpeg4 = 161,
      SetupSc385Stream2Mpeg4 = 162,
      SetupSc385Stream1H264 = 163,
      SetupSc385Stream2H264 = 164,

      SetupSc384Mjpeg = 170,
      SetupSc384Stream1Mpeg4 = 171,
      SetupSc384Stream2Mpeg4 = 172,
      SetupSc384Stream1H264 = 173,
      SetupSc384Stream2H264 = 174,

      SetupSf342Mjpeg = 181,
      SetupSf342Stream1Mpeg4 = 182,
      SetupSf342Stream2Mpeg4 = 183,
      SetupSf342Stream1H264 = 184,
      SetupSf342Stream2H264 = 185,

      SetupSf346Mjpeg = 186,
      SetupSf346Stream1Mpeg4 = 187,
      SetupSf346Stream2Mpeg4 = 188,
      SetupSf346Stream1H264 = 189,
      SetupSf346Stream2H264 = 190,

      SetupSw352Mjpeg = 191,
      SetupSw352Stream1Mpeg4 = 192,
      SetupSw352Stream2Mpeg4 = 193,
      SetupSw352Stream1H264 = 194,
      SetupSw352Stream2H264 = 195,

      SetupSw355Mjpeg = 196,
      SetupSw355Stream1Mpeg4 = 197,
      SetupSw355Stream2Mpeg4 = 198,
      SetupSw355Stream1H264 = 199,
      SetupSw355Stream2H264 = 200,

      SetupSw395Mjpeg = 165,
      SetupSw395Stream1Mpeg4 = 166,
      SetupSw395Stream2Mpeg4 = 167,
      SetupSw395Stream1H264 = 168,
      SetupSw395Stream2H264 = 169,

      SetupSf132Mjpeg = 214,
      SetupSf132Stream1H264 = 215,
      SetupSf132Stream2H264 = 216,

      SetupSf135Mjpeg = 217,
      SetupSf135Stream1H264 = 218,
      SetupSf135Stream2H264 = 219,

      SetupSw152Mjpeg = 220,
      SetupSw152Stream1H264 = 221,
      SetupSw152Stream2H264 = 222,

      SetupSw155Mjpeg = 223,
      SetupSw155Stream1H264 = 224,
      SetupSw155Stream2H264 = 225,

      SetupSc386Mjpeg = 246,
      SetupSc386Stream1Mpeg4 = 247,
      SetupSc386Stream2Mpeg4 = 248,
      SetupSc386Stream1H264 = 249,
      SetupSc386Stream2H264 = 250,

      /// <summary>
      /// SetupSp508 and SetupSp509 use low numbers 44 to 49, directly after SetupSw314 (39 to 43),
      /// which is written further down.
      /// </summary>
      SetupSp508Mjpeg = 44,
      SetupSp508Stream1H264 = 45,
      SetupSp508Stream2H264 = 46,

      SetupSp509Mjpeg = 47,
      SetupSp509Stream1H264 = 48,
      SetupSp509Stream2H264 = 49,

      SetupSt162Mjpeg = 226,
      SetupSt162Stream1H264 = 227,
      SetupSt162Stream2H264 = 228,

      SetupSt165Mjpeg = 229,
      SetupSt165Stream1H264 = 230,
      SetupSt165Stream2H264 = 231,

      SetupSw172Mjpeg = 232,
      SetupSw172Stream1H264 = 233,
      SetupSw172Stream2H264 = 234,

      SetupSw174WMjpeg = 238,
      SetupSw174WStream1H264 = 239,
      SetupSw174WStream2H264 = 240,

      SetupSw175Mjpeg = 235,
      SetupSw175Stream1H264 = 236,
      SetupSw175Stream2H264 = 237,

      SetupSw314Mjpeg = 39,
      SetupSw314Stream1Mpeg4 = 40,
      SetupSw314Stream2Mpeg4 = 41,
      SetupSw314Stream1H264 = 42,
      SetupSw314Stream2H264 = 43,

      SetupSw316Mjpeg = 251,
      SetupSw316Stream1Mpeg4 = 252,
      SetupSw316Stream2Mpeg4 = 253,
      SetupSw316Stream1H264 = 254,
      SetupSw316Stream2H264 = 255,

      SetupSw396Mjpeg = 241,
      SetupSw396Stream1Mpeg4 = 242,
      SetupSw396Stream2Mpeg4 = 243,
      SetupSw396Stream1H264 = 244,
      SetupSw396Stream2H264 = 245,

      SetupSw558Mjpeg = 90,
      SetupSw558Stream1H264 = 91,
      SetupSw558Stream2H264 = 92,

      SetupSw559Mjpeg = 93,
      SetupSw559Stream1H264 = 94,
      SetupSw559Stream2H264 = 95,

      SetupSf538Mjpeg = 96,
      SetupSf538Stream1H264 = 97,
      SetupSf538Stream2H264 = 98,

      SetupSf539Mjpeg = 201,
      SetupSf539Stream1H264 = 202,
      SetupSf539Stream2H264 = 203,

      /// <summary>
      /// SetupSf548 is not consecutive: 21, 22 and 52; SetupSf549 uses 54, 57 and 59. These
      /// interleave with the SetupGxe500 channel codes at the end of the enum (50, 51, 53, 55, 56,
      /// 58, ...), so neither group fills a contiguous range.
      /// </summary>
      SetupSf548Mjpeg = 21,
      SetupSf548Stream1H264 = 22,
      SetupSf548Stream2H264 = 52,

      SetupSf549Mjpeg = 54,
      SetupSf549Stream1H264 = 57,
      SetupSf549Stream2H264 = 59,

      /// <summary>
      /// SetupAxisStreamH264 (2) has no model number in its name and no Mjpeg partner.
      /// </summary>
      SetupAxisStreamH264 = 2,

      /// <summary>
      /// 138 and 139 sit between SetupNw502s (ending at 137) and SetupSf332 (starting at 140).
      /// </summary>
      SetupOnvifMjpeg = 138,
      SetupOnvifStreamH264 = 139,      

      /// <summary>
      /// 256 is the first value too large for a byte, which is what ties this enum to a wider base
      /// type.
      /// </summary>
      SetupGxe100Mjpeg = 256,
      SetupGxe100Stream1H264 = 257,
      SetupGxe100Stream2H264 = 258,

      /// <summary>
      /// Seven-member groups: Mjpeg at the base, Stream1H264 and Stream2H264 at base + 1 and base +
      /// 2, then Stream1_H264 to Stream4_H264 at base + 3 to base + 6, so SetupSf438Stream3_H264 is
      /// 259 + 5 = 264. The underscore members are different values from the plain ones with the
      /// same stream number: Stream1H264 is 260, Stream1_H264 is 262.
      /// </summary>
      SetupSf438Mjpeg = 259,
      SetupSf438Stream1H264 = 260,
      SetupSf438Stream2H264 = 261,
      SetupSf438Stream1_H264 = 262,
      SetupSf438Stream2_H264 = 263,
      SetupSf438Stream3_H264 = 264,
      SetupSf438Stream4_H264 = 265,

      /// <summary>
      /// SetupSw458 repeats the seven-member layout from 273, so its Stream4_H264 is 279.
      /// </summary>
      SetupSw458Mjpeg = 273,
      SetupSw458Stream1H264 = 274,
      SetupSw458Stream2H264 = 275,
      SetupSw458Stream1_H264 = 276,
      SetupSw458Stream2_H264 = 277,
      SetupSw458Stream3_H264 = 278,
      SetupSw458Stream4_H264 = 279,

      SetupSc588Mjpeg = 280,
      SetupSc588Stream1H264 = 281,
      SetupSc588Stream2H264 = 282,

      SetupSf138Mjpeg = 283,
      SetupSf138Stream1H264 = 284,
      SetupSf138Stream2H264 = 285,

      SetupSf337Mjpeg = 286,
      SetupSf337Stream1H264 = 287,
      SetupSf337Stream2H264 = 288,

      SetupSf448Mjpeg = 289,
      SetupSf448Stream1H264 = 290,
      SetupSf448Stream2H264 = 291,
      SetupSf448Stream1_H264 = 292,
      SetupSf448Stream2_H264 = 293,
      SetupSf448Stream3_H264 = 294,
      SetupSf448Stream4_H264 = 295,

      SetupSp307Mjpeg = 296,
      SetupSp307Stream1H264 = 297,
      SetupSp307Stream2H264 = 298,

      SetupSw158Mjpeg = 299,
      SetupSw158Stream1H264 = 300,
      SetupSw158Stream2H264 = 301,

      SetupSw598Mjpeg = 302,
      SetupSw598Stream1H264 = 303,
      SetupSw598Stream2H264 = 304,

      SetupSfn611Mjpeg = 305,
      SetupSfn611Stream1H264 = 306,
      SetupSfn611Stream2H264 = 307,

      SetupSfn631Mjpeg = 308,
      SetupSfn631Stream1H264 = 309,
      SetupSfn631Stream2H264 = 310,

      SetupSfr611Mjpeg = 311,
      SetupSfr611Stream1H264 = 312,
      SetupSfr611Stream2H264 = 313,

      SetupSfr631Mjpeg = 314,
      SetupSfr631Stream1H264 = 315,
      SetupSfr631Stream2H264 = 316,

      SetupSfv611Mjpeg = 317,
      SetupSfv611Stream1H264 = 318,
      SetupSfv611Stream2H264 = 319,

      SetupSfv631Mjpeg = 320,
      SetupSfv631Stream1H264 = 321,
      SetupSfv631Stream2H264 = 322,

      SetupSp104WMjpeg = 323,
      SetupSp104WStream1H264 = 324,
      SetupSp104WStream2H264 = 325,

      /// <summary>
      /// SetupSmr10 has a single Stream1H264 member, 329, numbered after SetupSw115 (326 to 328),
      /// which is written below it.
      /// </summary>
      SetupSmr10Stream1H264 = 329,

      SetupSw115Mjpeg = 326,
      SetupSw115Stream1H264 = 327,
      SetupSw115Stream2H264 = 328,

      SetupSfn310Mjpeg = 330,
      SetupSfn310Stream1H264 = 331,
      SetupSfn310Stream2H264 = 332,

      SetupSfn311Mjpeg = 333,
      SetupSfn311Stream1H264 = 334,
      SetupSfn311Stream2H264 = 335,

      SetupSfr310Mjpeg = 336,
      SetupSfr310Stream1H264 = 337,
      SetupSfr310Stream2H264 = 338,     

      SetupSfr311Mjpeg = 339,
      SetupSfr311Stream1H264 = 340,
      SetupSfr311Stream2H264 = 341,

      SetupSfv310Mjpeg = 342,
      SetupSfv310Stream1H264 = 343,
      SetupSfv310Stream2H264 = 344,

      SetupSfv311Mjpeg = 345,
      SetupSfv311Stream1H264 = 346,
      SetupSfv311Stream2H264 = 347,

      SetupSpn310Mjpeg = 348,
      SetupSpn310Stream1H264 = 349,
      SetupSpn310Stream2H264 = 350,

      SetupSpn311Mjpeg = 351,
      SetupSpn311Stream1H264 = 352,
      SetupSpn311Stream2H264 = 353,

      SetupSpn531Mjpeg = 354,
      SetupSpn531Stream1H264 = 355,
      SetupSpn531Stream2H264 = 356,

      SetupSpn611Mjpeg = 357,
      SetupSpn611Stream1H264 = 358,
      SetupSpn611Stream2H264 = 359,

      /// <summary>
      /// R48 groups are separate three-member blocks: SetupSpn611R48 is 369 to 371, numbered after
      /// SetupSpw631 (366 to 368) rather than next to SetupSpn611 (357 to 359).
      /// </summary>
      SetupSpn611R48Mjpeg = 369,
      SetupSpn611R48Stream1H264 = 370,
      SetupSpn611R48Stream2H264 = 371,

      SetupSpn631Mjpeg = 360,
      SetupSpn631Stream1H264 = 361,
      SetupSpn631Stream2H264 = 362,

      SetupSpn631R48Mjpeg = 372,
      SetupSpn631R48Stream1H264 = 373,
      SetupSpn631R48Stream2H264 = 374,

      SetupSpw531Mjpeg = 363,
      SetupSpw531Stream1H264 = 364,
      SetupSpw531Stream2H264 = 365,

      SetupSpw631Mjpeg = 366,
      SetupSpw631Stream1H264 = 367,
      SetupSpw631Stream2H264 = 368,

      SetupSfn480Mjpeg = 375,
      SetupSfn480Stream1H264 = 376,
      SetupSfn480Stream2H264 = 377,
      SetupSfn480Stream1_H264 = 378,
      SetupSfn480Stream2_H264 = 379,
      SetupSfn480Stream3_H264 = 380,
      SetupSfn480Stream4_H264 = 381,

      SetupSfv481Mjpeg = 382,
      SetupSfv481Stream1H264 = 383,
      SetupSfv481Stream2H264 = 384,
      SetupSfv481Stream1_H264 = 385,
      SetupSfv481Stream2_H264 = 386,
      SetupSfv481Stream3_H264 = 387,
      SetupSfv481Stream4_H264 = 388,

      /// <summary>
      /// Written order and numeric order differ inside the group: Mjpeg 398, then R48Mjpeg 401 with
      /// its streams at 402 and 403, then Stream1H264 399 and Stream2H264 400. Enum.GetValues lists
      /// these as 398, 399, 400, 401, 402, 403.
      /// </summary>
      SetupSpn313Mjpeg = 398,     
      SetupSpn313R48Mjpeg = 401,
      SetupSpn313R48Stream1H264 = 402,
      SetupSpn313R48Stream2H264 = 403,
      SetupSpn313Stream1H264 = 399,
      SetupSpn313Stream2H264 = 400,     

      /// <summary>
      /// SetupSpn533 repeats that arrangement at 404 to 409.
      /// </summary>
      SetupSpn533Mjpeg = 404,
      SetupSpn533R48Mjpeg = 407,
      SetupSpn533R48Stream1H264 = 408,
      SetupSpn533R48Stream2H264 = 409,
      SetupSpn533Stream1H264 = 405,
      SetupSpn533Stream2H264 = 406,

      /// <summary>
      /// SetupSpw311 (392 to 394), Spw611 (395 to 397) and Spw310 (389 to 391) fill the range just
      /// below SetupSpn313.
      /// </summary>
      SetupSpw311Mjpeg = 392,
      SetupSpw311Stream1H264 = 393,
      SetupSpw311Stream2H264 = 394,

      SetupSpw611Mjpeg = 395,
      SetupSpw611Stream1H264 = 396,
      SetupSpw611Stream2H264 = 397,

      SetupSpw310Mjpeg = 389,
      SetupSpw310Stream1H264 = 390,
      SetupSpw310Stream2H264 = 391,

      SetupSc364Mjpeg = 410,
      SetupSc364Stream1H264 = 411,
      SetupSc364Stream2H264 = 412,

      SetupSc387Mjpeg = 413,
      SetupSc387Stream1H264 = 414,
      SetupSc387Stream2H264 = 415,
      
      SetupSfn531Mjpeg = 422,
      SetupSfn531Stream1H264 = 423,
      SetupSfn531Stream2H264 = 424,

      SetupSfv531Mjpeg = 446,
      SetupSfv531Stream1H264 = 447,
      SetupSfv531Stream2H264 = 448,

      SetupSfv781Mjpeg = 455,
      SetupSfv781Stream1H264 = 456,
      SetupSfv781Stream2H264 = 457,

      SetupSpv781Mjpeg = 458,
      SetupSpv781Stream1H264 = 459,
      SetupSpv781Stream2H264 = 460,

      SetupSw374Mjpeg = 473,
      SetupSw374Stream1H264 = 474,
      SetupSw374Stream2H264 = 475,

      SetupSw397Mjpeg = 476,
      SetupSw397Stream1H264 = 477,
      SetupSw397Stream2H264 = 478,

      /// <summary>
      /// From here the R48 members directly follow their plain members: base to base + 2 without
      /// R48, base + 3 to base + 5 with it, so SetupSfn313R48Stream1H264 is 416 + 4 = 420.
      /// </summary>
      SetupSfn313Mjpeg = 416,
      SetupSfn313Stream1H264 = 417,
      SetupSfn313Stream2H264 = 418,
      SetupSfn313R48Mjpeg = 419,
      SetupSfn313R48Stream1H264 = 420,
      SetupSfn313R48Stream2H264 = 421,

      SetupSfn532Mjpeg = 425,
      SetupSfn532Stream1H264 = 426,
      SetupSfn532Stream2H264 = 427,
      SetupSfn532R48Mjpeg = 428,
      SetupSfn532R48Stream1H264 = 429,
      SetupSfn532R48Stream2H264 = 430,

      SetupSfn533Mjpeg = 431,
      SetupSfn533Stream1H264 = 432,
      SetupSfn533Stream2H264 = 433,
      SetupSfn533R48Mjpeg = 434,
      SetupSfn533R48Stream1H264 = 435,
      SetupSfn533R48Stream2H264 = 436,

      SetupSfr531Mjpeg = 437,
      SetupSfr531Stream1H264 = 438,
      SetupSfr531Stream2H264 = 439,

      SetupSfv313Mjpeg = 440,
      SetupSfv313Stream1H264 = 441,
      SetupSfv313Stream2H264 = 442,
      SetupSfv313R48Mjpeg = 443,
      SetupSfv313R48Stream1H264 = 444,
      SetupSfv313R48Stream2H264 = 445,

      SetupSfv533Mjpeg = 449,
      SetupSfv533Stream1H264 = 450,
      SetupSfv533Stream2H264 = 451,
      SetupSfv533R48Mjpeg = 452,
      SetupSfv533R48Stream1H264 = 453,
      SetupSfv533R48Stream2H264 = 454,

      SetupSpw313Mjpeg = 461,
      SetupSpw313Stream1H264 = 462,
      SetupSpw313Stream2H264 = 463,
      SetupSpw313R48Mjpeg = 464,
      SetupSpw313R48Stream1H264 = 465,
      SetupSpw313R48Stream2H264 = 466,

      SetupSpw533Mjpeg = 467,
      SetupSpw533Stream1H264 = 468,
      SetupSpw533Stream2H264 = 469,
      SetupSpw533R48Mjpeg = 470,
      SetupSpw533R48Stream1H264 = 471,
      SetupSpw533R48Stream2H264 = 472,

      SetupSc382Mjpeg = 479,
      SetupSc382Stream1H264 = 480,
      SetupSc382Stream2H264 = 481,
      SetupSc384BMjpeg = 482,
      SetupSc384BStream1H264 = 483,
      SetupSc384BStream2H264 = 484,
      /// <summary>
      /// A second set of Sp105 codes, with numeric suffixes in their names; they are different
      /// values from SetupSp105Mjpeg and its streams (178 to 180), so a test against one set does
      /// not match the other.
      /// </summary>
      SetupSp105Mjpeg_485 = 485,
      SetupSp105Stream1H264_486 = 486,
      SetupSp105Stream2H264_487 = 487,
      SetupSpw312Mjpeg = 488,
      SetupSpw312Stream1H264 = 489,
      SetupSpw312Stream2H264 = 490,
      SetupSpw532Mjpeg = 491,
      SetupSpw532Stream1H264 = 492,
      SetupSpw532Stream2H264 = 493,
      SetupSfn110Mjpeg = 494,
      SetupSfn110Stream1H264 = 495,
      SetupSfn110Stream2H264 = 496,
      SetupSfn130Mjpeg = 497,
      SetupSfn130Stream1H264 = 498,
      SetupSfn130Stream2H264 = 499,
      SetupSfv110Mjpeg = 500,
      SetupSfv110Stream1H264 = 501,
      SetupSfv110Stream2H264 = 502,
      SetupSfv130Mjpeg = 503,
      SetupSfv130Stream1H264 = 504,
      SetupSfv130Stream2H264 = 505,
      SetupSud638Mjpeg = 506,
      SetupSud638Stream1H264 = 507,
      SetupSud638Stream2H264 = 508,
      SetupS1110Mjpeg = 509,
      SetupS1110Stream1H264 = 510,
      SetupS1110Stream2H264 = 511,
      SetupS1111Mjpeg = 512,
      SetupS1111Stream1H264 = 513,
      SetupS1111Stream2H264 = 514,
      SetupS1112Mjpeg = 515,
      SetupS1112Stream1H264 = 516,
      SetupS1112Stream2H264 = 517,
      SetupS1112R48Mjpeg = 518,
      SetupS1112R48Stream1H264 = 519,
      SetupS1112R48Stream2H264 = 520,
      SetupS1130Mjpeg = 521,
      SetupS1130Stream1H264 = 522,
      SetupS1130Stream2H264 = 523,
      SetupS1131Mjpeg = 524,
      SetupS1131Stream1H264 = 525,
      SetupS1131Stream2H264 = 526,
      SetupS1132Mjpeg = 527,
      SetupS1132Stream1H264 = 528,
      SetupS1132Stream2H264 = 529,
      SetupS1132R48Mjpeg = 530,
      SetupS1132R48Stream1H264 = 531,
      SetupS1132R48Stream2H264 = 532,
      SetupS1412Mjpeg = 533,
      SetupS1412Stream1H264 = 534,
      SetupS1412Stream2H264 = 535,
      SetupS1412R48Mjpeg = 536,
      SetupS1412R48Stream1H264 = 537,
      SetupS1412R48Stream2H264 = 538,
      SetupS1432Mjpeg = 539,
      SetupS1432Stream1H264 = 540,
      SetupS1432Stream2H264 = 541,
      SetupS1432R48Mjpeg = 542,
      SetupS1432R48Stream1H264 = 543,
      SetupS1432R48Stream2H264 = 544,
      SetupS1510Mjpeg = 545,
      SetupS1510Stream1H264 = 546,
      SetupS1510Stream2H264 = 547,
      SetupS1511Mjpeg = 548,
      SetupS1511Stream1H264 = 549,
      SetupS1511Stream2H264 = 550,
      SetupS1531Mjpeg = 551,
      SetupS1531Stream1H264 = 552,
      SetupS1531Stream2H264 = 553,
      SetupS2110Mjpeg = 554,
      SetupS2110Stream1H264 = 555,
      SetupS2110Stream2H264 = 556,
      SetupS2111Mjpeg = 557,
      SetupS2111Stream1H264 = 558,
      SetupS2111Stream2H264 = 559,
      SetupS2112Mjpeg = 560,
      /// <summary>
      /// Stream1H264 here is 562, two above SetupS2112Mjpeg (560), so the base + 1 offset seen in
      /// neighbouring three-member groups does not hold for this group.
      /// </summary>
      SetupS2112Stream1H264 = 562,
      SetupS2112Stream2H264 = 563,
      SetupS2112R48Mjpeg = 564,
      SetupS2112R48Stream1H264 = 565,
      SetupS2112R48Stream2H264 = 566,
      SetupS2130Mjpeg = 567,
      SetupS2130Stream1H264 = 568,
      SetupS2130Stream2H264 = 569,
      SetupS2131Mjpeg = 570,
      SetupS2131Stream1H264 = 571,
      SetupS2131Stream2H264 = 572,
      SetupS2132Mjpeg = 573,
      SetupS2132Stream1H264 = 574,
      SetupS2132Stream2H264 = 575,
      SetupS2132R48Mjpeg = 576,
      SetupS2132R48Stream1H264 = 577,
      SetupS2132R48Stream2H264 = 578,
      SetupS2211Mjpeg = 579,
      SetupS2211Stream1H264 = 580,
      SetupS2211Stream2H264 = 581,
      SetupS2231Mjpeg = 582,
      SetupS2231Stream1H264 = 583,
      SetupS2231Stream2H264 = 584,
      SetupS2511Mjpeg = 585,
      SetupS2511Stream1H264 = 586,
      SetupS2511Stream2H264 = 587,
      SetupS2512Mjpeg = 588,
      SetupS2512Stream1H264 = 589,
      SetupS2512Stream2H264 = 590,
      SetupS2512R48Mjpeg = 591,
      SetupS2512R48Stream1H264 = 592,
      SetupS2512R48Stream2H264 = 593,
      SetupS2531Mjpeg = 594,
      SetupS2531Stream1H264 = 595,
      SetupS2531Stream2H264 = 596,
      SetupS2532Mjpeg = 597,
      SetupS2532Stream1H264 = 598,
      SetupS2532Stream2H264 = 599,
      SetupS2532R48Mjpeg = 600,
      SetupS2532R48Stream1H264 = 601,
      SetupS2532R48Stream2H264 = 602,
      SetupV1170Mjpeg = 603,
      SetupV1170Stream1H264 = 604,
      SetupV1170Stream2H264 = 605,
      SetupV1330L1Mjpeg = 606,
      SetupV1330L1Stream1H264 = 607,
      SetupV1330L1Stream2H264 = 608,
      SetupV1330LKMjpeg = 609,
      SetupV1330LKStream1H264 = 610,
      SetupV1330LKStream2H264 = 611,
      SetupV2530L1Mjpeg = 612,
      SetupV2530L1Stream1H264 = 613,
      SetupV2530L1Stream2H264 = 614,
      SetupV2530LKMjpeg = 615,
      SetupV2530LKStream1H264 = 616,
      SetupV2530LKStream2H264 = 617,
      SetupV6430LMjpeg = 618,
      SetupV6430LStream1H264 = 619,
      SetupV6430LStream2H264 = 620,
      SetupX6511Mjpeg = 621,
      SetupX6511Stream1H264 = 622,
      SetupX6511Stream2H264 = 623,
      SetupX6531Mjpeg = 624,
      SetupX6531Stream1H264 = 625,
      SetupX6531Stream2H264 = 626,
      SetupS6110Mjpeg = 627,
      SetupS6110Stream1H264 = 628,
      SetupS6110Stream2H264 = 629,
      SetupS6111Mjpeg = 630,
      SetupS6111Stream1H264 = 631,
      SetupS6111Stream2H264 = 632,
      SetupS6130Mjpeg = 633,
      SetupS6130Stream1H264 = 634,
      SetupS6130Stream2H264 = 635,
      SetupS6131Mjpeg = 636,
      SetupS6131Stream1H264 = 637,
      SetupS6131Stream2H264 = 638,
      SetupS6530Mjpeg = 639,
      SetupS6530Stream1H264 = 640,
      SetupS6530Stream2H264 = 641,
      /// <summary>
      /// SetupS4150 and the S4550, X4170, X4171 and X4571 groups after it use the seven-member
      /// layout, ending at SetupX4571Stream4_H264 = 670 + 6 = 676, the largest value in the enum.
      /// </summary>
      SetupS4150Mjpeg = 642,
      SetupS4150Stream1H264 = 643,
      SetupS4150Stream2H264 = 644,
      SetupS4150Stream1_H264 = 645,
      SetupS4150Stream2_H264 = 646,
      SetupS4150Stream3_H264 = 647,
      SetupS4150Stream4_H264 = 648,
      SetupS4550Mjpeg = 649,
      SetupS4550Stream1H264 = 650,
      SetupS4550Stream2H264 = 651,
      SetupS4550Stream1_H264 = 652,
      SetupS4550Stream2_H264 = 653,
      SetupS4550Stream3_H264 = 654,
      SetupS4550Stream4_H264 = 655,
      SetupX4170Mjpeg = 656,
      SetupX4170Stream1H264 = 657,
      SetupX4170Stream2H264 = 658,
      SetupX4170Stream1_H264 = 659,
      SetupX4170Stream2_H264 = 660,
      SetupX4170Stream3_H264 = 661,
      SetupX4170Stream4_H264 = 662,
      SetupX4171Mjpeg = 663,
      SetupX4171Stream1H264 = 664,
      SetupX4171Stream2H264 = 665,
      SetupX4171Stream1_H264 = 666,
      SetupX4171Stream2_H264 = 667,
      SetupX4171Stream3_H264 = 668,
      SetupX4171Stream4_H264 = 669,
      SetupX4571Mjpeg = 670,
      SetupX4571Stream1H264 = 671,
      SetupX4571Stream2H264 = 672,
      SetupX4571Stream1_H264 = 673,
      SetupX4571Stream2_H264 = 674,
      SetupX4571Stream3_H264 = 675,
      SetupX4571Stream4_H264 = 676,

      /// <summary>
      /// SetupHcm7xx uses the five-member layout at 209 to 213, written after members numbered
      /// above 600.
      /// </summary>
      SetupHcm7xxMjpeg = 209,
      SetupHcm7xxStream1Mpeg4 = 210,
      SetupHcm7xxStream2Mpeg4 = 211,
      SetupHcm7xxStream1H264 = 212,
      SetupHcm7xxStream2H264 = 213,

      /// <summary>
      /// Three codes per channel: channel n has Mjpeg = 45 + 5n, Mpeg4 one above and H264 three
      /// above, so Ch3 is 60, 61 and 63. The numbers two and four above the first two Mjpeg codes
      /// (52, 54, 57, 59) belong to SetupSf548 and SetupSf549, so a channel cannot be recovered
      /// from a code by range alone.
      /// </summary>
      SetupGxe500Ch1Mjpeg = 50,
      SetupGxe500Ch1Mpeg4 = 51,
      SetupGxe500Ch1H264 = 53,
      SetupGxe500Ch2Mjpeg = 55,
      SetupGxe500Ch2Mpeg4 = 56,
      SetupGxe500Ch2H264 = 58,
      SetupGxe500Ch3Mjpeg = 60,
      SetupGxe500Ch3Mpeg4 = 61,
      SetupGxe500Ch3H264 = 63,
      SetupGxe500Ch4Mjpeg = 65,
      SetupGxe500Ch4Mpeg4 = 66,
      SetupGxe500Ch4H264 = 68,

      #endregion
      
    }


    #endregion

  }
}
