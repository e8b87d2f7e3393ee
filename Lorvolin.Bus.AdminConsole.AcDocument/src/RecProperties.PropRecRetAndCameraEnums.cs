namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// Codes take their values from their position, and the numbers in the member comments must
        /// keep matching. Inserting or reordering a member shifts every later value and silently
        /// changes any number already stored or compared elsewhere.
        /// </summary>
        public enum PropRecRet
        {
            /// <summary>
            /// 0:正常 Normal / 値 / NUM
            /// </summary>
            RetOk, // 0

            /// <summary>
            /// 1:異常 Error / 値 / NUM
            /// </summary>
            RetErr, // 1

            /// <summary>
            /// 2:異常(文字の種類が不正) Error / 文字の種類が不正 / Improper kind of char
            /// </summary>
            RetErrWrongChar, // 2

            /// <summary>
            /// 3:異常(数字の範囲が不正) Error / 数字の範囲が不正 / Improper range of number
            /// </summary>
            RetErrNumRange, // 3

            /// <summary>
            /// 4:異常(文字数が不正) Error / 文字数が不正 / Improper char, number or num
            /// </summary>
            RetErrLength, // 4

            /// <summary>
            /// 5:異常(時間書式が不正) Error / 書式が不正 / Improper format
            /// </summary>
            RetErrFormat, // 5

            /// <summary>
            /// 6:異常(時間数値が不正) Error / 数値が不正 / Improper numerical value
            /// </summary>
            RetErrWrongTime, // 6

            /// <summary>
            /// 7:異常(時間値が前後関係を満たしていない) Error / 数値が不正 / Improper numerical value
            /// </summary>
            RetErrTimeSeries, // 7

            /// <summary>
            /// 8:異常(時間範囲が逆転している) Error / 数値が不正 / Improper time range
            /// </summary>
            RetErrTimeRange, // 8

            /// <summary>
            /// 9:内部エラー(処理未対応) Error / 処理未対応 / Unsupported
            /// </summary>
            RetErrUnsupported, // 9

            /// <summary>
            /// 10:異常(録画実行中) Error / 録画実行中 / Recording execution
            /// </summary>
            RetErrNotRecording, // 10

            /// <summary>
            /// 11:エラー(SD入れ替え中) Error / SD入れ換え中 / SD changing
            /// </summary>
            RetErrSdRecording, // 11

            /// <summary>
            /// 12:異常(音声出力中) Error / 音声出⼒中 / Audio output
            /// </summary>
            RetErrAudioOn, // 12

            /// <summary>
            /// 13:異常(録画カメラ) Error / 指定したカメラは録画カメラではない / Specified camera device is not recording camera
            /// </summary>
            RetErrNoRecCam, // 13

            /// <summary>
            /// 14:異常(予約ポート) Error / 指定ポートは予約ポートである / Specified port is a reserved port
            /// </summary>
            RetErrReservedPort, // 14

            /// <summary>
            /// 15:異常(デバイスIDが連続ではない) Error / 複数のデバイスIDが非連続である / NotSequential int devices id
            /// </summary>
            RetErrNotSequential, // 15

            /// <summary>
            /// 16:異常(同一登録) Error / 同一登録 / AlreadyRegistration
            /// </summary>
            RetErrAlreadyRegist, // 16

            /// <summary>
            /// 17:異常(SD未挿入状態) Error / SD未挿入 / WhenSdNotInsertedState
            /// </summary>
            RetErrNotSdSmaller, // 17

            /// <summary>
            /// 18:異常(IPアドレスエラー) Error / NumberRange Error of IP or Mask or DNS / NumberRange Error of IP or Mask or DNS
            /// </summary>
            RetErrIpAddress, // 18

            /// <summary>
            /// 19:異常("0.0.0.0") Error / TheResultIsAll0 / TheResultIsAll0
            /// </summary>
            RetErrIpAll0, // 19

            /// <summary>
            /// 20:異常("255.255.255.255") Error / TheResultIsAll1 / TheResultIsAll1
            /// </summary>
            RetErrIpAll1, // 20

            /// <summary>
            /// 21:異常("0"から始まる) Error / TheOctet1IsZero / TheOctet1IsZero
            /// </summary>
            RetErrIpOctet1Zero, // 21

            /// <summary>
            /// 22:異常("0"で終わる) Error / TheOctet4IsZero / TheOctet4IsZero
            /// </summary>
            RetErrIpOctet4Zero, // 22

            /// <summary>
            /// 23:異常("255"で終わる) Error / TheOctet4Is255 / TheOctet4Is255
            /// </summary>
            RetErrIpOctet4AllOne, // 23

            /// <summary>
            /// 24:異常("0.1.1.255") Error / TheOctet1Is0AndTheOctet4Is255XcAll1 / TheOctet1Is0AndTheOctet4Is255XcAll1
            /// </summary>
            RetErrIpOct1ZeroOct4AllOne, // 24

            /// <summary>
            /// 25:異常("223.255.255.255"を超え "239"までの範囲である) Error / OverClassD / OverClassD
            /// </summary>
            RetErrIpClassD, // 25

            /// <summary>
            /// 26:異常("224"から始まり"0"で終わる) Error / TheOctet1Is224AndTheOctet4IsZero / TheOctet1Is224AndTheOctet4IsZero
            /// </summary>
            RetErrIpClassDOct4Zero, // 26

            /// <summary>
            /// 27:異常("224"から始まり"255"で終わる) Error / TheOctet1Is224AndTheOctet4Is255 / TheOctet1Is224AndTheOctet4Is255
            /// </summary>
            RetErrIpClassDOct4AllOne, // 27

            /// <summary>
            /// 28:異常("239.255.255.255"を超え "255"までの範囲である) Error / OverClassE / OverClassE
            /// </summary>
            RetErrIpClassE, // 28

            /// <summary>
            /// 29:異常(「239」から始まり"0"で終わる) Error / TheOctet1Is239AndTheOctet4IsZero / TheOctet1Is239AndTheOctet4IsZero
            /// </summary>
            RetErrIpClassEOct4Zero, // 29

            /// <summary>
            /// 30:異常(「239」から始まり"255"で終わる) Error / TheOctet1Is239AndTheOctet4Is255 / TheOctet1Is239AndTheOctet4Is255
            /// </summary>
            RetErrIpClassEOct4AllOne, // 30

            /// <summary>
            /// 31:異常("127"から始まる) Error / TheOctet1Is127 / TheOctet1Is127
            /// </summary>
            RetErrIpLoopback, // 31

            /// <summary>
            /// 32:異常("169.254"から始まる) Error / TheOctet1Is169AndTheOctet2Is254 / TheOctet1Is169AndTheOctet2Is254
            /// </summary>
            RetErrIpLinkLocal, // 32

            /// <summary>
            /// 33:異常("255.255.255.255") Error / TheResultIsAll1 / TheResultIsAll1
            /// </summary>
            RetErrDnsAll1, // 33

            /// <summary>
            /// 34:異常 Error / OverClassD / OverClassD
            /// </summary>
            RetErrDnsClassD, // 34

            /// <summary>
            /// 35:異常 Error / OverClassE / OverClassE
            /// </summary>
            RetErrDnsClassE, // 35

            /// <summary>
            /// 36:異常("127"から始まる) Error / TheOctet1Is127 / TheOctet1Is127
            /// </summary>
            RetErrDnsLoopback, // 36

            /// <summary>
            /// 37:異常(IPアドレスと同じ) Error / TheSameAddress / TheSameAddress
            /// </summary>
            RetErrDnsSameAdr, // 37

            /// <summary>
            /// 38:異常(ネットワークアドレスと同じ) Error / TheSameAsTheNetworkAddress / TheSameAsTheNetworkAddress
            /// </summary>
            RetErrDnsNwAdr, // 38

            /// <summary>
            /// 39:異常(ブロードキャストアドレスと同じ) Error / TheSameAsTheBroadcastAddress / TheSameAsTheBroadcastAddress
            /// </summary>
            RetErrDnsBroadcast, // 39

            /// <summary>
            /// 40:異常(16進数で記述された文字列ではない) Error / NotDescribedInHexDecimal / NotDescribedInHexDecimal
            /// </summary>
            RetErrChkMode, // 40

            /// <summary>
            /// 41:異常(同一アドレス) Error / TheSameAddress / TheSameAddress
            /// </summary>
            RetErrSameAddress, // 41

            /// <summary>
            /// 42:異常(デフォルト IP アドレスの同一ネットワーク（同一サブネット）ではない) Error / NotSameNetWork / NotSameNetWork
            /// </summary>
            RetErrGateway, // 42

            /// <summary>
            /// 43:異常(ホスト名が不正) Error / HostName / HostName
            /// </summary>
            RetErrHostName, // 43

            /// <summary>
            /// 44:異常(ホスト名がセットされていない) Error / HostNameToBeUsed / HostNameToBeUsed
            /// </summary>
            RetErrNoHost, // 44

            /// <summary>
            /// 45:異常(ユーザー ID がシステムで予約されている) Error / ReservedBySystem / ReservedBySystem
            /// </summary>
            RetErrReservedUser, // 45

            /// <summary>
            /// 46:正常(文字数が0) Normal / 文字数が0 / NumberOfCharacters=0
            /// </summary>
            RetOkNullStr, // 46

            /// <summary>
            /// 47:異常(期間に設定すると指定した日付以後の録画をロックして) Error / 条件 / Condition
            /// </summary>
            RetErrCondition, // 47

            /// <summary>
            /// 48:異常(検出枠外の VMD 対象領域です) Error / ExternalArea / ExternalArea
            /// </summary>
            RetErrVmdAreaRectangle, // 48

            /// <summary>
            /// 49:異常 Error / NoCorrespondingClass / NoCorrespondingClass
            /// </summary>
            RetNotAvailable, // 49

            /// <summary>
            /// 50:異常 Error / NoCorrespondingClass / NoCorrespondingClass
            /// </summary>
            RetNotFoundKind, // 50

            /// <summary>
            /// 51:異常 Error / NoCorrespondingClass / NoCorrespondingClass
            /// </summary>
            RetNotFoundValue = 51
        }

        /// <summary>
        /// The value fixes the direction channels are ordered in. 0 is descending and 1 is
        /// ascending, so the value cannot be used as a boolean "ascending" flag without this
        /// mapping.
        /// </summary>
        public enum RecAllotNv3
        {
            CAM_ORDER_DESCEND = 0,
            CAM_ORDER_ASCEND = 1
        }

        /// <summary>
        /// These values are distinct modes, not flags, so they must not be OR-combined or compared
        /// by size. SETUP_ALARM_OFF is 0, so a zero-initialised field reads as alarm off.
        /// </summary>
        public enum RecAlmModeNv2
        {
            SETUP_ALARM_OFF     = 0,
            SETUP_REC_MODE      = 1,
            SETUP_ALARMREC_MODE = 2,
            SETUP_ALARM_MODE    = 3,
            SETUP_ALARMBEST_MODE = 4
        }

        /// <summary>
        /// SetupTerm1 to SetupTerm4 equal the terminal number, and 0 means no output terminal, so
        /// valid terminals are 1 to 4.
        /// </summary>
        public enum RecAlmOutTermNx4
        {
            SetupOff = 0,
            SetupTerm1 = 1,
            SetupTerm2 = 2,
            SetupTerm3 = 3,
            SetupTerm4 = 4
        }

        /// <summary>
        /// The value is an index, not a minute count. Values 1 to 5 happen to equal their minutes,
        /// but 6 stands for 30 minutes, so converting with value * 1 minute gives 6 instead of 30.
        /// </summary>
        public enum RecAutoLogoutNv2
        {
            SETUP_AUTOLOGOUT_OFF = 0,
            SETUP_AUTOLOGOUT_1M  = 1,
            SETUP_AUTOLOGOUT_2M  = 2,
            SETUP_AUTOLOGOUT_3M  = 3,
            SETUP_AUTOLOGOUT_4M  = 4,
            SETUP_AUTOLOGOUT_5M  = 5,
            SETUP_AUTOLOGOUT_30M = 6
        }

        /// <summary>
        /// The value is an index into the listed rates and is not proportional to them. For
        /// example, SetupBit2M is 7 and SetupBit5M is 8. 0 means no limit, not a rate of zero, so a
        /// minimum-rate check must handle 0 apart.
        /// </summary>
        public enum RecBitRate
        {
            SetupBitNoLimit = 0,
            SetupBit32K     = 1,
            SetupBit64K     = 2,
            SetupBit128K    = 3,
            SetupBit256K    = 4,
            SetupBit512K    = 5,
            SetupBit1024K   = 6,
            SetupBit2M      = 7,
            SetupBit5M      = 8,
            SetupBit10M     = 9,
            SetupBit20M     = 10,
            SetupBit30M     = 11
        }

        /// <summary>
        /// The value is an index, not a duration. 0 is 10 seconds and 7 is 5 minutes, so any time
        /// must come from this mapping, not from arithmetic on the value. There is no "off" entry,
        /// and a zero-initialised field reads as 10 seconds.
        /// </summary>
        public enum RecBlackOut
        {
            SetupTime10sec = 0,
            SetupTime20sec = 1,
            SetupTime30sec = 2,
            SetupTime1min  = 3,
            SetupTime2min  = 4,
            SetupTime3min  = 5,
            SetupTime4min  = 6,
            SetupTime5min  = 7
        }

        /// <summary>
        /// 0 turns audio off. The other values pick a mode or codec and are not a level, so they
        /// must not be compared by size.
        /// </summary>
        public enum RecCamAudioNx4
        {
            SetupOff    = 0,
            SetupOn     = 1,
            SetupOnG711 = 2,
            SetupAacLc  = 3
        }

        /// <summary>
        /// The value equals the channel number, so channels 1 to 64 map directly, with SetupChNone
        /// = 0 meaning no channel. A range check on a channel value must accept 0 only where "none"
        /// is allowed.
        /// </summary>
        public enum RecCamCh
        {
            SetupChNone = 0,
            SetupCh1    = 1,
            SetupCh2    = 2,
            SetupCh3    = 3,
            SetupCh4    = 4,
            SetupCh5    = 5,
            SetupCh6    = 6,
            SetupCh7    = 7,
            SetupCh8    = 8,
            SetupCh9    = 9,
            SetupCh10   = 10,
            SetupCh11   = 11,
            SetupCh12   = 12,
            SetupCh13   = 13,
            SetupCh14   = 14,
            SetupCh15   = 15,
            SetupCh16   = 16,
            SetupCh17   = 17,
            SetupCh18   = 18,
            SetupCh19   = 19,
            SetupCh20   = 20,
            SetupCh21   = 21,
            SetupCh22   = 22,
            SetupCh23   = 23,
            SetupCh24   = 24,
            SetupCh25   = 25,
            SetupCh26   = 26,
            SetupCh27   = 27,
            SetupCh28   = 28,
            SetupCh29   = 29,
            SetupCh30   = 30,
            SetupCh31   = 31,
            SetupCh32   = 32,
            SetupCh33   = 33,
            SetupCh34   = 34,
            SetupCh35   = 35,
            SetupCh36   = 36,
            SetupCh37   = 37,
            SetupCh38   = 38,
            SetupCh39   = 39,
            SetupCh40   = 40,
            SetupCh41   = 41,
            SetupCh42   = 42,
            SetupCh43   = 43,
            SetupCh44   = 44,
            SetupCh45   = 45,
            SetupCh46   = 46,
            SetupCh47   = 47,
            SetupCh48   = 48,
            SetupCh49   = 49,
            SetupCh50   = 50,
            SetupCh51   = 51,
            SetupCh52   = 52,
            SetupCh53   = 53,
            SetupCh54   = 54,
            SetupCh55   = 55,
            SetupCh56   = 56,
            SetupCh57   = 57,
            SetupCh58   = 58,
            SetupCh59   = 59,
            SetupCh60   = 60,
            SetupCh61   = 61,
            SetupCh62   = 62,
            SetupCh63   = 63,
            SetupCh64   = 64
        }

        /// <summary>
        /// The value equals the group number, from 1 to 8, and SetupGroupNone = 0 means the camera
        /// belongs to no group.
        /// </summary>
        public enum RecCamGrp
        {
            SetupGroupNone = 0,
            SetupGroup1 = 1,
            SetupGroup2 = 2,
            SetupGroup3 = 3,
            SetupGroup4 = 4,
            SetupGroup5 = 5,
            SetupGroup6 = 6,
            SetupGroup7 = 7,
            SetupGroup8 = 8
        }
    }
}
