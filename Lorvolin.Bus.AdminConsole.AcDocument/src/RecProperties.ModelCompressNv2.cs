/*
 * Declares an enumeration nested in the partial class RecProperties, backed by int. Apart from
 * SetupNone, each member name is "Setup", then a model-like token, then a codec token (Mjpeg, H264
 * or Mpeg4), then the member's own value. Every value is set explicitly. Declaration order and
 * blank-line grouping therefore say nothing about the numbers, and the list is not sorted. Zero is
 * kept for the unselected state, and the numbering has gaps.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
		/// <summary>
		/// Outside its class, refer to it as RecProperties.RecModelCompressNv2. C# accepts two
		/// members with the same value, and the members are not in numeric order. A new number must
		/// be checked against the whole list, and its name should end in that number like the
		/// others. Renumbering a member changes how every stored or transmitted integer maps back
		/// to a name.
		/// </summary>
		public enum RecModelCompressNv2
		{
			/// <summary>
			/// Because its value is 0, this is what default(RecModelCompressNv2), an uninitialised
			/// field or a new array element of this type holds. Code that skips the selection step
			/// sees this member rather than a codec entry.
			/// </summary>
			SetupNone 									= 0,  //未選択（未設定状態）

			/// <summary>
			/// Values 1 and 2 start this group, and the group then jumps to 145–147. A numeric
			/// range check such as "value &lt; 3" would catch only the first two of these names.
			/// </summary>
			SetupiPRO_OldMjpeg_1 						= 1,
			SetupiPRO_OldMpeg4_2 						= 2,
			SetupiPRO_St1OnlyH264_145					= 145,
			SetupiPRO_St1OnlyMjpeg_146					= 146,
			SetupiPRO_St1OnlyMpeg4_147					= 147,
			/// <summary>
			/// 251 is declared before 250, and 253 before 252. Enum.GetValues returns members
			/// sorted by value, not by declaration. A list built from it shows SetupOnvifH264_250
			/// before SetupOnvifMjpeg_251.
			/// </summary>
			SetupOnvifMjpeg_251                         = 251,
			SetupOnvifH264_250                          = 250,
			SetupAxisMjpeg_253							= 253,
			SetupAxisH264_252							= 252,

			/// <summary>
			/// This group uses 30, 31 and 35–37, but 32–34 have no member here. Casting one of
			/// those integers to this type still compiles. Enum.IsDefined returns false for it, and
			/// ToString gives just the digits.
			/// </summary>
			SetupBB1_HCM1xxMjpeg_30 					= 30,
			SetupBB2_HCM5xxMjpeg_31 					= 31,
			SetupBB3_HCM7xxH264_35 						= 35,
			SetupBB3_HCM7xxMjpeg_36 					= 36,
			SetupBB3_HCM7xxMpeg4_37 					= 37,
			/// <summary>
			/// The Hcm entries run 41 to 60 without gaps, except SetupHcm531Mjpeg_144. That member
			/// sits inside the group while its value lies next to 145 in the first group.
			/// </summary>
			SetupHcm100Mjpeg_41 						= 41,
			SetupHcm110Mjpeg_42 						= 42,
			SetupHcm371Mjpeg_43 						= 43,
			SetupHcm511Mjpeg_44 						= 44,
			SetupHcm527Mjpeg_45 						= 45,
			SetupHcm531Mjpeg_144                        = 144,
			SetupHcm547Mjpeg_46 						= 46,
			SetupHcm580Mjpeg_47 						= 47,
			SetupHcm581Mjpeg_48 						= 48,
			/// <summary>
			/// For the Hcm701/705/715/735 models, the three codecs take consecutive values in the
			/// order H264, Mjpeg, Mpeg4. For example, Hcm705 uses 52, 53 and 54.
			/// </summary>
			SetupHcm701H264_49 							= 49,
			SetupHcm701Mjpeg_50							= 50,
			SetupHcm701Mpeg4_51 						= 51,
			SetupHcm705H264_52 							= 52,
			SetupHcm705Mjpeg_53 						= 53,
			SetupHcm705Mpeg4_54 						= 54,
			SetupHcm715H264_55 							= 55,
			SetupHcm715Mjpeg_56 						= 56,
			SetupHcm715Mpeg4_57 						= 57,
			SetupHcm735H264_58 							= 58,
			SetupHcm735Mjpeg_59 						= 59,
			SetupHcm735Mpeg4_60 						= 60,
			SetupM7001Mjpeg_202 						= 202,
						
			/// <summary>
			/// The Sp models first take 107–122. Sp304/305/306 then each get a second H264 member,
			/// at 177, 178 and 179.
			/// </summary>
			SetupSp102H264_107 							= 107,
			SetupSp102Mjpeg_108 						= 108,		
			SetupSp105H264_109 							= 109,
			SetupSp105Mjpeg_110 						= 110,	
			/// <summary>
			/// SetupSp105H264_344 shares its name body with SetupSp105H264_109. Matching members by
			/// name text up to the last underscore would merge the two, so only the numeric value
			/// tells them apart.
			/// </summary>
			SetupSp105H264_344							= 344,
			SetupSp302H264_111 							= 111,
			SetupSp302Mjpeg_112 						= 112,
			SetupSp302Mpeg4_113 						= 113,
			SetupSp304H264_114 							= 114,
			SetupSp304Mjpeg_115 						= 115,
			SetupSp304Mpeg4_116 						= 116,
			SetupSp304H264_177 							= 177,
			SetupSp305H264_117 							= 117,
			SetupSp305Mjpeg_118 						= 118,
			SetupSp305Mpeg4_119 						= 119,
			SetupSp305H264_178 							= 178,
			SetupSp306H264_120 							= 120,
			SetupSp306Mjpeg_121							= 121,
			SetupSp306Mpeg4_122 						= 122,
			SetupSp306H264_179 							= 179,
			/// <summary>
			/// Sp307 uses 319, 321 and 339 but not 320. Under the codec token, two H264 members can
			/// belong to one model with values far apart.
			/// </summary>
			SetupSp307H264_319							= 319,
			SetupSp307Mjpeg_321							= 321,
			SetupSp307H264_339							= 339,
			SetupSp508H264_188							= 188,
			SetupSp508Mjpeg_189							= 189,
			SetupSp508H264_190							= 190,
			SetupSp509H264_191							= 191,
			SetupSp509Mjpeg_192							= 192,
			SetupSp509H264_193							= 193,

			SetupSt162H264_211							= 211,
			SetupSt162Mjpeg_212							= 212,
			SetupSt165H264_213							= 213,
			SetupSt165Mjpeg_216							= 216,
			SetupSt165H264_215							= 215,
		
			/// <summary>
			/// Several Sf models in this block have three or four members. Sf334, for example, has
			/// H264 98, Mjpeg 99, Mpeg4 100 and a second H264 at 174.
			/// </summary>
			SetupSf132H264_148 							= 148,						
			SetupSf132Mjpeg_149 						= 149,
			SetupSf135H264_150 							= 150,						
			SetupSf135Mjpeg_151 						= 151,
			SetupSf135H264_152 							= 152,
			SetupSf138H264_310 							= 310,						
			SetupSf138Mjpeg_312 						= 312,
			SetupSf138H264_336 							= 336,
			SetupSf332H264_95 							= 95,
			SetupSf332Mjpeg_96 							= 96,
			SetupSf332Mpeg4_97 							= 97,
			SetupSf334H264_98 							= 98,
			SetupSf334Mjpeg_99 							= 99,
			SetupSf334Mpeg4_100							= 100,
			SetupSf334H264_174 							= 174,
			SetupSf335H264_101 							= 101,
			SetupSf335Mjpeg_102 						= 102,
			SetupSf335Mpeg4_103 						= 103,
			SetupSf335H264_175 							= 175,
			SetupSf336H264_104 							= 104,
			SetupSf336Mjpeg_105 						= 105,
			SetupSf336Mpeg4_106 						= 106,
			SetupSf336H264_176 							= 176,
			SetupSf337H264_316 							= 316,
			SetupSf337Mjpeg_318 						= 318,
			SetupSf337H264_338 							= 338,
			SetupSf342H264_138							= 138,
			SetupSf342Mjpeg_139							= 139,
			SetupSf342Mpeg4_140							= 140,
			SetupSf346H264_141							= 141,
			SetupSf346Mjpeg_142							= 142,
			SetupSf346Mpeg4_143							= 143,
			SetupSf346H264_184							= 184,

			/// <summary>
			/// The Sf438 entries here take 256–267 without gaps. The next Sf438 block continues at
			/// 292–295, and SetupSf438_FE4PTZH264_398 is declared much further down.
			/// </summary>
			SetupSf438_DPH264_256                        = 256,
			SetupSf438_PH264_257                         = 257,
			SetupSf438_FEH264_258                        = 258,
			SetupSf438_FEMjpeg_259                       = 259,
			SetupSf438_4PTZH264_260                      = 260,
			SetupSf438_4PTZMjpeg_261                     = 261,
			SetupSf438_1PTZH264_262                      = 262,
			SetupSf438_1PTZMjpeg_263                     = 263,
			SetupSf438_1H264_264                         = 264,
			SetupSf438_2H264_265                         = 265,
			SetupSf438_3H264_266                         = 266,
			SetupSf438_4H264_267                         = 267,

			SetupSf438_DPH264_292                        = 292,
			SetupSf438_PH264_293                         = 293,
			SetupSf438_4PTZH264_294                      = 294,
			SetupSf438_1PTZH264_295                      = 295,

			/// <summary>
			/// This Sf448 block repeats the twelve-member layout of Sf438, at 322–333. The
			/// four-member layout follows at 340–343, mirroring 292–295.
			/// </summary>
			SetupSf448_DPH264_322                        = 322,
			SetupSf448_PH264_323                         = 323,
			SetupSf448_FEH264_324                        = 324,
			SetupSf448_FEMjpeg_325                       = 325,
			SetupSf448_4PTZH264_326                      = 326,
			SetupSf448_4PTZMjpeg_327                     = 327,
			SetupSf448_1PTZH264_328                      = 328,
			SetupSf448_1PTZMjpeg_329                     = 329,
			SetupSf448_1H264_330                         = 330,
			SetupSf448_2H264_331                         = 331,
			SetupSf448_3H264_332                         = 332,
			SetupSf448_4H264_333                         = 333,

			SetupSf448_DPH264_340                        = 340,
			SetupSf448_PH264_341                         = 341,
			SetupSf448_4PTZH264_342                      = 342,
			SetupSf448_1PTZH264_343                      = 343,

			/// <summary>
			/// Declaration order here does not follow value order. 221 comes before 220, and
			/// SetupSf548H264_226 comes before 225.
			/// </summary>
			SetupSf538H264_219							= 219,
			SetupSf538Mjpeg_221							= 221,
			SetupSf538H264_220							= 220,
			SetupSf548H264_226							= 226,
			SetupSf539H264_222							= 222,
			SetupSf539Mjpeg_224							= 224,
			SetupSf539H264_223							= 223,
			SetupSf549H264_229							= 229,			
			SetupSf548H264_225							= 225,
			SetupSf548Mjpeg_227							= 227,
			SetupSf549H264_228							= 228,
			SetupSf549Mjpeg_230							= 230,
			/// <summary>
			/// These two Sp104W members are declared inside the Sf and Sw run of entries. Locating
			/// members by the group they sit in, rather than by name or value, would miss them.
			/// </summary>
			SetupSp104WH264_384                         = 384,
            SetupSp104WMjpeg_385                        = 385,

			/// <summary>
			/// Sw155 has H264 members at 155 and 157. SetupSw175H264_205 is declared between them,
			/// while its siblings 206 and 207 appear several lines later.
			/// </summary>
			SetupSw152H264_153 							= 153,
			SetupSw152Mjpeg_154 						= 154,
			SetupSw155H264_155 							= 155,
			SetupSw155Mjpeg_156							= 156,
			SetupSw175H264_205							= 205,
			SetupSw155H264_157							= 157,
			SetupSw158H264_313							= 313,
			SetupSw158Mjpeg_315							= 315,
			SetupSw158H264_337							= 337,
			SetupSw172H264_203							= 203,
			SetupSw172Mjpeg_204							= 204,
			SetupSw174WH264_208							= 208,
			SetupSw174WMjpeg_210						= 210,
			SetupSw174WH264_209							= 209,
			SetupSw175Mjpeg_207							= 207,
			SetupSw175H264_206							= 206,
			SetupSw314H264_162							= 162,
			SetupSw314Mjpeg_163							= 163,
			SetupSw314Mpeg4_164							= 164,
			SetupSw314H264_165							= 165,
			SetupSw316H264_166							= 166,
			SetupSw316Mjpeg_167							= 167,
			SetupSw316Mpeg4_168 						= 168,
			SetupSw316H264_169							= 169,
            /// <summary>
            /// The Sw352/355/395 entries use 129–137, with a second H264 for Sw355 at 182 and for
            /// Sw395 at 183.
            /// </summary>
            SetupSw352H264_132						   	= 132,
            SetupSw352Mjpeg_133                         = 133,
            SetupSw352Mpeg4_134                         = 134,
            SetupSw355H264_135                          = 135,
            SetupSw355Mjpeg_136                         = 136,
            SetupSw355Mpeg4_137                         = 137,
            SetupSw355H264_182                          = 182,
            SetupSw395H264_129                          = 129,
            SetupSw395Mjpeg_130                         = 130,
            SetupSw395Mpeg4_131                         = 131,
            SetupSw395H264_183                          = 183,
			SetupSw396H264_158							= 158,
			SetupSw396Mjpeg_159							= 159,
			SetupSw396Mpeg4_160							= 160,
			SetupSw396H264_161							= 161,

			SetupSw458_DPH264_280                        = 280,
			SetupSw458_PH264_281                         = 281,
			SetupSw458_FEH264_282                        = 282,
			SetupSw458_FEMjpeg_283                       = 283,
			SetupSw458_4PTZH264_284                      = 284,
			SetupSw458_4PTZMjpeg_285                     = 285,
			SetupSw458_1PTZH264_286                      = 286,
			SetupSw458_1PTZMjpeg_287                     = 287,
			SetupSw458_1H264_288                         = 288,
			SetupSw458_2H264_289                         = 289,
			SetupSw458_3H264_290                         = 290,
			SetupSw458_4H264_291                         = 291,
			/// <summary>
			/// 400 is placed in the Sw458 group, although its value follows the Sf438 and Sf448
			/// counterparts at 398 and 399, declared separately below.
			/// </summary>
			SetupSw458_FE4PTZH264_400                    = 400,

			SetupSw458_DPH264_300                        = 300,
			SetupSw458_PH264_301                         = 301,
			SetupSw458_4PTZH264_302                      = 302,
			SetupSw458_1PTZH264_303                      = 303,

			/// <summary>
			/// Each Sw558/559/598 model has three members. Sw598 leaves 308 unused between 307 and
			/// 309 and puts its second H264 at 335.
			/// </summary>
			SetupSw558H264_195							= 195,
			SetupSw558Mjpeg_196							= 196,
			SetupSw558H264_197							= 197,
			SetupSw559H264_198							= 198,
			SetupSw559Mjpeg_199							= 199,
			SetupSw559H264_200							= 200,
			SetupSw598H264_307							= 307,
			SetupSw598Mjpeg_309							= 309,
			SetupSw598H264_335							= 335,
			
			SetupVp101H264_217							= 217,
			SetupVp101Mjpeg_218							= 218,

			SetupP3301Mjpeg_214							= 214,

			/// <summary>
			/// These two values, together with 400 above, form the consecutive run 398–400, spread
			/// over distant declarations.
			/// </summary>
			SetupSf438_FE4PTZH264_398					= 398,
			SetupSf448_FE4PTZH264_399					= 399,

			/// <summary>
			/// Sc364 and Sc387 take 463–466, with Sc382 at 541–542 declared between them. Second
			/// H264 members for Sc364 and Sc387 appear later at 515 and 516.
			/// </summary>
			SetupSc364H264_463							= 463,
			SetupSc364Mjpeg_464							= 464,
			SetupSc382H264_541							= 541,
			SetupSc382Mjpeg_542							= 542,

			SetupSc387H264_465							= 465,
			SetupSc387Mjpeg_466							= 466,

            /// <summary>
            /// 123–128 pair the Sc384 and Sc385 codecs, with second H264 members at 180 and 181.
            /// Sc386 takes 170 and 185–187.
            /// </summary>
            SetupSc384H264_123                          = 123,
            SetupSc384Mjpeg_124                         = 124,
            SetupSc384Mpeg4_125                         = 125,
            SetupSc384H264_180                          = 180,
            SetupSc385H264_126                          = 126,
            SetupSc385Mjpeg_127                         = 127,
            SetupSc385Mpeg4_128                         = 128,
            SetupSc385H264_181                          = 181,
			SetupSc386H264_170							= 170,
			SetupSc386Mjpeg_185							= 185,
			SetupSc386Mpeg4_186							= 186,
			SetupSc386H264_187							= 187,
			SetupSc588H264_304							= 304,
			SetupSc588Mjpeg_306							= 306,
			SetupSc588H264_334							= 334,


			/// <summary>
			/// Each model here takes a consecutive H264/Mjpeg pair from 345 to 356. Additional H264
			/// members for the same names are declared later at 359–364.
			/// </summary>
			SetupSfn611H264_345							= 345,
			SetupSfn611Mjpeg_346						= 346,
			SetupSfn631H264_347							= 347,
			SetupSfn631Mjpeg_348						= 348,
			SetupSfr611H264_349							= 349,
			SetupSfr611Mjpeg_350						= 350,
			SetupSfr631H264_351							= 351,
			SetupSfr631Mjpeg_352						= 352,
			SetupSfv611H264_353							= 353,
			SetupSfv611Mjpeg_354						= 354,
			SetupSfv631H264_355							= 355,
			SetupSfv631Mjpeg_356						= 356,

			SetupSw115H264_357							= 357,
			SetupSw115Mjpeg_358							= 358,

			SetupSpw531H264_412							= 412,
			SetupSpw631H264_414							= 414,
			SetupSpw531Mjpeg_413						= 413,
			SetupSpw631Mjpeg_415						= 415,

			SetupSpn611H264_366							= 366,
			SetupSpn611Mjpeg_367						= 367,
			SetupSpn631H264_368							= 368,
			SetupSpn631Mjpeg_369						= 369,

			/// <summary>
			/// Members with the R48 token get their own values, separate from the plain
			/// Spn611/Spn631 members. Spn611R48 has H264 at both 402 and 406.
			/// </summary>
			SetupSpn611R48H264_402						= 402,
			SetupSpn631R48H264_404						= 404,
			SetupSpn611R48Mjpeg_403						= 403,
			SetupSpn631R48Mjpeg_405						= 405,
			SetupSpn611R48H264_406						= 406,
			SetupSpn631R48H264_407						= 407,

			SetupSpn531H264_417							= 417,

			SetupSpw531H264_418							= 418,
			SetupSpw631H264_419							= 419,

			SetupSpw532H264_545							= 545,
			SetupSpw532Mjpeg_546						= 546,

			SetupSpw312H264_543							= 543,
			SetupSpw312Mjpeg_544						= 544,

			/// <summary>
			/// Declared as 549, 551, 550, 552, so the codec pairs are 549/550 and 551/552.
			/// Neighbouring lines do not hold neighbouring values.
			/// </summary>
			SetupSfn110H264_549							= 549,
			SetupSfn130H264_551							= 551,
			SetupSfn110Mjpeg_550						= 550,
			SetupSfn130Mjpeg_552						= 552,
			SetupSfv110H264_553							= 553,
			SetupSfv130H264_555							= 555,
			SetupSfv110Mjpeg_554						= 554,
			SetupSfv130Mjpeg_556						= 556,

			SetupSfr310H264_376							= 376,
			SetupSfr310Mjpeg_377						= 377,
			SetupSfr311H264_378							= 378,
			SetupSfr311Mjpeg_379						= 379,
			SetupSfv310H264_380							= 380,
			SetupSfv310Mjpeg_381						= 381,
			SetupSfv311H264_382							= 382,
			SetupSfv311Mjpeg_383						= 383,
			SetupSfn310H264_372							= 372,
			SetupSfn310Mjpeg_373						= 373,
			SetupSfn311H264_374							= 374,
			SetupSfn311Mjpeg_375						= 375,
			SetupSpn310H264_386							= 386,
			SetupSpn310Mjpeg_387						= 387,
			SetupSpn311H264_388							= 388,
			SetupSpn311Mjpeg_389						= 389,

			/// <summary>
			/// Across the four channels, values step by 3. The codec adds 0 for H264, 1 for Mjpeg
			/// and 2 for Mpeg4. For example, Ch3 Mjpeg is 61 + 2×3 + 1 = 68.
			/// </summary>
			SetupGxe500Ch1H264_61						= 61,
			SetupGxe500Ch2H264_64						= 64,
			SetupGxe500Ch3H264_67						= 67,
			SetupGxe500Ch4H264_70						= 70,
			SetupGxe500Ch1Mjpeg_62						= 62,
			SetupGxe500Ch2Mjpeg_65						= 65,
			SetupGxe500Ch3Mjpeg_68						= 68,
			SetupGxe500Ch4Mjpeg_71						= 71,
			SetupGxe500Ch1Mpeg4_63						= 63,
			SetupGxe500Ch2Mpeg4_66						= 66,
			SetupGxe500Ch3Mpeg4_69						= 69,
			SetupGxe500Ch4Mpeg4_72						= 72,

			/// <summary>
			/// This block gives extra H264 members to models declared earlier, from Sfn611 (first
			/// at 345) to Spn311 (first at 388). Spn531's Mjpeg member sits here at 411.
			/// </summary>
			SetupSfn611H264_359							= 359,
			SetupSfn631H264_360							= 360,
			SetupSfr611H264_361							= 361,
			SetupSfr631H264_362							= 362,
			SetupSfv611H264_363							= 363,
			SetupSfv631H264_364							= 364,
			SetupSw115H264_365							= 365,
			SetupSpn611H264_370							= 370,
			SetupSpn631H264_371							= 371,
			SetupSfn310H264_390							= 390,
			SetupSfn311H264_391							= 391,
			SetupSfr310H264_392							= 392,
			SetupSfr311H264_393							= 393,
			SetupSfv310H264_394							= 394,
			SetupSfv311H264_395							= 395,
			SetupSpn310H264_396							= 396,
			SetupSpn311H264_397							= 397,
			SetupSpn531H264_410							= 410,
			SetupSpn531Mjpeg_411						= 411,

			SetupSpw310H264_453							= 453,
			SetupSpw310Mjpeg_454						= 454,
			SetupSpw611H264_455							= 455,
			SetupSpw611Mjpeg_456						= 456,

			SetupSpw310H264_457							= 457,
			SetupSpw611H264_458							= 458,

			/// <summary>
			/// Values 493–510 run in H264/Mjpeg pairs, and each pair uses a different name body.
			/// 498 is SetupSpn533Mjpeg and 499 starts SetupSpn533R48.
			/// </summary>
			SetupSpn313H264_493							= 493,
			SetupSpn313Mjpeg_494						= 494,
			SetupSpn313R48H264_495						= 495,
			SetupSpn313R48Mjpeg_496						= 496,
			SetupSpn533H264_497							= 497,
			SetupSpn533Mjpeg_498						= 498,
			SetupSpn533R48H264_499						= 499,
			SetupSpn533R48Mjpeg_500						= 500,

			SetupSpw311H264_501							= 501,
			SetupSpw311Mjpeg_502						= 502,
			SetupSpw313H264_503							= 503,
			SetupSpw313Mjpeg_504						= 504,
			SetupSpw313R48H264_505						= 505,
			SetupSpw313R48Mjpeg_506						= 506,
			SetupSpw533H264_507							= 507,
			SetupSpw533Mjpeg_508						= 508,
			SetupSpw533R48H264_509						= 509,
			SetupSpw533R48Mjpeg_510						= 510,

			SetupSw374H264_511							= 511,
			SetupSw374Mjpeg_512							= 512,
			SetupSw397H264_513							= 513,
			SetupSw397Mjpeg_514							= 514,

			SetupSc364H264_515							= 515,
			SetupSc387H264_516							= 516,

			/// <summary>
			/// These 517–523 H264 members belong to model names whose first H264/Mjpeg pairs sit
			/// further down, at 467–480.
			/// </summary>
			SetupSfn313H264_517							= 517,
			SetupSfn313R48H264_518						= 518,
			SetupSfn531H264_519							= 519,
			SetupSfn532H264_520							= 520,
			SetupSfn532R48H264_521						= 521,
			SetupSfn533H264_522							= 522,
			SetupSfn533R48H264_523						= 523,

			SetupSfr531H264_524							= 524,
			SetupSfv313H264_525							= 525,
			SetupSfv313R48H264_526						= 526,
			SetupSfv531H264_527							= 527,
			SetupSfv533H264_528							= 528,
			SetupSfv533R48H264_529						= 529,

			SetupSpn313H264_530							= 530,
			SetupSpn313R48H264_531						= 531,
			SetupSpn533H264_532							= 532,
			SetupSpn533R48H264_533						= 533,

			SetupSpw311H264_534							= 534,
			SetupSpw313H264_535							= 535,
			SetupSpw313R48H264_536						= 536,
			SetupSpw533H264_537							= 537,
			SetupSpw533R48H264_538						= 538,

			SetupSw374H264_539							= 539,
			SetupSw397H264_540							= 540,

			SetupSpw312H264_547							= 547,
			SetupSpw532H264_548							= 548,

			SetupSfn110H264_557							= 557,
			SetupSfn130H264_558							= 558,

			SetupSfv110H264_559							= 559,
			SetupSfv130H264_560							= 560,

			SetupGxe100H264_231							= 231,
			SetupGxe100Mjpeg_232						= 232,

			/// <summary>
			/// Np502 has two H264 values, 81 and 172. Nw502 below likewise has 90 and 173.
			/// </summary>
			SetupNp502H264_81							= 81,
			SetupNp502H264_172							= 172,
			SetupNp502Mjpeg_82							= 82,
			SetupNp502Mpeg4_83							= 83,

			SetupNs202AMjpeg_84							= 84,
			SetupNs202AMpeg4_85							= 85,
			SetupNs95xMjpeg_86							= 86,
			SetupNs95xMpeg4_87							= 87,

			SetupNw484Mjpeg_88							= 88,
			SetupNw484Mpeg4_89							= 89,
			SetupNw502H264_90							= 90,
			SetupNw502Mjpeg_91							= 91,
			SetupNw502Mpeg4_92							= 92,
			SetupNw502H264_173							= 173,
			SetupNw96xMjpeg_93							= 93,
			SetupNw96xMpeg4_94							= 94,

			/// <summary>
			/// The values here pair up as odd Mjpeg and even Mpeg4, from 73/74 up to 79/80.
			/// </summary>
			SetupNf28xMjpeg_73							= 73,
			SetupNf28xMpeg4_74							= 74,
			SetupNf302Mjpeg_75							= 75,
			SetupNf302Mpeg4_76							= 76,
			SetupNp24xMjpeg_77							= 77,
			SetupNp24xMpeg4_78							= 78,
			SetupNp304Mjpeg_79							= 79,
			SetupNp304Mpeg4_80							= 80,

			SetupSfn531H264_471							= 471,
			SetupSfn531Mjpeg_472						= 472,
			SetupSfn532H264_473							= 473,
			SetupSfn532Mjpeg_474						= 474,
			SetupSfn532R48H264_475						= 475,
			SetupSfn532R48Mjpeg_476						= 476,
			SetupSfn533H264_477							= 477,
			SetupSfn533Mjpeg_478						= 478,
			SetupSfn533R48H264_479						= 479,
			SetupSfn533R48Mjpeg_480						= 480,
			SetupSfr531H264_481							= 481,
			SetupSfr531Mjpeg_482						= 482,
			SetupSfv313H264_483							= 483,
			SetupSfv313Mjpeg_484						= 484,
			SetupSfv313R48H264_485						= 485,
			SetupSfv313R48Mjpeg_486						= 486,
			SetupSfv531H264_487							= 487,
			SetupSfv531Mjpeg_488						= 488,
			SetupSfv533H264_489							= 489,
			SetupSfv533Mjpeg_490						= 490,
			SetupSfv533R48H264_491						= 491,
			SetupSfv533R48Mjpeg_492						= 492,

			/// <summary>
			/// This last block, 467–470, precedes the 471–492 block in value but is declared after
			/// it. The trailing comma after the final member is valid C# and can stay when members
			/// are appended.
			/// </summary>
			SetupSfn313H264_467							= 467,
			SetupSfn313Mjpeg_468						= 468,
			SetupSfn313R48H264_469						= 469,
			SetupSfn313R48Mjpeg_470						= 470,
		}
    }
}
