/*
 * Three int-backed enums nested in RecProperties give numeric codes for recording-camera settings.
 * RecCamIfNo pairs each camera model name with a codec, stream or channel and gives it an explicit
 * number. Most of these numbers are reused across many models, so a value marks a codec or stream
 * slot rather than one model. RecCamPartition and RecCamProtocolNx4 are small three-value sets
 * numbered 0 to 2. The types hold no state and no methods, so they are used only through casts,
 * comparisons and the standard System.Enum helpers.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    using Lorvolin.Bus.AdminConsole.AcCommon;
    public partial class RecProperties
    {
        #region Enums
        /// <summary>
        /// Every member has an explicit initializer, and many share a value, so comparing two
        /// members compares only their numbers: SetupNf282Mjpeg == SetupSp302Mjpeg is true because
        /// both are 17. Enum.ToString and Enum.GetName on a shared value return one of the matching
        /// names with no guaranteed choice, so converting through names can report a different
        /// model than the one set. Converting through the integer keeps the number exactly. A
        /// switch cannot list two members with the same value as separate case labels, because the
        /// compiler rejects duplicate case values.
        /// </summary>
        public enum RecCamIfNo
        {
            // NF282
            SetupNone = 0,
            /// <summary>
            /// SetupNone above is the only member with 0, so default(RecCamIfNo) and an unset field
            /// of this type read as SetupNone. The 17 here is the value that most Mjpeg members in
            /// the enum share, from this block down to the last family.
            /// </summary>
            SetupNf282Mjpeg = 17,
            /// <summary>
            /// The same 18 marks the Mpeg4 member of NF282, NP24x, NP100x, NS202, NS202A, NS95x,
            /// NW484, NW96x, NF302 and NP304, so a stored 18 cannot say which of these ten families
            /// was chosen.
            /// </summary>
            SetupNf282Mpeg4 = 18,

            // NP24x
            SetupNp24xMjpeg = 17,
            SetupNp24xMpeg4 = 18,

            // NP100x
            SetupNp100xMjpeg = 17,
            SetupNp100xMpeg4 = 18,

            // NS202
            SetupNs202Mjpeg = 17,
            SetupNs202Mpeg4 = 18,

            // NS202A
            SetupNs202aMjpeg = 17,
            SetupNs202aMpeg4 = 18,
            // NS95x
            SetupNs95xMjpeg = 17,
            SetupNs95xMpeg4 = 18,

            // NW484
            SetupNw484Mjpeg = 17,
            SetupNw484Mpeg4 = 18,

            // NW96x
            SetupNw96xMjpeg = 17,
            SetupNw96xMpeg4 = 18,

            // NT304
            SetupNt304Ch1Mjpeg = 21,
            /// <summary>
            /// Four-channel members take one pair of codes per channel. Channel n gets Mjpeg 19 +
            /// 2n and Mpeg4 20 + 2n, so Ch1 is 21/22 and Ch4 is 27/28.
            /// </summary>
            SetupNt304Ch1Mpeg4 = 22,
            SetupNt304Ch2Mjpeg = 23,
            SetupNt304Ch2Mpeg4 = 24,
            SetupNt304Ch3Mjpeg = 25,
            SetupNt304Ch3Mpeg4 = 26,
            SetupNt304Ch4Mjpeg = 27,
            /// <summary>
            /// 28 is the top of the channel pairs. No member has a value from 29 to 32, so casting
            /// such an int yields a RecCamIfNo that Enum.IsDefined reports as false.
            /// </summary>
            SetupNt304Ch4Mpeg4 = 28,

            // NT314
            SetupNt314Ch1Mjpeg = 21,
            /// <summary>
            /// The NT314 block repeats the NT304 numbers exactly, so a test such as value ==
            /// SetupNt304Ch2Mjpeg also holds for SetupNt314Ch2Mjpeg.
            /// </summary>
            SetupNt314Ch1Mpeg4 = 22,
            SetupNt314Ch2Mjpeg = 23,
            SetupNt314Ch2Mpeg4 = 24,
            SetupNt314Ch3Mjpeg = 25,
            SetupNt314Ch3Mpeg4 = 26,
            SetupNt314Ch4Mjpeg = 27,
            SetupNt314Ch4Mpeg4 = 28,

            // NF302
            SetupNf302Mjpeg = 17,
            SetupNf302Mpeg4 = 18,

            // NP304
            SetupNp304Mjpeg = 17,
            SetupNp304Mpeg4 = 18,

            // NP502
            SetupNp502Mjpeg = 17,
            /// <summary>
            /// This is the two-stream layout that many later families reuse: Mjpeg 17,
            /// Stream1/Stream2 Mpeg4 at 33/34 and Stream1/Stream2 H264 at 35/36. The same number
            /// means the same slot in every family that declares it.
            /// </summary>
            SetupNp502Stream1Mpeg4 = 33,
            SetupNp502Stream2Mpeg4 = 34,
            SetupNp502Stream1H264 = 35,
            SetupNp502Stream2H264 = 36,

            // NW502S
            SetupNw502sMjpeg = 17,
            /// <summary>
            /// These values are identical to the NP502 block, so SetupNw502sStream1H264 ==
            /// SetupNp502Stream1H264 is true.
            /// </summary>
            SetupNw502sStream1Mpeg4 = 33,
            SetupNw502sStream2Mpeg4 = 34,
            SetupNw502sStream1H264 = 35,
            SetupNw502sStream2H264 = 36,

            // NM100
            SetupNm100Jpeg = 1,

            // NM210F
            SetupNm210fMjpeg = 19,

            // NP472
            SetupNp472Jpeg = 3,
            /// <summary>
            /// NP472, NS32x and NW47x share Jpeg 3 and Mjpeg 4, while SetupNm100Jpeg uses 1 and
            /// SetupNm210fMjpeg uses 19. No member has the value 2 or 5.
            /// </summary>
            SetupNp472Mjpeg = 4,

            // NS32x
            SetupNs32xJpeg = 3,
            SetupNs32xMjpeg = 4,

            // NW47x
            SetupNw47xJpeg = 3,
            SetupNw47xMjpeg = 4,

            // HCM381
            SetupHcm381Mjpeg = 20,

            // HCE481
            SetupHce481Mjpeg = 20,

            // HCM580
            SetupHcm580Mjpeg = 20,

            // HCM581
            SetupHcm581Mjpeg = 20,

            // HCM580new
            SetupHcm580newMjpeg = 63,

            // HCM581new
            SetupHcm581newMjpeg = 63,

            // AX241S
            SetupAx241sMjpeg = 6,

            // AX241Q CH1 - CH4
            SetupAx241qCh1Mjpeg = 12,
            /// <summary>
            /// With Ch1 above at 12, channel n of this four-channel family uses 11 + n, so Ch4 is
            /// 15. These four values belong to no other member. The single-channel AX members above
            /// share 6, and nothing in the enum uses 7 to 11.
            /// </summary>
            SetupAx241qCh2Mjpeg = 13,
            SetupAx241qCh3Mjpeg = 14,
            SetupAx241qCh4Mjpeg = 15,

            // AX210
            SetupAx210Mjpeg = 6,

            // AX23xD
            SetupAx23xdMjpeg = 6,

            // AX241(s)
            SetupAx241SuMpeg4 = 37,
            /// <summary>
            /// SetupAx241SuMpeg4 (37) and SetupAx241SmMpeg4 (38) are the only members with those
            /// values, so these two numbers point to one member each. In contrast, 20 is shared by
            /// SetupHcm381Mjpeg, SetupHce481Mjpeg, SetupHcm580Mjpeg and SetupHcm581Mjpeg, and 63 by
            /// SetupHcm580newMjpeg and SetupHcm581newMjpeg.
            /// </summary>
            SetupAx241SmMpeg4 = 38,

            // AX241Q CH1 - CH4
            // Ch1
            SetupAx241QCh1uMpeg4 = 39,
            /// <summary>
            /// The Mpeg4 codes for this family are grouped by the u/m suffix first and the channel
            /// second. All u members run 39 to 42 (channel n is 38 + n) and all m members run 43 to
            /// 46 (42 + n), so Ch1 is 39/43 and Ch4 is 42/46. No other member uses these eight
            /// values.
            /// </summary>
            SetupAx241QCh1mMpeg4 = 43,
            // Ch2
            SetupAx241QCh2uMpeg4 = 40,
            SetupAx241QCh2mMpeg4 = 44,
            // Ch3
            SetupAx241QCh3uMpeg4 = 41,
            SetupAx241QCh3mMpeg4 = 45,
            // Ch4
            SetupAx241QCh4uMpeg4 = 42,
            SetupAx241QCh4mMpeg4 = 46,

            // SP302
            SetupSp302Mjpeg = 17,
            SetupSp302Stream1Mpeg4 = 33,
            SetupSp302Stream2Mpeg4 = 34,
            SetupSp302Stream1H264 = 35,
            SetupSp302Stream2H264 = 36,

            // SP304
            SetupSp304Mjpeg = 17,
            SetupSp304Stream1Mpeg4 = 33,
            SetupSp304Stream2Mpeg4 = 34,
            SetupSp304Stream1H264 = 35,
            SetupSp304Stream2H264 = 36,

            // SP305
            SetupSp305Mjpeg = 17,
            SetupSp305Stream1Mpeg4 = 33,
            SetupSp305Stream2Mpeg4 = 34,
            SetupSp305Stream1H264 = 35,
            SetupSp305Stream2H264 = 36,

            // SP306
            SetupSp306Mjpeg = 17,
            SetupSp306Stream1Mpeg4 = 33,
            SetupSp306Stream2Mpeg4 = 34,
            SetupSp306Stream1H264 = 35,
            SetupSp306Stream2H264 = 36,

            // SF332
            SetupSf332Mjpeg = 17,
            SetupSf332Stream1Mpeg4 = 33,
            SetupSf332Stream2Mpeg4 = 34,
            SetupSf332Stream1H264 = 35,
            SetupSf332Stream2H264 = 36,

            // SF334
            SetupSf334Mjpeg = 17,
            SetupSf334Stream1Mpeg4 = 33,
            SetupSf334Stream2Mpeg4 = 34,
            SetupSf334Stream1H264 = 35,
            SetupSf334Stream2H264 = 36,

            // SF335
            SetupSf335Mjpeg = 17,
            SetupSf335Stream1Mpeg4 = 33,
            SetupSf335Stream2Mpeg4 = 34,
            SetupSf335Stream1H264 = 35,
            SetupSf335Stream2H264 = 36,

            // SF336
            SetupSf336Mjpeg = 17,
            SetupSf336Stream1Mpeg4 = 33,
            SetupSf336Stream2Mpeg4 = 34,
            SetupSf336Stream1H264 = 35,
            SetupSf336Stream2H264 = 36,

            // SP102
            SetupSp102Mjpeg = 17,
            /// <summary>
            /// This family declares no member at 33 or 34. A cast from 33 still gives a defined
            /// RecCamIfNo, because other families declare 33, so Enum.IsDefined cannot show whether
            /// a value belongs to this family's set.
            /// </summary>
            SetupSp102Stream1H264 = 35,
            SetupSp102Stream2H264 = 36,

            // SP105
            SetupSp105Mjpeg = 17,
            SetupSp105Stream1H264 = 35,
            SetupSp105Stream2H264 = 36,

            // SC385
            SetupSc385Mjpeg = 17,
            SetupSc385Stream1Mpeg4 = 33,
            SetupSc385Stream2Mpeg4 = 34,
            SetupSc385Stream1H264 = 35,
            SetupSc385Stream2H264 = 36,

            // SC384
            SetupSc384Mjpeg = 17,
            SetupSc384Stream1Mpeg4 = 33,
            SetupSc384Stream2Mpeg4 = 34,
            SetupSc384Stream1H264 = 35,
            SetupSc384Stream2H264 = 36,

            // SF342
            SetupSf342Mjpeg = 17,
            SetupSf342Stream1Mpeg4 = 33,
            SetupSf342Stream2Mpeg4 = 34,
            SetupSf342Stream1H264 = 35,
            SetupSf342Stream2H264 = 36,

            // SF346
            SetupSf346Mjpeg = 17,
            SetupSf346Stream1Mpeg4 = 33,
            SetupSf346Stream2Mpeg4 = 34,
            SetupSf346Stream1H264 = 35,
            SetupSf346Stream2H264 = 36,

            // SW352
            SetupSw352Mjpeg = 17,
            SetupSw352Stream1Mpeg4 = 33,
            SetupSw352Stream2Mpeg4 = 34,
            SetupSw352Stream1H264 = 35,
            SetupSw352Stream2H264 = 36,

            // SW355
            SetupSw355Mjpeg = 17,
            SetupSw355Stream1Mpeg4 = 33,
            SetupSw355Stream2Mpeg4 = 34,
            SetupSw355Stream1H264 = 35,
            SetupSw355Stream2H264 = 36,

            // SW395
            SetupSw395Mjpeg = 17,
            SetupSw395Stream1Mpeg4 = 33,
            SetupSw395Stream2Mpeg4 = 34,
            SetupSw395Stream1H264 = 35,
            SetupSw395Stream2H264 = 36,

            // SF132
            SetupSf132Mjpeg = 17,
            SetupSf132Stream1H264 = 35,
            SetupSf132Stream2H264 = 36,

            // SF135
            SetupSf135Mjpeg = 17,
            SetupSf135Stream1H264 = 35,
            SetupSf135Stream2H264 = 36,

            // SW152
            SetupSw152Mjpeg = 17,
            SetupSw152Stream1H264 = 35,
            SetupSw152Stream2H264 = 36,

            // SW155
            SetupSw155Mjpeg = 17,
            SetupSw155Stream1H264 = 35,
            SetupSw155Stream2H264 = 36,

            // SC386
            SetupSc386Mjpeg = 17,
            SetupSc386Stream1Mpeg4 = 33,
            SetupSc386Stream2Mpeg4 = 34,
            SetupSc386Stream1H264 = 35,
            SetupSc386Stream2H264 = 36,

            // SP508
            SetupSp508Mjpeg = 17,
            SetupSp508Stream1H264 = 35,
            SetupSp508Stream2H264 = 36,

            // SP509
            SetupSp509Mjpeg = 17,
            SetupSp509Stream1H264 = 35,
            SetupSp509Stream2H264 = 36,

            // ST162
            SetupSt162Mjpeg = 17,
            SetupSt162Stream1H264 = 35,
            SetupSt162Stream2H264 = 36,

            // ST165
            SetupSt165Mjpeg = 17,
            SetupSt165Stream1H264 = 35,
            SetupSt165Stream2H264 = 36,

            // SW172
            SetupSw172Mjpeg = 17,
            SetupSw172Stream1H264 = 35,
            SetupSw172Stream2H264 = 36,

            // SW174W
            SetupSw174WMjpeg = 17,
            SetupSw174WStream1H264 = 35,
            SetupSw174WStream2H264 = 36,

            // SW175
            SetupSw175Mjpeg = 17,
            SetupSw175Stream1H264 = 35,
            SetupSw175Stream2H264 = 36,

            // SW314
            SetupSw314Mjpeg = 17,
            SetupSw314Stream1Mpeg4 = 33,
            SetupSw314Stream2Mpeg4 = 34,
            SetupSw314Stream1H264 = 35,
            SetupSw314Stream2H264 = 36,

            // SW316
            SetupSw316Mjpeg = 17,
            SetupSw316Stream1Mpeg4 = 33,
            SetupSw316Stream2Mpeg4 = 34,
            SetupSw316Stream1H264 = 35,
            SetupSw316Stream2H264 = 36,

            // SW396
            SetupSw396Mjpeg = 17,
            SetupSw396Stream1Mpeg4 = 33,
            SetupSw396Stream2Mpeg4 = 34,
            SetupSw396Stream1H264 = 35,
            SetupSw396Stream2H264 = 36,

            // SW558
            SetupSw558Mjpeg = 17,
            SetupSw558Stream1H264 = 35,
            SetupSw558Stream2H264 = 36,

            // SW559
            SetupSw559Mjpeg = 17,
            SetupSw559Stream1H264 = 35,
            SetupSw559Stream2H264 = 36,

            // SF538
            SetupSf538Mjpeg = 17,
            SetupSf538Stream1H264 = 35,
            SetupSf538Stream2H264 = 36,

            // SF539
            SetupSf539Mjpeg = 17,
            SetupSf539Stream1H264 = 35,
            SetupSf539Stream2H264 = 36,

            // SF548
            SetupSf548Mjpeg = 17,
            SetupSf548Stream1H264 = 35,
            SetupSf548Stream2H264 = 36,

            // SF549
            SetupSf549Mjpeg = 17,
            SetupSf549Stream1H264 = 35,
            SetupSf549Stream2H264 = 36,

            // AXIS H.264
            SetupAxisStreamH264 = 67,

            // ONVIF MJPEG
            SetupOnvifMjpeg = 64,

            // ONVIF H.264
            SetupOnvifStreamH264 = 65,

            // GXE100
            SetupGxe100Mjpeg = 17,
            /// <summary>
            /// The three single-member codes just above (64, 65 and 67) appear nowhere else in the
            /// enum, and no member has 66. From here the GXE100 family goes back to the shared
            /// 17/35/36 layout.
            /// </summary>
            SetupGxe100Stream1H264 = 35,
            SetupGxe100Stream2H264 = 36,

            // SF438
            SetupSf438Mjpeg = 17,
            SetupSf438Stream1H264 = 35,
            SetupSf438Stream2H264 = 36,
            /// <summary>
            /// The underscore members are a second set of H264 codes, separate from Stream1H264 and
            /// Stream2H264. Stream1_H264 is 49 while Stream1H264 is 35, so two names that differ by
            /// a single underscore select codes 14 apart.
            /// </summary>
            SetupSf438Stream1_H264 = 49, // 補足：H264_1
            SetupSf438Stream2_H264 = 53, // 補足：H264_2
            SetupSf438Stream3_H264 = 57, // 補足：H264_3
            /// <summary>
            /// The four underscore codes step by 4 (49, 53, 57, 61) and equal SetupGxe500Ch1H264
            /// through SetupGxe500Ch4H264. A stored 53 therefore matches SetupSf438Stream2_H264 and
            /// SetupGxe500Ch2H264 alike.
            /// </summary>
            SetupSf438Stream4_H264 = 61, // 補足：H264_4

            // SW458
            SetupSw458Mjpeg = 17,
            SetupSw458Stream1H264 = 35,
            SetupSw458Stream2H264 = 36,
            SetupSw458Stream1_H264 = 49, // 補足：H264_1
            SetupSw458Stream2_H264 = 53, // 補足：H264_2
            SetupSw458Stream3_H264 = 57, // 補足：H264_3
            SetupSw458Stream4_H264 = 61, // 補足：H264_4

            // SC588
            SetupSc588Mjpeg = 17,
            SetupSc588Stream1H264 = 35,
            SetupSc588Stream2H264 = 36,

            // SF138
            SetupSf138Mjpeg = 17,
            SetupSf138Stream1H264 = 35,
            SetupSf138Stream2H264 = 36,

            // SF337
            SetupSf337Mjpeg = 17,
            SetupSf337Stream1H264 = 35,
            SetupSf337Stream2H264 = 36,

            // SF448
            SetupSf448Mjpeg = 17,
            SetupSf448Stream1H264 = 35,
            SetupSf448Stream2H264 = 36,
            SetupSf448Stream1_H264 = 49, // 補足：H264_1
            SetupSf448Stream2_H264 = 53, // 補足：H264_2
            SetupSf448Stream3_H264 = 57, // 補足：H264_3
            SetupSf448Stream4_H264 = 61, // 補足：H264_4

            // SP307
            SetupSp307Mjpeg = 17,
            SetupSp307Stream1H264 = 35,
            SetupSp307Stream2H264 = 36,

            // SW158
            SetupSw158Mjpeg = 17,
            SetupSw158Stream1H264 = 35,
            SetupSw158Stream2H264 = 36,

            // SW598
            SetupSw598Mjpeg = 17,
            SetupSw598Stream1H264 = 35,
            SetupSw598Stream2H264 = 36,

            // SFN611
            SetupSfn611Mjpeg = 17,
            SetupSfn611Stream1H264 = 35,
            SetupSfn611Stream2H264 = 36,

            // SFN631
            SetupSfn631Mjpeg = 17,
            SetupSfn631Stream1H264 = 35,
            SetupSfn631Stream2H264 = 36,

            // SFR611
            SetupSfr611Mjpeg = 17,
            SetupSfr611Stream1H264 = 35,
            SetupSfr611Stream2H264 = 36,

            // SFR631
            SetupSfr631Mjpeg = 17,
            SetupSfr631Stream1H264 = 35,
            SetupSfr631Stream2H264 = 36,

            // SFV611
            SetupSfv611Mjpeg = 17,
            SetupSfv611Stream1H264 = 35,
            SetupSfv611Stream2H264 = 36,

            // SFV631
            SetupSfv631Mjpeg = 17,
            SetupSfv631Stream1H264 = 35,
            SetupSfv631Stream2H264 = 36,

            // SP104W
            SetupSp104WMjpeg = 17,
            SetupSp104WStream1H264 = 35,
            SetupSp104WStream2H264 = 36,

            // SMR10
            SetupSmr10Stream1H264 = 35,

            // SW115
            SetupSw115Mjpeg = 17,
            /// <summary>
            /// SetupSmr10Stream1H264 above is the only member of its family and has no Mjpeg or
            /// Stream2 code. SW115 returns to the usual three codes.
            /// </summary>
            SetupSw115Stream1H264 = 35,
            SetupSw115Stream2H264 = 36,

            // SFN310
            SetupSfn310Mjpeg = 17,
            SetupSfn310Stream1H264 = 35,
            SetupSfn310Stream2H264 = 36,

            // SFN311
            SetupSfn311Mjpeg = 17,
            SetupSfn311Stream1H264 = 35,
            SetupSfn311Stream2H264 = 36,

            // SFR310
            SetupSfr310Mjpeg = 17,
            SetupSfr310Stream1H264 = 35,
            SetupSfr310Stream2H264 = 36,

            // SFR311
            SetupSfr311Mjpeg = 17,
            SetupSfr311Stream1H264 = 35,
            SetupSfr311Stream2H264 = 36,

            // SFV310
            SetupSfv310Mjpeg = 17,
            SetupSfv310Stream1H264 = 35,
            SetupSfv310Stream2H264 = 36,

            // SFV311
            SetupSfv311Mjpeg = 17,
            SetupSfv311Stream1H264 = 35,
            SetupSfv311Stream2H264 = 36,

            // SPN310
            SetupSpn310Mjpeg = 17,
            SetupSpn310Stream1H264 = 35,
            SetupSpn310Stream2H264 = 36,

            // SPN311
            SetupSpn311Mjpeg = 17,
            SetupSpn311Stream1H264 = 35,
            SetupSpn311Stream2H264 = 36,

            // SPN531
            SetupSpn531Mjpeg = 17,
            SetupSpn531Stream1H264 = 35,
            SetupSpn531Stream2H264 = 36,

            // SPN611
            SetupSpn611Mjpeg = 17,
            SetupSpn611Stream1H264 = 35,
            SetupSpn611Stream2H264 = 36,

            // SPN611 R48
            SetupSpn611R48Mjpeg = 17,
            /// <summary>
            /// R48 variants reuse the codes of their base family. SetupSpn611R48Stream1H264 and
            /// SetupSpn611Stream1H264 are both 35, so the number cannot tell the two variants
            /// apart.
            /// </summary>
            SetupSpn611R48Stream1H264 = 35,
            SetupSpn611R48Stream2H264 = 36,

            // SPN631
            SetupSpn631Mjpeg = 17,
            SetupSpn631Stream1H264 = 35,
            SetupSpn631Stream2H264 = 36,

            // SPN631R48
            SetupSpn631R48Mjpeg = 17,
            SetupSpn631R48Stream1H264 = 35,
            SetupSpn631R48Stream2H264 = 36,

            // SPW531
            SetupSpw531Mjpeg = 17,
            SetupSpw531Stream1H264 = 35,
            SetupSpw531Stream2H264 = 36,

            // SPW631
            SetupSpw631Mjpeg = 17,
            SetupSpw631Stream1H264 = 35,
            SetupSpw631Stream2H264 = 36,

            /// <summary>
            /// This block has the same seven-value layout as SF438: 17, 35 and 36, plus the four
            /// underscore codes 49, 53, 57 and 61.
            /// </summary>
            SetupSfn480Mjpeg = 17,
            SetupSfn480Stream1H264 = 35,
            SetupSfn480Stream2H264 = 36,
            SetupSfn480Stream1_H264 = 49, // 補足：H264_1
            SetupSfn480Stream2_H264 = 53, // 補足：H264_2
            SetupSfn480Stream3_H264 = 57, // 補足：H264_3
            SetupSfn480Stream4_H264 = 61, // 補足：H264_4

            SetupSfv481Mjpeg = 17,
            SetupSfv481Stream1H264 = 35,
            SetupSfv481Stream2H264 = 36,
            SetupSfv481Stream1_H264 = 49, // 補足：H264_1
            SetupSfv481Stream2_H264 = 53, // 補足：H264_2
            SetupSfv481Stream3_H264 = 57, // 補足：H264_3
            SetupSfv481Stream4_H264 = 61, // 補足：H264_4

            // SPN313
            SetupSpn313Mjpeg = 17,
            SetupSpn313Stream1H264 = 35,
            SetupSpn313Stream2H264 = 36,

            // SPN313 R48
            SetupSpn313R48Mjpeg = 17,
            SetupSpn313R48Stream1H264 = 35,
            SetupSpn313R48Stream2H264 = 36,

            // SPN533
            SetupSpn533Mjpeg = 17,
            SetupSpn533Stream1H264 = 35,
            SetupSpn533Stream2H264 = 36,

            // SPN533 R48
            SetupSpn533R48Mjpeg = 17,
            SetupSpn533R48Stream1H264 = 35,
            SetupSpn533R48Stream2H264 = 36,

            // SPW311
            SetupSpw311Mjpeg = 17,
            SetupSpw311Stream1H264 = 35,
            SetupSpw311Stream2H264 = 36,

            // SPW611
            SetupSpw611Mjpeg = 17,
            SetupSpw611Stream1H264 = 35,
            SetupSpw611Stream2H264 = 36,

            // SPW310
            SetupSpw310Mjpeg = 17,
            SetupSpw310Stream1H264 = 35,
            SetupSpw310Stream2H264 = 36,

            // SC364
            SetupSc364Mjpeg = 17,
            SetupSc364Stream1H264 = 35,
            SetupSc364Stream2H264 = 36,

            // SC387
            SetupSc387Mjpeg = 17,
            SetupSc387Stream1H264 = 35,
            SetupSc387Stream2H264 = 36,

            // SFN531
            SetupSfn531Mjpeg = 17,
            SetupSfn531Stream1H264 = 35,
            SetupSfn531Stream2H264 = 36,

            // SFV531
            SetupSfv531Mjpeg = 17,
            SetupSfv531Stream1H264 = 35,
            SetupSfv531Stream2H264 = 36,

            // SFV781
            SetupSfv781Mjpeg = 17,
            SetupSfv781Stream1H264 = 35,
            SetupSfv781Stream2H264 = 36,

            // SPV781
            SetupSpv781Mjpeg = 17,
            SetupSpv781Stream1H264 = 35,
            SetupSpv781Stream2H264 = 36,

            // SW374
            SetupSw374Mjpeg = 17,
            SetupSw374Stream1H264 = 35,
            SetupSw374Stream2H264 = 36,

            // SW397
            SetupSw397Mjpeg = 17,
            SetupSw397Stream1H264 = 35,
            SetupSw397Stream2H264 = 36,

            // SFN313
            SetupSfn313Mjpeg = 17,
            SetupSfn313Stream1H264 = 35,
            SetupSfn313Stream2H264 = 36,

            // SFN313 R48
            SetupSfn313R48Mjpeg = 17,
            SetupSfn313R48Stream1H264 = 35,
            SetupSfn313R48Stream2H264 = 36,

            // SFN532
            SetupSfn532Mjpeg = 17,
            SetupSfn532Stream1H264 = 35,
            SetupSfn532Stream2H264 = 36,

            // SFN532 R48
            SetupSfn532R48Mjpeg = 17,
            SetupSfn532R48Stream1H264 = 35,
            SetupSfn532R48Stream2H264 = 36,

            // SFN533
            SetupSfn533Mjpeg = 17,
            SetupSfn533Stream1H264 = 35,
            SetupSfn533Stream2H264 = 36,

            // SFN533 R48
            SetupSfn533R48Mjpeg = 17,
            SetupSfn533R48Stream1H264 = 35,
            SetupSfn533R48Stream2H264 = 36,

            // SFR531
            SetupSfr531Mjpeg = 17,
            SetupSfr531Stream1H264 = 35,
            SetupSfr531Stream2H264 = 36,

            // SFV313
            SetupSfv313Mjpeg = 17,
            SetupSfv313Stream1H264 = 35,
            SetupSfv313Stream2H264 = 36,

            // SFV313 R48
            SetupSfv313R48Mjpeg = 17,
            SetupSfv313R48Stream1H264 = 35,
            SetupSfv313R48Stream2H264 = 36,

            // SFV533
            SetupSfv533Mjpeg = 17,
            SetupSfv533Stream1H264 = 35,
            SetupSfv533Stream2H264 = 36,

            // SFV533 R48
            SetupSfv533R48Mjpeg = 17,
            SetupSfv533R48Stream1H264 = 35,
            SetupSfv533R48Stream2H264 = 36,

            // SPW313
            SetupSpw313Mjpeg = 17,
            SetupSpw313Stream1H264 = 35,
            SetupSpw313Stream2H264 = 36,

            // SPW313 R48
            SetupSpw313R48Mjpeg = 17,
            SetupSpw313R48Stream1H264 = 35,
            SetupSpw313R48Stream2H264 = 36,

            // SPW533
            SetupSpw533Mjpeg = 17,
            SetupSpw533Stream1H264 = 35,
            SetupSpw533Stream2H264 = 36,

            // SPW533 R48
            SetupSpw533R48Mjpeg = 17,
            SetupSpw533R48Stream1H264 = 35,
            SetupSpw533R48Stream2H264 = 36,

            // SC382
            SetupSc382Mjpeg = 17,
            SetupSc382Stream1H264 = 35,
            SetupSc382Stream2H264 = 36,

            // SC384B
            SetupSc384BMjpeg = 17,
            SetupSc384BStream1H264 = 35,
            SetupSc384BStream2H264 = 36,

            // SPW312
            SetupSpw312Mjpeg = 17,
            SetupSpw312Stream1H264 = 35,
            SetupSpw312Stream2H264 = 36,

            // SPW532
            SetupSpw532Mjpeg = 17,
            SetupSpw532Stream1H264 = 35,
            SetupSpw532Stream2H264 = 36,

            // SFN110
            SetupSfn110Mjpeg = 17,
            SetupSfn110Stream1H264 = 35,
            SetupSfn110Stream2H264 = 36,

            // SFN130
            SetupSfn130Mjpeg = 17,
            SetupSfn130Stream1H264 = 35,
            SetupSfn130Stream2H264 = 36,

            // SFV110
            SetupSfv110Mjpeg = 17,
            SetupSfv110Stream1H264 = 35,
            SetupSfv110Stream2H264 = 36,

            // SFV130
            SetupSfv130Mjpeg = 17,
            SetupSfv130Stream1H264 = 35,
            SetupSfv130Stream2H264 = 36,

            // SUD638
            SetupSud638Mjpeg = 17,
            SetupSud638Stream1H264 = 35,
            SetupSud638Stream2H264 = 36,

            // HCM7xx
            SetupHcm7xxMjpeg = 17,
            /// <summary>
            /// SetupHcm7xxMjpeg uses 17, not the 20 of the older HCM/HCE Mjpeg members, so the
            /// HCM-named families do not share one Mjpeg code. This family also carries the full
            /// five-value layout, including the Mpeg4 streams at 33 and 34.
            /// </summary>
            SetupHcm7xxStream1Mpeg4 = 33,
            SetupHcm7xxStream2Mpeg4 = 34,
            SetupHcm7xxStream1H264 = 35,
            SetupHcm7xxStream2H264 = 36,

            // GXE500
            SetupGxe500Ch1Mjpeg = 21,
            /// <summary>
            /// Each GXE500 channel takes one Mjpeg code from the odd 21 to 27 series shared with
            /// the NT304 and NT314 channels, plus an Mpeg4 and an H264 code 2 apart. Channel n has
            /// Mjpeg 19 + 2n, Mpeg4 43 + 4n and H264 45 + 4n, so Ch1 is 21, 47 and 49, and Ch3 is
            /// 25, 55 and 57.
            /// </summary>
            SetupGxe500Ch1Mpeg4 = 47,
            SetupGxe500Ch1H264 = 49,

            /// <summary>
            /// Ch2Mjpeg 23 equals SetupNt304Ch2Mjpeg and SetupNt314Ch2Mjpeg. The Mpeg4 value 51 is
            /// used by no other member, and neither are 47, 55 or 59 of the other channels.
            /// </summary>
            SetupGxe500Ch2Mjpeg = 23,
            SetupGxe500Ch2Mpeg4 = 51,
            SetupGxe500Ch2H264 = 53,

            SetupGxe500Ch3Mjpeg = 25,
            SetupGxe500Ch3Mpeg4 = 55,
            SetupGxe500Ch3H264 = 57,

            SetupGxe500Ch4Mjpeg = 27,
            SetupGxe500Ch4Mpeg4 = 59,
            /// <summary>
            /// 61 ends the per-channel series. The same 61 is the Stream4_H264 value of every
            /// family that has the four underscore H264 members.
            /// </summary>
            SetupGxe500Ch4H264 = 61,

            /// <summary>
            /// From here on, the S, V and X series families all use the three-value layout 17, 35,
            /// 36. The exceptions are the S4150, S4550, X4170, X4171 and X4571 blocks, which add
            /// the four underscore codes.
            /// </summary>
            SetupS1110Mjpeg = 17,
            SetupS1110Stream1H264 = 35,
            SetupS1110Stream2H264 = 36,

            SetupS1111Mjpeg = 17,
            SetupS1111Stream1H264 = 35,
            SetupS1111Stream2H264 = 36,

            SetupS1112Mjpeg = 17,
            SetupS1112Stream1H264 = 35,
            SetupS1112Stream2H264 = 36,

            SetupS1112R48Mjpeg = 17,
            SetupS1112R48Stream1H264 = 35,
            SetupS1112R48Stream2H264 = 36,

            SetupS1130Mjpeg = 17,
            SetupS1130Stream1H264 = 35,
            SetupS1130Stream2H264 = 36,

            SetupS1131Mjpeg = 17,
            SetupS1131Stream1H264 = 35,
            SetupS1131Stream2H264 = 36,

            SetupS1132Mjpeg = 17,
            SetupS1132Stream1H264 = 35,
            SetupS1132Stream2H264 = 36,

            SetupS1132R48Mjpeg = 17,
            SetupS1132R48Stream1H264 = 35,
            SetupS1132R48Stream2H264 = 36,

            SetupS1412Mjpeg = 17,
            SetupS1412Stream1H264 = 35,
            SetupS1412Stream2H264 = 36,

            SetupS1412R48Mjpeg = 17,
            SetupS1412R48Stream1H264 = 35,
            SetupS1412R48Stream2H264 = 36,

            SetupS1432Mjpeg = 17,
            SetupS1432Stream1H264 = 35,
            SetupS1432Stream2H264 = 36,

            SetupS1432R48Mjpeg = 17,
            SetupS1432R48Stream1H264 = 35,
            SetupS1432R48Stream2H264 = 36,

            SetupS1510Mjpeg = 17,
            SetupS1510Stream1H264 = 35,
            SetupS1510Stream2H264 = 36,

            SetupS1511Mjpeg = 17,
            SetupS1511Stream1H264 = 35,
            SetupS1511Stream2H264 = 36,

            SetupS1531Mjpeg = 17,
            SetupS1531Stream1H264 = 35,
            SetupS1531Stream2H264 = 36,

            /// <summary>
            /// These blocks are listed back to back. Because every member has an explicit
            /// initializer, moving, removing or inserting a block never changes any other member's
            /// value.
            /// </summary>
            SetupS2110Mjpeg = 17,
            SetupS2110Stream1H264 = 35,
            SetupS2110Stream2H264 = 36,
            SetupS2111Mjpeg = 17,
            SetupS2111Stream1H264 = 35,
            SetupS2111Stream2H264 = 36,
            SetupS2112Mjpeg = 17,
            SetupS2112Stream1H264 = 35,
            SetupS2112Stream2H264 = 36,
            SetupS2112R48Mjpeg = 17,
            SetupS2112R48Stream1H264 = 35,
            SetupS2112R48Stream2H264 = 36,

            SetupS2130Mjpeg = 17,
            SetupS2130Stream1H264 = 35,
            SetupS2130Stream2H264 = 36,
            SetupS2131Mjpeg = 17,
            SetupS2131Stream1H264 = 35,
            SetupS2131Stream2H264 = 36,
            SetupS2132Mjpeg = 17,
            SetupS2132Stream1H264 = 35,
            SetupS2132Stream2H264 = 36,
            SetupS2132R48Mjpeg = 17,
            SetupS2132R48Stream1H264 = 35,
            SetupS2132R48Stream2H264 = 36,

            SetupS2211Mjpeg = 17,
            SetupS2211Stream1H264 = 35,
            SetupS2211Stream2H264 = 36,

            SetupS2231Mjpeg = 17,
            SetupS2231Stream1H264 = 35,
            SetupS2231Stream2H264 = 36,

            SetupS2511Mjpeg = 17,
            SetupS2511Stream1H264 = 35,
            SetupS2511Stream2H264 = 36,

            SetupS2512Mjpeg = 17,
            SetupS2512Stream1H264 = 35,
            SetupS2512Stream2H264 = 36,

            SetupS2512R48Mjpeg = 17,
            SetupS2512R48Stream1H264 = 35,
            SetupS2512R48Stream2H264 = 36,

            SetupS2531Mjpeg = 17,
            SetupS2531Stream1H264 = 35,
            SetupS2531Stream2H264 = 36,

            SetupS2532Mjpeg = 17,
            SetupS2532Stream1H264 = 35,
            SetupS2532Stream2H264 = 36,

            SetupS2532R48Mjpeg = 17,
            SetupS2532R48Stream1H264 = 35,
            SetupS2532R48Stream2H264 = 36,

            SetupV1170Mjpeg = 17,
            SetupV1170Stream1H264 = 35,
            SetupV1170Stream2H264 = 36,

            SetupV1330L1Mjpeg = 17,
            SetupV1330L1Stream1H264 = 35,
            SetupV1330L1Stream2H264 = 36,

            SetupV1330LKMjpeg = 17,
            SetupV1330LKStream1H264 = 35,
            SetupV1330LKStream2H264 = 36,

            SetupV2530L1Mjpeg = 17,
            SetupV2530L1Stream1H264 = 35,
            SetupV2530L1Stream2H264 = 36,

            SetupV2530LKMjpeg = 17,
            SetupV2530LKStream1H264 = 35,
            SetupV2530LKStream2H264 = 36,

            SetupV6430LMjpeg = 17,
            SetupV6430LStream1H264 = 35,
            SetupV6430LStream2H264 = 36,

            SetupX6511Mjpeg = 17,
            SetupX6511Stream1H264 = 35,
            SetupX6511Stream2H264 = 36,

            SetupX6531Mjpeg = 17,
            SetupX6531Stream1H264 = 35,
            SetupX6531Stream2H264 = 36,

            SetupS6110Mjpeg = 17,
            SetupS6110Stream1H264 = 35,
            SetupS6110Stream2H264 = 36,

            SetupS6111Mjpeg = 17,
            SetupS6111Stream1H264 = 35,
            SetupS6111Stream2H264 = 36,

            SetupS6130Mjpeg = 17,
            SetupS6130Stream1H264 = 35,
            SetupS6130Stream2H264 = 36,

            SetupS6131Mjpeg = 17,
            SetupS6131Stream1H264 = 35,
            SetupS6131Stream2H264 = 36,

            SetupS6530Mjpeg = 17,
            SetupS6530Stream1H264 = 35,
            SetupS6530Stream2H264 = 36,

            SetupS4150Mjpeg = 17,
            SetupS4150Stream1H264 = 35,
            SetupS4150Stream2H264 = 36,
            SetupS4150Stream1_H264 = 49, // 補足：H264_1
            SetupS4150Stream2_H264 = 53, // 補足：H264_2
            SetupS4150Stream3_H264 = 57, // 補足：H264_3
            SetupS4150Stream4_H264 = 61, // 補足：H264_4

            SetupS4550Mjpeg = 17,
            SetupS4550Stream1H264 = 35,
            SetupS4550Stream2H264 = 36,
            SetupS4550Stream1_H264 = 49, // 補足：H264_1
            SetupS4550Stream2_H264 = 53, // 補足：H264_2
            SetupS4550Stream3_H264 = 57, // 補足：H264_3
            SetupS4550Stream4_H264 = 61, // 補足：H264_4

            // X4170
            SetupX4170Mjpeg = 17,
            SetupX4170Stream1H264 = 35,
            SetupX4170Stream2H264 = 36,
            SetupX4170Stream1_H264 = 49, // 補足：H264_1
            SetupX4170Stream2_H264 = 53, // 補足：H264_2
            SetupX4170Stream3_H264 = 57, // 補足：H264_3
            SetupX4170Stream4_H264 = 61, // 補足：H264_4

            // X4171
            SetupX4171Mjpeg = 17,
            SetupX4171Stream1H264 = 35,
            SetupX4171Stream2H264 = 36,
            SetupX4171Stream1_H264 = 49, // 補足：H264_1
            SetupX4171Stream2_H264 = 53, // 補足：H264_2
            SetupX4171Stream3_H264 = 57, // 補足：H264_3
            SetupX4171Stream4_H264 = 61, // 補足：H264_4

            // X4571
            SetupX4571Mjpeg = 17,
            SetupX4571Stream1H264 = 35,
            SetupX4571Stream2H264 = 36,
            SetupX4571Stream1_H264 = 49, // 補足：H264_1
            SetupX4571Stream2_H264 = 53, // 補足：H264_2
            SetupX4571Stream3_H264 = 57, // 補足：H264_3
            /// <summary>
            /// The last member's 61 is not the largest value in the enum; that is 67 on
            /// SetupAxisStreamH264. Enum.GetValues returns the values sorted by magnitude, one
            /// entry per member, so shared numbers such as 17 or 35 appear many times in that
            /// array.
            /// </summary>
            SetupX4571Stream4_H264 = 61, // 補足：H264_4
        }

        /// <summary>
        /// This is a three-state setting with explicit values 0 to 2. SetupDispCtrl is 0, so it is
        /// what default(RecCamPartition) and an unset field of this type hold.
        /// </summary>
        public enum RecCamPartition
        {
            SetupDispCtrl = 0,
            SetupDisp = 1,
            /// <summary>
            /// SetupOff, at 2, is the largest defined value. Casting an int outside 0 to 2 still
            /// compiles and runs, and yields a value that Enum.IsDefined reports as false.
            /// </summary>
            SetupOff = 2
        }

        /// <summary>
        /// This is a protocol choice with explicit values 0 to 2. Because SetupRtp is 0, it is the
        /// value of default(RecCamProtocolNx4) and of a field of this type that was never set.
        /// </summary>
        public enum RecCamProtocolNx4
        {
            /// <summary>
            /// SetupRtp and SetupRtsp name the standard RTP and RTSP streaming protocols. The
            /// numbers 0, 1 and 2 are the only defined values, so any other int cast to this type
            /// falls outside the set.
            /// </summary>
            SetupRtp = 0,
            SetupRtsp = 1,
            SetupInternet = 2
        }
        #endregion
    }
}
