/*
 * Validates candidate property values and supplies the allowed choices for properties of the
 * RecProperties class. The ChkVal methods convert their argument (a bool becomes 1 or 0; an int
 * passes through as is) and hand it to CheckOption or ChkStrings together with a fixed numeric id
 * for each property, then return the resulting integer code. The GetOpt methods either put a
 * choice array into the ref parameter and return 0, or return 49 and leave the array untouched.
 * Some choice arrays are built fresh on each call; others are taken from option arrays held on the
 * instance, such as m_optOnOff and m_optDateMonth. Every method is protected virtual, so a
 * subclass can replace the rule for a single property without touching the others.
 */
using System;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// PGAのプロパティへの範囲やオプションを提供するクラス
    /// </summary>
    public partial class RecProperties
    {
        #region PGAから取得したプロパティの有効範囲チェック(ChkVal...)

        /// <summary>
        /// カメラ子設定権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSetupCam(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        ){
            // True is sent to CheckOption as 1 and false as 0, so the range registered under id
            // 376 must accept both numbers for both settings to pass. The MarshalAs U1 attribute
            // only affects how the flag is marshalled as a single byte across a native boundary;
            // inside the method it is an ordinary bool. The integer from CheckOption is returned
            // unchanged.
            return CheckOption(376, value ? 1 : 0);
        }

        /// <summary>
        /// 装置通信設定権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSetupComm(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Same conversion as the camera check, but against id 377. A change to the range
            // behind 377 affects only this permission among the checks shown here.
            return CheckOption(377, value ? 1 : 0);
        }

        /// <summary>
        /// システム初期設定権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSetupServer(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Checked against id 378. Ids 376 to 379 are each used by exactly one of the four
            // setup checks here, one after another.
            return CheckOption(378, value ? 1 : 0);
        }

        /// <summary>
        /// ネットワーク設定権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSetupNet(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Checked against id 379, the last of the four consecutive ids used by the setup
            // permission checks.
            return CheckOption(379, value ? 1 : 0);
        }

        /// <summary>
        /// ユーザ登録情報権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSetupUser(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Id 374 is also passed by the thirteen checks from ChkValUsrLevelSetupMaint through
            // ChkValUsrLevelCopy. Whatever range CheckOption holds for 374 therefore decides all
            // fourteen at once. To give one of them its own range, change the id in that method or
            // override it in a subclass.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// メンテナンス情報権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSetupMaint(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Shares id 374 with the user registration check above. A true or false value is
            // accepted here exactly when it would be accepted there.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// カメラ制御権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelCamCtrl(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // The camera control permission goes through the same 1/0 conversion and the same id
            // 374, so its accepted values cannot differ from the other id-374 checks unless this
            // virtual method is overridden.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// エラーログ権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelErrorLog(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Id 374 again. The error log, access log, event log and network log checks below all
            // resolve to the same CheckOption call, so their results never differ for the same
            // flag.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// アクセスログ権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelAccessLog(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool value
        )
        {
            // Same 1/0 conversion and id 374 as the error log check directly above.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// イベントログ権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelEventLog(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Same id 374. Overriding this method is the only way, among the code shown, to treat
            // the event log permission differently from the other log permissions.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// ネットワークログ権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelNetworkLog(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Id 374, shared with the other three log permission checks.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// アラーム入力リセット権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelAlarmReset(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // The alarm reset permission is validated against id 374, the same as the error reset
            // and signal stop checks that follow.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// エラー入力リセット権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelErrorReset(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Same 1/0 conversion and id 374 as the alarm reset check above.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// アラーム系信号停止の操作権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelAlarmSpnd(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
            bool value
        )
        {
            // Id 374. Any code returned by CheckOption for 374 is passed up without being
            // remapped.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// 手動録画権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelManualRec(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Manual recording permission, validated through id 374 like the playback, SD
            // recording and backup permissions that follow.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// 再生権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelPlay(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Playback permission: true becomes 1, false becomes 0, checked under id 374.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// SD記録権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelSdRec(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // SD recording permission, checked under id 374.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// デジタルバックアップ権限チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValUsrLevelCopy(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // The last of the fourteen id-374 checks. After it, the DiskEnd and DiskRest checks
            // take plain integers with their own ids.
            return CheckOption(374, value ? 1 : 0);
        }

        /// <summary>
        /// 一時録画
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskEndNomal(int value)
        {
            // Unlike the permission checks, the int is passed to CheckOption with no conversion,
            // so it must already be in the form the range under id 395 expects. Ids 395 to 398
            // serve the four DiskEnd checks, in the order Nomal, Event, Copy and the combined
            // check.
            return CheckOption(395, value);
        }

        /// <summary>
        /// イベント録画終了時
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskEndEvent(int value)
        {
            // Checked against id 396, the second of the four DiskEnd ids.
            return CheckOption(396, value);
        }

        /// <summary>
        /// デジタルバックアップ終了時
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskEndCopy(int value)
        {
            // Checked against id 397, the third DiskEnd id.
            return CheckOption(397, value);
        }

        /// <summary>
        /// 録画・デジタルバックアップ終了時
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskEnd(int value)
        {
            // The combined DiskEnd check uses id 398, separate from the three individual ones, so
            // its range can differ from theirs.
            return CheckOption(398, value);
        }

        /// <summary>
        /// 定時録画
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskRestNomal(int value)
        {
            // Ids 399 to 402 serve the four DiskRest checks in the same order as the DiskEnd
            // group: Nomal, Event, Copy, then combined.
            return CheckOption(399, value);
        }

        /// <summary>
        /// イベント録画中
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskRestEvent(int value)
        {
            // DiskRest event value, checked against id 400.
            return CheckOption(400, value);
        }

        /// <summary>
        /// デジタルバックアップ中
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskRestCopy(int value)
        {
            // DiskRest copy value, checked against id 401.
            return CheckOption(401, value);
        }

        /// <summary>
        /// 録画・デジタルバックアップ中
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskRest(int value)
        {
            // Combined DiskRest value, checked against id 402.
            return CheckOption(402, value);
        }

        /// <summary>
        /// 稼働時間計閾値
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskHourMeter(int value)
        {
            // The hour meter threshold is passed as a plain int to CheckOption under id 403, so
            // any range limit comes from CheckOption and not from this method.
            return CheckOption(403, value);
        }

        /// <summary>
        /// 録画画像削除
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValMntDiskDelAuto(int value)
        {
            // Checked against id 405; the int is passed through unmodified.
            return CheckOption(405, value);
        }

        /// <summary>
        /// Ignores its argument and reports the property as not available, whatever value is given.
        /// </summary>
        protected virtual int ChkValSysBasAspectRatio(int value)
        {
            // The enum member is cast to int because every ChkVal method returns a plain integer
            // code. This method calls neither CheckOption nor ChkStrings.
            return (int)PropRecRet.RetNotAvailable;
        }
        
        /// <summary>
        /// DDNSサービス識別値
        /// </summary>
        /// <param name="value">値</param>
        /// <returns></returns>
        protected virtual int ChkValNetDdnsMode(int value)
        {
            // The DDNS mode is passed as a plain int under id 417. The three bool DDNS checks that
            // follow use ids 418 to 420.
            return CheckOption(417, value);
        }

        /// <summary>
        /// TR-069サービスのDDNS連携設定
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValNetDdnsTr069Enable(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // The bool is converted to 1 or 0 and checked under id 418, so the range for 418 must
            // contain both values for the flag to be switchable.
            return CheckOption(418, value ? 1 : 0);
        }

        /// <summary>
        /// View-Net簡単接続サービスのDDNS連携設
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValNetDdnsViewNetEnable(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Checked under id 419, with the same 1/0 conversion as the TR-069 flag above.
            return CheckOption(419, value ? 1 : 0);
        }

        /// <summary>
        /// DDNS情報更新機能の使用有無
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>reslt</returns>
        protected virtual int ChkValNetDdnsUpdateEnable(
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] 
            bool value
        )
        {
            // Checked under id 420. The update settings further down use ids 429 to 431.
            return CheckOption(420, value ? 1 : 0);
        }

        /// <summary>
        /// Ids 421 to 424 form the TR-069 group in the order interval, status, recorder URL,
        /// service URL. The ViewNet group (425 to 428) and the update group (429 to 431) follow the
        /// same layout.
        /// </summary>
        protected virtual int ChkValNetDdnsTr069AccessInterval(int value)
        {
            return CheckOption(421, value);
        }
        /// <summary>
        /// Status value, checked as a plain int under id 422.
        /// </summary>
        protected virtual int ChkValNetDdnsTr069RegistStatus(int value)
        {
            return CheckOption(422, value);
        }
        /// <summary>
        /// String properties go through ChkStrings instead of CheckOption, using id 423 for the
        /// recorder URL.
        /// </summary>
        protected virtual int ChkValNetDdnsTr069RecorderURL(string value)
        {
            int t = ChkStrings(423, value);
            // Success from ChkStrings is reported as 0, so callers see the same success value
            // whatever number RC_ERR_OK has. Any other code is returned as ChkStrings gave it.
            return ((int)ErrAcCommon.RC_ERR_OK == t) ? 0 : t;
        }
        protected virtual int ChkValNetDdnsTr069ServiceURL(string value)
        {
            // Service URL string, checked under id 424.
            int t = ChkStrings(424, value);
            // The same success-to-0 mapping as the recorder URL check.
            return ((int)ErrAcCommon.RC_ERR_OK == t) ? 0 : t;
        }

        protected virtual int ChkValNetDdnsViewNetAccessInterval(int value)
        {
            // ViewNet interval, checked as an int under id 425, parallel to the TR-069 interval
            // under 421.
            return CheckOption(425, value);
        }
        protected virtual int ChkValNetDdnsViewNetRegistStatus(int value)
        {
            // ViewNet status, checked under id 426, parallel to the TR-069 status under 422.
            return CheckOption(426, value);
        }
        protected virtual int ChkValNetDdnsViewNetRecorderURL(string value)
        {
            // ViewNet recorder URL, checked by ChkStrings under id 427.
            int t = ChkStrings(427, value);
            // Maps RC_ERR_OK to 0; other codes pass through.
            return ((int)ErrAcCommon.RC_ERR_OK == t) ? 0 : t;
        }
        protected virtual int ChkValNetDdnsViewNetServiceURL(string value)
        {
            // ViewNet service URL, checked by ChkStrings under id 428.
            int t = ChkStrings(428, value);
            // Same success-to-0 mapping as the other URL checks.
            return ((int)ErrAcCommon.RC_ERR_OK == t) ? 0 : t;
        }

        protected virtual int ChkValNetDdnsUpdateAccessInterval(int value)
        {
            // Update interval, checked under id 429. The update group has no URL entries, only a
            // host name under 431.
            return CheckOption(429, value);
        }
        protected virtual int ChkValNetDdnsUpdateRegistStatus(int value)
        {
            // Update status, checked under id 430.
            return CheckOption(430, value);
        }
        /// <summary>
        /// Validates the DDNS host name in two stages: ChkStrings under id 431 first, then a check
        /// on the first character that runs only when ChkStrings has reported an error.
        /// </summary>
        protected virtual int ChkValNetDdnsUpdateHostName(string value)
        {
            int t = (this.ChkStrings(431, value));

            // On success, 0 is returned at once and the regular expression is never evaluated.
            if ((int)ErrAcCommon.RC_ERR_OK == t) { return 0; }
            // The pattern matches when the first character is a digit, a dot or a hyphen. For
            // example, "9host" or "-abc" makes this return 0x2B, while "host9" returns the
            // ChkStrings code. An empty string does not match, so it returns the ChkStrings code.
            // value must not be null when this line is reached, because Regex.IsMatch throws
            // ArgumentNullException for null input.
            if (System.Text.RegularExpressions.Regex.IsMatch(value, @"^[0-9.-]"))
            {
                // This replaces the ChkStrings error with a fixed code, so a caller gets 0x2B for
                // the leading-character case and the ChkStrings code for all other failures.
                return 0x2B;
            }
            // The name failed ChkStrings but does not start with a digit, a dot or a hyphen, so
            // the original error code is passed back.
            return t;
        }
        #endregion

        #region オプション設定(GetOpt...)

        /// <summary>
        /// オプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
		protected virtual int GetOptCmnTelevisionEncodingSystem(ref int[] propOptions)
		{
			// A new two-element array is created on each call, so a caller can modify it without
			// affecting later calls.
			propOptions = new int[] { 0x1, 0x2 };
			// A return of 0 means propOptions now holds the choices.
			return 0;
		}
        /// <summary>
        /// 「録画／表示」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysBasRecording(ref int[] propOptions)
        {
            // The array held by m_optOnOff is handed over as is, with no copy made here, so
            // writing into the returned array would change what every other GetOpt method using
            // m_optOnOff returns.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「オート画面ロック」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysBasAutoLock(ref int[] propOptions)
        {
            // Returns 49 on every call and never assigns propOptions, so the caller's array, which
            // may be null, is left exactly as it was passed in. A caller must check for 0 before
            // reading the array.
            return 49;
        }
        /// <summary>
        /// 「表示言語」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysBasLanguage(ref int[] propOptions)
        {
            // Eight choices, 1 to 8, in a new array on each call. The list starts at 1, not 0,
            // unlike most lists here.
            propOptions = new int[]
            {
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8
            };

            return 0;
        }
        /// <summary>
        /// 「前回の操作画面を表示」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysBasGoToLastMode(ref int[] propOptions)
        {
            // Five choices, 0 to 4, built fresh on each call.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4
            };

            return 0;
        }
        /// <summary>
        /// 「エラー音警報」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysBasErrorBuzzer(ref int[] propOptions)
        {
            // Returns 49 without touching propOptions.
            return 49;
        }
        protected virtual int GetOptSysBasErrorTime(ref int[] propOptions)
        {
            // Returns 49 without touching propOptions. The ref array is still required by the
            // signature, so an override can fill it.
            return 49;
        }
        protected virtual int GetOptSysBasBlackOut(ref int[] propOptions)
        {
            // Eight choices, 0 to 7. Compare the language list, which uses 1 to 8.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4,
                5,
                6,
                7
            };

            return 0;
        }
        protected virtual int GetOptSysBasAutoCopy(ref int[] propOptions)
        {
            // Returns 49 on every call; propOptions is not assigned.
            return 49;
        }
        /// <summary>
        /// 「電源停止操作」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysBasPowerCtrl(ref int[] propOptions)
        {
            // Returns 49; no choices are supplied.
            return 49;
        }
        /// <summary>
        /// 「年月日表示の形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateDateFormat(ref int[] propOptions)
        {
            // Three choices, 0 to 2. The Nv3 variant below extends the same list to 0 to 4.
            propOptions = new int[]
            {
                0,
                1,
                2
            };

            return 0;
        }
        /// <summary>
        /// 「年月日表示の形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateDateFormatNv3(ref int[] propOptions)
        {
            // Five choices, 0 to 4. The first three match GetOptSysDateDateFormat, so a value
            // valid there is also valid here.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4
            };

            return 0;
        }
        /// <summary>
        /// 「時刻表示の形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateTimeFormat(ref int[] propOptions)
        {
            // The choices are the numbers 24 and 12, in that order. These values are not indexes,
            // so a caller comparing against them must use the numbers themselves.
            propOptions = new int[]
            {
                24,
                12
            };

            return 0;
        }
        /// <summary>
        /// 「時差補正」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateTimeZone(ref int[] propOptions)
        {
            // The same instance array as GetOptCamNetTimeZome, so both properties always offer
            // identical time zone choices.
            propOptions = this.m_optTimeZone;
            return 0;
        }
        /// <summary>
        /// 「年月日表示の形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateTimeAdjMode(ref int[] propOptions)
        {
            // Three choices, 0 to 2, built fresh on each call.
            propOptions = new int[]
            {
                0,
                1,
                2
            };
            
            return 0;
        }
        /// <summary>
        /// 「パネル動作開始予約設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateMasterHour(ref int[] propOptions)
        {
            // Twenty-four choices, 0 to 23, one per hour, built fresh on each call.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9,
                10,
                11,
                12,
                13,
                14,
                15,
                16,
                17,
                18,
                19,
                20,
                21,
                22,
                23
            };

            // Always returns 0 with the full 24-entry list; no choice is removed depending on
            // other settings.
            return 0;
        }
        /// <summary>
        /// 「サマータイム設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateSummerTimeSw(ref int[] propOptions)
        {
            // Returns 49 and leaves propOptions as passed.
            return 49;
        }
        /// <summary>
        /// 「年」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateInYear(ref int[] propOptions)
        {
            // The In and Out date and time getters share the same instance arrays (m_optDateYear,
            // m_optDateMonth, m_optDateDay, m_optTimeHour23, m_optTimeMin), so both ends of the
            // range always have identical choices.
            propOptions = this.m_optDateYear;
            return 0;
        }
        /// <summary>
        /// 「月」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateInMonth(ref int[] propOptions)
        {
            // Reuses m_optDateMonth, which GetOptSysDateOutMonth, GetOptSysDateMonthNV3 and
            // GetOptSchSpecialMonth also return.
            propOptions = this.m_optDateMonth;
            return 0;
        }
        /// <summary>
        /// 「日」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateInDay(ref int[] propOptions)
        {
            // The day list does not depend on the chosen month or year; any such limit has to be
            // applied by the caller.
            propOptions = this.m_optDateDay;
            return 0;
        }
        /// <summary>
        /// 「時」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateInHour(ref int[] propOptions)
        {
            // Uses the 23-hour list; the schedule end hour uses m_optTimeHour24 instead.
            propOptions = this.m_optTimeHour23;
            return 0;
        }
        /// <summary>
        /// 「分」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateInMinute(ref int[] propOptions)
        {
            // Minute choices from m_optTimeMin, shared with the Out minute and the schedule start
            // minute.
            propOptions = this.m_optTimeMin;
            return 0;
        }
        /// <summary>
        /// 「年」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateOutYear(ref int[] propOptions)
        {
            // Same year array as the In year getter.
            propOptions = this.m_optDateYear;
            return 0;
        }
        /// <summary>
        /// 「月」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateOutMonth(ref int[] propOptions)
        {
            // Same month array as the In month getter.
            propOptions = this.m_optDateMonth;
            return 0;
        }
        /// <summary>
        /// 「日」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateOutDay(ref int[] propOptions)
        {
            // Same day array as the In day getter.
            propOptions = this.m_optDateDay;
            return 0;
        }
        /// <summary>
        /// 「時」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateOutHour(ref int[] propOptions)
        {
            // Same m_optTimeHour23 array as the In hour getter.
            propOptions = this.m_optTimeHour23;
            return 0;
        }
        /// <summary>
        /// 「分」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateOutMinute(ref int[] propOptions)
        {
            // Same m_optTimeMin array as the In minute getter.
            propOptions = this.m_optTimeMin;
            return 0;
        }
        /// <summary>
        /// 「月」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateMonthNV3(ref int[] propOptions)
        {
            // Returns the same month array as the non-NV3 month getters.
            propOptions = this.m_optDateMonth;
            return 0;
        }
        /// <summary>
        /// 「週」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateWeekNV3(ref int[] propOptions)
        {
            // Takes whatever OptSlotA yields on this instance; no array is built here.
            propOptions = this.OptSlotA;
            return 0;
        }
        /// <summary>
        /// 「曜日」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSysDateDayOpWeekNV3(ref int[] propOptions)
        {
            // Takes whatever DayOfWeekOptions yields on this instance.
            propOptions = this.DayOfWeekOptions;
            return 0;
        }
        /// <summary>
        /// 「本機の録画モード」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptRecBasRecType(ref int[] propOptions)
        {
            // Returns 49 and leaves propOptions unassigned.
            return 49;
        }
        /// <summary>
        /// 「記録先メモリ」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptRecBasPowerManRec(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「動作中のSDカードを取り出す」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptRecBasEmbeddedTitle(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「SDカード空き容量不足時」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptRecBasEmbeddedTimeDate(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「音声入力1」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptAudioAudio1(ref int[] propOptions)
        {
            
        	// Each of the four audio input getters and the receive getter after them returns 49
        	// without assigning propOptions.
        	return 49;
        }
        /// <summary>
        /// 「音声入力2」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptAudioAudio2(ref int[] propOptions)
        {
            
        	return 49;
        }
        /// <summary>
        /// 「音声入力3」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptAudioAudio3(ref int[] propOptions)
        {
            
        	return 49;
        }
        /// <summary>
        /// 「音声入力4」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptAudioAudio4(ref int[] propOptions)
        {
            
        	return 49;
        }
        /// <summary>
        /// 「インターネットライブ中に音声送信」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptAudioRcvIntForPC(ref int[] propOptions)
        {
            
        	return 49;
        }
        /// <summary>
        /// 「録画時間」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEmeRecTime(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「非常時録画画質」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEmeEmeRecResolution(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「(カメラ画像)非常時録画レート」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEmeCamRecRate(int condition, ref int[] propOptions)
        {
            // The condition argument is not used; the method returns 49 whatever its value.
            return 49;
        }
        /// <summary>
        /// 「(カメラ画像)非常時録画音声入力」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEmeCamRecAudio(int condition, ref int[] propOptions)
        {
            // condition is ignored; the result is always 49 with propOptions untouched.
            return 49;
        }
        /// <summary>
        /// 「(カメラ画像)記録先」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEmeCamRecSd(int condition, int condition2, ref int[] propOptions)
        {
            // Both condition arguments are ignored; the result is always 49.
            return 49;
        }
        /// <summary>
        /// 「端子アラーム出力時間」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveAlmOutTime(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「アラーム音警報」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveAlmBuzzer(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「自動リセット」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveAlarmAutoReset(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「アラーム入力の解除」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveAlarmDisarmTime(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「ＴＲＭ回路」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveTermTrmCh(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「入力１」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveTermTrmOutput(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラ ＋ 録画ボタン同時」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveTermTrmTerminalSetup(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「動作モード」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveTermTrmOperationMode(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「アラーム・ハードディスクエラー時」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveSiteAlmMode(ref int[] propOptions)
        {
            // Hands over the shared m_optOnOff array with no copy.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// モード４
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveSiteCamCh(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 動作
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveSiteCamOutput(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「第1動作開始条件」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveSiteOperationMode(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラ番号」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveCmdCamCh(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「動作」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptEveCmdCamOutput(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「コピー元の曜日」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeCopyDate(int condition, ref int[] propOptions)
        {
            // Builds the nine choices 1 to 9 and then removes condition if it is one of them.
            ArrayList tmp = new ArrayList();
            tmp.Add(1);
            tmp.Add(2);
            tmp.Add(3);
            tmp.Add(4);
            tmp.Add(5);
            tmp.Add(6);
            tmp.Add(7);
            tmp.Add(8);
            tmp.Add(9);

            // IndexOf compares boxed ints by value, so an int condition finds its matching entry.
            // A condition outside 1 to 9 gives -1 and nothing is removed.
            int index = tmp.IndexOf(condition);
            if (-1 != index)
            {
                // Example: condition 3 gives {1,2,4,5,6,7,8,9}, eight entries; condition 0 or 10
                // leaves all nine. Since each value appears only once, at most one entry is
                // removed.
                tmp.RemoveAt(index);
            }

            // The array is sized from the list after the removal, so its length is 8 or 9.
            propOptions = new int[tmp.Count];
            for (int i = 0; i < tmp.Count; ++i)
            {
                // The cast unboxes each element back to int; every element was added as an int, so
                // the cast cannot fail.
                propOptions[i] = (int)tmp[i];
            }
            return 0;
        }
        /// <summary>
        /// 「開始時」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeStartHour(ref int[] propOptions)
        {
            // The start hour offers the 23-hour list, while the end hour below offers the 24-hour
            // list, so an end time can reach hour 24.
            propOptions = this.m_optTimeHour23;
            return 0;
        }
        /// <summary>
        /// 「開始分」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeStartMin(ref int[] propOptions)
        {
            propOptions = this.m_optTimeMin;
            return 0;
        }
        /// <summary>
        /// 「時終了」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeEndHour(ref int[] propOptions)
        {
            // m_optTimeHour24 is paired with GetOptSchTimeEndMin, which narrows the minute choices
            // when condition is 24.
            propOptions = this.m_optTimeHour24;
            return 0;
        }
        /// <summary>
        /// 「終了分」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeEndMin(int condition, ref int[] propOptions)
        {
            // When condition is 24, the minute list shrinks to the two values 99 and 0, in that
            // order. Any other condition returns the full shared minute list.
            if (24 == condition)
            {
                propOptions = new int[]
                {
                    99,
                    0,
                };
            }
            else
            {
                // Any condition other than 24, including values outside an hour range, falls here
                // and gets m_optTimeMin.
                propOptions = this.m_optTimeMin;
            }
            return 0;
        }
        /// <summary>
        /// デフォルト予約
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeProgram(ref int[] propOptions)
        {
            // Returns 49 with no choices assigned.
            return 49;
        }
        /// <summary>
        /// 「イベントによる所定動作」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeEvent(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「アラーム入力」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeAlarmMode(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「文書定時送信FTP」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeFtpIntSend(ref int[] propOptions)
        {
            // The FTP, alarm popup, Panp and alarm mail send getters all return the same
            // m_optOnOff array, so their choices always match.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「文書アラームFTP」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeFtpAlmSend(ref int[] propOptions)
        {
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「アラームポップアップ表示」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeAlmPopup(ref int[] propOptions)
        {
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// Returns the shared m_optOnOff array and 0, like the neighbouring send getters.
        /// </summary>
        protected virtual int GetOptSchTimePanpSend(ref int[] propOptions)
        {
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「文書アラームMAIL」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeAlmMailSend(ref int[] propOptions)
        {
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「エラーメール通知」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchTimeErrMailSend(ref int[] propOptions)
        {
            // Unlike the alarm mail send getter above, this returns 49 and assigns nothing.
            return 49;
        }
        /// <summary>
        /// 「デジタルバックアップ設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamCopyPg(int condition, ref int[] propOptions)
        {
            // condition is ignored; the result is always 49.
            return 49;
        }
        /// <summary>
        /// 「定時記録画質」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamLiveRate(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「定時記録音声」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamLiveAudio(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「テープ／録画一時停止中」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamManualRate(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「録画中の記録フレーム数」のオプションを取得する。 
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamScheduleRate(int condition, ref int[] propOptions)
        {
            // condition is ignored; the result is always 49.
            return 49;
        }
        /// <summary>
        /// 「プレイバック時の記録フレーム数」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamEvtPreRate(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「プリ記録間隔」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamEvtPreTime(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「ポスト記録時間」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamEvtPostRate(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「第1ポスト記録時間」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamEvtPostTime(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「通信画像サイズ」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamAudio(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// カメラ
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchCamSd(int condition, int condition2, ref int[] propOptions)
        {
            // Both conditions are ignored; the result is always 49.
            return 49;
        }
        /// <summary>
        /// 「月」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchSpecialMonth(ref int[] propOptions)
        {
            // Same month array as the system date getters.
            propOptions = this.m_optDateMonth;
            return 0;
        }
        /// <summary>
        /// 「日」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchSpecialDay(ref int[] propOptions)
        {
            // Same day array as the system date getters. Its length does not depend on the month.
            propOptions = this.m_optDateDay;
            return 0;
        }
        /// <summary>
        /// 「特別日」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSchSpecialDate(ref int[] propOptions)
        {
            // Returns 49; propOptions is not assigned.
            return 49;
        }
        /// <summary>
        /// 「IFNO スイッチ上の番号」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamIfNo(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラのメーカー」のオブションを取得する。
        /// </summary>
        /// <param name="propOptions">リスト</param>
        protected virtual int GetOptCamNetMaker(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラの形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラの形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamNetModel(int condition, int condition2, ref int[] propOptions)
        {
            // Both conditions are ignored; the result is always 49.
            return 49;
        }
        /// <summary>
        /// 「カメラの形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamNetCompress(int condition, ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラの形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamNetGroup(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「カメラの時差」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamNetTimeZome(ref int[] propOptions)
        {
            // Same m_optTimeZone array as GetOptSysDateTimeZone.
            propOptions = this.m_optTimeZone;
            return 0;
        }
        /// <summary>
        /// 「シーケンス方向」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamSequenceMode(ref int[] propOptions)
        {
            // Two choices, 0 and 1, built fresh on each call.
            propOptions = new int[]
            {
                0,
                1
            };

            return 0;
        }
        /// <summary>
        /// １分割時の画面数
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamStepScreen1seq(ref int[] propOptions)
        {
            // Each of the four sequence step getters returns 49 without assigning propOptions.
            return 49;
        }
        /// <summary>
        /// １分割時の画面数
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamStepInterval1seq(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// １分割時の画面数
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamStepScreen4seq(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「１分割時の画面数」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptCamStepInterval4seq(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「NTP機能」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvNtp(ref int[] propOptions)
        {
            // Hands over the shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「時刻アジャストタイミング」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvNtpMethod(ref int[] propOptions)
        {
            // Each of the NTP method, interval, hour and minute getters returns 49.
            return 49;
        }
        /// <summary>
        /// 「時刻アジャストタイミング」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvNtpReqInterval(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「時刻アジャストタイミング」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvNtpReqHour(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「時刻アジャストタイミング」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvNtpReqMinute(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「データ送信機能」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpCtrlMode(ref int[] propOptions)
        {
            // Two choices, 0 and 1, in a new array on each call, unlike the getters that return
            // m_optOnOff.
            propOptions = new int[]
            {
                0,
                1
            };

            return 0;
        }
        /// <summary>
        /// 「送信データ種別」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpIntSendFile(ref int[] propOptions)
        {
            // Two choices, 0 and 1, built fresh.
            propOptions = new int[]
            {
                0,
                1
            };

            return 0;
        }
        /// <summary>
        /// 「送信時刻設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpIntervalUnit(ref int[] propOptions)
        {
            // Two choices, 0 and 1, built fresh.
            propOptions = new int[]
            {
                0,
                1
            };

            return 0;
        }
        /// <summary>
        /// 「送信時刻設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpIntervalNum(int condition, ref float[] propOptions)
        {
            // condition is ignored and propOptions is not assigned; the result is always 49.
            return 49;
        }
        /// <summary>
        /// 「送信カメラ番号」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpIntCamCh(ref int[] propOptions)
        {
            // Returns m_optOnOff for the camera number choices, the same array used for the on/off
            // style properties.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「アラーム通知データ送信設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpAlmPreTime(ref int[] propOptions)
        {
            // Eleven choices, 0 to 10, in an array of its own; the post time getter builds a
            // separate array with the same contents.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9,
                10
            };

            return 0;
        }
        /// <summary>
        /// 「アラーム通知データ送信設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpAlmPostTime(ref int[] propOptions)
        {
            // Eleven choices, 0 to 10, created here rather than shared with the pre time getter.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9,
                10
            };

            return 0;
        }
        /// <summary>
        /// 「画像保存形式」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvFtpAlter(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「メール添付画像」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvMailAttachedPic(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「認証必要設定」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvMailAuthMethod(ref int[] propOptions)
        {
            // Each of the four mail getters from here on returns 49 and leaves propOptions
            // unchanged.
            return 49;
        }
        /// <summary>
        /// 「エラーメール通知」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvMailErrMail(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「アラームメール通知」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvMailAlmMail(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「SMPT認証POP送信」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvMailPopBefSmtp(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「プロキシサーバー機能」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptSrvProxy(ref int[] propOptions)
        {
            // Shared m_optOnOff array; no copy is made.
            propOptions = m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「NWリンクチェック動作」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetNwLinkCheck(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「録画制御」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetNetCtrl(ref int[] propOptions)
        {
            // Ten choices, 0 to 9, built fresh on each call.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4,
                5,
                6,
                7,
                8,
                9
            };

            return 0;
        }
        /// <summary>
        /// 「ポート番号指定方法」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetPortMode(ref int[] propOptions)
        {
            // The port mode and all the IPv4 and IPv6 getters in this area return 49.
            return 49;
        }
        /// <summary>
        /// 「IPアドレス（カメラ部）」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetIpv4CamDhcp(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「IPアドレス」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetIpv4PcDhcp(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「IPアドレス（ネットワーク部）」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetIpv4NetDhcp(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「IPアドレス（サービスポート）」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetIpv4MntDhcp(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「回線速度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetLineSpeed(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「本機Iv6速度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetMntLineSpeed(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「DNSサーバーアドレスの種別」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetDns(int condition, ref int[] propOptions)
        {
            // condition 1 allows three choices, 0 to 2. Any other value, including 0 or a negative
            // number, allows only 0 and 1. Both arrays are built fresh.
            if (1 == condition)
            {
                propOptions = new int[]
                {
                    0,
                    1,
                    2
                };
            }
            else
            {
                propOptions = new int[]
                {
                    0,
                    1
                };
            }
            return 0;
        }
        /// <summary>
        /// 「本機IPアドレス(外出時)」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetInternetMode(ref int[] propOptions)
        {
            // Returns 49 with no choices.
            return 49;
        }
        /// <summary>
        /// 「本機IPアドレス(外出時)」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetPortForwarding(ref int[] propOptions)
        {
            return 49;
        }
        protected virtual int GetOptNetIpv6CamAuto(ref int[] propOptions)
        {
            return 49;
        }
        protected virtual int GetOptNetIpv6PcAuto(ref int[] propOptions)
        {
            return 49;
        }
        protected virtual int GetOptNetIpv6MntAuto(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「DDNS機能」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetDdns(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「DDNS更新間隔」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetDdnsInterrval(ref int[] propOptions)
        {
            // Five choices, 0 to 4, built fresh on each call.
            propOptions = new int[]
            {
                0,
                1,
                2,
                3,
                4
            };

            return 0;
        }
        /// <summary>
        /// 「リトライ回数」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetPanpRetryCnt(ref int[] propOptions)
        {
            int i;
            // Thirty slots, filled by the loop below.
            int[] tmp = new int[30];

            // propOptions refers to tmp, so filling propOptions fills the same array.
            propOptions = tmp;

            for (i = 0; i < propOptions.Length; ++i)
            {
                // Slot i holds i + 1, giving 1 to 30. There is no 0 entry, so the smallest retry
                // count offered is 1.
                propOptions[i] = i + 1;
            }

            return 0;
        }
        /// <summary>
        /// 「回線速度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetTrnsLiveVideoResolution(ref int[] propOptions)
        {
            // Each of the four transmission getters from here on returns 49.
            return 49;
        }
        /// <summary>
        /// 「回線速度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetTrnsLiveVideoRateRecResolution(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「回線速度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetTrnsLiveVideoQualityRecResolution(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「回線速度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptNetTrnsLiveVideoRateQVGA(ref int[] propOptions)
        {
            return 49;
        }
        /// <summary>
        /// 「ユーザー認証」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrBaseAuthUser(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「ホスト認証」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrBaseAuthHost(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「システム管理者のアクセスレベル」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrAdminLevel(ref int[] propOptions)
        {
            // A single choice, 0, so only one value can be picked for the administrator level.
            propOptions = new int[]
            {
                0
            };

            return 0;
        }
        /// <summary>
        /// 「システム管理者のアクセス優先度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrAdminPriority(ref int[] propOptions)
        {
            // A single choice, 0, built fresh on each call.
            propOptions = new int[]
            {
                0
            };

            return 0;
        }
        protected virtual int GetOptUsrAdminStartMoni(ref int[] propOptions)
        {
            // Returns 49 with no choices.
            return 49;
        }
        /// <summary>
        /// 「アクセス可能な装置」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrAdminCamPart(ref int[] propOptions)
        {
            // A single choice, 0, for the administrator. The ordinary user getter below uses
            // m_optCamPart instead.
            propOptions = new int[]
            {
                0
            };

            return 0;
        }
        /// <summary>
        /// 「映像のアクセス権限」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrAdminCamDisp(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「カメラの制御権限」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrAdminCamCtrl(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「パスワード変更許可フラグ」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserChgPass(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「未登録ユーザのネットワークアクセス許可」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserRegFlg(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「アクセスレベル」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserLevel(ref int[] propOptions)
        {
            // Takes the user level choices from m_optLebel with no copy.
            propOptions = this.m_optLebel;
            return 0;
        }
        /// <summary>
        /// 「アクセス優先度」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserPriority(ref int[] propOptions)
        {
            // Returns 49; there is no fixed priority list, unlike GetOptUsrAdminPriority.
            return 49;
        }
        /// <summary>
        /// 「監視可能映像(起動時)」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserStartMoni(ref int[] propOptions)
        {
            // Returns 49 and leaves propOptions as passed.
            return 49;
        }
        /// <summary>
        /// 「アクセス可能な装置」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserCamPart(ref int[] propOptions)
        {
            // Takes m_optCamPart, unlike the administrator version, which returns the single
            // choice 0.
            propOptions = this.m_optCamPart;
            return 0;
        }
        /// <summary>
        /// 「映像のアクセス権」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserCamDisp(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「カメラの制御権限」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrUserCamCtrl(ref int[] propOptions)
        {
            // Shared m_optOnOff array.
            propOptions = this.m_optOnOff;
            return 0;
        }
        /// <summary>
        /// 「ホスト登録フラグ」のオプションを取得する。
        /// </summary>
        /// <param name="propOptions">オプションリスト</param>
        protected virtual int GetOptUsrHostRegFlg(ref int[] propOptions)
        {
            // Like the other flag getters, returns the shared m_optOnOff array and 0.
            propOptions = this.m_optOnOff;
            return 0;
        }
        #endregion
    }
}
