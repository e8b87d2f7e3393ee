/*
 * Sets up a shared base form for the property editor dialogs and provides static helpers that load
 * a ComboBoxExt from a RecProperties record. The constructor applies a fixed frame color, removes
 * the taskbar entry and the maximize and minimize boxes, and sets the form icon. The
 * AddComboBoxItems* overloads clear a combo box and fill it with the option list the record
 * returns for a property type, optionally narrowed by one or two conditions. The
 * SetComboBoxDefaultIndex overloads read the record's current value for the same keys and hand it
 * to the box. Overloads without a record argument use MainApp.PropRec, and because each Add method
 * clears the box, fill a box before setting its value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    //*******************************************************************
    //   [機能概要] フォーム共通クラス
    //           内部的に管理しているアプリケーションの情報(MainApp)と
    //           RecPropertiesレコードの管理のためのメソッド、プロパティ
    //           ウィンドウの幅やウィンドウアイコンを設定する。
    //
    //*******************************************************************
    public class CommonForm : CmnForm
    {
        //*******************************************************************
        //  [機能概要] コンストラクタ
        //  [引    数] なし
        //  [戻 り 値] なし
        //*******************************************************************
        protected CommonForm () : base()
        {
            //枠色の設定(ほぼ色番号461)をマニュアルより
            this.BackColor = Color.FromArgb (65, 97, 131);
            // Dialogs built on this form get no taskbar button of their own.
            ShowInTaskbar = false;
            // With both boxes off, the window can only be closed or moved, not maximized or
            // minimized.
            MaximizeBox = false;
            MinimizeBox = false;
            // The icon comes from the project's compiled resources, so each derived form shares
            // it.
            Icon = global::PropEditor.Properties.Resources.AC;
        }

        //*******************************************************************
        //  [機能概要] ComboBoxプロパティデータの追加処理
        //  [引    数] propertyType:  プロパティ種別(Enum型)
        //            comboBox:      コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void AddComboBoxItemsForStringArry (int propertyType, 
            ComboBoxExt comboBox)
        {
            // Uses the application's shared record; when MainApp.PropRec is null, the called
            // overload returns without touching the box.
            AddComboBoxItemsForStringArry (MainApp.PropRec, propertyType, comboBox);
        }

        /// <summary>
        /// Fills the box from a string option list, where each string's position in the list
        /// becomes its code value.
        /// </summary>
        public static void AddComboBoxItemsForStringArry (RecProperties recProp, 
            int propertyType, ComboBoxExt comboBox)
        {
            // A missing record is not an error here: the method returns quietly and the box keeps
            // whatever items it already had.
            if (recProp == null) {
                return;
            }

            // The combo box is checked only after the record, so a null box with a null record
            // does not throw.
            if (comboBox == null) {
                throw new ArgumentNullException ("comboBox");
            }

            // Clearing comes before the option lookup, so if the lookup then fails, the box is
            // left empty when the exception is raised.
            comboBox.Clear ();

            String[] optionArray = null;
            // GetOption reports success with zero; any other status becomes
            // AdminConsoleException(-1), and optionArray is not used.
            if (recProp.GetOption (propertyType, ref optionArray) != 0) {
                throw new AdminConsoleException (-1);
            }

            // Codes follow the index, so options {"A","B","C"} are added as (0,"A"), (1,"B"),
            // (2,"C"). An empty array leaves the box empty.
            for (int pt = optionArray.Length, idx = 0; idx < pt; ++idx) {
                //comboBoxのインデックスとコード値を同じにしておく
                comboBox.Add (idx, optionArray [idx]);
            }
        }

        //*******************************************************************
        //  [機能概要] ComboBoxプロパティデータの追加処理
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //  [解    説] RecPropertiesクラスでのプロパティベースでのコード値チェックを行うメソッド
        //                選択不可能忘れを防止する目的で利用する
        //*******************************************************************
        public static void AddComboBoxItems (RecProperties recProp, int propertyType, 
            ComboBoxExt comboBox)
        {
            // Same null handling as the string version: no record means no change, and a null box
            // throws only when a record is given.
            if (recProp == null) {
                return;
            }

            if (comboBox == null) {
                throw new ArgumentNullException ("comboBox");
            }

            comboBox.Clear ();

            // Here the options are integer codes, not display strings, so the box's codes need not
            // run 0, 1, 2.
            int[] optionArray = null;
            if (recProp.GetOption (propertyType, ref optionArray) != 0) {
                throw new AdminConsoleException (-1);
            }

            // Each code is paired with its text from GetString, so options {3,7} become (3, text
            // for 3) and (7, text for 7).
            for (int pt = optionArray.Length, idx = 0; idx < pt; ++idx) {
                comboBox.Add (optionArray [idx], recProp.GetString (propertyType, optionArray [idx]));
            }
        }


        //*******************************************************************
        //  [機能概要] ComboBoxプロパティデータの追加処理
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition:    条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //  [解    説] RecPropertiesクラスでのプロパティベースでのコード値チェックを行うメソッド
        //                選択不可能忘れを防止する目的で利用する
        //*******************************************************************
        public static void AddComboBoxItems (RecProperties recProp, int propertyType, 
            int condition, ComboBoxExt comboBox)
        {
            // A null record returns without clearing, just like the other Add overloads.
            if (recProp == null) {
                return;
            }

            if (comboBox == null) {
                throw new ArgumentNullException ("comboBox");
            }

            comboBox.Clear ();

            int[] optionArray = null;
            // The condition is passed to GetOption along with the property type, so the list can
            // be narrower than the unconditioned one. A nonzero status throws after the box is
            // cleared.
            if (recProp.GetOption (propertyType, condition, ref optionArray) != 0) {
                throw new AdminConsoleException (-1);
            }

            // Display text is looked up by property type and code alone; the condition does not
            // take part in GetString.
            for (int pt = optionArray.Length, idx = 0; idx < pt; ++idx) {
                comboBox.Add (optionArray [idx], recProp.GetString (propertyType, optionArray [idx]));
            }
        }

        //*******************************************************************
        //  [機能概要] リストボックスプロパティデータの追加処理
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition1:   条件(Enum型)
        //            condition2:   条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //  [解    説] RecPropertiesクラスでのプロパティベースでのコード値チェックを行うメソッド
        //                選択不可能忘れを防止する目的で利用する
        //*******************************************************************
        public static void AddComboBoxItems (RecProperties recProp, int propertyType, 
            int condition1, int condition2, ComboBoxExt comboBox)
        {
            // A null record returns early, leaving the box untouched.
            if (recProp == null) {
                return;
            }

            if (comboBox == null) {
                throw new ArgumentNullException ("comboBox");
            }

            comboBox.Clear ();

            int[] optionArray = null;
            // Both conditions narrow the option list. As in the other overloads, a nonzero status
            // throws with the box already emptied.
            if (recProp.GetOption (propertyType, condition1,
                                       condition2, ref optionArray) != 0) {
                throw new AdminConsoleException (-1);
            }

            for (int pt = optionArray.Length, idx = 0; idx < pt; ++idx) {
                // Text again comes from the property type and code only, without either condition.
                comboBox.Add (optionArray [idx], recProp.GetString (propertyType, optionArray [idx]));
            }
        }

        //*******************************************************************
        //  [機能概要] ComboBoxプロパティデータの追加処理
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void AddComboBoxItems (int propertyType, ComboBoxExt comboBox)
        {
            // Forwards to the record-based overload with the shared MainApp.PropRec.
            AddComboBoxItems (MainApp.PropRec, propertyType, comboBox);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxプロパティデータの追加処理
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition:    条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //  [解    説] RecPropertiesクラスでのプロパティベースでのコード値チェックを行うメソッド
        //                選択不可能忘れを防止する目的で利用する
        //*******************************************************************
        public static void AddComboBoxItems (int propertyType, 
            int condition, ComboBoxExt comboBox)
        {
            // Forwards to the one-condition overload with MainApp.PropRec.
            AddComboBoxItems (MainApp.PropRec, propertyType, condition, comboBox);
        }

        //*******************************************************************
        //  [機能概要] リストボックスプロパティデータの追加処理
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition1:   条件(Enum型)
        //            condition2:   条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //  [解    説] RecPropertiesクラスでのプロパティベースでのコード値チェックを行うメソッド
        //                選択不可能忘れを防止する目的で利用する
        //*******************************************************************
        public static void AddComboBoxItems (int propertyType, 
            int condition1, int condition2, ComboBoxExt comboBox)
        {
            // Forwards to the two-condition overload with MainApp.PropRec.
            AddComboBoxItems (MainApp.PropRec, propertyType,
                                  condition1, condition2, comboBox);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxインデックスの設定
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void SetComboBoxDefaultIndex (RecProperties recProp, int propertyType, ComboBoxExt comboBox)
        {
            // With no record there is no value to apply, so the box's current state is kept.
            if (recProp == null) {
                return;
            }

            // The initial zero is overwritten by GetValue on success; on failure the method
            // throws, so this zero never reaches the box.
            int val = 0;

            // Zero means success; any other status becomes AdminConsoleException(-1) and the box
            // is not changed.
            if (recProp.GetValue (propertyType, ref val) != 0) {
                throw new AdminConsoleException (-1);
            }
            // The stored value is handed over as a code value, so it matches the codes added by
            // AddComboBoxItems; for the string-array fill, that code is the list position.
            comboBox.SetInternalVal (val);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxインデックスの設定
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition:    条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void SetComboBoxDefaultIndex (RecProperties recProp, int propertyType, 
            int condition, ComboBoxExt comboBox)
        {
            if (recProp == null) {
                return;
            }

            int val = 0;

            // The condition selects which stored value is read, so it should match the one used to
            // fill the box.
            if (recProp.GetValue (propertyType, condition, ref val) != 0) {
                throw new AdminConsoleException (-1);
            }

            // Passes the value read for this property type and condition to the box as its code
            // value.
            comboBox.SetInternalVal (val);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxインデックスの設定
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition1:   条件(Enum型)
        //            condition2:   条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void SetComboBoxDefaultIndex (RecProperties recProp, int propertyType, 
                                                    int condition1, int condition2, 
                                                    ComboBoxExt comboBox)
        {
            if (recProp == null) {
                return;
            }

            int val = 0;

            // Reads the value for the property type under both conditions; a nonzero status throws
            // before the box is touched.
            if (recProp.GetValue (propertyType, condition1, condition2, ref val) != 0) {
                throw new AdminConsoleException (-1);
            }

            // Passes the value read for the two conditions to the box as its code value.
            comboBox.SetInternalVal (val);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxインデックスの設定
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void SetComboBoxDefaultIndex (int propertyType, ComboBoxExt comboBox)
        {
            // Uses MainApp.PropRec; a null shared record leaves the box as it is.
            SetComboBoxDefaultIndex (MainApp.PropRec, propertyType, comboBox);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxインデックスの設定
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition:    条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void SetComboBoxDefaultIndex (int propertyType, 
            int condition, ComboBoxExt comboBox)
        {
            // Forwards to the one-condition setter with MainApp.PropRec.
            SetComboBoxDefaultIndex (MainApp.PropRec, propertyType, condition, comboBox);
        }

        //*******************************************************************
        //  [機能概要] ComboBoxインデックスの設定
        //  [引    数] propertyType: プロパティ種別(Enum型)
        //            condition1:   条件(Enum型)
        //            condition2:   条件(Enum型)
        //            comboBox:     コンボボックス
        //  [戻 り 値] なし
        //*******************************************************************
        public static void SetComboBoxDefaultIndex (int propertyType, 
                                                    int condition1, int condition2, 
                                                    ComboBoxExt comboBox)
        {
            // Forwards to the two-condition setter with MainApp.PropRec.
            SetComboBoxDefaultIndex (MainApp.PropRec, propertyType, condition1, condition2, comboBox);
        }

    }
}
