/*
 * Holds shared numeric identifiers for the system-administration side: camera and decoder model
 * numbers, country destination kinds and two small option sets. It also defines two delegate types
 * through which callers supply a success test and an error-text lookup for integer return codes.
 * Most members take implicit values, so their numbers depend on declaration order. Several enums
 * add alias names that share a value with an earlier member.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    public enum ModelCamera
    {
        /// <summary>
        /// MC_UNKNOWN sits below the numbered range and is not counted by NoOfCameraModels.
        /// </summary>
        MC_UNKNOWN   = -1,
        /// <summary>
        /// Only this member has an explicit value; each member after it is one more than the one
        /// before, which is how the trailing comments reach 37.
        /// </summary>
        MC_NF28X     = 0,               /* 0 Network Color Camera Lorvolin NF280/NF285  */
        MC_NP24X          ,               /* 1 Network Color Camera LorvoLin NP240/NP244  */
        MC_NP100X          ,               /* 2 Network Pan_Tilt Color Camera Lorvolin NP1004 */
        MC_NS202          ,               /* 3 IP Sprinkler Color Camera Lorvolin NS202  */
        MC_NS202A          ,               /* 4 IP Sprinkler Color Camera Lorvolin NS202A  */
        MC_NW484          ,               /* 5 Network AV Camera Lorvolin NW484  */
        MC_NS950          ,               /* 6 Network Sprinkler Color Camera Lorvolin NS950  */
        MC_NW960          ,               /* 7 Network Sprinkler Color Camera Lorvolin NW960  */
        MC_NF302           ,              /* 8 Network Mini Camera Lorvolin NF302  UK ONLY  */
        MC_NP304           ,               /* 9 Network Pan/Tilt Color Camera Lorvolin NP304  */
        MC_NP502           ,               /* 10 Network Sprinkler Color Camera Lorvolin NP502  */
        MC_NW502S          ,               /* 11 Network Sprinkler Color Camera Lorvolin NW502S  */
        MC_NT304_1         ,               /* 12 Network Pan/Tilt Color Camera Lorvolin NT304-1 */
        MC_NT304_2         ,               /* 13 Network Pan/Tilt Color Camera Lorvolin NT304-2 */
        MC_NT304_3         ,               /* 14 Network Pan/Tilt Color Camera Lorvolin NT304-3 */
        MC_NT304_4         ,               /* 15 Network Pan/Tilt Color Camera Lorvolin NT304-4 */
        MC_NT304           ,               /* 16 Network Pan/Tilt Color Camera Lorvolin NT304  */
        MC_NT314_1          ,              /* 17 Network Pan/Tilt Color Camera Lorvolin NT314-1 */
        MC_NT314_2          ,              /* 18 Network Pan/Tilt Color Camera Lorvolin NT314-2 */
        MC_NT314_3          ,              /* 19 Network Pan/Tilt Color Camera Lorvolin NT314-3 */
        MC_NT314_4          ,              /* 20 Network Pan/Tilt Color Camera Lorvolin NT314-4 */
        MC_NT314          ,                /* 21 Network Pan/Tilt Color Camera Lorvolin NT314  */
        /// <summary>
        /// Members whose trailing note lists a family of models have a value of their own; nothing
        /// in this enum links a family member to the single models it groups.
        /// </summary>
        MC_HCM381          ,               /* 22 Network Half Dome Camera Lorvolin HCM381  */
        MC_HCM3xx          ,               /* 23 Network Pan/Tilt Color Camera Lorvolin HCM3xx family(HCM330,HCM370,HCM380)  */
        MC_HCM580          ,               /* 24 Network Half Dome Camera Lorvolin HCM580  */
        MC_HCM581          ,               /* 25 Network Half Dome Camera Lorvolin HCM581  */
        MC_HCM5xx          ,               /* 26 Network Half Dome Camera Lorvolin HCM5xx family(HCM550,HCM559,HCM580,HCM581,HCM583)  */
        MC_HCM701          ,               /* 27 IP Universal Pan/Tilt Camera Lorvolin HCM701  */
        MC_HCM705          ,               /* 28 IP Universal Pan/Tilt Camera Lorvolin HCM705  */
        MC_HCM715          ,               /* 29 IP Universal Pan/Tilt Camera Lorvolin HCM715  */
        MC_HCM735          ,               /* 30 IP Universal Pan/Tilt Camera Lorvolin HCM735  */
        MC_HCM7xx          ,               /* 31 Network Pan/Tilt Color Camera Lorvolin HCM7xx family(HCM701,HCM705,HCM715,HCM735)  */
        MC_NW100           ,               /* 32 Network 360 degree Panorama Camera Lorvolin NW100  */
        MC_NW210           ,               /* 33 Network 360 dgree Panorama Night View Camera Lorvolin NW210  */
        MC_NP472           ,               /* 34 Network Pan/Title Camera Lorvolin NP472  */
        MC_NS32X          ,                /* 35 Network Pan/Tilt Color Camera Lorvolin NS32X  */
        MC_NW47X          ,                /* 36 IP Panorama Camera Lorvolin NW470,NW471,NW475  */
        MC_HCE481          ,               /* 37 Network Half Dome Camera Lorvolin HCE481 */
        /* NEVER ADD BEFORE HERE */
        /* below target models */
        MC_AXIS241S        ,                 /* W2.4.374 */
        /// <summary>
        /// Counting continues past the marker: the first member after it is 38 and this one is 39.
        /// Inserting, removing or reordering any member above MC_OTHER shifts every number below
        /// it, so an integer saved or sent under the old order would name a different model.
        /// </summary>
        MC_AXIS241Q_1      ,                 /* W2.4.374 */
        MC_AXIS241Q_2      ,                 /* W2.4.374 */
        MC_AXIS241Q_3      ,                 /* W2.4.374 */
        MC_AXIS241Q_4      ,                 /* W2.4.374 */
        MC_AXIS210         ,                 /* W2.4.374 */
        MC_AXIS23XD        ,                 /* W2.4.374 */
        MC_SP302            ,                /* W3.3.80 */
        MC_SP304           ,                 /* W3.3.80 */
        MC_SP305           ,                 /* W3.3.80 */
        MC_SP306           ,                 /* W3.3.80 */
        MC_SF332           ,                 /* W3.3.80 */
        MC_SF334           ,                 /* W3.3.80 */
        MC_SF335           ,                 /* W3.3.80 */
        MC_SF336           ,                 /* W3.3.80 */
        MC_SP102           ,                 /* W3.3.94 */
        MC_SP105           ,                 /* W3.3.94 */
        MC_SC384           ,                 /* W3.3.94 */
        MC_SC385           ,                 /* W3.3.94 */
        MC_SW395           ,                 /* W3.3.94 */
        MC_SW355           ,                 /* W3.3.94 */
        MC_SW352           ,                 /* W3.3.94 */
        MC_SF346           ,                 /* W3.3.94 */
        MC_SF342           ,                 /* W3.3.94 */
        MC_HCM10x          ,                 /* W3.3.94 */
        MC_HCM11x          ,                 /* W3.3.94 */
        MC_HCM33x          ,                 /* W3.3.94 */
        MC_HCM37x          ,                 /* W3.3.94 */
        MC_HCM38x          ,                 /* W3.3.94 */
        MC_HCE48x          ,                 /* W3.3.94 */
        MC_HCM51x          ,                 /* W3.3.94 */
        MC_HCM52x          ,                 /* W3.3.94 */
        MC_HCM53x          ,                 /* W3.3.94 */
        MC_HCM54x          ,                 /* W3.3.94 */
        MC_HCM58x          ,                 /* W3.3.94 */
        MC_C10x            ,                 /* W3.3.94 */
        MC_C11x            ,                 /* W3.3.94 */
        MC_C12x            ,                 /* W3.3.94 */
        MC_C13x            ,                 /* W3.3.94 */
        MC_C14x            ,                 /* W3.3.94 */
        MC_C16x            ,                 /* W3.3.94 */
        MC_C21x            ,                 /* W3.3.94 */
        MC_C23x            ,                 /* W3.3.94 */
        MC_HCS30x          ,                 /* W3.3.94 */
        /// <summary>
        /// The four numbered members and the unsuffixed one after them take consecutive values; the
        /// IPELAN aliases below point at these five, so moving any of them changes what the aliases
        /// mean.
        /// </summary>
        MC_GXE500_1        ,                 /* W3.4.04 */
        MC_GXE500_2        ,                 /* W3.4.04 */
        MC_GXE500_3        ,                 /* W3.4.04 */
        MC_GXE500_4        ,                 /* W3.4.04 */
        MC_GXE500          ,                 /* W3.4.04 */
        /// <summary>
        /// The trailing notes do not affect values; this member simply follows the one above it.
        /// </summary>
        MC_TW310           ,                 /* W3.3.94 */
        MC_SF132           ,                 /* W3.3.94 */
        MC_SF135           ,                 /* W3.3.94 */
        MC_SW152           ,                 /* W3.3.94 */
        MC_SW155           ,                 /* W3.3.94 */
        MC_SW396           ,                 /* W3.3.94 */
        MC_SC386           ,                 /* W3.3.94 */
        MC_SW316L          ,                 /* W3.3.94 */
        MC_SW316           ,                 /* W3.3.94 */
        MC_SW314           ,                 /* W3.3.94 */
        MC_SP508           ,                 /* W3.3.94 */ 
        MC_SP509           ,                 /* W3.3.94 */
        MC_SW558           ,                 /* W3.3.94 */ 
        MC_SW559           ,                 /* W3.3.94 */
        MC_SF548           ,                 /* W3.3.94 */
        MC_SF549           ,                 /* W3.3.94 */
        MC_SF538           ,                 /* W3.3.94 */ 
        MC_SF539           ,                 /* W3.3.94 */
        MC_SW174W          ,                 /* W3.3.94 */
        MC_SW175           ,                 /* W3.3.94 */ 
        MC_SW172           ,                 /* W3.3.94 */
        MC_ST165           ,                 /* W3.3.94 */
        MC_ST162           ,                 /* W3.3.94 */
        MC_VT164W          ,                 /* W3.3.94 */
        MC_VT164           ,                 /* W3.3.94 */
        MC_VP104W          ,                 /* W3.3.94 */ 
        MC_VP104           ,                 /* W3.3.94 */
        MC_VP101           ,                 /* W3.3.94 */
        /// <summary>
        /// This member supplies the value behind the EncoderOLD alias below.
        /// </summary>
        MC_GXE100          ,                 /* W3.3.94 */
        MC_SW458           ,                 /* W3.3.94 */
        MC_SF448           ,                 /* W3.3.94 */
        MC_SF438           ,                 /* W3.3.94 */
        MC_SW598           ,                 /* W3.3.94 */
        MC_SC588           ,                 /* W3.3.94 */
        MC_SW158           ,                 /* W3.3.94 */
        MC_SF138           ,                 /* W3.3.94 */
        MC_SP307           ,                 /* W3.3.94 */
        MC_SF337           ,                 /* W3.4.44 */
        MC_SPN611          ,                 /* W3.4.44 */ 
        MC_SFN611L         ,                 /* W3.4.44 */
        MC_SFR611L         ,                 /* W3.4.44 */ 
        MC_SFV611L         ,                 /* W3.4.44 */
        MC_SPN631          ,                 /* W3.4.44 */
        MC_SFN631L         ,                 /* W3.4.44 */
        MC_SFR631L         ,                 /* W3.4.44 */
        MC_SFV631L         ,                 /* W3.4.44 */
        MC_SFN310          ,                 /* W3.4.44 */
        MC_SFR310          ,                 /* W3.4.44 */ 
        MC_SFV310          ,                 /* W3.4.44 */
        MC_SFN311          ,                 /* W3.4.44 */ 
        MC_SFN311L         ,                 /* W3.4.48 */
        MC_SFR311          ,                 /* W3.4.44 */
        MC_SFV311          ,                 /* W3.4.44 */
        MC_SPN310          ,                 /* W3.4.44 */
        MC_SPN311          ,                 /* W3.4.44 */ 
        MC_SPN531          ,                 /* W3.4.44 */
        MC_SPW531L         ,                 /* W3.4.44 */
        MC_SPW631L         ,                 /* W3.4.44 */
        MC_SMR10           ,                 /* W3.4.44 */
        MC_SFN480          ,                 /* W3.4.44 */ 
        MC_SFV481          ,                 /* W3.4.44 */ 
        /// <summary>
        /// From here on members carry no trailing note, but they still take consecutive values.
        /// </summary>
        MC_SPW311L         ,
        MC_SPW310          ,
        MC_SPW611          ,
        MC_SPW611L         ,
        MC_SPW533L         ,
        MC_SPW313L         ,
        MC_SPN533L         ,
        MC_SPN313L         ,
        MC_SPN533          ,
        MC_SPN313          ,
        MC_SFV533L         ,
        MC_SFV313L         ,
        MC_SFN533L         ,
        MC_SFN313L         ,
        MC_SFN533          ,
        MC_SFN532          ,
        MC_SFN313          ,
        MC_SFV531          ,
        MC_SFN531          ,
        MC_SFR531          ,
        MC_SFV781L         ,
        MC_SPV781L         ,
        MC_SC387           ,
        MC_SW397           ,
        MC_SW374           ,
        MC_SC364           ,
        MC_P24             ,
        MC_P25             ,
        MC_P3360OD         ,
        MC_P240            ,
        MC_SC382           ,
        MC_SC384B          ,
        MC_SFV310A         ,
        MC_SFR310A         ,
        MC_SFN310A         ,
        MC_SPN310A         ,
        MC_SFV311A         ,
        MC_SFR311A         ,
        MC_SFN311A         ,
        MC_SPN311A         ,
        MC_SPW311AL        ,
        MC_SPW312L         ,
        MC_SPN531A         ,
        MC_SPW531AL        ,
        MC_SPW532L         ,
        MC_SD202           ,
        MC_SC588A          ,
        MC_SC387A          ,
        MC_SW397B          ,
        MC_SW397N          ,
        MC_SW598A          ,
        MC_SBV111          ,
        MC_SBV131          ,
        MC_SW115           ,
        MC_SP104W          ,
        MC_SFN110          ,
        MC_SFV110          ,
        MC_SFN130          ,
        MC_SFV130          ,
        MC_SUD638          ,

        /// <summary>
        /// MC_OTHER is the last counted member, so a model added to this list belongs above it to
        /// keep NoOfCameraModels a count of members from 0.
        /// </summary>
        MC_OTHER           ,
        /// <summary>
        /// NoOfCameraModels is one more than MC_OTHER, the number of members from MC_NF28X to
        /// MC_OTHER inclusive; a loop from 0 to NoOfCameraModels - 1 visits every counted model but
        /// not MC_UNKNOWN, GP8 or GP9.
        /// </summary>
        NoOfCameraModels  = MC_OTHER + 1 ,

        /* エンコーダー機種の別名（SADeviceProperty.IsEncoderModel の一覧） */
        EncoderOLD         = MC_GXE100,
        /// <summary>
        /// Each alias shares its value with the member it names, so Enum.ToString or Enum.GetName
        /// on that value may return either name, and a switch cannot list an alias and its member
        /// as separate cases.
        /// </summary>
        IPELAN             = MC_GXE500,
        IPELAN2            = MC_GXE500_1,
        IPELAN3            = MC_GXE500_2,
        IPELAN4            = MC_GXE500_3,
        IPELAN5            = MC_GXE500_4,
        /* 機種表にないエンコーダー */
        GP8                = NoOfCameraModels + 1,
        GP9                = NoOfCameraModels + 2,
    };
    public enum ModelDecoder
    {
        /// <summary>
        /// Unknown is -1 and GXD400 is 0, so NoOfDecoderModels equals 1, the number of decoder
        /// models.
        /// </summary>
        Unknown = -1,
        GXD400,
        NoOfDecoderModels
    };

    //========================================================
    // 返却値をEvaluateCert メソッドへのパラメータに使用する場合
    // にboolに変換する正常終了判定関数を外部からセットしたものを
    // キャストするデリゲートの定義
    //--------------------------------------------------------
    // arguments:
    //   nRetCode: Errorコード値
    // return:
    //   正常終了を表すならばtrue
    //--------------------------------------------------------
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public delegate bool DelegateIsSuccess (int nRetCode);

    //========================================================
    // 鍵ファイルのエラーコードを文字列に変更するための
    // 外部からセットする関数へのデリゲートの定義
    //--------------------------------------------------------
    // 引数：nRetCode          エラーリターンコード
    // 戻り値：文字列
    //--------------------------------------------------------
    public delegate string DelegateChangeErrText(int nRetCode);



    //============================================================
    // 国の仕向け種別ID
    //------------------------------------------------------------
    public enum CountryDestinationTypes
    {
        /// <summary>
        /// P, G, J and CH take 0 to 3 in order; the aliases below reuse those values.
        /// </summary>
        P,
        G,
        J ,
        CH,
        // NV エディタ（067）が読む名前：上の 4 つの別名と、台湾・ロシア向け
        JAPAN = J,
        PAL = P,
        NTSC = G,
        CHINA = CH,
        /// <summary>
        /// TW is written as the literal 4, the value after CH, rather than derived from CH; a
        /// member inserted after CH would also take 4 and collide with TW.
        /// </summary>
        TW = 4,
        RussiaOnly = 5,
        // PropEditor's HD600 event pages name the domestic (Japan) destination so
        Japan = J,
        Domestic = J,
        Ta = J,
    }

    //============================================================
    // IPEasy 認証の有効期間
    //------------------------------------------------------------
	public enum IPEasyValidTime
	{
		/// <summary>
		/// IPEVT20Minutes is 0 and IPEVTUnlimited is 1, so a zero-initialised field of this type
		/// means the 20-minute option.
		/// </summary>
		IPEVT20Minutes,
		IPEVTUnlimited,
	}

    //============================================================
    // デコーダー Jpeg 静止画撮影モード
    //------------------------------------------------------------
   	public enum JpegImageCaptureMode
    {
	    /// <summary>
	    /// MegaPixel_1_3M is 0, which makes it the default for a field of this type; MegaPixel_3M
	    /// is 1.
	    /// </summary>
	    MegaPixel_1_3M,
	    MegaPixel_3M,
    }
}
