/*
 * Holds what the admin console knows about one detected camera: the code blocks and operation code
 * parsed from a reply packet, plus condition, error, result and HTTPS state that other code reads
 * and sets through properties. The raw-packet constructor hands the packet to CreateCodeBlock and
 * then, only if a block list came back, passes that list and the MAC address to AnalyzeDeviceInfo.
 * Two static tables are shared by every instance: a map from model ID to printed model name, and a
 * list of model names read from the admin console config file. Initialize builds each table only
 * while it is still null, so it must run before either table is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcProtocol
{
    public partial class DetectedDeviceInfoCamera : BootpInfoDevice
    {
        // Model ID
        protected enum CameraModels 
        { 
            /// <summary>
            /// Each value is a model ID. A model's variants sit just above its base value: plus 1
            /// for A, 2 for CE, 3 for C and 4 for CN (BL_C30 is 0x10, BL_C30CN is 0x14). Every
            /// value must stay distinct. Initialize adds each member as a Dictionary key, so a
            /// repeated value would make Add throw, and Initialize would then return false. All the
            /// values shown fit in one byte.
            /// </summary>
            BL_C10       = 0x00,   
            BL_C10A      = 0x01,   
            BL_C10CE     = 0x02,
            BL_C30       = 0x10,
            BL_C30A      = 0x11,
            BL_C30CE     = 0x12,
            BL_C30C      = 0x13,
            BL_C30CN     = 0x14,
            BL_C20       = 0x28,
            BL_C20A      = 0x29,
            BL_C20CE     = 0x2A,
            BL_C1        = 0x80,
            BL_C1A       = 0x81,
            BL_C1CE      = 0x82,
            BL_C1CN      = 0x84,
            BL_C15       = 0xA0,
            BL_C15A      = 0xA1,
            BL_C15CE     = 0xA2,
            BL_C11       = 0xB0,
            BL_C11A      = 0xB1,
            BL_C11CE     = 0xB2,
            BL_C31       = 0xC0,
            BL_C31A      = 0xC1,
            BL_C31CE     = 0xC2,
            BB_HCS301    = 0x18,
            BB_HCS301A   = 0x19,
            BB_HCS301CE  = 0x1A,
            BB_HCM311    = 0x20,
            BB_HCM311A   = 0x21,
            BB_HCM311CE  = 0x22,
            BB_HCM311CN  = 0x24,
            BB_HCM331    = 0x30,
            BB_HCM331A   = 0x31,
            BB_HCM331CE  = 0x32,
            BB_HCM331CN  = 0x34,
            BB_HCE481    = 0x38,
            BB_HCE481A   = 0x39,
            BB_HCE481CE  = 0x3A,
            BB_HCM351    = 0x40,
            BB_HCM351A   = 0x41,
            BB_HCM403    = 0x48,
            BB_HCM403A   = 0x49,
            BB_HCM403CE  = 0x4A,
            BB_HCM371    = 0x50,
            BB_HCM371A   = 0x51,
            BB_HCM381    = 0x60,
            BB_HCM381A   = 0x61,
            BB_HCM381CE  = 0x62,
            BB_HCM381CN  = 0x64,
            BB_HCM110    = 0x70,
            BB_HCM110A   = 0x71,
            BB_HCM110CE  = 0x72,
            BB_HCM100    = 0xE0,
            BB_HCM100A   = 0xE1,
            BB_HCM100CE  = 0xE2,
            /// <summary>
            /// Only the A variant of this model is a member, at 0x09; no member has the value 0x08.
            /// </summary>
            KX_HCM171A   = 0x09,
            KX_HCM280A   = 0x91,
            KX_CM70      = 0xD0,
            KX_CM70A     = 0xD1,
            KX_CM70CE    = 0xD2,
        }

        // Word ID
        // --------------- Mod No 1 Start ---------------
        protected enum WordID { BL_C10       = 10003000,    // BL-C10
                                /// <summary>
                                /// Word IDs run in blocks by series: 10003xxx for BL-C, 10004xxx
                                /// for BB-HC and 10005xxx for KX. Within a block the numbers are
                                /// sequential but do not follow the CameraModels values; for
                                /// example, BL_C30C is 10003018 while its model ID is 0x13. No
                                /// arithmetic links the two enums.
                                /// </summary>
                                BL_C10A      = 10003001,    // BL-C10A
                                BL_C10CE     = 10003002,    // BL-C10CE
                                BL_C30       = 10003003,    // BL-C30
                                BL_C30A      = 10003004,    // BL-C30A
                                BL_C30CE     = 10003005,    // BL-C30CE
                                BL_C1        = 10003006,    // BL-C1
                                BL_C1A       = 10003007,    // BL-C1A
                                BL_C1CE      = 10003008,    // BL-C1CE
                                BL_C15       = 10003009,    // BL-C15
                                BL_C15A      = 10003010,    // BL-C15A
                                BL_C15CE     = 10003011,    // BL-C15CE
                                BL_C11       = 10003012,    // BL-C11
                                BL_C11A      = 10003013,    // BL-C11A
                                BL_C11CE     = 10003014,    // BL-C11CE
                                BL_C31       = 10003015,    // BL-C31
                                BL_C31A      = 10003016,    // BL-C31A
                                BL_C31CE     = 10003017,    // BL-C31CE
                                BL_C30C      = 10003018,    // BL-C30C
                                BL_C30CN     = 10003019,    // BL-C30CN
                                BL_C20       = 10003020,    // BL-C20
                                BL_C20A      = 10003021,    // BL-C20A
                                BL_C20CE     = 10003022,    // BL-C20CE
                                BL_C1CN      = 10003023,    // BL-C1CN

                                BB_HCM311    = 10004000,    // BB-HCM311
                                BB_HCM311A   = 10004001,    // BB-HCM311A
                                BB_HCM311CE  = 10004002,    // BB-HCM311CE
                                BB_HCM331    = 10004003,    // BB-HCM331
                                BB_HCM331A   = 10004004,    // BB-HCM331A
                                BB_HCM331CE  = 10004005,    // BB-HCM331CE
                                BB_HCM351    = 10004006,    // BB-HCM351
                                BB_HCM351A   = 10004007,    // BB-HCM351A
                                BB_HCM371    = 10004008,    // BB-HCM371
                                BB_HCM371A   = 10004009,    // BB-HCM371A
                                BB_HCM381    = 10004010,    // BB-HCM381
                                BB_HCM381A   = 10004011,    // BB-HCM381A
                                BB_HCM381CE  = 10004012,    // BB-HCM381CE
                                BB_HCM110    = 10004013,    // BB-HCM110
                                BB_HCM110A   = 10004014,    // BB-HCM110A
                                BB_HCM110CE  = 10004015,    // BB-HCM110CE
                                BB_HCS301    = 10004016,    // BB-HCS301
                                BB_HCS301A   = 10004017,    // BB-HCS301A
                                BB_HCS301CE  = 10004018,    // BB-HCS301CE
                                BB_HCM311CN  = 10004019,    // BB-HCM311CN
                                BB_HCM331CN  = 10004020,    // BB-HCM331CN
                                BB_HCE481    = 10004021,    // BB-HCE481
                                BB_HCE481A   = 10004022,    // BB-HCE481A
                                BB_HCE481CE  = 10004023,    // BB-HCE481CE
                                BB_HCM403    = 10004024,    // BB-HCM403
                                BB_HCM403A   = 10004025,    // BB-HCM403A
                                BB_HCM403CE  = 10004026,    // BB-HCM403CE
                                BB_HCM381CN  = 10004027,    // BB-HCM381CN
                                BB_HCM100    = 10004028,    // BB-HCM100
                                BB_HCM100A   = 10004029,    // BB-HCM100A
                                BB_HCM100CE  = 10004030,    // BB-HCM100CE

                                KX_HCM280A   = 10005000,    // KX-HCM280A
                                KX_CM70      = 10005001,    // KX-CM70
                                KX_CM70A     = 10005002,    // KX-CM70A
                                KX_CM70CE    = 10005003,    // KX-CM70CE

                                KX_HCM171A   = 10005004     // KX-HCM171A
        }

        /// <summary>
        /// Static map from model ID to printed name, shared by all instances and filled by
        /// Initialize with one entry for each CameraModels member.
        /// </summary>
        private static Dictionary<CameraModels, string> m_wordModelNameTable;
        // --------------- Mod No 1 End ---------------

        // --------------- Mod No 16 Start ---------------
        /// <summary>
        /// Get to xml information from "AdminConsoleConfig.xml", And store out of "AdjustDetectedModelName" in an array.
        /// </summary>
        private static string[] m_adjustDetectedModelNameArry;
        // --------------- Mod No 16 End ---------------

        public enum eCondition
        {
            /// <summary>
            /// Zero, so this is the value m_Condition holds until something assigns it.
            /// </summary>
            None                         = 0x0000,
            NonConnectionLink            = 0x0100,
            SettingStaticeMode           = 0x0300,
            RunningDHCPProtocol          = 0x0401,
            RunningPCSetupProtocol       = 0x0F01,
            CompleteNetworkConfiguration = 0x8D00,
        }

        public enum eErrorInformation
        {
            /// <summary>
            /// Zero, so this is the value m_ErrorInformation holds until something assigns it.
            /// </summary>
            NoError                      = 0x0000,
            InvalidStatusOfPcSetup       = 0x0001,
            RunningFirmwareVersionUp     = 0x0002,
            ConnectionLinkTimeout        = 0x0100,
            NotDetectTheDHCPServer       = 0x8000,
        }

        /// <summary>
        /// Written through ref by CreateCodeBlock in the raw-packet constructor. If that call
        /// leaves it null, AnalyzeDeviceInfo is skipped.
        /// </summary>
        protected ArrayList m_pCodeBlocks;
        /// <summary>
        /// Hands out and replaces the list reference itself, not a copy of its items.
        /// </summary>
        public ArrayList CodeBlocks { get => m_pCodeBlocks; set => m_pCodeBlocks = value; }

        public eCondition Condition { get => m_Condition; set => m_Condition = value; }
        /// <summary>HTTPS 接続の状態</summary>
        public bool HttpsState { get; set; }
        private eCondition m_Condition;
        public eErrorInformation ErrorInformation { get => m_ErrorInformation; set => m_ErrorInformation = value; }
        private eErrorInformation m_ErrorInformation;

        /// <summary>
        /// Written through ref by CreateCodeBlock in the raw-packet constructor.
        /// </summary>
        public ushort OperationCode { get => m_OperationCode; set => m_OperationCode = value; }
        private ushort m_OperationCode;

        public bool RetValue 
        { 
            get => m_RetValue; 
            set => m_RetValue = value; 
        }
        private bool m_RetValue;

        // --------------- Mod No 16 Start ---------------
        /// <summary>
        /// Get was accumulated in the array of "AdjustDetectedModelName" the value of.
        /// </summary>
        public string[] AdjustDetectedModelNameArry { get => m_adjustDetectedModelNameArry; }
        // --------------- Mod No 16 End ---------------

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Copy Constructor
        // Argument:
        //		[in]src			: Object to copy.
        // Return:
        //		none
        //
        public DetectedDeviceInfoCamera( DetectedDeviceInfoCamera src ) : base( src )
        { 
            // ArrayList is a reference type, so the copy and the source share one code-block list,
            // and a change made through either is seen by both. The base copy constructor has
            // already run for the base-class state.
            m_pCodeBlocks = src.m_pCodeBlocks;
            m_OperationCode = src.m_OperationCode;
            m_Condition = src.m_Condition;
            m_ErrorInformation = src.m_ErrorInformation;
            m_RetValue = src.m_RetValue;
            // HttpsState is copied here too, so the copy keeps the source's HTTPS connection flag.
            HttpsState = src.HttpsState;
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Constructor
        // Argument:
        //		[in]pMacAddr    : MAC Address.
        //      [in]pPacketBuf  : Pointer to byte data for reply packet.
        // Return:
        //		none
        //
        unsafe public DetectedDeviceInfoCamera( byte* pMacAddr, byte* pPacketBuf )
        {
            // Both pointers are read during construction, so the memory behind them must stay
            // valid and fixed until the constructor returns. CreateCodeBlock fills the operation
            // code and the block list through ref before the null check below.
            CreateCodeBlock( pPacketBuf, ref m_OperationCode, ref m_pCodeBlocks );
            // A null list means no blocks were produced from the packet, so the device analysis
            // with the MAC address does not run.
            if( null != m_pCodeBlocks )
            {
                AnalyzeDeviceInfo( pMacAddr, m_pCodeBlocks );
            }
        }

        /// <summary>
        /// Leaves every field declared here at its default. DetectedDeviceInfoDecoder builds on
        /// this constructor and then copies values in.
        /// </summary>
        public DetectedDeviceInfoCamera() : base()
        {
        }

        /////////////////////////////////////////////////////////////////////////////
        // Summary:
        //		Initialize internal resources.
        // Argument:
        //		none
        // Return:
        //		bool
        //
        static public bool Initialize()
        {
            // Holds the config text through each step of the cleanup below.
            string szText = null;

            // Any exception from building the table or handling the XML is logged by the catch
            // below and turns into a false return.
            try
            {
                // --------------- Mod No 1 Start ---------------
                if( null == m_wordModelNameTable)
                {
                    // The null check above makes this block run only on the first call that finds
                    // the table missing; later calls keep the existing table.
                    m_wordModelNameTable = new Dictionary<CameraModels, string>();

                    // Each name is the member name with its underscore turned into a hyphen; for
                    // example, BL_C10A becomes "BL-C10A". Add throws on a repeated key, so adding
                    // a member twice would end Initialize with false before the config is read.
                    m_wordModelNameTable.Add( CameraModels.BL_C10,      "BL-C10" );
                    m_wordModelNameTable.Add( CameraModels.BL_C10A,     "BL-C10A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C10CE,    "BL-C10CE" );
                    m_wordModelNameTable.Add( CameraModels.BL_C30,      "BL-C30" );
                    m_wordModelNameTable.Add( CameraModels.BL_C30A,     "BL-C30A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C30CE,    "BL-C30CE" );
                    m_wordModelNameTable.Add( CameraModels.BL_C30C,     "BL-C30C" );
                    m_wordModelNameTable.Add( CameraModels.BL_C30CN,    "BL-C30CN" );
                    m_wordModelNameTable.Add( CameraModels.BL_C20,      "BL-C20" );
                    m_wordModelNameTable.Add( CameraModels.BL_C20A,     "BL-C20A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C20CE,    "BL-C20CE" );
                    m_wordModelNameTable.Add( CameraModels.BL_C1,       "BL-C1" );
                    m_wordModelNameTable.Add( CameraModels.BL_C1A,      "BL-C1A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C1CE,     "BL-C1CE" );
                    m_wordModelNameTable.Add( CameraModels.BL_C1CN,     "BL-C1CN" );
                    m_wordModelNameTable.Add( CameraModels.BL_C15,      "BL-C15" );
                    m_wordModelNameTable.Add( CameraModels.BL_C15A,     "BL-C15A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C15CE,    "BL-C15CE" );
                    m_wordModelNameTable.Add( CameraModels.BL_C11,      "BL-C11" );
                    m_wordModelNameTable.Add( CameraModels.BL_C11A,     "BL-C11A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C11CE,    "BL-C11CE" );
                    m_wordModelNameTable.Add( CameraModels.BL_C31,      "BL-C31" );
                    m_wordModelNameTable.Add( CameraModels.BL_C31A,     "BL-C31A" );
                    m_wordModelNameTable.Add( CameraModels.BL_C31CE,    "BL-C31CE" );

                    m_wordModelNameTable.Add( CameraModels.BB_HCS301,   "BB-HCS301" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCS301A,  "BB-HCS301A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCS301CE, "BB-HCS301CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM311,   "BB-HCM311" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM311A,  "BB-HCM311A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM311CE, "BB-HCM311CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM311CN, "BB-HCM311CN" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM331,   "BB-HCM331" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM331A,  "BB-HCM331A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM331CE, "BB-HCM331CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM331CN, "BB-HCM331CN" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCE481,   "BB-HCE481" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCE481A,  "BB-HCE481A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCE481CE, "BB-HCE481CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM351,   "BB-HCM351" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM351A,  "BB-HCM351A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM403,   "BB-HCM403" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM403A,  "BB-HCM403A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM403CE, "BB-HCM403CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM371,   "BB-HCM371" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM371A,  "BB-HCM371A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM381,   "BB-HCM381" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM381A,  "BB-HCM381A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM381CE, "BB-HCM381CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM381CN, "BB-HCM381CN" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM110,   "BB-HCM110" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM110A,  "BB-HCM110A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM110CE, "BB-HCM110CE" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM100,   "BB-HCM100" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM100A,  "BB-HCM100A" );
                    m_wordModelNameTable.Add( CameraModels.BB_HCM100CE, "BB-HCM100CE" );

                    m_wordModelNameTable.Add( CameraModels.KX_HCM171A,  "KX-HCM171A" );
                    m_wordModelNameTable.Add( CameraModels.KX_HCM280A,  "KX-HCM280A" );
                    m_wordModelNameTable.Add( CameraModels.KX_CM70,     "KX-CM70" );
                    m_wordModelNameTable.Add( CameraModels.KX_CM70A,    "KX-CM70A" );
                    m_wordModelNameTable.Add( CameraModels.KX_CM70CE,   "KX-CM70CE" );
                }
                // --------------- Mod No 1 End ---------------

                // --------------- Mod No 16 Start ---------------
                if( null == m_adjustDetectedModelNameArry )
                {
                    // The XmlDoc is disposed when this block ends, whether by a return or by an
                    // exception.
                    using( XmlDoc xmlDoc = new XmlDoc() )
                    {
                        // --------------- Mod No 52 Start ---------------
                        if( false == xmlDoc.Load( Path.Combine( SharedInstance.DataPath, SharedInstance.FileNameAdminConsoleConfig ) ) )        
                        // --------------- Mod No 52 End ---------------
                        {
                            // When the config cannot be loaded, the name array stays null and
                            // Initialize returns false. A later call retries only this part,
                            // because the model table built above is kept.
                            return( false );
                        }

                        // "IPEasy/AdjustModelName"を検索する。
                        szText = string.Empty; 
                        // szText is reset to empty before the call because it is passed by ref. If
                        // the IPEasy/AdjustModelName node cannot be read, Initialize returns false
                        // and the array stays null.
                        if( false == xmlDoc.GetText( "IPEasy/AdjustModelName", ref szText ) )        
                        {
                            return( false );
                        }


                        // The node text is passed to GetKeywordString with the "Keywords=" key,
                        // and its result is the text cleaned and split below.
                        szText = xmlDoc.GetKeywordString( "Keywords=", szText );

                        // ダブルクォーテーションを削除する。
                        szText = szText.Replace( "\"", string.Empty );

                        // スペースを削除する。
                        szText = szText.Replace( " ", string.Empty );

                        // カンマで区切って、列挙子に格納する。
                        char[] separator = { ',' };
                        // Example: the text "BL-C1", "BL-C10" has its quotes and spaces removed to
                        // give BL-C1,BL-C10, which splits into two names. Spaces inside a name are
                        // removed as well. Empty text gives a one-element array holding an empty
                        // string, and a trailing comma adds an empty last entry.
                        // AdjustDetectedModelNameArry returns this stored array as is, not a copy.
                        m_adjustDetectedModelNameArry = szText.Split( separator );
                    }
                }

                // --------------- Mod No 16 End ---------------
            }

            catch( Exception e )
            {
                // The full exception text goes to the application log. The caller only sees false,
                // and the tables built before the failure are kept.
                SharedInstance.AppLog.Write( e.ToString() );
                return( false );
            }

            // Reached only when both static tables are in place, either built now or found from an
            // earlier call.
            return( true );
        }
    }
}
