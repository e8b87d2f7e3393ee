/*
 * A dialog that edits four thresholds between 0.0 and 2.0 and a buzzer pattern for each one. Each
 * threshold N has a "_B" box, and threshold N+1 has an "_A" box that mirrors it, so the upper
 * bound of one band and the lower bound of the next stay equal. TextChanged checks the range and
 * the order (1 ≤ 2 ≤ 3 ≤ 4) to enable Set. The Set click parses again and stores the values and
 * the combo selections in the fields that the properties expose, and then returns DialogResult
 * true. The combos are bound to DataTables built by CreateComboBoxItem, whose int Value column
 * carries the BuzzerPattern.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using BuzzerPattern = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ExDeviceLinkageModel.BuzzerPattern;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// 閾値設定ウインドウ
    /// </summary>
    public partial class ThresholdWindow
    {
        /// <summary>
        /// 手動ミュート（初期値）
        /// </summary>
        private double _threshold1 = 0.5;

        /// <summary>
        /// 手動ミュート（初期値）
        /// </summary>
        private double _threshold2 = 1.0;

        /// <summary>
        /// 手動ミュート（初期値）
        /// </summary>
        private double _threshold3 = 1.5;

        /// <summary>
        /// 手動ミュート（初期値）
        /// </summary>
        private double _threshold4 = 2.0;

        // max 2.0
        private const double _max = 2.0;

        // min 0.0
        private const double _min = 0.0;

        /// <summary>
        /// Column names shared by the DataTables and the combos' DisplayMemberPath and
        /// SelectedValuePath, so both sides must use the same strings.
        /// </summary>
        private const string DISPLAY_NAME = "Text";
        private const string VALUE_NAME = "Value";
        /// <summary>
        /// A threshold number (1 to 4) is appended to give each table its own name.
        /// </summary>
        private const string TABLE_NAME_BUZZER = "BuzzerTable";

        /// <summary>
        /// Written only when Set succeeds, so the properties return the values that were passed in
        /// or defaults until then.
        /// </summary>
        private BuzzerPattern _bType1;
        private BuzzerPattern _bType2;
        private BuzzerPattern _bType3;
        private BuzzerPattern _bType4;

        /// <summary>
        /// One table per combo is kept in a field, so each combo has its own item source.
        /// </summary>
        private DataTable _bzItems1;
        private DataTable _bzItems2;
        private DataTable _bzItems3;
        private DataTable _bzItems4;

        /// <summary>
        /// 手動ミュート Threshold1
        /// </summary>
        public double Threshold1
        {
            get
            {
                return _threshold1;
            }

            set
            {
                _threshold1 = value;
            }
        }

        /// <summary>
        /// 手動ミュート Threshold2
        /// </summary>
        public double Threshold2
        {
            get
            {
                return _threshold2;
            }

            set
            {
                _threshold2 = value;
            }
        }

        /// <summary>
        /// 手動ミュート Threshold3
        /// </summary>
        public double Threshold3
        {
            get
            {
                return _threshold3;
            }

            set
            {
                _threshold3 = value;
            }
        }

        /// <summary>
        /// 手動ミュート Threshold4
        /// </summary>
        public double Threshold4
        {
            get
            {
                return _threshold4;
            }

            set
            {
                _threshold4 = value;
            }
        }

        /// <summary>
        /// BuzzerType1
        /// </summary>
        public BuzzerPattern B_Time1
        {
            get
            {
                return _bType1;
            }

            set
            {
                _bType1 = value;
            }
        }

        /// <summary>
        /// BuzzerType2
        /// </summary>
        public BuzzerPattern B_Time2
        {
            get
            {
                return _bType2;
            }

            set
            {
                _bType2 = value;
            }
        }

        /// <summary>
        /// BuzzerType3
        /// </summary>
        public BuzzerPattern B_Time3
        {
            get
            {
                return _bType3;
            }

            set
            {
                _bType3 = value;
            }
        }

        /// <summary>
        /// BuzzerType4
        /// </summary>
        public BuzzerPattern B_Time4
        {
            get
            {
                return _bType4;
            }

            set
            {
                _bType4 = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThresholdWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="threshold1">手動ミュート1（初期値）</param>
        /// <param name="threshold2">手動ミュート2（初期値）</param>
        /// <param name="threshold3">手動ミュート3（初期値）</param>
        /// <param name="threshold4">手動ミュート4（初期値）</param>
        /// <param name="bTime1">buzzerPattern</param>
        /// <param name="bTime2">buzzerPattern</param>
        /// <param name="bTime3">buzzerPattern</param>
        /// <param name="bTime4">buzzerPattern</param>
        public ThresholdWindow(double threshold1,
                               double threshold2,
                               double threshold3,
                               double threshold4,
                               BuzzerPattern bTime1,
                               BuzzerPattern bTime2,
                               BuzzerPattern bTime3,
                               BuzzerPattern bTime4)
        {
            InitializeComponent();
            _threshold1 = threshold1;
            _threshold2 = threshold2;
            _threshold3 = threshold3;
            _threshold4 = threshold4;

            // Each value is shown with one decimal place; for example, 0.5 becomes "0.5".
            txtThreshold1_B.Text = _threshold1.ToString("0.0");
            txtThreshold2_B.Text = _threshold2.ToString("0.0");
            txtThreshold3_B.Text = _threshold3.ToString("0.0");
            txtThreshold4_B.Text = _threshold4.ToString("0.0");

            // The items and SelectedValuePath have to be set up before SelectedValue, or the
            // values would have nothing to match against; the enum is cast to int because the
            // Value column is typed int.
            SetComboBoxItem();
            cboThreshold1.SelectedValue = (int)bTime1;
            cboThreshold2.SelectedValue = (int)bTime2;
            cboThreshold3.SelectedValue = (int)bTime3;
            cboThreshold4.SelectedValue = (int)bTime4;
        }

        /// <summary>
        /// プレビュイベントハンドラ（TextBox入力時）
        /// </summary>
        /// <param name="sender">呼出し元コントロール</param>
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// 入力した値に応じて、入力を許可しない場合は
        /// e.Handled=trueを設定する。
        /// </remarks>
        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // 入力された値を取得
            string inText = (sender as TextBox).Text + e.Text;

            // 数値化できるか
            float inNum;
            // The typed text is tested as if appended at the end of the current text; a keystroke
            // that makes it unparsable, such as a letter or a lone "-", is dropped. Deletions and
            // pastes are not seen here and are covered by TextChanged.
            bool isNum = Single.TryParse(inText, out inNum);
            e.Handled = !isNum;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            double readTextBox;

            // Text that fails to parse disables Set and returns before any mirroring, so a partner
            // box never receives invalid text.
            if (Double.TryParse((sender as TextBox).Text, out readTextBox) == false)
            {
                this.btnSet.IsEnabled = false;
                return;
            }
            else
            {
                // Values outside 0.0 to 2.0 disable Set and are not mirrored either.
                if (readTextBox < _min || _max < readTextBox)
                {
                    this.btnSet.IsEnabled = false;
                    return;
                }
                else
                {
                    // Only the boxes that share a band edge are copied: 1_B with 2_A, 2_B with
                    // 3_A, and 3_B with 4_A. Any other sender box changes nothing here.
                    if ((sender as TextBox).Name == txtThreshold1_B.Name)
                    {
                        txtThreshold2_A.Text = txtThreshold1_B.Text;
                    }
                    else if ((sender as TextBox).Name == txtThreshold2_A.Name)
                    {
                        txtThreshold1_B.Text = txtThreshold2_A.Text;
                    }
                    else if ((sender as TextBox).Name == txtThreshold2_B.Name)
                    {
                        txtThreshold3_A.Text = txtThreshold2_B.Text;
                    }
                    else if ((sender as TextBox).Name == txtThreshold3_A.Name)
                    {
                        txtThreshold2_B.Text = txtThreshold3_A.Text;
                    }
                    else if ((sender as TextBox).Name == txtThreshold3_B.Name)
                    {
                        txtThreshold4_A.Text = txtThreshold3_B.Text;
                    }
                    else if ((sender as TextBox).Name == txtThreshold4_A.Name)
                    {
                        txtThreshold3_B.Text = txtThreshold4_A.Text;
                    }
                }
            }

            bool b1;
            bool b2;
            bool b3;
            bool b4;

            double d1;
            double d2;
            double d3;
            double d4;

            // Only the four "_B" boxes are read; the "_A" boxes count only through the mirroring
            // above.
            b1 = GetThreshold(out d1, 0);
            b2 = GetThreshold(out d2, 1);
            b3 = GetThreshold(out d3, 2);
            b4 = GetThreshold(out d4, 3);

            // Only d1 and d4 are range-checked here, because the order check below keeps d2 and d3
            // between them; for example, 0.5, 1.0, 0.8, 2.0 fails at d2 > d3 and disables Set.
            if (b1 && b2 && b3 && b4 && _min <= d1 && d4 <= _max)
            {
                if (d1 > d2)
                {
                    this.btnSet.IsEnabled = false;
                    return;
                }
                else if (d2 > d3)
                {
                    this.btnSet.IsEnabled = false;
                    return;
                }
                else if (d3 > d4)
                {
                    this.btnSet.IsEnabled = false;
                    return;
                }
                else
                {
                    this.btnSet.IsEnabled = true;
                    return;
                }
            }
            else
            {
                // Any box that does not parse also leaves Set disabled.
                this.btnSet.IsEnabled = false;
                return;
            }
        }

        #region event method

        /// <summary>
        /// 閾値設定ウインドウ：設定ボタン
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 削除しているが念のための処理
            // ウィンドウを閉じることと、ボタンの有効・無効のタイミングを考慮
            bool b1;
            bool b2;
            bool b3;
            bool b4;

            double d1;
            double d2;
            double d3;
            double d4;

            // The same parse and order checks are repeated on click, but without the range check;
            // an order failure just returns and leaves the dialog open.
            b1 = GetThreshold(out d1, 0);
            b2 = GetThreshold(out d2, 1);
            b3 = GetThreshold(out d3, 2);
            b4 = GetThreshold(out d4, 3);

            if (b1 && b2 && b3 && b4)
            {
                if (d1 > d2)
                {
                    return;
                }
                else if (d2 > d3)
                {
                    return;
                }
                else if (d3 > d4)
                {
                    return;
                }
                else
                {
                    // Thresholds and buzzer selections are stored only after every check has
                    // passed, so a rejected click leaves the earlier values in place.
                    _threshold1 = d1;
                    _threshold2 = d2;
                    _threshold3 = d3;
                    _threshold4 = d4;

                    // buzzertype
                    _bType1 = GetSelectedItem(cboThreshold1);
                    _bType2 = GetSelectedItem(cboThreshold2);
                    _bType3 = GetSelectedItem(cboThreshold3);
                    _bType4 = GetSelectedItem(cboThreshold4);

                    // Setting DialogResult to true already closes a dialog opened with ShowDialog.
                    this.DialogResult = true;

                    this.Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// テキストボックスの数値取得メソッド
        /// </summary>
        /// <param name="num"></param>
        /// <param name="no"></param>
        /// <returns></returns>
        private bool GetThreshold(out double num, int no)
        {
            // Any no outside 0 to 3 matches no case and returns false with num = 0.0.
            bool b = false;
            num = 0.0;

            switch (no)
            {
                case 0:
                    if (Double.TryParse(this.txtThreshold1_B.Text, out num) == true)
                    {
                        b = true;
                    }
                    break;
                case 1:
                    if (Double.TryParse(this.txtThreshold2_B.Text, out num) == true)
                    {
                        b = true;
                    }
                    break;
                case 2:
                    if (Double.TryParse(this.txtThreshold3_B.Text, out num) == true)
                    {
                        b = true;
                    }
                    break;
                case 3:
                    if (Double.TryParse(this.txtThreshold4_B.Text, out num) == true)
                    {
                        b = true;
                    }
                    break;
            }

            return b;
        }

        /// <summary>
        /// コンボボックスの項目作成メソッド
        /// </summary>
        private void SetComboBoxItem()
        {
            // 閾値１
            CreateComboBoxItem(out _bzItems1, 1);
            // A DataTable is an IListSource, and GetList returns its default view, which the combo
            // binds to.
            cboThreshold1.ItemsSource = ((IListSource)_bzItems1).GetList();
            cboThreshold1.DisplayMemberPath = DISPLAY_NAME;
            cboThreshold1.SelectedValuePath = VALUE_NAME;

            // 閾値２
            CreateComboBoxItem(out _bzItems2, 2);
            cboThreshold2.ItemsSource = ((IListSource)_bzItems2).GetList();
            cboThreshold2.DisplayMemberPath = DISPLAY_NAME;
            cboThreshold2.SelectedValuePath = VALUE_NAME;

            // 閾値３
            CreateComboBoxItem(out _bzItems3, 3);
            cboThreshold3.ItemsSource = ((IListSource)_bzItems3).GetList();
            cboThreshold3.DisplayMemberPath = DISPLAY_NAME;
            cboThreshold3.SelectedValuePath = VALUE_NAME;

            // 閾値４
            CreateComboBoxItem(out _bzItems4, 4);
            cboThreshold4.ItemsSource = ((IListSource)_bzItems4).GetList();
            cboThreshold4.DisplayMemberPath = DISPLAY_NAME;
            cboThreshold4.SelectedValuePath = VALUE_NAME;
        }

        /// <summary>
        /// コンボボックス用の日本語/中国語表示テーブル作成
        /// </summary>
        /// <param name="items">弐転送先DataTable</param>
        /// <param name="num">1:閾値1 2:閾値2 3:閾値3 4:閾値4</param>
        private void CreateComboBoxItem(out DataTable items, int num)
        {
            // With num = 3, for example, the table is named "BuzzerTable3"; it gets five rows, Off
            // and One through Four, with localized display text.
            items = new DataTable(TABLE_NAME_BUZZER + num);
            items.Columns.Add(DISPLAY_NAME, typeof(string));
            items.Columns.Add(VALUE_NAME, typeof(int));
            // The enum value is stored in the int Value column, so SelectedValue later comes back
            // as a boxed int.
            items.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_OFF, BuzzerPattern.Off);
            items.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_01, BuzzerPattern.One);
            items.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_02, BuzzerPattern.Two);
            items.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_03, BuzzerPattern.Three);
            items.Rows.Add(SettingMessageResource.UI_EX_DEVICE_LINKAGE_BUZZER_04, BuzzerPattern.Four);
        }

        /// <summary>
        /// 選択項目取得
        /// </summary>
        /// <param name="cbo">選択するコンボボックス</param>
        /// <returns></returns>
        private BuzzerPattern GetSelectedItem(ComboBox cbo)
        {
            // Off is returned when nothing is selected.
            BuzzerPattern t = BuzzerPattern.Off;

            if (cbo.SelectedValue != null)
            {
                // The boxed int from the Value column is unboxed straight to BuzzerPattern, which
                // works because the column holds the enum's int value.
                t = (BuzzerPattern)cbo.SelectedValue;
            }

            return t;
        }
    }
}
