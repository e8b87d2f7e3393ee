using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.PropEditor.RecND400;
// ND400's mail page is the one server mail page (HD600's)
using PageRecSrvMail = Lorvolin.Bus.AdminConsole.PropEditor.RecHD600.PageRecSrvMail;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// 세팅화면 - 메인
    /// </summary>
    public partial class SetupMain : UserControl
    {
        /// <summary>
        /// 생성페이지 테이블 델리게이트형
        /// </summary>
        private delegate CommonPageSetup SetupPagesTable();

        /// <summary>
        /// 단말별 생성페이지 테이블 델리게이트형
        /// </summary>
        private delegate Type[][] DevicePagesTable();

        /// <summary>
        /// 나중에 생성하기 위한 생성페이지 정보
        /// </summary>
        private Type[][] m_setupPagesCreateFunc = null;

        /// <summary>
        /// 현재표시페이지
        /// </summary>
        private CommonPageSetup[] m_setupCurPages = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SetupMain()
        {
            this.InitializeComponent();
            this.BackColor = MainApp.BackgroundColor;

            /// 테이블생성
            SetupMain.DevicePagesTable[] devicePagesTable = new SetupMain.DevicePagesTable[MainApp.DevInfo.GetSupportModelVer(MngDeviceInfo.ModelCode.All)];
            // Slot index is the model/version index reported by DevInfo; several firmware versions
            // share one table when their setup pages are the same. Slots 29 to 31 are never
            // assigned, so an IdxModelVer of 29, 30 or 31 yields a null delegate and the call
            // below throws.
            devicePagesTable[0] = new SetupMain.DevicePagesTable(RecNd400v10x);    // ND400 v1.0.x
            devicePagesTable[1] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[2] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[3] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[4] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[5] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[6] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[7] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[8] = new SetupMain.DevicePagesTable(RecNd400v12x);    // ND400 v1.2.x
            devicePagesTable[9] = new SetupMain.DevicePagesTable(RecNd400v30x);    // ND400 v3.0.x
            devicePagesTable[10] = new SetupMain.DevicePagesTable(RecNd400v31x);   // ND400 v3.1.x
            devicePagesTable[11] = new SetupMain.DevicePagesTable(RecNd400v32x);   // ND400 v3.2.x
            devicePagesTable[12] = new SetupMain.DevicePagesTable(RecNd400v33x);   // ND400 v3.3.x
            devicePagesTable[13] = new SetupMain.DevicePagesTable(RecNd400v33x);   // ND400 v3.3.x
            devicePagesTable[14] = new SetupMain.DevicePagesTable(RecNd400v33x);   // ND400 v3.3.x
            devicePagesTable[15] = new SetupMain.DevicePagesTable(RecNd400v41x);   // ND400 v4.1.x
            devicePagesTable[16] = new SetupMain.DevicePagesTable(RecNd400v41x);   // ND400 v4.1.x
            devicePagesTable[17] = new SetupMain.DevicePagesTable(RecNd400v43x);   // ND400 v4.3.x
            devicePagesTable[18] = new SetupMain.DevicePagesTable(RecNd400v43x);   // ND400 v4.3.x
            devicePagesTable[19] = new SetupMain.DevicePagesTable(RecNd400v43x);   // ND400 v4.3.x
            devicePagesTable[20] = new SetupMain.DevicePagesTable(RecNd400v43x);   // ND400 v4.3.x
            devicePagesTable[21] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[22] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[23] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[24] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[25] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[26] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[27] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[28] = new SetupMain.DevicePagesTable(RecNd400v51x);   // ND400 v5.1.x
            devicePagesTable[32] = new SetupMain.DevicePagesTable(RecHd600v10x);   // HD600 v1.0.x
            devicePagesTable[33] = new SetupMain.DevicePagesTable(RecHd600v22x);   // HD600 v2.2.x
            // Slots 34 and 35 reuse the v1.0.x and v2.2.x HD600 tables; the trailing comments name
            // the firmware each slot serves, not the table it uses.
            devicePagesTable[34] = new SetupMain.DevicePagesTable(RecHd600v10x);   // HD600 v7.1.x
            devicePagesTable[35] = new SetupMain.DevicePagesTable(RecHd600v22x);   // HD600 v9.1.x

            /// 상기에서 생성한 테이블로부터 단말별 테이블 생성
            SetupMain.DevicePagesTable createFunc = devicePagesTable[MainApp.DevInfo.IdxModelVer];
            // The table is built once per control, for the recorder model and firmware index known
            // at construction; connecting a different recorder needs a new SetupMain. Each outer
            // entry is one menu, each inner entry one tab, in display order.
            this.m_setupPagesCreateFunc = createFunc();
        }

        /// <summary>
        /// 폼이 기동했을 때 발생한다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetupMain_Load(object sender, EventArgs e)
        {
            ///최초에 디폴트로 Record Basic화면 표시
            this.ChangeSelectMenu(0);
        }

        /// <summary>
        /// 탭 변경시처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabCtrlSetup_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // No tab is selected while the tab control is empty, so there is nothing to save and
            // the change is let through.
            if (0 > this.tabCtrlSetup.SelectedIndex)
            {
                return;
            }

            // Saving runs before the tab actually changes; if SaveProperties reports failure the
            // switch is cancelled so the user stays on the page with unsaved input.
            if (!this.SaveCurPage())
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 메뉴선택이 변경되었을 때 발생한다
        /// </summary>
        /// <param name="menuIndex"></param>
        /// <returns></returns>
        public bool ChangeSelectMenu(int menuIndex)
        {
            // On the first call from Load no pages exist yet, so there is nothing to save or
            // dispose before building the first menu.
            if (null != this.m_setupCurPages)
            {
                // A failed save leaves the current menu and its pages untouched and returns false
                // so the caller can keep its menu selection unchanged.
                if (!this.SaveCurPage())
                {
                    return false;
                }

                ///생성페이지클리어
                this.EraceCurPages();
            }

            ///선택메뉴에 의한 생성페이지재생성
            this.CreateNewPages(menuIndex);

            // True means the pages for menuIndex are now built and shown, with tab 0 selected.
            return true;
        }

        /// <summary>
        /// 생성페이지 클리어
        /// </summary>
        private void EraceCurPages()
        {
            ///탭페이지클리어
            // Focus leaves the page first: Mono's TabControl, re-entered while its pages are being
            // removed, reads a tab that is gone and throws.
            this.tabCtrlSetup.Focus();
            this.tabCtrlSetup.TabPages.Clear();

            ///생성페이지폐기
            for (int i = 0; i < this.m_setupCurPages.Length; ++i)
            {
                // Tab pages are cleared first so that disposing a page does not remove it from a
                // live tab; each page control is disposed here because clearing the tabs does not
                // release it.
                this.m_setupCurPages[i].Dispose();
            }
        }

        /// <summary>
        /// 표시중 페이지저장
        /// </summary>
        /// <returns></returns>
        public bool SaveCurPage()
        {
            // SelectedIndex is -1 when there are no tabs; treating that as a successful save lets
            // menu changes proceed on an empty control.
            if (0 > this.tabCtrlSetup.SelectedIndex)
            {
                return true;
            }
            // Tab index and page index stay in step because CreateNewPages adds one tab per page
            // in the same order.
            return this.m_setupCurPages[this.tabCtrlSetup.SelectedIndex].SaveProperties();
        }

        /// <summary>
        /// 선택된 메뉴로부터 생성할 페이지를 특정하여 생성한다
        /// </summary>
        /// <param name="menuIndex">メニュー項目のコンボボックスに表示されているインデックス</param>
        private void CreateNewPages(int menuIndex)
        {
            ///페이지데이터준비
            this.m_setupCurPages = new CommonPageSetup[this.m_setupPagesCreateFunc[menuIndex].Length];

            ///페이지생성
            Type type = null;
            // menuIndex must be a valid index into the table for this recorder; in the ND400
            // tables the count of filled menus depends on the ASM mode, so trailing entries may be
            // null and indexing them throws.
            for (int ii = 0; ii < this.m_setupPagesCreateFunc[menuIndex].Length; ++ii)
            {
                type = this.m_setupPagesCreateFunc[menuIndex][ii];
                // Each listed type must derive from CommonPageSetup and have a public
                // parameterless constructor, or creation or the cast fails.
                this.m_setupCurPages[ii] = (CommonPageSetup)Activator.CreateInstance(type);
                // Tab captions come from the word table via ListMenuTabIds, which must hold an id
                // for every page at the same menu and tab position as the type table.
                this.tabCtrlSetup.TabPages.Add(new TabPage(MainApp.WordCtrl.GetWord(MainApp.DevInfo.ListMenuTabIds[menuIndex][ii])));
                this.tabCtrlSetup.TabPages[ii].Controls.Add(this.m_setupCurPages[ii]);
            }
            this.tabCtrlSetup.Font = new Font(AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize + 1);
            // Forcing the first tab makes its page the one that SaveCurPage saves next, even if
            // the previous menu left another index selected.
            this.tabCtrlSetup.SelectedIndex = 0;

        }

        /// <summary>
        /// 페이지가 선택되었을 때 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabCtrlSetup_Selected(object sender, TabControlEventArgs e)
        {
            // Pages are looked up by the event's tab index, so a tab index outside the built page
            // array is ignored instead of throwing.
            int maxTags = this.m_setupCurPages.Length;
            if (0 <= e.TabPageIndex && maxTags > e.TabPageIndex)
            {
                this.m_setupCurPages[e.TabPageIndex].Selected();
            }
        }

        ////////////////////////////////////////////////////////////////////////////////////
        /// ND400
        ////////////////////////////////////////////////////////////////////////////////////
        #region RecNd400v10x マジックテーブル
        /// <summary>
        /// RecNd400v10x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v10x()
        {
            // The outer array is sized by the full menu id list, while the number of menus filled
            // below can be smaller; unfilled trailing slots stay null.
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            // idIdx advances only for menus that are added, so skipping the camera menu shifts
            // every later menu down by one position. Menu indexes passed to ChangeSelectMenu must
            // follow the same order.
            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasic), /* Record 一般 基本 ND400(1.1.24) */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            // In ASM cooperation mode the camera menu is left out entirely; with it skipped, the
            // server menu moves into the camera menu's position.
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegist),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ */
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtp),   /* サーバー NTP ND400(1.0.17+v51x) */
                typeof(PageRecSrvFtp),   /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasic), /* ネットワーク 基本 ND400(1.0.12) */
                typeof(PageRecNetDdns),  /* ネットワーク DDNS 機種固有 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevel), /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDisk), /* メインディスク ND400(1.0.14) */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v12x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v12x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasic), /* Record 一般 基本 ND400(1.1.24) */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            // Same ASM rule as the v1.0.x table: the camera menu is dropped and later menus move
            // up one place.
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegist),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ */
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtp),   /* サーバー NTP ND400(1.0.17+v51x) */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdns),  /* ネットワーク DDNS 機種固有 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevel), /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDisk), /* メインディスク ND400(1.0.14) iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v30x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v30x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegist),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ */
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtp),   /* サーバー NTP ND400(1.0.17+v51x) */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 ND400(1.0.12)+alpha */
                typeof(PageRecNetDdns),  /* ネットワーク DDNS 機種固有 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevel), /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDisk), /* メインディスク ND400(1.0.14) iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v31x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v31x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegist),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ */
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtp),   /* サーバー NTP ND400(1.0.17+v51x) */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdnsV31x),  /* ネットワーク DDNS v32x+DDNSのトップ/レジストリの変更 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevel), /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDisk), /* メインディスク ND400(1.0.14) iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v32x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v32x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegistV32),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ*/
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtp),   /* サーバー NTP ND400(1.0.17+v51x) */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdnsV31x),  /* ネットワーク DDNS v32x+DDNSのトップ/レジストリの変更 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevel), /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDiskV32), /* メインディスク ND400(1.0.14)+alpha iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v33x セットアップテーブル(v33x+alpha)
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v33x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegistV32),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ*/
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtpV33),   /* サーバー NTP ND400(1.0.17+v51x)+v33xのNTPのセットアップ画面変更 */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdnsV31x),  /* ネットワーク DDNS v32x+DDNSのトップ/レジストリの変更 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevel), /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDiskV32), /* メインディスク ND400(1.0.14)+alpha iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v41x セットアップテーブル(v41x)
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v41x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegistV32),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ*/
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtpV33),   /* サーバー NTP ND400(1.0.17+v51x)+v33xのNTPのセットアップ画面変更 */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdnsV31x),  /* ネットワーク DDNS v32x+DDNSのトップ/レジストリの変更 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevelV41),  /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDiskV32), /* メインディスク ND400(1.0.14)+alpha iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v43x セットアップテーブル(v43x)
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v43x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegistV43),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ*/
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtpV33),   /* サーバー NTP ND400(1.0.17+v51x)+v33xのNTPのセットアップ画面変更 */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdnsV31x),  /* ネットワーク DDNS v32x+DDNSのトップ/レジストリの変更 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevelV41),  /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDiskV32), /* メインディスク ND400(1.0.14)+alpha iROP:ND400 dsk */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecNd400v51x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecNd400v51x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][]; //NSC2/NSC1用

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(PageRecBasBasicV30x), /* Record 一般 基本 ND400(1.1.24) ＋ Link Recをスルーにした場合の録画モード設定の制限 */
                typeof(PageRecBasTime),  /* Record 一般 時刻 ND400(1.1.24) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 非常
            {
                typeof(PageRecEmeRecording), /* Record 非常 セットアップ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(PageRecEveBasic), /* Record イベント 基本 ND400(1.3.0) */
                typeof(PageRecEveTrm),   /* Record イベント 端子 */
                typeof(PageRecEveSite),  /* Record イベント サイト */
                typeof(PageRecEveCmd),   /* Record イベント コマンド ND400 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(PageRecSchTimeTbl), /* スケジュール 時間表 ND400(1.1.32) */
                typeof(PageRecSchSpDay),   /* スケジュール 特定日 ND400(1.1.32) */
            };
            if (ActionMode.ASM != MainApp.ActionCooperation)
            {
                setupPagesCreateFunc[idIdx++] = new Type[] // カメラ
                {
                    typeof(PageRecCamRegistV43),   /* カメラ 登録 */
                    typeof(PageRecCamGroup),    /* カメラ グループ*/
                    typeof(PageRecCamSequence), /* カメラ シーケンス */
                };
            }
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(PageRecSrvNtpV33),   /* サーバー NTP ND400(1.0.17+v51x)+v33xのNTPのセットアップ画面変更 */
                typeof(PageRecSrvFtpV12), /* サーバー FTP ND400(1.0.18) */
                typeof(PageRecSrvMail),  /* サーバー メール ND400(1.0.18) */
                typeof(PageRecSrvProxy), /* サーバー プロキシ */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(PageRecNetBasicV12x), /* ネットワーク 基本 v10x+alpha */
                typeof(PageRecNetDdnsV31x),  /* ネットワーク DDNS v32x+DDNSのトップ/レジストリの変更 */
                typeof(PageRecNetSnmp),  /* ネットワーク SNMP 機種固有 */
                typeof(PageRecNetPanp),  /* ネットワーク PANP 機種固有 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(PageRecUsrBasic), /* ユーザー 基本 ND400(1.0.9) */
                typeof(PageRecUsrUser),  /* ユーザー ユーザー ND400(1.0.9) */
                typeof(PageRecUsrHost),  /* ユーザー ホスト ND400(1.1.31) */
                typeof(PageRecUsrLevelV41),  /* ユーザー 動作レベル ND400(1.1.31) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(PageRecMainDiskV51), /* メインディスク */
            };

            return setupPagesCreateFunc;
        }
        #endregion

        ////////////////////////////////////////////////////////////////////////////////////
        /// HD600
        ////////////////////////////////////////////////////////////////////////////////////
        #region RecHd600v10x マジックテーブル
        /// <summary>
        /// RecHd600v10x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecHd600v10x()
        {
            // The HD600 tables always fill nine menus with no mode-dependent skipping, so menu
            // positions here do not depend on ASM mode.
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][];

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(RecHD600.PageRecBasBasic),        /* Record 一般 基本 HD600(1.2.32),HD600(1.4.03) */
                typeof(RecHD600.PageRecBasTime),         /* Record 一般 時刻 HD600(1.2.32),HD600(1.4.14) */
                typeof(RecHD600.PageRecBasRecording),    /* Record 一般 録画 HD600(1.2.21) */
                typeof(RecHD600.PageRecBasAudio),        /* Record 一般 音声 HD600(1.2.21) */
                typeof(RecHD600.PageRecBasEmeRecording), /* Record 一般 非常 HD600(1.6.11) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(RecHD600.PageRecEveCommon),    /* Record イベント 共通 HD600(1.6.12) */
                typeof(RecHD600.PageRecEveTrm),       /* Record イベント 端子 */
                typeof(RecHD600.PageRecEveSite),      /* Record イベント サイト */
                typeof(RecHD600.PageRecEveVideoLoss), /* Record イベント ビデオロス HD600(1.6.12) */
                typeof(RecHD600.PageRecEveVmd),       /* Record イベント VMD HD600(1.6.12) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(RecHD600.PageRecSchTimeTbl), /* スケジュール 時間表 HD600(1.6.16) */
                typeof(RecHD600.PageRecSchSpDay),   /* スケジュール 特定日 HD600(1.6.16) */
            };
            // HD600 has a display menu in this position, so the same menu index reaches different
            // pages on ND400 and HD600.
            setupPagesCreateFunc[idIdx++] = new Type[] // 表示
            {
                typeof(RecHD600.PageRecDispCommon),   /* 表示 共通 v10x+v22x 共通 */
                typeof(RecHD600.PageRecDispMonitor1), /* 表示 モニター 1 HD600(1.6.13) */
                typeof(RecHD600.PageRecDispMonitor2), /* 表示 モニター 2 HD600(1.6.13) */
                typeof(RecHD600.PageRecDispCamTitle), /* 表示 カメラタイトル v10x+v22x 共通 */
                typeof(RecHD600.PageRecDispNetwork),  /* 表示 ネットワーク v10x+v22x 共通 */
                typeof(RecHD600.PageRecDispCascade),  /* 表示 カスケード HD600(1.6.13) */
            };
            // Two menus here are both marked as network; they are separate menu entries holding
            // different pages, and the order of the two must match the tab id list.
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(RecHD600.PageRecNetCamCtrl),       /* ネットワーク カメラ制御 共通１通 */
                typeof(RecHD600.PageRecNetPsData),        /* ネットワーク PSデータ v10x+v22x 共通 */
                typeof(RecHD600.PageRecNetRs485),         /* ネットワーク RS485通信 v10x+v22x 共通 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(RecHD600.PageRecSrvNtp),  /* サーバー NTP v10x+v22x 共通 */
                typeof(RecHD600.PageRecSrvFtp),  /* サーバー FTP v10x+v22x 共通 */
                typeof(RecHD600.PageRecSrvMail), /* サーバー メール v10x+v22x 共通 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(RecHD600.PageRecNetBasic),          /* ネットワーク 基本 v10x+v22x 共通 */
                typeof(RecHD600.PageRecNetDns),            /* ネットワーク DNS v10x+v22x 共通 */
                typeof(RecHD600.PageRecNetDdns),           /* ネットワーク DDNS 機種固有 */
                typeof(RecHD600.PageRecNetSnmp),           /* ネットワーク SNMP 機種固有 */
                typeof(RecHD600.PageRecNetPanp),           /* ネットワーク PANP 機種固有 */
                typeof(RecHD600.PageRecNetTransmission),   /* ネットワーク 伝送時間 HD600(1.6.14) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(RecHD600.PageRecUsrBasic), /* ユーザー 基本 共通 */
                typeof(RecHD600.PageRecUsrUser),  /* ユーザー ユーザー HD600(1.4.22) */
                typeof(RecHD600.PageRecUsrHost),  /* ユーザー ホスト 共通HD600(1.4.22) */
                typeof(RecHD600.PageRecUsrLevel), /* ユーザー 動作レベル 共通 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(RecHD600.PageRecMainDisk), /* メインディスク HD600(1.6.15) */
            };

            return setupPagesCreateFunc;
        }

        /// <summary>
        /// RecHd600v22x セットアップテーブル
        /// </summary>
        /// <returns></returns>
        private Type[][] RecHd600v22x()
        {
            Type[][] setupPagesCreateFunc = new Type[MainApp.DevInfo.ListMenuIds.Length][];

            int idIdx = 0;
            setupPagesCreateFunc[idIdx++] = new Type[] // Record 一般
            {
                typeof(RecHD600.PageRecBasBasic),        /* Record 一般 基本 HD600(1.2.32),HD600(1.4.03) */
                typeof(RecHD600.PageRecBasTime),         /* Record 一般 時刻 HD600(1.2.32),HD600(1.4.14) */
                typeof(RecHD600.PageRecBasRecording),    /* Record 一般 録画 HD600(1.2.21) */
                typeof(RecHD600.PageRecBasAudio),        /* Record 一般 音声 HD600(1.2.21) */
                typeof(RecHD600.PageRecBasEmeRecording), /* Record 一般 非常 HD600(1.6.11) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // Record イベント
            {
                typeof(RecHD600.PageRecEveCommon),    /* Record イベント 共通 HD600(1.6.12) */
                typeof(RecHD600.PageRecEveTrm),       /* Record イベント 端子 */
                typeof(RecHD600.PageRecEveSite),      /* Record イベント サイト */
                typeof(RecHD600.PageRecEveVideoLoss), /* Record イベント ビデオロス HD600(1.6.12) */
                typeof(RecHD600.PageRecEveVmd),       /* Record イベント VMD HD600(1.6.12) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // スケジュール
            {
                typeof(RecHD600.PageRecSchTimeTbl), /* スケジュール 時間表 HD600(1.6.16) */
                typeof(RecHD600.PageRecSchSpDay),   /* スケジュール 特定日 HD600(1.6.16) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // 表示
            {
                typeof(RecHD600.PageRecDispCommon),   /* 表示 共通 v10x+v22x 共通 */
                typeof(RecHD600.PageRecDispMonitor1), /* 表示 モニター 1 HD600(1.6.13) */
                typeof(RecHD600.PageRecDispMonitor2), /* 表示 モニター 2 HD600(1.6.13) */
                typeof(RecHD600.PageRecDispCamTitle), /* 表示 カメラタイトル v10x+v22x 共通 */
                typeof(RecHD600.PageRecDispNetwork),  /* 表示 ネットワーク v10x+v22x 共通 */
                typeof(RecHD600.PageRecDispCascade),  /* 表示 カスケード HD600(1.6.13) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(RecHD600.PageRecNetCamCtrl),       /* ネットワーク カメラ制御 共通１通 */
                typeof(RecHD600.PageRecNetPsData),        /* ネットワーク PSデータ v10x+v22x 共通 */
                typeof(RecHD600.PageRecNetRs485),         /* ネットワーク RS485通信 v10x+v22x 共通 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // サーバー
            {
                typeof(RecHD600.PageRecSrvNtp),  /* サーバー NTP v10x+v22x 共通 */
                typeof(RecHD600.PageRecSrvFtp),  /* サーバー FTP v10x+v22x 共通 */
                typeof(RecHD600.PageRecSrvMail), /* サーバー メール v10x+v22x 共通 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ネットワーク
            {
                typeof(RecHD600.PageRecNetBasic),          /* ネットワーク 基本 v10x+v22x 共通 */
                typeof(RecHD600.PageRecNetDns),            /* ネットワーク DNS v10x+v22x 共通 */
                typeof(RecHD600.PageRecNetDdnsV31x),           /* ネットワーク DDNS 機種固有 */
                typeof(RecHD600.PageRecNetSnmp),           /* ネットワーク SNMP 機種固有 */
                typeof(RecHD600.PageRecNetPanp),           /* ネットワーク PANP 機種固有 */
                typeof(RecHD600.PageRecNetTransmission),   /* ネットワーク 伝送時間 HD600(1.6.14) */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // ユーザー
            {
                typeof(RecHD600.PageRecUsrBasic), /* ユーザー 基本 共通 */
                typeof(RecHD600.PageRecUsrUser),  /* ユーザー ユーザー HD600(1.4.22) */
                typeof(RecHD600.PageRecUsrHost),  /* ユーザー ホスト 共通HD600(1.4.22) */
                typeof(RecHD600.PageRecUsrLevel), /* ユーザー 動作レベル 共通 */
            };
            setupPagesCreateFunc[idIdx++] = new Type[] // メインディスク
            {
                typeof(RecHD600.PageRecMainDisk), /* メインディスク HD600 */
            };

            return setupPagesCreateFunc;
        }
        #endregion
    }
}
