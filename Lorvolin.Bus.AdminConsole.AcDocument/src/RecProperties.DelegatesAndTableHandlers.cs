/*
 * Holds the setting codes, delegate signatures and default handlers for one part of the
 * RecProperties class. The enums name the integer codes for display positions, channels, groups,
 * screen layouts, video modes and network options. The protected delegates give typed shapes for
 * property handlers: option getters, text-property getters, table length, emptiness and erase
 * calls, value getters and value checkers. Every handler returns an ApiErrorCode cast to int and
 * hands data back through ref parameters. Most defaults here return API_ERROR_CODE_PROPERTY_FIXED
 * and leave their out value untouched. A few return fixed option lists, either a new array per
 * call or one of the class's shared option arrays.
 */
using System.Drawing;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /*------------------------*/
        /*   definition of enum   */
        /*------------------------*/
        public enum ChannelNv3
        {
            /// <summary>
            /// Zero means no channel is placed at that display position. Each member from SETUP_CH1
            /// on has the same value as the number in its name, so a channel number can be cast to
            /// this enum without an offset.
            /// </summary>
            SETUP_CHNON      = 0,                                                      /* Dispay position No                 */
            SETUP_CH1        = 1,
            SETUP_CH2        = 2,
            SETUP_CH3        = 3,
            SETUP_CH4        = 4,
            SETUP_CH5        = 5,
            SETUP_CH6        = 6,
            SETUP_CH7        = 7,
            SETUP_CH8        = 8,
            SETUP_CH9        = 9,
            SETUP_CH10       = 10,
            SETUP_CH11       = 11,
            SETUP_CH12       = 12,
            SETUP_CH13       = 13,
            SETUP_CH14       = 14,
            SETUP_CH15       = 15,
            SETUP_CH16       = 16,
            SETUP_CH17       = 17,
            SETUP_CH18       = 18,
            SETUP_CH19       = 19,
            SETUP_CH20       = 20,
            SETUP_CH21       = 21,
            SETUP_CH22       = 22,
            SETUP_CH23       = 23,
            SETUP_CH24       = 24,
            SETUP_CH25       = 25,
            SETUP_CH26       = 26,
            SETUP_CH27       = 27,
            SETUP_CH28       = 28,
            SETUP_CH29       = 29,
            SETUP_CH30       = 30,
            SETUP_CH31       = 31,
            /// <summary>
            /// SETUP_CH32 is the highest member and the enum has no MAX entry. Code that loops over
            /// channels has to use 32 as its own bound.
            /// </summary>
            SETUP_CH32       = 32,
        }
        /// <summary>
        /// Group codes follow the same pattern as ChannelNv3: zero means no group at that position,
        /// and SETUP_GROUP1 to SETUP_GROUP8 carry the values 1 to 8 of their names.
        /// </summary>
        public enum GroupNx4
        {
            SETUP_GROUPNON   = 0,        /* Dispay position No               */
            SETUP_GROUP1     = 1,
            SETUP_GROUP2     = 2,
            SETUP_GROUP3     = 3,
            SETUP_GROUP4     = 4,
            SETUP_GROUP5     = 5,
            SETUP_GROUP6     = 6,
            SETUP_GROUP7     = 7,
            SETUP_GROUP8     = 8,
        }
        /// <summary>
        /// Corner codes for a camera title. Left corners come before right ones, and upper before
        /// lower, so the value equals 2 times right plus lower. For example, right lower gives
        /// 2*1+1 = 3, and left lower gives 2*0+1 = 1.
        /// </summary>
        public enum MoniCamTitlePosiNv3
        {
            SETUP_DISP_LUPPER = 0,          /* Dispay position           */
            SETUP_DISP_LLOWER = 1,
            SETUP_DISP_RUPPER = 2,
            SETUP_DISP_RLOWER = 3,
        }
        /// <summary>
        /// Aspect codes use 0 for 4:3 and 1 for 16:9. The values are plain selectors, not the ratio
        /// itself, so they cannot be used in width or height arithmetic.
        /// </summary>
        public enum AspectRatio
        {
            Ratio4_3 = 0,                 /* ratio 4:3   */
            Ratio16_9 = 1,                /* ratio 16:9  */
        }
        /// <summary>
        /// The value does not grow with resolution: 4K is 0 and 1080p is 1. Comparing these codes
        /// with &lt; or &gt; does not compare picture sizes.
        /// </summary>
        public enum HdmiResolNx4
        {
            SETUP_HDMIRESOL_4K   = 0,       /* HDMI resolution. 4K    */
            SETUP_HDMIRESOL_1080p  = 1,       /* HDMI resolution. 1080p */
        }
        /// <summary>
        /// Video standard selector with NTSC at 0 and PAL at 1. Only these two codes are named, so
        /// any other integer cast to this enum has no member.
        /// </summary>
        public enum NtscPalNx4
        {
            SETUP_MODE_NTSC        = 0,     /*  RGB NTSC                  */
            SETUP_MODE_PAL         = 1,     /*  RGB PAL                   */
        }
        /// <summary>
        /// Screen layout codes for one device family. The number in a name is the count of panes,
        /// and a suffix such as SIDE, UNEQ or SQUQ marks a layout variant. Values run from 0 to 30
        /// with no gaps, which lets them serve as array indexes.
        /// </summary>
        public enum MoniFullScreenNv3
        {
            SETUP_FULLSCREEN_1        = 0,  /*  Full Screen 1             */
            SETUP_FULLSCREEN_4        = 1,  /*  Full Screen 4             */
            SETUP_FULLSCREEN_6        = 2,  /*  Full Screen 6             */
            SETUP_FULLSCREEN_9        = 3,  /*  Full Screen 9             */
            SETUP_FULLSCREEN_16       = 4,  /*  Full Screen 16            */
            SETUP_FULLSCREEN_24       = 5,  /*  Full Screen 24            */
            SETUP_FULLSCREEN_32       = 6,  /*  Full Screen 32            */
            SETUP_FULLSCREEN_1_SIDE   = 7,  /*  Full Screen 1 Side        */
            SETUP_FULLSCREEN_4_SIDE   = 8,  /*  Full Screen 4 Side        */
            SETUP_FULLSCREEN_9_SIDE   = 9,  /*  Full Screen 9 Side        */
            SETUP_FULLSCREEN_12_SIDE  = 10, /*  Full Screen 12 Side       */
            SETUP_FULLSCREEN_16_SIDE  = 11, /*  Full Screen 16 Side       */
            SETUP_FULLSCREEN_3_UNEQ   = 12, /*  Full Screen 3 Uneq        */
            SETUP_FULLSCREEN_9_UNEQ   = 13, /*  Full Screen 9 Uneq        */
            SETUP_FULLSCREEN_16_UNEQ  = 14, /*  Full Screen 16 Uneq       */
            SETUP_FULLSCREEN_3_SQUQ   = 15, /*  Full Screen 3 Squq        */
            SETUP_FULLSCREEN_4_SQUQ   = 16, /*  Full Screen 4 Squq        */
            /// <summary>
            /// The RESERVE members fill codes 17 to 30 without naming a layout. Their only effect
            /// is to keep the numbering dense up to SETUP_FULLSCREEN_MAX.
            /// </summary>
            SETUP_FULLSCREEN_RESERVE1 = 17, /*  Full Screen Reserved 1    */
            SETUP_FULLSCREEN_RESERVE2 = 18, /*  Full Screen Reserved 2    */
            SETUP_FULLSCREEN_RESERVE3 = 19, /*  Full Screen Reserved 3    */
            SETUP_FULLSCREEN_RESERVE4 = 20, /*  Full Screen Reserved 4    */
            SETUP_FULLSCREEN_RESERVE5 = 21, /*  Full Screen Reserved 5    */
            SETUP_FULLSCREEN_RESERVE6 = 22, /*  Full Screen Reserved 6    */
            SETUP_FULLSCREEN_RESERVE7 = 23, /*  Full Screen Reserved 7    */
            SETUP_FULLSCREEN_RESERVE8 = 24, /*  Full Screen Reserved 8    */
            SETUP_FULLSCREEN_RESERVE9 = 25, /*  Full Screen Reserved 9    */
            SETUP_FULLSCREEN_RESERVE10 =26, /*  Full Screen Reserved 10   */
            SETUP_FULLSCREEN_RESERVE11 =27, /*  Full Screen Reserved 11   */
            SETUP_FULLSCREEN_RESERVE12 =28, /*  Full Screen Reserved 12   */
            SETUP_FULLSCREEN_RESERVE13 =29, /*  Full Screen Reserved 13   */
            SETUP_FULLSCREEN_RESERVE14 =30, /*  Full Screen Reserved 14   */

            /// <summary>
            /// MAX is one past the last reserved code, so it equals the number of codes (31, for 0
            /// to 30). It works as an exclusive loop bound or an array length, but it is not a
            /// layout itself.
            /// </summary>
            SETUP_FULLSCREEN_MAX      =31   /*  Max value                 */
        }
        /// <summary>
        /// Layout codes for another device family. The same member names carry different values
        /// here than in MoniFullScreenNv3, so a value must not be cast from one enum to the other.
        /// For example, SETUP_FULLSCREEN_1_SIDE is 7 there and 8 here.
        /// </summary>
        public enum MoniFullScreenNx4
        {
            SETUP_FULLSCREEN_1         = 0,  /*  Full Screen 1                */
            SETUP_FULLSCREEN_4         = 1,  /*  Full Screen 4                */
            SETUP_FULLSCREEN_6         = 2,  /*  Full Screen 6                */
            SETUP_FULLSCREEN_9         = 3,  /*  Full Screen 9                */
            SETUP_FULLSCREEN_16        = 4,  /*  Full Screen 16               */
            SETUP_FULLSCREEN_24        = 5,  /*  Full Screen 24               */
            SETUP_FULLSCREEN_32        = 6,  /*  Full Screen 32               */
            /// <summary>
            /// Inserting SETUP_FULLSCREEN_64 at 7 pushes every following named layout up by one
            /// against the Nv3 enum. For example, SETUP_FULLSCREEN_4_SQUQ is 16 in Nv3 and 17 here.
            /// </summary>
            SETUP_FULLSCREEN_64        = 7,  /*  Full Screen 64               */
            SETUP_FULLSCREEN_1_SIDE    = 8,  /*  Full Screen 1 Side           */
            SETUP_FULLSCREEN_4_SIDE    = 9,  /*  Full Screen 4 Side           */
            SETUP_FULLSCREEN_9_SIDE    = 10, /*  Full Screen 9 Side           */
            SETUP_FULLSCREEN_12_SIDE   = 11, /*  Full Screen 12 Side          */
            SETUP_FULLSCREEN_16_SIDE   = 12, /*  Full Screen 16 Side          */
            SETUP_FULLSCREEN_3_UNEQ    = 13, /*  Full Screen 3 Uneq           */
            SETUP_FULLSCREEN_9_UNEQ    = 14, /*  Full Screen 9 Uneq           */
            SETUP_FULLSCREEN_16_UNEQ   = 15, /*  Full Screen 16 Uneq          */
            SETUP_FULLSCREEN_3_SQUQ    = 16, /*  Full Screen 3 Squq           */
            SETUP_FULLSCREEN_4_SQUQ    = 17, /*  Full Screen 4 Squq           */
            /// <summary>
            /// The six CRDR layouts, for 2 to 7 panes, take codes 18 to 23 and exist only in this
            /// enum. They sit between the SQUQ entries and the reserved block.
            /// </summary>
            SETUP_FULLSCREEN_2_CRDR    = 18, /*  Full Screen 2CRDR            */
            SETUP_FULLSCREEN_3_CRDR    = 19, /*  Full Screen 3CRDR            */
            SETUP_FULLSCREEN_4_CRDR    = 20, /*  Full Screen 4CRDR            */
            SETUP_FULLSCREEN_5_CRDR    = 21, /*  Full Screen 5CRDR            */
            SETUP_FULLSCREEN_6_CRDR    = 22, /*  Full Screen 6CRDR            */
            SETUP_FULLSCREEN_7_CRDR    = 23, /*  Full Screen 7CRDR            */
            SETUP_FULLSCREEN_RESERVE1  = 24, /*  Full Screen Reserved 1       */
            SETUP_FULLSCREEN_RESERVE2  = 25, /*  Full Screen Reserved 2       */
            SETUP_FULLSCREEN_RESERVE3  = 26, /*  Full Screen Reserved 3       */
            SETUP_FULLSCREEN_RESERVE4  = 27, /*  Full Screen Reserved 4       */
            SETUP_FULLSCREEN_RESERVE5  = 28, /*  Full Screen Reserved 5       */
            SETUP_FULLSCREEN_RESERVE6  = 29, /*  Full Screen Reserved 6       */
            SETUP_FULLSCREEN_RESERVE7  = 30, /*  Full Screen Reserved 7       */
            SETUP_FULLSCREEN_RESERVE8  = 31, /*  Full Screen Reserved 8       */
            SETUP_FULLSCREEN_RESERVE9  = 32, /*  Full Screen Reserved 9       */
            SETUP_FULLSCREEN_RESERVE10 = 33, /*  Full Screen Reserved 10      */
            SETUP_FULLSCREEN_RESERVE11 = 34, /*  Full Screen Reserved 11      */
            SETUP_FULLSCREEN_RESERVE12 = 35, /*  Full Screen Reserved 12      */
            SETUP_FULLSCREEN_RESERVE13 = 36, /*  Full Screen Reserved 13      */
            SETUP_FULLSCREEN_RESERVE14 = 37, /*  Full Screen Reserved 14      */
            SETUP_FULLSCREEN_RESERVE15 = 38, /*  Full Screen Reserved 15      */
            SETUP_FULLSCREEN_RESERVE16 = 39, /*  Full Screen Reserved 16      */
            /// <summary>
            /// MAX is 40, one past RESERVE16 at 39, so the codes 0 to 39 number exactly 40 entries.
            /// Like the Nv3 MAX, it is meant as a bound and not as a layout.
            /// </summary>
            SETUP_FULLSCREEN_MAX       = 40  /*  Max value                    */
        }
        /// <summary>
        /// Two-way format selector. The Japanese member comments read proprietary format for 0 and
        /// shared format for 1.
        /// </summary>
        public enum EveFaceUseFormNv3
        {
            SETUP_USEFORM_PROPRIETARY = 0,  /*   独自フォーマット                */
            SETUP_USEFORM_SHARE = 1,        /*   共有フォーマット                */
        }
        /// <summary>
        /// Three-state switch in which 2 adds an automatic mode after off (0) and on (1). Code that
        /// treats this value as a boolean would read auto as on, because it is nonzero.
        /// </summary>
        public enum InternetMode
        {
            SetupOff  = 0,  /*   off   */
            SetupOn   = 1,  /*   on    */
            SetupAuto = 2,  /*   auto  */
        }
        /// <summary>
        /// HTTP authentication selector: BASIC is 0, DIGEST is 1, and ANY is 2, which allows either
        /// scheme.
        /// </summary>
        public enum AuthModeNx4
        {
            SETUP_HTTPAUTH_BASIC    = 0,  /*   BASIC */
            SETUP_HTTPAUTH_DIGEST   = 1,  /*   DIGEST*/
            SETUP_HTTPAUTH_ANY      = 2,  /*   ANY   */
        }
        /// <summary>
        /// Holds named integer constants rather than a set of choices, so each member is read by
        /// casting it to int. Dummy takes zero, which makes default(DefineNum) equal Dummy.
        /// SummerTimeDiff and TimeTableDiff are separate values with no link to each other.
        /// </summary>
        public enum DefineNum
        {
            Dummy = 0,
            SummerTimeDiff = 61,
            TimeTableDiff = 15,
        }
        /*-------------------------------*/
        /*   definition of protected     */
        /*-------------------------------*/
        protected delegate int GetTextProp(ref TextProperty properties);
        /// <summary>
        /// Every delegate returns an int status, which the handlers in this file produce from
        /// ApiErrorCode. Data comes back only through ref parameters, which the handler may leave
        /// untouched. An Erase delegate takes one row index, or two indexes with the dIdx suffix.
        /// </summary>
        protected delegate int Erase_Idx(int index);
        protected delegate int Erase_dIdx( int index, int index2 );
        /// <summary>
        /// Matches the GetLen handlers below. The table length is written into the ref int only
        /// when the handler supplies one.
        /// </summary>
        protected delegate int GetArrayLen(ref int value);
        /// <summary>
        /// Matches the IsEmpty handlers. The ref bool reports whether a row is empty, and the dIdx
        /// form addresses the row with two indexes.
        /// </summary>
        protected delegate int IsEmpty_Idx(int index,ref bool empty);
        protected delegate int IsEmpty_dIdx( int index, int index2, ref bool empty);
        /// <summary>
        /// Option-list shapes. GetOptNone takes no input, while the Cond forms narrow the list with
        /// one or two condition values before filling the ref array. The option getters in this
        /// file fit GetOptNone.
        /// </summary>
        protected delegate int GetOptNone(ref int[] values);
        protected delegate int GetOpt_Cond(int condition,ref int[] values);
        protected delegate int GetOpt_dCond(int condition,int condition2,ref int[] values);
        protected delegate int GetOptFloat_Cond(int condition, ref float[] values);
        protected delegate int GetOptString(ref string[] values);
        /// <summary>
        /// Rectangle option getters. The dCond form picks the rectangle through two condition
        /// values.
        /// </summary>
        protected delegate int GetOptRectangle(ref Rectangle value);
        protected delegate int GetOptRectangle_dCond(int condition, int condition2, ref Rectangle value);
        /// <summary>
        /// Value getters are named by value type and index depth. No suffix means one scalar, Idx
        /// one index, dIdx two and tIdx three. Each writes its result through the trailing ref
        /// parameter.
        /// </summary>
        protected delegate int GetValInt(ref int value);
        protected delegate int GetValInt_Idx(int index, ref int value);
        protected delegate int GetValInt_dIdx( int index, int index2, ref int value );
        protected delegate int GetValInt_tIdx( int index, int index2, int index3, ref int value );
        protected delegate int GetValFloat(ref float value);
        protected delegate int GetValBool(ref bool value);
        protected delegate int GetValBool_Idx(int index, ref bool value);
        protected delegate int GetValBool_dIdx( int index, int index2, ref bool value );
        protected delegate int GetValBool_tIdx( int index, int index2,int index3, ref bool value );
        protected delegate int GetValString(ref string value);
        protected delegate int GetValString_Idx(int index, ref string value);
        protected delegate int GetValString_dIdx(int index, int index2, ref string value);
        /// <summary>
        /// DateAndTime getters. The Idx form reads one entry out of an indexed set.
        /// </summary>
        protected delegate int GetValDateTime(ref DateAndTime value);
        protected delegate int GetValDateTime_Idx(int index, ref DateAndTime value);
        protected delegate int GetValRectangle(ref Rectangle value);
        protected delegate int GetValRectangle_dIdx(int index,int index2,ref Rectangle value);
        /// <summary>
        /// Byte-array getters. Because the array is passed by ref, the handler can replace the
        /// caller's array with a new instance as well as fill it.
        /// </summary>
        protected delegate int GetValArrayByte(ref byte[] value);
        protected delegate int GetValArrayByte_Idx(int index, ref byte[] value);
        /// <summary>
        /// Checkers take the candidate value by value and have no ref output. Their whole answer is
        /// the int status returned.
        /// </summary>
        protected delegate int ChkValInt(int value);
        protected delegate int ChkValInt_Cond(int condition,int value);
        protected delegate int ChkValInt_dCond(int condition,int condition2,int value);
        /// <summary>
        /// The Ex forms add a propertyKind argument, so one checker can apply different rules to
        /// several properties that share a value type.
        /// </summary>
        protected delegate int ChkValIntEx(int propertyKind,int value);
        protected delegate int ChkValFloat_Cond(int condition,float value);
        /// <summary>
        /// MarshalAs(UnmanagedType.U1) makes the bool marshal as a single byte when the delegate
        /// crosses into native code, instead of the default four-byte Win32 BOOL. Both bool
        /// checkers carry it.
        /// </summary>
        protected delegate int ChkValBool([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool value);
        protected delegate int ChkValBoolEx(int propertyKind,[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]bool value);
        protected delegate int ChkValString(string value);
        protected delegate int ChkValString_Cond(int condition, string value);
        /// <summary>
        /// Checks a string against an IPv4 address array and an int. The array and the int serve as
        /// the conditions, and the string is the value being tested.
        /// </summary>
        protected delegate int ChkValString_CondIPv4(IPv4AddrIO[] condition, int condition2, string value);
        protected delegate int ChkValStringEx(int propertyKind,string value);
        /// <summary>
        /// Checkers for structured date and time values, one delegate per type, so a handler gets
        /// the typed struct and not a raw int.
        /// </summary>
        protected delegate int ChkValDateTime(DateAndTime value);
        protected delegate int ChkValDate(DateIO value);
        protected delegate int ChkValTime(TimeIO value);
        protected delegate int ChkValSummerTime(SummerTime value);
        protected delegate int ChkValTimeTable(TimeTable value);
        protected delegate int ChkValRectangle(Rectangle value);
        protected delegate int ChkValRectangle_dIdx(int condition, int condition2, Rectangle value);
        /// <summary>
        /// Table-row checkers: the index selects the row, and the EmeRecIO or SchRecIO value is the
        /// proposed content for that row.
        /// </summary>
        protected delegate int ChkValEmeRec_Idx(int index,EmeRecIO value);
        protected delegate int ChkValSchRec_Idx(int index,SchRecIO value);
        /// <summary>
        /// Whole-array checkers, which let a handler test a full list at once, such as for
        /// cross-entry rules, rather than one element at a time.
        /// </summary>
        protected delegate int ChkValArrayString(string[] value);
        protected delegate int ChkValArrayIPv4Addr(IPv4AddrIO[] value);
        protected delegate int ChkValArrayIPv6Addr(IPv6Address[] value);
        protected delegate int ChkValArrayTimeTable(TimeTable[] value);

        /*-------------------------------*/
        /*   definition of methods      */
        /*-------------------------------*/
        protected virtual int GetOptUsrHostLevel( ref int[] propOptions )
        {
            // Fits the GetOptNone delegate. It returns the m_optLebel field's array itself, not a
            // copy, so every caller gets the same instance.
            propOptions = m_optLebel;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptUsrHostPriority( ref int[] propOptions )
        {
            // Returning PROPERTY_FIXED leaves propOptions exactly as the caller passed it. Callers
            // have to test the status before reading the array. Because the method is virtual, a
            // derived class can override it to offer choices.
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrHostStartMoni( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrHostCamPart( ref int[] propOptions )
        {
            // Gives callers the m_optCamPart array by reference and reports success. That array is
            // the only source of the camera-part choices in this default.
            propOptions = m_optCamPart;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptUsrHostCamDisp( ref int[] propOptions )
        {
            // The on/off choices come from the shared m_optOnOff array. The same instance is also
            // handed out by the camera-control and three DDNS enable getters.
            propOptions = m_optOnOff;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptUsrHostCamCtrl( ref int[] propOptions )
        {
            // Returns the same array instance as GetOptUsrHostCamDisp, so the two properties
            // always offer identical choices unless one of them is overridden.
            propOptions = m_optOnOff;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptUsrLevelSetup( ref int[] propOptions )
        {
            // Every UsrLevel option getter from here down to GetOptUsrLevelCopy has the same
            // default: it returns PROPERTY_FIXED and leaves propOptions unassigned.
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupSimple( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupCam( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupComm( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupServer( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupNet( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupUser( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSetupMaint( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelCamCtrl( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelErrorLog( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelAccessLog( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelEventLog( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelNetworkLog( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelAlarmReset( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelErrorReset( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelAlarmSpnd( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelManualRec( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelPlay( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelSdRec( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptUsrLevelCopy( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The disk-end and disk-rest option getters, including the Nomal, Event and Copy variants,
        /// all report PROPERTY_FIXED by default. Among the MntDisk getters here, only the
        /// hour-meter one returns a list.
        /// </summary>
        protected virtual int GetOptMntDiskEndNomal( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskEndEvent( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskEndCopy( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskEnd( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskRestNomal( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskRestEvent( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskRestCopy( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskRest( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptMntDiskHourMeter( ref int[] propOptions )
        {
            // Builds a new array on each call, so the caller can keep or change it without
            // affecting later calls. The order is total running time, end of recording time, then
            // time from disk changing.
            int[] itemList = new int[]{
                (int)MntHourMeter.MNT_HOUR_METER_TOTAL_RUNNING_TIME,
                (int)MntHourMeter.MNT_HOUR_METER_END_OF_RECORDING_TIME,
                (int)MntHourMeter.MNT_HOUR_METER_TIME_FROM_DISK_CHANGING
            };
            // The local array goes straight into propOptions, which replaces whatever array the
            // caller passed in.
            propOptions = itemList;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptMntDiskDelAuto( ref int[] propOptions )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptSysBasAspectRatio( ref int[] propOptions )
        {
            // The default offers no aspect choices even though the AspectRatio enum exists.
            // Callers get PROPERTY_FIXED and their array stays untouched.
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetOptNetDdnsMode( ref int[] propOptions )
        {
            // Lists the four DDNS modes in order from no host use up to TR-069 access, view-net
            // access and DDNS update all in use. Each mode after the first adds one feature to the
            // one before it.
            int[] itemList = new int[]{
                (int)NetDdnsMode.NET_DDNS_HOST_NOT_USED,
                (int)NetDdnsMode.NET_DDNS_TR069_ACCESS_USED,
                (int)NetDdnsMode.NET_DDNS_TR069_ACCESS_VIEWNET_ACCESS_USED,
                (int)NetDdnsMode.NET_DDNS_TR069_ACCESS_VIEWNET_ACCESS_DDNS_UPDATE_USED
            };
            propOptions = itemList;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptNetDdnsTr069Enable( ref int[] propOptions )
        {
            // Like the other DDNS enable getters, this one hands out the shared m_optOnOff
            // instance and not a new array.
            propOptions = m_optOnOff;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptNetDdnsViewNetEnable( ref int[] propOptions )
        {
            propOptions = m_optOnOff;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptNetDdnsUpdateEnable( ref int[] propOptions )
        {
            propOptions = m_optOnOff;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptNetDdnsTr069AccessInterval( ref int[] propOptions )
        {
            // Returns five fixed values in ascending order. A new array is built on each call, so
            // one caller changing it cannot affect another.
            int[] itemList = new int[]{
                10,
                30,
                60,
                360,
                1440
            };
            propOptions = itemList;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptNetDdnsViewNetAccessInterval( ref int[] propOptions )
        {
            // Same five values as the TR-069 interval list, but built as a separate instance.
            // Changing one list does not change the other.
            int[] itemList = new int[]{
                10,
                30,
                60,
                360,
                1440
            };
            propOptions = itemList;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetOptNetDdnsUpdateAccessInterval( ref int[] propOptions )
        {
            // Third copy of the five-value interval list. A change to the allowed values has to be
            // made in all three interval getters to keep them matching.
            int[] itemList = new int[]{
                10,
                30,
                60,
                360,
                1440
            };
            propOptions = itemList;
            return (int)(ApiErrorCode.API_ERROR_CODE_NORMAL);
        }
        protected virtual int GetTxtPropSysBasLockPass(ref TextProperty properties)
        {
            // Text-property getters fit the GetTextProp delegate. Every GetTxtProp handler in this
            // file returns PROPERTY_FIXED and does not write to properties. Being virtual, each
            // one can be overridden to supply text limits for its field.
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveTermTrmPreset(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveTermTrmPresetDisp(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveSiteAlmPort(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveSiteCamPreset( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveSiteCamPresetDisp( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveCmdCamPreset( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropEveCmdCamPresetDisp( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The camera network text properties (address, port, title, user, password) have no
        /// default text limits. Each reports PROPERTY_FIXED.
        /// </summary>
        protected virtual int GetTxtPropCamNetAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamNetPort( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamNetTitle( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamNetUser( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamNetPassword( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamGroupTitle( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamStepPreset1seq(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropCamStepPresetDis1seq(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The server text properties for the NTP, FTP, mail and proxy settings follow the same
        /// fixed default, with one virtual method per field so each can be overridden on its own.
        /// </summary>
        protected virtual int GetTxtPropSrvNtpServerAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvFtpServerAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvFtpUserName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvFtpPassword( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvFtpIntSrvDir( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvFtpIntervalNum( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvFtpAlmSrvDir( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailSmtpPortNum( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailSmtpSrvAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailPopSrvAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailAuthUserName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailAuthPassword( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailToAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvMailFromAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvProxySrvAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvProxyPort( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropSrvProxyExceptAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The protocol port text properties for HTTP and FTP stay fixed by default, as do the
        /// IPv4, DNS and IPv6 groups that follow.
        /// </summary>
        protected virtual int GetTxtPropNetHttpProt( ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetFtpProt( ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The IPv4 address, mask and gateway getters come in camera, PC, network and maintenance
        /// sets, all fixed by default. That is twelve methods in four sets of three.
        /// </summary>
        protected virtual int GetTxtPropNetIpv4CamIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4CamMask( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4CamGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4PcIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4PcMask( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4PcGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4NetIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4NetMask( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4NetGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4MntIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4MntMask( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv4MntGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDnsPrimary( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDnsSecondary( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDnsDomainName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetPortNumCam( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The IPv6 getters use prefix where the IPv4 set has mask, and likewise cover the camera,
        /// PC and maintenance sets. All of them return PROPERTY_FIXED.
        /// </summary>
        protected virtual int GetTxtPropNetIpv6CamIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6CamPrefix( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6CamGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6PcIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6PcPrefix( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6PcGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6MntIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6MntPrefix( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetIpv6MntGateway( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDdnsUserName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDdnsPassword( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDdnsHostName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetSnmpCommunity( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetSnmpContact( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetSnmpSystemName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetSnmpLocation( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetPanpPort( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetPanpAddress( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The user and admin name and password text properties are fixed by default, with no text
        /// limits supplied.
        /// </summary>
        protected virtual int GetTxtPropUsrAdminName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropUsrAdminPassword( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropUsrUserName( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropUsrUserPassword( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropUsrHostIpAdr( ref TextProperty properties )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The first-octet and fourth-octet variants of the host IP address have their own getters,
        /// so each part can get separate limits when overridden. By default both are fixed.
        /// </summary>
        protected virtual int GetTxtPropUsrHostIpAdr1Oct(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropUsrHostIpAdr4Oct(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetTxtPropNetDdnsUpdateHostName(ref TextProperty properties)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// Table-length getters fit the GetArrayLen delegate. Every one of them leaves value
        /// untouched and returns PROPERTY_FIXED, so a caller that ignores the status would read its
        /// own starting value as the length.
        /// </summary>
        protected virtual int GetLenSysDateSummerTimeTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// The Disp length getters sit beside their plain counterparts as separate virtual methods,
        /// so the displayed length can differ from the stored one once overridden.
        /// </summary>
        protected virtual int GetLenSysDateSummerTimeTblDisp(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenEmeCamRecTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenEveTermTrmTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenEveTermTrmMonitorAction(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenEveSiteCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenEveCmdCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchTimeDateTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchTimeDateTblDisp(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchTimePeriodTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchTimePeriodTblDisp(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchProgramTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchProgramTblDisp(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSchSpecialTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenCamNetworkTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenCamGroupTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenCamGroupTblDisp(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenCamStep1seqTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenCamStep4seqTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSrvFtpIntCamTbl(ref int value )
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSrvMailToAdrTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenNetPortFwCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenNetPanpAddressTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrAdminTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrAdminCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrUserTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrUserCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrHostTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrHostCamTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenUsrLevelTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int GetLenSRootTbl(ref int value)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// Emptiness checks fit IsEmpty_Idx. Each default returns PROPERTY_FIXED and leaves empty
        /// unassigned, so its value is whatever the caller set before the call.
        /// </summary>
        protected virtual int IsEmptySysDateSummerTimeTblDisp(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyEmeCamRecTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyEveTermTrmTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyEveSiteCamTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyEveCmdCamTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// This one and IsEmptySchCamTbl take two indexes, matching IsEmpty_dIdx. Every other
        /// IsEmpty handler here takes one.
        /// </summary>
        protected virtual int IsEmptySchTimePeriodTblDisp(int index, int index2, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptySchCamTbl(int index, int index2, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptySchSpecialTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyCamNetworkTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyCamStep1seqTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyCamStep4seqTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptySrvMailToAdrTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyNetPortFwCamTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyNetPanpAddressTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyUsrUserTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int IsEmptyUsrHostTbl(int index, ref bool empty)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// Erase handlers fit Erase_Idx. Each default returns PROPERTY_FIXED, and nothing is
        /// removed from any table.
        /// </summary>
        protected virtual int EraseSysDateSummerTimeTblDisp(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseEmeCamRecTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseEveTermTrmTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseEveSiteCamTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseEveCmdCamTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// Two-index erase, matching Erase_dIdx. It pairs with IsEmptySchTimePeriodTblDisp, which
        /// takes the same two indexes.
        /// </summary>
        protected virtual int EraseSchTimePeriodTblDisp(int index, int index2)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseSchCamTbl(int index, int index2)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseSchSpecialTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseCamNetworkTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseCamStep1seqTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseCamStep4seqTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseSrvMailToAdrTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseNetPortFwCamTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseNetPanpAddressTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        protected virtual int EraseUsrUserTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }
        /// <summary>
        /// Last erase handler, for the user host table. Like every default in this section it
        /// returns PROPERTY_FIXED until a derived class overrides it.
        /// </summary>
        protected virtual int EraseUsrHostTbl(int index)
        {
            return (int)(ApiErrorCode.API_ERROR_CODE_PROPERTY_FIXED);
        }

    }
}
