using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using RegistryKey = Microsoft.Win32.RegistryKey;
using System.IO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        public enum Category
        {
            None = 0,
            Retail = 1,
            Demo = 2,
            OnlyForASR500 = 3,
            LITE = 4,
            CAL = 5,            //キャリブレーション用製品
            Reference = 6,

            // Names the setup application (011) uses.
            Permanent = Retail, SpecialOffer = OnlyForASR500,
        }

        public enum DemoModelCodeCommon
        {
            ASM200 = 4097,                      //ASM200    &H1001
            ASM20 = 8193,                       //ASM20     &H2001
            ASM300 = 4098,                      //ASM300    &H1002
            ASM30 = 8194,                       //ASM30     &H2002
            ASE202 = 12290,                     //ASE202    &H3002
            ASE203 = 12291,                     //ASE203    &H3003
            ASE204 = 12292,                     //ASE204    &H3004
            ASE205 = 12293,                     //ASE205    &H3005
            HEATMAP = 16385,                    //HEATMAP   &H4001
            ASE232 = 16386,                     //ASE232    &H4002
            ASE250 = 16464,                     //ASE250    &H4050
            ASE251 = 16465,                     //ASE251    &H4051
            MIKAMI = 36865,                     //MIKAMI    &H9001
            ASE333W = 0x461,                    //ASE333W   &H461
            ASE231 = 36873,                     //ASE231

            // Name the setup application (011) uses.
            HeatMap = HEATMAP,
            // Name the console's version window (017) shows as HEATMAP.
            Demo = HEATMAP,
        }
        public enum RetailModelCodeJapan
        {
            DG_ASM200 = 513,  //DG-ASM200   &H201
            DG_ASM20 = 529,   //DG-ASM20    &H211
            DG_ASE202 = 785,  //DG-ASE202   &H311
            DG_ASE203 = 801,  //DG-ASE203   &H321
            DG_ASE204 = 817,  //DG-ASE204   &H331
            DG_ASE250 = 1042, //DG-ASE250   &H412

            // Name the setup application (011) uses; no fisheye option code is known here.
            FishEye = -1,
        }
        public enum RetailModelCodeAmerica
        {
            WV_ASM200P = 514, //WV-ASM200P  &H202
            WV_ASM300R = 563, //WV-ASM300R  &H233
            WV_ASE202P = 786, //WV-ASE202P  &H312
            WV_ASE203P = 802, //WV-ASE203P  &H322
            WV_ASE204P = 818  //WV-ASE204P  &H332
        }
        public enum RetailModelCodeAmericaWeb
        {
            WV_ASM200PW = 517,//WV-ASM200PW &H205
            WV_ASM300W = 564, //WV-ASM300W  &H234
            WV_ASE202PW = 789,//WV-ASE202PW &H315
            WV_ASE203PW = 805,//WV-ASE203PW &H325
            WV_ASE204PW = 821,//WV-ASE204PW &H335
            WV_ASM30W = 566   //WV-ASM30W   &H236
        }
        public enum RetailModelCodeEurope
        {
            WV_ASM200E = 515, //WV-ASM200E  &H203
            WV_ASE202E = 787, //WV-ASE202E  &H313
            WV_ASE203E = 803, //WV-ASE203E  &H323
            WV_ASE204E = 819  //WV-ASE204E  &H333
        }
        public enum RetailModelCodeChina
        {
            WV_ASM200CH = 516,    //WV-ASM200CH &H204
            WV_ASM300CH = 562,    //WV-ASM300CH &H232
            WV_ASM201CH = 658,    //WV-ASM201CH &H292
            WV_ASE202CH = 788,    //WV-ASE202CH &H314
            WV_ASE203CH = 804,    //WV-ASE203CH &H324
            WV_ASE204CH = 820,    //WV-ASE204CH &H334
            WV_ASE205CH = 834,    //WV-ASE205CH &H342
            WV_HEATMAPCH = 1030,  //WV-HEATMAPCH&H406
            // Code not known here: negative, so no installed model code (4 hex digits) matches it.
            WV_ASM300UGCH = -1,

            // Names the setup application (011) uses; no fisheye option code is known here.
            HeatMap = WV_HEATMAPCH, Asm201 = WV_ASM201CH, FishEye = -2,
            // Names the console's version window (017) shows as ASM201 and HEATMAP.
            Retail = WV_ASM201CH, HealthCare = WV_HEATMAPCH,
        }
        public enum RetailModelCodeGlobal
        {
            WV_ASM200 = 518,      //WV-ASM200   &H206
            WV_ASM300 = 561,      //WV-ASM300   &H231
            WV_ASM300UG = 577,    //WV-ASM300UG &H241
            WV_ASM300UGW = 578,   //WV-ASM300UGW&H242
            WV_ASM300UX = 593,    //WV-ASM300UX &H251
            WV_ASM300WUX = 594,   //WV-ASM300WUX&H252
            WV_ASM30UX = 595,     //WV-ASM30UX  &H253
            WV_ASM30WUX = 596,    //WV-ASM30WUX &H254
            WV_ASM300LITE = 1032, //WV-ASM300   &H408
            WV_ASM300CAL = 5458,  //WV-ASM300   &H1552
            WV_ASM20 = 530,       //WV-ASM20    &H212
            WV_ASM30 = 565,       //WV-ASM30    &H235
            WV_ASM201 = 657,      //WV-ASM201   &H291
            WV_ASM300REFERENCE = 36866, //WV-ASM300REFERENCE &H9002
            WV_ASM30REFERENCE = 36867,  //WV-ASM30REFERENCE  &H9003
            WV_ASE202 = 790,      //WV-ASE202   &H316
            WV_ASE202WUX = 791,   //WV-ASE202WUX&H317
            WV_ASE203WUX = 792,   //WV-ASE203WUX&H318
            WV_ASE203 = 806,      //WV-ASE203   &H326
            WV_ASE203JW = 807,    //WV-ASE203JW &H327
            WV_ASE204 = 822,      //WV-ASE204   &H336
            WV_ASE205 = 833,      //WV-ASE205   &H341
            WV_ASE205W = 835,     //WV-ASE205W  &H343
            WV_ASE205JW = 836,    //WV-ASE205JW &H344
            WV_ASE205WUX = 837,   //WV-ASE205WUX&H345
            WV_ASE306 = 849,      //WV-ASE306   &H351
            WV_ASE306W = 850,     //WV-ASE306W  &H352
            WV_ASE307 = 851,      //WV-ASE307   &H353
            WV_ASE307WUX = 852,   //WV-ASE307WUX&H354
            WV_ASE333W = 853,     //WV-ASE333W  &H355
            WV_ASE333WUX = 855,    //WV-ASE333WUX&H357
            WV_HEATMAP = 1029,    //WV-HEATMAP  &H405
            WV_GXD300 = 1033,     //WV-GXD300   &H409
            WV_ASE251W = 1043,    //WV-ASE251W  &H413
            WV_ASE231 = 1057,      //WV-ASE231   &H421
            WV_ASE231W = 1058,   //WV-ASE231W   &H422
            WV_ASE232W = 1059,

            // Names the setup application (011) uses; no video server option code is known here.
            HeatMap = WV_HEATMAP, Asm201 = WV_ASM201, ViServer = -1,
            // Names the console's version window (017) shows as ASM201 and HEATMAP.
            Retail = WV_ASM201, HealthCare = WV_HEATMAP,
        }
        /// <summary>
        /// 本体製品の機種コード（GetMainInfoFromModelCode が判定する）。Members that stand in the
        /// regional tables take their codes from there. Codes not known here are negative, so no
        /// registration number (4 hex digits of model code) maps to them.
        /// </summary>
        public enum RetailModelCode
        {
            DG_ASM200 = RetailModelCodeJapan.DG_ASM200,
            DG_ASM20 = RetailModelCodeJapan.DG_ASM20,
            WV_ASM200 = RetailModelCodeGlobal.WV_ASM200,
            WV_ASM300 = RetailModelCodeGlobal.WV_ASM300,
            WV_ASM300UG = RetailModelCodeGlobal.WV_ASM300UG,
            WV_ASM300UGW = RetailModelCodeGlobal.WV_ASM300UGW,
            WV_ASM300UX = RetailModelCodeGlobal.WV_ASM300UX,
            WV_ASM300WUX = RetailModelCodeGlobal.WV_ASM300WUX,
            WV_ASM300REFERENCE = RetailModelCodeGlobal.WV_ASM300REFERENCE,
            WV_ASM30REFERENCE = RetailModelCodeGlobal.WV_ASM30REFERENCE,
            WV_ASM201 = RetailModelCodeGlobal.WV_ASM201,
            WV_ASM20 = RetailModelCodeGlobal.WV_ASM20,
            WV_ASM30 = RetailModelCodeGlobal.WV_ASM30,
            WV_ASM30UX = RetailModelCodeGlobal.WV_ASM30UX,
            WV_ASM30WUX = RetailModelCodeGlobal.WV_ASM30WUX,
            WV_ASM300LITE = RetailModelCodeGlobal.WV_ASM300LITE,
            WV_ASM200R = RetailModelCodeAmerica.WV_ASM200P,
            WV_ASM300R = RetailModelCodeAmerica.WV_ASM300R,
            WV_ASM200W = RetailModelCodeAmericaWeb.WV_ASM200PW,
            WV_ASM300W = RetailModelCodeAmericaWeb.WV_ASM300W,
            WV_ASM30W = RetailModelCodeAmericaWeb.WV_ASM30W,
            WV_ASM200E = RetailModelCodeEurope.WV_ASM200E,
            WV_ASM200CH = RetailModelCodeChina.WV_ASM200CH,
            WV_ASM300CH = RetailModelCodeChina.WV_ASM300CH,
            WV_ASM201CH = RetailModelCodeChina.WV_ASM201CH,
            WV_ASM300WJNXC05W = -1,
            NX_ASC13 = -2,
            NX_ASC14 = -3,
            NX_ASC21 = -4,
            NX_ASC23 = -5,
        }
        /// <summary>
        /// 体験版・リファレンス・オプションの機種コード（登録番号の 8,3,9,2 桁目、例 "002000001000" → 0x1002）。
        /// Codes not known here are negative, so no registration number maps to them.
        /// </summary>
        public enum ModelCode
        {
            FD_ASM200 = DemoModelCodeCommon.ASM200,
            FD_ASM200V2 = DemoModelCodeCommon.ASM20,
            FD_ASM300 = DemoModelCodeCommon.ASM300,
            FD_ASM300V2 = DemoModelCodeCommon.ASM30,
            RETAIL_ASM300_REFERENCE = RetailModelCodeGlobal.WV_ASM300REFERENCE,
            RETAIL_ASM300V2_REFERENCE = RetailModelCodeGlobal.WV_ASM30REFERENCE,
            DEMO_EKAC300A = DemoModelCodeCommon.ASE202,
            DEMO_EKAC300B = DemoModelCodeCommon.ASE203,
            DEMO_EKAC300C = DemoModelCodeCommon.ASE204,
            DEMO_EKAC300D = DemoModelCodeCommon.ASE205,
            DEMO_EKAC200 = DemoModelCodeCommon.ASE250,
            DEMO_EKAC200WRITE = DemoModelCodeCommon.ASE251,
            DEMO_EKACZentelix = DemoModelCodeCommon.MIKAMI,
            DEMO_FACESEARCH = DemoModelCodeCommon.ASE231,
            HEATMAP = DemoModelCodeCommon.HEATMAP,
            POS_ANALYSIS = DemoModelCodeCommon.ASE232,
            EKAC200A_MMC = -1,
            EKAC200G_MMC = -2,
            EKAC200A_MMC_L = -3,
            EKAC200G_MMC_L = -4,
        }
        public enum SoftCategory
        {
            None = 0,
            Asm200 = 1,
            Asm20 = 2,
            Asm300 = 3,
            Asm30 = 4,
            Asm300CH = 5,

            // Names the setup application (011) uses for the installed software (model codes
            // 0x211/0x212: the reduced product).
            PC = Asm300, MAC = Asm30,
            // Names the console (017) uses: 0x235/0x2002 (ASM30 models) are the reduced product.
            ASM300 = Asm300, ASM300Ch = Asm300CH, NetPhoto = Asm30,
        }
        public enum Destinations
        {
            None = -1,
            Japan = 0,
            America = 1,
            Europe = 2,
            China = 3,
            AmericaWeb = 4,
            Dummy = 5,
            Global = 6,
            // Names the model-code tables use for the same destinations.
            DG = Japan,
            US = America,
            Us = America,
            Germany = Europe,
            CH = China,
        }
        /// <summary>
        /// 仕向先（インストール情報の DestinationsCode、コンソール 017 の名称）。Destinations no
        /// installation of this edition has are negative.
        /// </summary>
        public enum SoftDestinationsCode
        {
            Japan = Destinations.Japan,
            China = Destinations.China,
            NorthAmerica = Destinations.America,
            Taiwan = -2,
            CiscoTaiwan = -3,

        }
        public enum RegistrationExistence
        {
            None = 0,
            Registed = 1,

            // Names the setup application (011) uses.
            Exist = Registed, Invalid = None,
        }
        public enum RegistSetting
        {
            MainRetail = 0,
            MainDemo = 1,
            OptionRetail = 2,
            OptionDemo = 3,
            OptionNum = 4,
            StartDate = 5,
            SetupKey = 6
        }
        public enum CombinationType
        {
            OK = 0,
            PERIOD300 = 1,
            PERIOD200 = 2,
            PERIOD200_DEMO = 3,
            ERR = 4,
            PERIOD300_DEMO_TO_LITE = 5,
            PERIOD300_LITE = 6,
            PERIOD300_DEMO_TO_CAL = 7,
            PERIOD300_CAL = 8
        }
        public enum OptionFunction
        {
            None = 0,
            MapMultiMonitor = 1,
            MultiPicture = 2,
            ChannelUp = 3,
            GXD400Control = 4,
            Reporting = 5,
            Mikami = 6,
            FishEye = 7,
            FaceSearch = 8,
            VisibilityEnhancement = 9,
            Heatmap = 10,
            Pos = 11,
            PcMor = 12,
            ViServer = 13,
            Reporting2 = 14,
            GXD300Control = 15,
            ExternalConnection = 16,
            Plugin = 17,

            // Other spelling used by the callers (053 ReportTypeManager): the face matching server option.
            OP_FM300EXT = FaceSearch,
            // Other spellings the camera plug-ins (022, 057) use for the swivel (Mikami) option.
            MikamiNetworkProduct = Mikami, IntegralSwivel = Mikami, Swivel = Mikami, PELCO = Mikami, PTZ = Mikami, MIKAMI_CTRL = Mikami,

            // Names the setup application (011) uses for the same options.
            FACEMATCHING = FaceSearch, POS = Pos, PCMOR = PcMor, PCMonitorOwatch = PcMor, PCCONTROLLER = PcMor,
            Panorama = FishEye, Multi = MultiPicture, MONITORING = MapMultiMonitor, SEQUENCE = MapMultiMonitor,
            VideoInsightIP = ViServer, VideoInsightLinkage = ViServer, ZentelixSetEquipment = Mikami,
            // The VI server option as the VI plug-in (070) names it.
            VI2307 = ViServer,
            // Options the setup application names that no licence key of this edition carries, so
            // they are never in OptionList.
            CameraControl = -1, AudioOut = -2, HighSpeed = -3, FUNC_SINGLE = -4, SERVER = -5,
            ALARM_INFO_SERVER_SERVICE = -6, Option64 = -7, VipAlarmOption = -8, System = -9,
            AccountDefine = -10, EnhancesTheSecurityOfArCs = -11, HIGHEND_HIGHSPERTPIX_OPTION = -12,
            SoftWareController = -13,
            // The face matching option as the live monitors (008, 016) and 017, 036 name it.
            FaceMatching = FaceSearch,
            // Options the live monitor (008) requires (DIGITAL: any live monitor; MOREWINDOW:
            // displays 1-3; USER_GROUPING: per-user monitor limits) that no key of this edition carries.
            DIGITAL = -14, MOREWINDOW = -15, USER_GROUPING = -16,
            // 057: the swivel connection is the swivel (Mikami) option; the FBW SG unit, the power
            // AD PTZ controller and the RS485 link are options no key of this edition carries.
            OP_SWIVEL_CONNECT = Mikami, FBW_SG = -17, POWER_AD_PTZ_CONTROLLER = -18, RS485 = -19,
            // Names the console (017) uses for the same options: the video server (VI, AsmVi), the
            // fish-eye correction, the multi-monitor map, the split screen, POS (and its alarm
            // linkage), face matching (recognition, its alert and the face server ASF900 "SF") and
            // the external recorder/viewer connection.
            VI = ViServer, AsmVi = ViServer, FishEyeCorrection = FishEye, MultiMonitor = MapMultiMonitor,
            FUNC_MULTIMONITOR = MapMultiMonitor, MultiSplit = MultiPicture, POSFunction = Pos,
            POSAlertLinkageFunction = Pos, FACE_REC = FaceSearch, OP_FaceMatchingAlert = FaceSearch,
            SF = FaceSearch, EX_RECODER = ExternalConnection, EX_VIEWER = ExternalConnection,
            // Options the console (017) names that no licence key of this edition carries.
            Asm64 = -20, ASx_PLUS_E500_SEQUENCE = -21, ASM_E100_M = -22, ASM_RAPID = -23, AreaFunction = -24,
            Base = -25, CIMConnection = -26, C_And_E_And_L = -27, E_And_L = -28, DECsSynchronization = -29,
            FUNC_LIVE = -30, FunctionAIF = -31, FunctionASE = -32, G729Accelerator = -33, GLOBAL = -34,
            LiveMonitoringRecord = -35, MORPOS = -36, Matrix = -37, MoreSixteen = -38,
            MultiWidthSplitSwitch = -39, ProtectCentralMonitoring = -40, StarterAlarm = -41, SubScreen = -42,
            UnlimitedLauncher = -43, VGAModel = -44, VISION_AI_ASM_FACEDETECTING = -45, Video25 = -46,
            ViewerSoft = -47,
            // The setting library (051) names the VI server option for its VI API log-on, and options
            // no licence key of this edition carries.
            USE_VIAPI = ViServer,
            // The equipment registration (051 EquipmentSettingData) stores the PC-MOR settings of ND400/NX400 under the TA option.
            TA = PcMor,
            OEM_SONY = -201, Operation_Monitor = -202, F16Option = -203, PanacastService = -204,
            VideoWall = -205, UserManage = -206, HardwareKeyFiverHand = -207, Event = -208,
            EightyFiveOver = -209, AutomaticMonitoringCheck = -210, AlarmListPlay = -211,
            AccessControl = -212, ASMD_WATSON = -213,
            // Names the LiveMonitorIP viewer (016) uses: the sequence (as 011 names it), face matching,
            // the PC-MOR option, the VI server for several IP connections, the split screens above 16
            // (017 MoreSixteen) and face detection (017 VISION_AI_ASM_FACEDETECTING); and options no
            // licence key of this edition carries.
            FUNCTION_SEQUENCE = MapMultiMonitor, FACEMATCH = FaceSearch, FaceMatch = FaceSearch, FaceOperation = FaceSearch,
            pcMOR = PcMor, MultiIpConnectVIOption = ViServer, AlphaOption = MoreSixteen,
            FaceDetectServer = VISION_AI_ASM_FACEDETECTING, FaceDetection = VISION_AI_ASM_FACEDETECTING,
            Face_Detect = VISION_AI_ASM_FACEDETECTING, FUNCTION_FACE_DETECT = VISION_AI_ASM_FACEDETECTING,
            PTZ_ASR500 = -214, ELEVATOR_SEARCH = -215, GroupLive = -216, AnalyticsVidonDetection = -217,
            ExpFacerecogOption = FaceSearch, faceMatching = FaceSearch,
            // The option 017's device list offers the "VI" catalog under (as OptionFunction.VI elsewhere).
            AP_In = ViServer,
            // The console's (017) operation controllers: the PC-MOR and the (HD) visibility enhancement options.
            PcMOR = PcMor, HDVisibilityEnhancement = VisibilityEnhancement,
            // The console's (017) expiry timer: the WCU option no licence key of this edition carries.
            WCU = -218,
            // The console's (017) live view: more than 16 screens (four viewer processes from 25 up).
            MultiDisplay = MoreSixteen,
            // The console's (017) user level resources: per-user monitor limits (as 008's USER_GROUPING) and the 25-64 screen layouts.
            MULTIMONITOR1 = USER_GROUPING, MULTIMONITOR2 = MoreSixteen,
            // The console's (017) event search shows its map tree with the multi-monitor map option.
            Map = MapMultiMonitor,
            // The equipment catalog list check (051): the VI server option for its VI API fallbacks; the option
            // that lets a free (category 3) key register devices, only ASF900 ones (XP, AS_973, ASF900 in its
            // editions of that check), and the mobile and encrypted-transmission options, which no licence
            // key of this edition carries.
            VISION = ViServer, VIP60_2_12_Interface = ViServer, VISERVER = ViServer,
            ASF900 = -221, XP = ASF900, AS_973 = ASF900, Mobile = -219, EncryptedTransmission = -220,
            // The console's (017) operation tab: the visibility enhancement (image quality), face
            // recognition, the heat map, the PC-MOR area edit and per-user monitor limits; and options no
            // licence key of this edition carries (decoder, manual alarm, ONVIF microphone, RCD, speaker,
            // colour enhancement).
            Enhancement = VisibilityEnhancement, Visibilityenhancement = VisibilityEnhancement, Visibility_Enhancement = VisibilityEnhancement,
            Image_enhancement = VisibilityEnhancement, ImageQuality = VisibilityEnhancement, ASM300ENH_L = VisibilityEnhancement,
            FaceRecognition = FaceSearch, HeatMap = Heatmap, MORRECTEDIT = PcMor, UserMaxMonitor = USER_GROUPING,
            Decoder = -231, ManualAlarm = -232, ONVIF_MIC = -233, RCD = -234, Speaker = -235, COLOR_ENHANCEMENT_FUNCTION_OPTION = -236,
            // The console's (017) controllers: face matching.
            FACE_MATCHING = FaceSearch,
            // Options the console's (017) controllers name that no licence key of this edition carries: the PC
            // multi-monitor, system limit, E1, CU-950 linked keystroke and PC-MOR metadata extraction.
            PCMultiMonitor = -241, SystemLimitOperation = -242, E1 = -243, CU950_LINI_KEYSTROKE = -244, Metadata_Extraction_PC_MOR = -245,
            // The console's (017) device registration writes the PC-MOR conversion settings under this option.
            AAC = PcMor,
            // The console's (017) alarm controls: the PC-MOR of the live view, and options no licence key of this
            // edition carries (monitoring support, super-low bit rate).
            VmonitorPcMor = PcMor, MonitoringSupport = -251, SuperLowBitRate = -252,
            // The console's (017) report entry form: the motion-line analysis (AVMD frame, trace line) option,
            // which no licence key of this edition carries.
            AsDataControl = -261,
            // The main operation application's (009) names, by what each check gates: the visibility
            // enhancement (its enhancement menu and buttons, their text, the resend after a stream change),
            // the split screens above 16 (groups, sequences, 25-64 screen layouts), the video server (VI
            // equipment in the trees, map and searches), the fish-eye, face matching, PC-MOR, POS, the map,
            // the CU-950 controller start (as the console's copy), and the two options the live frame reset
            // needs (multi monitor and the screens above 16).
            CropEnhance = VisibilityEnhancement, CroppingEnhancement = VisibilityEnhancement, DIGITAL_PTZ = VisibilityEnhancement,
            DialogueAssist = VisibilityEnhancement, EMModule = VisibilityEnhancement, ENHANCEMENT = VisibilityEnhancement,
            EV = VisibilityEnhancement, EdgeRecordingVisibilityEnhancement = VisibilityEnhancement, Enhance = VisibilityEnhancement,
            EnhancedReproduction = VisibilityEnhancement, EnhancementMapping = VisibilityEnhancement, FaceRecognitionFunction = VisibilityEnhancement,
            FourK = VisibilityEnhancement, FullScreen = VisibilityEnhancement, Imagant2 = VisibilityEnhancement,
            ImageEnhancement = VisibilityEnhancement, ImageProcessing = VisibilityEnhancement, ImageQualityImprovement = VisibilityEnhancement,
            MFP = VisibilityEnhancement, MagnifyAbsorb = VisibilityEnhancement, MeetMediaENHANCE = VisibilityEnhancement,
            Visibility = VisibilityEnhancement, VisibilityEnhancementMode = VisibilityEnhancement, VisivilityEnhance = VisibilityEnhancement,
            VisualIpmix = VisibilityEnhancement,
            A500EXDIV = MoreSixteen, ExpansionipmixI = MoreSixteen, HIGHER_SCREEN_COUNT = MoreSixteen, MULTIPLE_MONI = MoreSixteen,
            OverSixteen = MoreSixteen, OverSixteenScreen = MoreSixteen, SCREEN_25_49 = MoreSixteen, VIEW_16CH = MoreSixteen, Web_Viewer = MoreSixteen,
            Analysys = ViServer, Cu950Video = ViServer, DynamicResolution = ViServer, IPCAMSC = ViServer, VIAPI = ViServer,
            VIP = ViServer, VIRTUAL_AREA = ViServer, ValueImage = ViServer, VideoInput = ViServer,
            AreaFisheye360bultinDewarp = FishEye, FourVga = FishEye,
            AI = FaceSearch, FaceFrame = FaceSearch, P2PPLUS_200 = FaceSearch,
            PcDirectEx = PcMor, PcMonitor = PcMor, AEPosSearch = Pos, MAP = MapMultiMonitor,
            CuController = CU950_LINI_KEYSTROKE, OptCU950 = CU950_LINI_KEYSTROKE,
            MultiMonitorExtension = MapMultiMonitor, OP1_LICENSE = MapMultiMonitor, LIVEREFRESH = MapMultiMonitor,
            ScreenExtension = MoreSixteen, Giga = MoreSixteen, LIVE = MoreSixteen,
            // Options 009 names that no licence key of this edition carries: the alarm snapshot windows, the
            // presenter (live logic correction) equipment, photo print, the bitmap still picture, the
            // timeline window, the image trimming equipment, the ASR500 remote.
            AlarmImage = -271, OptionStatus1_LicenceKey = AlarmImage, LIVE_LOGICAL_CORRECTION = -272, PhotoPrint = -273,
            PlaybackStillPictureBmp = -274, SimpleImageSave = PlaybackStillPictureBmp, TimeLine = -275, Trimming = -276, AsRemote = -277,
            // MainForm's (009) image quality improvement (画質改善) after the full-screen view: the enhancement.
            M0845 = VisibilityEnhancement,
        }
        /// <summary>The main licence categories as the equipment catalog list check (051) names them: its
        /// option-only key is the category-3 one its other editions test by number.</summary>
        public static class LicenseCategory
        {
            public const int OPTION = (int)Category.OnlyForASR500;
        }
        /// <summary>Category of a registered option key: 2 = temporary (with a period that expires), as the main application checks it.</summary>
        public enum OptionGategory
        {
            Temp = 2,
        }

        public enum LicenseStatus
        {
            BackupAllowed = 0,
            RecoveryAllowed = 1,
            None = 2
        }
        public enum ReloadMethod
        {
            Add = 0,
            Reload = 1
        }

        //ライセンスバックアップ
        public void WriteBackupLicenseInfo()
        {
            // Builds the backup as nested tag-length-value records: outer tag 0x20 wraps a body of
            // 0x41 (tool id), 0x42 (no-path set) and 0x43 (day-path set); the reader in
            // GetBytesData depends on this exact order and framing.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteBackupLicenseInfo() START");
            List<byte> allBytes = new List<byte>();
            allBytes.Add((byte)0x41);
            //構成ツールの識別（"0025"など）
            byte[] useBytes = ReadNormalRegistry(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME);
            // A missing value leaves useBytes null, and SetByteLength then throws on bytes.Length,
            // so the whole backup fails rather than writing a partial file.
            SetByteLength(useBytes, ref allBytes);
            foreach (byte item in useBytes)
            {
                allBytes.Add(item);
            }
            //オプション本数
            List<byte> numBytes = new List<byte>();
            byte[] numInfoBytes = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME);
            if (numInfoBytes != null)
            {
                numBytes.Add((byte)0x52);
                SetByteLength(numInfoBytes, ref numBytes);
                foreach (byte item in numInfoBytes)
                {
                    numBytes.Add(item);
                }
            }
            // Both sets share one layout, main records then the option count then option records,
            // so a reader can walk them with the same code.
            List<byte> marnosysBytes = new List<byte>();
            // true reads the no-path key for main and options; the second set below passes false
            // and reads the day path instead.
            List<byte> mainInfo = GetMainLicenceInfo(true);
            List<byte> optionInfo = GetOptionLicnceInfo(true);
            foreach (byte item in mainInfo)
            {
                marnosysBytes.Add(item);
            }
            foreach (byte item in numBytes)
            {
                marnosysBytes.Add(item);
            }
            foreach (byte item in optionInfo)
            {
                marnosysBytes.Add(item);
            }
            List<byte> tempBytes = new List<byte>();
            List<byte> mainInfo2 = GetMainLicenceInfo(false);
            List<byte> optionInfo2 = GetOptionLicnceInfo(false);
            foreach (byte item in mainInfo2)
            {
                tempBytes.Add(item);
            }
            foreach (byte item in numBytes)
            {
                tempBytes.Add(item);
            }
            foreach (byte item in optionInfo2)
            {
                tempBytes.Add(item);
            }
            List<byte> useInfo = new List<byte>();
            foreach (byte item in allBytes)
            {
                useInfo.Add(item);
            }
            // Each section length is taken from the finished inner list, so every inner record
            // must be appended before its length is written.
            useInfo.Add((byte)0x42);
            SetByteLength(marnosysBytes.ToArray(), ref useInfo);
            foreach (byte item in marnosysBytes)
            {
                useInfo.Add(item);
            }
            useInfo.Add((byte)0x43);
            SetByteLength(tempBytes.ToArray(), ref useInfo);
            foreach (byte item in tempBytes)
            {
                useInfo.Add(item);
            }

            List<byte> all = new List<byte>();
            all.Add((byte)0x20);
            // The outer length covers 0x41, 0x42 and 0x43 with their contents, which is why
            // useInfo is complete before this call.
            SetByteLength(useInfo.ToArray(), ref all);
            foreach (byte item in useInfo)
            {
                all.Add(item);
            }

            if (Directory.Exists(BACKUP_FILE_PATH) == false)
            {

                Directory.CreateDirectory(BACKUP_FILE_PATH);

            }
            byte[] allInfo = all.ToArray();
            // FileMode.Create truncates any existing backup, so a failure after this point leaves
            // a partial or empty file in place.
            FileStream fs = new FileStream(BACKUP_FILE_PATH + "\\SystemInfo.bin", FileMode.Create, FileAccess.Write);
            fs.Write(allInfo, 0, allInfo.Length);

            fs.Close();
            APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteBackupLicenseInfo() End");
        }
        //Marnosysのライセンス情報取得
        private List<byte> GetMainLicenceInfo(bool isMarnosys)
        {
            List<byte> licenceBytes = new List<byte>();
            if (isMarnosys)
            {
                byte[] licenceInfoBytes = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY);
                if (licenceInfoBytes != null)
                {
                    licenceBytes.Add((byte)0x51);
                    SetByteLength(licenceInfoBytes, ref licenceBytes);
                    foreach (byte item in licenceInfoBytes)
                    {
                        licenceBytes.Add(item);
                    }
                }
            }

            // Both main type names are always written, so each set holds exactly two main records,
            // present or placeholder.
            GetMainLicenceInfo(isMarnosys, MAIN_TYPE_NAME, ref licenceBytes);
            GetMainLicenceInfo(isMarnosys, MAIN_TYPE_NAME2, ref licenceBytes);
            return licenceBytes;
        }
        //Marnosysのメインライセンス情報取得
        private void GetMainLicenceInfo(bool isMarnosys, string typeName, ref List<byte> bytesList)
        {
            if (isMarnosys)
            {
                byte[] mainInfoBytes = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_NO, typeName);
                if (mainInfoBytes != null)
                {
                    // A missing value is written as tag 0x60 with length 0, so record positions
                    // stay fixed whether or not the value exists.
                    bytesList.Add((byte)0x60);
                    SetByteLength(mainInfoBytes, ref bytesList);
                    foreach (byte item in mainInfoBytes)
                    {
                        bytesList.Add(item);
                    }
                }
                else
                {
                    bytesList.Add((byte)0x60);
                    bytesList.Add((byte)0x00);
                }
                return;
            }

            byte[] mainInfo = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, typeName);
            if (mainInfo != null)
            {
                // Found values in the day path get tag 0x80, but the empty placeholder below still
                // uses 0x60, so the tag alone does not tell which path a record came from.
                bytesList.Add((byte)0x80);
                SetByteLength(mainInfo, ref bytesList);
                foreach (byte item in mainInfo)
                {
                    bytesList.Add(item);
                }
            }
            else
            {
                bytesList.Add((byte)0x60);
                bytesList.Add((byte)0x00);
            }


            return;
        }
        //オプションライセンス取得
        private List<byte> GetOptionLicnceInfo(bool isMarnosys)
        {
            List<byte> optionBytes = new List<byte>();
            byte[] numBytes = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME);
            if (numBytes != null)
            {
                int numInfo = 0;

                // The stored count is decoded with _setupKey before parsing; if decoding gives
                // non-numeric text, no option records are written at all.
                if (int.TryParse(TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(numBytes)), out numInfo))
                {
                    byte startNum = 0x60;
                    byte startNumDemo = 0x80;
                    // Option value names are numbered from 1, e.g. a count of 3 reads
                    // OPTION_TYPE_NAME + "1", "2" and "3".
                    for (int i = 1; i <= numInfo; i++)
                    {
                        if (isMarnosys)//Marnosys
                        {
                            byte[] optionBytes1 = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString());
                            // The tag counts up from 0x60 (or 0x80 for the day path) per option,
                            // even for missing values, so the tag encodes the option index; e.g.
                            // option 3 gets 0x62.
                            optionBytes.Add(startNum++);
                            if (optionBytes1 != null)
                            {
                                SetByteLength(optionBytes1, ref optionBytes);
                                foreach (byte item in optionBytes1)
                                {
                                    optionBytes.Add(item);
                                }
                            }
                            else
                            {
                                optionBytes.Add((byte)0x00);
                            }

                        }
                        else
                        {
                            byte[] optionBytes2 = ReadRegHideRegistry(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString());

                            optionBytes.Add(startNumDemo++);
                            if (optionBytes2 != null)
                            {
                                SetByteLength(optionBytes2, ref optionBytes);
                                foreach (byte item in optionBytes2)
                                {
                                    optionBytes.Add(item);
                                }
                            }
                            else
                            {
                                optionBytes.Add((byte)0x00);
                            }
                        }
                    }
                }
            }

            return optionBytes;
        }

        private byte[] ReadNormalRegistry(string pass, string name)
        {
            byte[] ret = null;
            try
            {
                RegistryKey keyPath = Registry.LocalMachine.OpenSubKey(pass);
                if (keyPath != null)
                {
                    // A missing value makes GetValue return null and ToString throw; the empty
                    // catch turns that into a null result.
                    string value = keyPath.GetValue(name).ToString();
                    if (!string.IsNullOrEmpty(value))
                    {
                        ret = Encoding.Unicode.GetBytes(value);
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, $"ReadNormalRegistry() 値なし(通常)");
                    }
                }
            }
            catch
            {

            }
            return ret;
        }

        private byte[] ReadRegHideRegistry(string pass, string name)
        {
            byte[] ret = null;
            // Strips the SOFTWARE and Wow6432Node prefixes, so RegHideOpen receives a path
            // relative to them.
            pass = pass.Replace("SOFTWARE\\", "");
            pass = pass.Replace("Wow6432Node\\", "");
            IntPtr ret_OpenHandle = IntPtr.Zero;
            ret_OpenHandle = RegHideOpen(pass);
            if (ret_OpenHandle != IntPtr.Zero)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, $"ReadRegHideRegistry()");

                // Query results longer than the 128-character buffer capacity cannot be read back
                // whole through this builder.
                StringBuilder val = new StringBuilder(128);
                // The query's return code is not checked; an empty buffer is the only sign of a
                // missing value.
                int ret_Query = RegHideQuery(ret_OpenHandle, name, val);
                string value = val.ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    ret = Encoding.Unicode.GetBytes(value);
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads one record starting at index and returns the index of its last byte, so the next
        /// record begins at the returned value + 1.
        /// </summary>
        private int GetBytesData(byte[] readData, out int tag, out List<byte> data, int index = 0)
        {
            if (index < readData.Length)
            {
                tag = readData[index];
                index++;
                int dataLength = readData[index];

                // Lengths over 128 hold 128 + the count of little-endian length bytes that follow;
                // e.g. 0x82 0x2C 0x01 gives 300. A lone 128 byte is read as a direct length of
                // 128.
                if (dataLength > 128)
                {
                    // Sized for an Int32 length, so at most 4 length bytes can follow the 0x80+n
                    // marker.
                    byte[] temp = new byte[4];
                    byte byteLength = (byte)(dataLength - 128);
                    for (byte i = 0; i < byteLength; i++)
                    {
                        index++;
                        temp[i] = readData[index];
                    }
                    dataLength = BitConverter.ToInt32(temp, 0);
                }

                data = new List<byte>();
                for (int i = 0; i < dataLength; i++)
                {
                    index++;
                    data.Add(readData[index]);
                }
            }
            else
            {
                tag = 0;
                data = new List<byte>();
            }

            return index;
        }
        private void SetByteLength(byte[] bytes, ref List<byte> byteList)
        {
            // Writes the length in the short form when it is 127 or less, e.g. 5 gives 0x05;
            // longer lengths get 0x80 + n then n little-endian bytes, e.g. 300 gives 0x82 0x2C
            // 0x01.
            byte[] len = BitConverter.GetBytes(bytes.Length);
            List<byte> temp = new List<byte>();
            int usedLength = len.Length;
            // Drops trailing zero bytes of the little-endian length; a length of 0 drops all of
            // them, which would write nothing, but every caller passes either a non-empty array or
            // a list built from one.
            while (usedLength > 0 && len[usedLength - 1] == 0)
            {
                usedLength--;
            }
            for (int i = 0; i < usedLength; i++)
            {
                temp.Add(len[i]);
            }
            if (bytes.Length > 127)
            {
                byte tempData = (byte)(128 + temp.Count);
                byteList.Add(tempData);
            }
            foreach (var item in temp)
            {
                byteList.Add(item);
            }
        }

        private string GetStringRegistry(string keyName, string valueName)
        {
            string result = String.Empty;

            try
            {
                result = RegistryFolder.Instance.GetKey(keyName).GetStringValue(valueName);
            }
            catch (Exception)
            {

                throw;
            }

            return result;
        }
    }
}
