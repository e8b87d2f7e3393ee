/*
 * Binds the recorder display settings in MainApp.PropRec to this page's controls, in both
 * directions. The constructor sets the label texts and builds two lookups keyed by screen layout:
 * one check box per layout, and an ordered array of camera combo boxes per layout. On load, the
 * page fills each combo and sets every control from the stored values. SaveProperties writes the
 * same values back using the same keys and slot indexes. The array position of each combo is the
 * slot index used in both directions, so changing the order changes which stored value a combo
 * shows and saves.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using DispScreen_HD6V10 = Lorvolin.Bus.AdminConsole.AcFileIO.DataFileHd600v10x.DispScreen;
using Lorvolin.Bus.AdminConsole.AcDocument;


namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 記録画面(表示共通)画面クラスです。
    /// </summary>
    public partial class PageRecDispCommon : CommonPageSetup
    {
        /// <summary>
        /// デザイナーはこのコンストラクターだけを使って変更できます。
        /// </summary>
        public PageRecDispCommon()
        {
            // 必要なデザイナー変数を設定します。
            InitializeComponent();

            // ラベルテキストを設定します
            labelTimeDateDisplayPosition.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelTimeDateDisplayPosition);
            // Together with the label set just above, each caption is looked up by word ID through
            // MainApp.WordCtrl, so the shown text comes from the word table and not from the
            // designer.
            labelCameraTitleDisplayPosition.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCameraTitleDisplayPosition);
            labelLineColorOnTheMultiScreen.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLineColorOnTheMultiScreen);
            labelMultiScreenSetup.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelMultiScreenSetup);
            labelUse.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelUse);
            labelPatternCameraSetup.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPatternCameraSetup);

            // 表示/非表示処理の対象とする要素の組み合わせをチェックボックスとセットで登録する
            m_chkboxHash = new Dictionary<DispScreen_HD6V10, CheckBox>();
            // Dictionary.Add throws ArgumentException on a duplicate key, so each of the 13
            // layouts can appear only once. The layout key, cast to int, becomes the second index
            // for DispSetScreenEnable on load and on save.
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen4A, chkBox4ScreenA);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen4B, chkBox4ScreenB);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen4C, chkBox4ScreenC);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen4D, chkBox4ScreenD);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen4Wd, chkBox4ScreenWD);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen7Wd, chkBox7ScreenWD);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen8, chkBox8Screen);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen9A, chkBox9ScreenA);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen9B, chkBox9ScreenB);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen9Wd, chkBox9ScreenWD);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen12WdA, chkBox12ScreenWDA);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen12WdB, chkBox12ScreenWDB);
            m_chkboxHash.Add(DispScreen_HD6V10.eScreen16, chkBox16Screen);

            // 設定項目(Combo)の対象とする要素の組み合わせをユーザーコントロールとセットで登録する
            m_combHash = new Dictionary<DispScreen_HD6V10, ComboBoxExt[]>();
            // The position of a combo in its array is its slot index. For example,
            // combo4ScreenBCam7 sits at index 2 of eScreen4B, so it reads and writes the value
            // stored at (eScreen4B, 2).
            m_combHash.Add(DispScreen_HD6V10.eScreen4A, new ComboBoxExt[] { combo4ScreenACam1, combo4ScreenACam2, combo4ScreenACam3, combo4ScreenACam4 });
            m_combHash.Add(DispScreen_HD6V10.eScreen4B, new ComboBoxExt[] { combo4ScreenBCam5, combo4ScreenBCam6, combo4ScreenBCam7, combo4ScreenBCam8 });
            m_combHash.Add(DispScreen_HD6V10.eScreen4C, new ComboBoxExt[] { combo4ScreenCCam9, combo4ScreenCCam10, combo4ScreenCCam11, combo4ScreenCCam12 });
            m_combHash.Add(DispScreen_HD6V10.eScreen4D, new ComboBoxExt[] { combo4ScreenDCam13, combo4ScreenDCam14, combo4ScreenDCam15, combo4ScreenDCam16 });
            m_combHash.Add(DispScreen_HD6V10.eScreen4Wd, new ComboBoxExt[] { combo4ScreenWDCam1, combo4ScreenWDCam2, combo4ScreenWDCam3, combo4ScreenWDCam4 });
            m_combHash.Add(DispScreen_HD6V10.eScreen7Wd, new ComboBoxExt[] { combo7ScreenWDCam1, combo7ScreenWDCam2, combo7ScreenWDCam3, combo7ScreenWDCam4, 
                                                                                               combo7ScreenWDCam5, combo7ScreenWDCam6, combo7ScreenWDCam7 });
            m_combHash.Add(DispScreen_HD6V10.eScreen8, new ComboBoxExt[] { combo8ScreenCam1, combo8ScreenCam2, combo8ScreenCam3, combo8ScreenCam4,
                                                                                             combo8ScreenCam5, combo8ScreenCam6, combo8ScreenCam7, combo8ScreenCam8 });
            m_combHash.Add(DispScreen_HD6V10.eScreen9A, new ComboBoxExt[] { combo9ScreenACam1, combo9ScreenACam2, combo9ScreenACam3, combo9ScreenACam4, 
                                                                                              combo9ScreenACam5, combo9ScreenACam6, combo9ScreenACam7, combo9ScreenACam8, combo9ScreenACam9 });
            // The last two entries here are the combos named with Off, so the 9B array still holds
            // nine slots, the same as 9A. The 12WdB array likewise adds eight Off combos after its
            // four camera combos to reach twelve.
            m_combHash.Add(DispScreen_HD6V10.eScreen9B, new ComboBoxExt[] { combo9ScreenBCam10, combo9ScreenBCam11, combo9ScreenBCam12, combo9ScreenBCam13, 
                                                                                              combo9ScreenBCam14, combo9ScreenBCam15, combo9ScreenBCam16, combo9ScreenBCamOff1, combo9ScreenBCamOff2 });
            m_combHash.Add(DispScreen_HD6V10.eScreen9Wd, new ComboBoxExt[] { combo9ScreenWDCam1, combo9ScreenWDCam2, combo9ScreenWDCam3, combo9ScreenWDCam4, 
                                                                                               combo9ScreenWDCam5, combo9ScreenWDCam6, combo9ScreenWDCam7, combo9ScreenWDCam8, combo9ScreenWDCam9 });
            m_combHash.Add(DispScreen_HD6V10.eScreen12WdA, new ComboBoxExt[] { combo12ScreenWDACam1, combo12ScreenWDACam2, combo12ScreenWDACam3, combo12ScreenWDACam4, 
                                                                                                 combo12ScreenWDACam5, combo12ScreenWDACam6, combo12ScreenWDACam7, combo12ScreenWDACam8, 
                                                                                                 combo12ScreenWDACam9, combo12ScreenWDACam10, combo12ScreenWDACam11, combo12ScreenWDACam12 });
            m_combHash.Add(DispScreen_HD6V10.eScreen12WdB, new ComboBoxExt[] { combo12ScreenWDBCam13, combo12ScreenWDBCam14, combo12ScreenWDBCam15, combo12ScreenWDBCam16, 
                                                                                                 combo12ScreenWDBCamOff1, combo12ScreenWDBCamOff2, combo12ScreenWDBCamOff3, combo12ScreenWDBCamOff4, 
                                                                                                 combo12ScreenWDBCamOff5, combo12ScreenWDBCamOff6, combo12ScreenWDBCamOff7, combo12ScreenWDBCamOff8 });
            // The array lengths per layout are 4, 4, 4, 4, 4, 7, 8, 9, 9, 9, 12, 12 and 16. Each
            // length sets how many slot indexes are read on load and written on save for that
            // layout.
            m_combHash.Add(DispScreen_HD6V10.eScreen16, new ComboBoxExt[] { combo16ScreenCam1, combo16ScreenCam2, combo16ScreenCam3, combo16ScreenCam4,
                                                                                              combo16ScreenCam5, combo16ScreenCam6, combo16ScreenCam7, combo16ScreenCam8,
                                                                                              combo16ScreenCam9, combo16ScreenCam10, combo16ScreenCam11, combo16ScreenCam12,
                                                                                              combo16ScreenCam13, combo16ScreenCam14, combo16ScreenCam15, combo16ScreenCam16});

        }

        /// <summary>
        /// フォーム読み込み時に実行されます。
        /// </summary>
        /// <param name="sender"> 呼び出し元のオブジェクト </param>
        /// <param name="e"> イベントデータ </param>
        private void PageRecDispCommon_Load(object sender, EventArgs e)
        {
            /////////////////////////////////////////////////////////////
            // 各種コンボの設定
            /////////////////////////////////////////////////////////////
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispCamTimePosition, comboTimeDateDisplayPosition);
            // Items for this combo come from the list for the DispCamTimePosition kind. The
            // default index is then chosen among those items, so the items are added before the
            // index is set. The next two combos follow the same pattern.
            CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispCamTimePosition, comboTimeDateDisplayPosition);

            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispCamTitlePosition, comboCameraTitleDisplayPosition);
            CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispCamTitlePosition, comboCameraTitleDisplayPosition);

            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispBoarderMode, comboLineColorOnTheMultiScreen);
            CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispBoarderMode, comboLineColorOnTheMultiScreen);

            /////////////////////////////////////////////////////////////
            // マルチ画面設定チェックボックスの設定
            /////////////////////////////////////////////////////////////
            IDictionaryEnumerator hashEnu = (IDictionaryEnumerator)m_chkboxHash.GetEnumerator();
            int pValue;
            // The dictionary enumerator is used through IDictionaryEnumerator, so Key and Value
            // come back as object and are cast. The boxed layout enum is unboxed as int to form
            // the index.
            while (hashEnu.MoveNext())
            {
                // pValue is reset on every pass, so a value from the previous layout cannot carry
                // over. Only a stored 1 checks the box; 0 or any other number leaves it unchecked.
                pValue = 0;
                // 値を取得して1ならCheck
                MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.DispSetScreenEnable, (int)hashEnu.Key, ref pValue);
                ((CheckBox)hashEnu.Value).Checked = (1 == pValue ? true : false);
            }

            /////////////////////////////////////////////////////////////
            // パターン設定画面　コンボボックスの設定
            /////////////////////////////////////////////////////////////
            ComboBoxExt cloneCombo = combo4ScreenACam1.Clone();
            // One clone of a slot combo is filled once with the DispSetScreenCamDisp item list. It
            // then serves as the template whose items are copied into every slot combo below, so
            // the list is not rebuilt for each combo.
            CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispSetScreenCamDisp, cloneCombo);
            ComboBoxExt[] dispCombo = null;

            // フォーム上のコンボボックスに項目と初期Indexを設定する
            hashEnu = (IDictionaryEnumerator)m_combHash.GetEnumerator();
            while (hashEnu.MoveNext())
            {
                dispCombo = (ComboBoxExt[])hashEnu.Value;
                for (int loopCnt = 0; loopCnt < dispCombo.Length; loopCnt++)
                {
                    // The items are copied first, and then the selection is set from the value
                    // stored at (layout, loopCnt). For example, combo9ScreenBCam12 is at loopCnt
                    // 2, so it reads (eScreen9B, 2).
                    cloneCombo.CopyItems(dispCombo[loopCnt]); // UI側はkeySetだから配列順
                    CommonForm.SetComboBoxDefaultIndex((int)RecProperties.PropRecKind.DispSetScreenCamDisp, (int)hashEnu.Key, loopCnt, dispCombo[loopCnt]); // 設定値は記録画面の値
                }
            }
        }

        /// <summary>
        /// 画面から設定用ファイルデータに反映する。
        /// </summary>
        /// <returns> 反映結果 </returns>
        public override bool SaveProperties()
        {
            // result becomes false only in the catch block. A normal run returns true from inside
            // the try.
            bool result = true;
            try
            {
                /////////////////////////////////////////////////////////////
                // 各種コンボの設定
                /////////////////////////////////////////////////////////////
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispCamTimePosition, comboTimeDateDisplayPosition.GetInternalVal());
                // Each general combo's internal value is written under its own property kind.
                // These are the same three kinds that the load handler reads.
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispCamTitlePosition, comboCameraTitleDisplayPosition.GetInternalVal());
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispBoarderMode, comboLineColorOnTheMultiScreen.GetInternalVal()); 

                /////////////////////////////////////////////////////////////
                // マルチ画面設定チェックボックスの設定
                /////////////////////////////////////////////////////////////
                int pValue;
                IDictionaryEnumerator hashEnu = (IDictionaryEnumerator)m_chkboxHash.GetEnumerator();
                while (hashEnu.MoveNext())
                {
                    // A checked box is stored as 1 and an unchecked box as 0. This matches the
                    // load rule, where only 1 produces a checked box.
                    if (((CheckBox)hashEnu.Value).Checked)
                    {
                        pValue = 1;
                    }
                    else
                    {
                        pValue = 0;
                    }
                    // One value is written for every layout in the check box dictionary, so all 13
                    // enable flags are set on each save.
                    MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispSetScreenEnable, (int)hashEnu.Key, pValue);
                }

                /////////////////////////////////////////////////////////////
                // パターン設定画面　コンボボックスの設定
                /////////////////////////////////////////////////////////////
                ComboBoxExt cloneCombo = combo4ScreenACam1.Clone();
                CommonForm.AddComboBoxItems((int)RecProperties.PropRecKind.DispSetScreenCamDisp, cloneCombo);
                ComboBoxExt[] dispCombo = null;
                // フォーム上のコンボボックスの値を取得する
                hashEnu = (IDictionaryEnumerator)m_combHash.GetEnumerator();
                while (hashEnu.MoveNext())
                {
                    dispCombo = (ComboBoxExt[])hashEnu.Value;
                    for (int loopCnt = 0; loopCnt < dispCombo.Length; loopCnt++)
                    {
                        // The layout key and the array position are used exactly as in the load
                        // handler, so a value saved from a combo is read back into that same
                        // combo. For example, combo16ScreenCam16 at loopCnt 15 is stored at
                        // (eScreen16, 15).
                        MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.DispSetScreenCamDisp, (int)hashEnu.Key, loopCnt, dispCombo[loopCnt].GetInternalVal()); // 設定値は記録画面の値
                    }
                }

                return result;
            }
            catch (AdminConsoleException ex)
            {
                // Only AdminConsoleException is caught; other exception types pass to the caller.
                // When the exception names a control, focus moves to it. SetValue calls that
                // finished before the throw are not undone here.
                if (ex.ErrorControl != null)
                {
                    ex.ErrorControl.Focus();
                }
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 使用されているリソースに、後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // call. Base cleanup then runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
