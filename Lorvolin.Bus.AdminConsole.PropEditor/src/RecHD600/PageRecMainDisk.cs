/*
 * Shows and edits the disk part of the recording settings: what happens when an area fills,
 * remaining-capacity warnings, the hour-meter warning and automatic deletion. The constructor sets
 * caption text from the word table. The Load handler fills each combo from its property's option
 * list and then selects the stored value. SaveProperties checks every control's value and, only
 * when all of them pass, writes them back to MainApp.PropRec. The event-area end setting is stored
 * as 0 for the CONTINUE radio and 1 for the other radio. The normal-area end setting is shown only
 * as read-only text.
 */
using System;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// ＰＧ録画設定＞メイン＞ディスク画面
    /// </summary>
    public partial class PageRecMainDisk : CommonPageSetup
    {
        /// <summary>
        /// 画面項目ＩＤ
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// Each member is the ID passed to MainApp.WordCtrl.GetWord to fetch one caption; Dummy
            /// is not used in this class.
            /// </summary>
            Dummy = 0,     //!< 未使用
            DiskEnd = 2291001,     //!< 終端設定
            DiskEndNormal = 2291002,     //!< 通常録画領域
            DiskEndEvent = 2291003,     //!< イベント領域
            DiskRest = 2291005,     //!< 残容量警告
            DiskRestNormal = 2291006,     //!< 通常録画領域
            DiskRestEvent = 2291007,     //!< イベント録画領域
            DiskHourMeter = 2291009,     //!< アワーメーター警告
            DiskDel = 2291010,     //!< データ消去
            DiskDelAuto = 2291011,     //!< ディスク自動消去
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecMainDisk()
        {
            // This must run first, because every label and radio assigned below is created inside
            // it and is null until then.
            InitializeComponent();

            // ラベルの初期化
            labelDiskEnd.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEnd); 

            labelDiskEndNormal.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEndNormal); 
            labelDiskEndEvent.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskEndEvent); 

            labelDiskRest.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRest); 
            labelDiskRestNormal.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRestNormal); 
            labelDiskRestEvent.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskRestEvent); 

            labelDiskHourMeter.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskHourMeter); 

            labelDiskDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskDel); 
            labelDiskDelAuto.Text = MainApp.WordCtrl.GetWord((int)WordIds.DiskDelAuto); 

            // Radio captions are the property strings for values 0 and 1 of MntDiskEndEvent, which
            // are the same values SaveProperties writes for each radio.
            radioDiskEndEventContinue.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndEvent, 0); // ENDEVENT
            radioDiskEndEventStop.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndEvent, 1); // ENDEVENT
        }

        /// <summary>
        /// 画面の値を保存
        /// </summary>
        public override bool SaveProperties()
        {
            // Holds each CheckValue result: 0 means the value is accepted, and any other number is
            // passed on to CommonControl.Error.
            int ret = 0;

            // 画面項目チェック
            if (radioDiskEndEventContinue.Checked)
            {
                // Continue maps to 0 and the other state maps to 1, the same mapping used in the
                // save step below.
                ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskEndEvent, 0);
            }
            else
            {
                ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskEndEvent, 1);
            }
            if (ret != 0)
            {
                // The method returns false at the first failing check, so nothing is written
                // unless every item passes; the items are checked in screen order.
                CommonControl.Error(this, radioDiskEndEventContinue, ret);
                return false;
            }
            // GetInternalVal gives the value registered with Add in the Load handler, not the text
            // shown in the combo.
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskRestNomal, comboDiskRestNormal.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboDiskRestNormal, ret);
                return false;
            }
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskRestEvent, comboDiskRestEvent.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboDiskRestEvent, ret);
                return false;
            }
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskHourMeter, comboDiskHourMeter.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboDiskHourMeter, ret);
                return false;
            }
            ret = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.MntDiskDelAuto, comboDiskDelAuto.GetInternalVal());
            if (ret != 0)
            {
                CommonControl.Error(this, comboDiskDelAuto, ret);
                return false;
            }

            // 設定値保存
            int value = 0;
            // There are only two radios, so an unchecked Continue means Stop is selected and 1 is
            // stored.
            if (radioDiskEndEventContinue.Checked)
            {
                value = 0;
            }
            else
            {
                value = 1;
            }
            // These writes are reached only after all five checks above returned 0, so the stored
            // values never mix passed and failed items.
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskEndEvent, value);
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskRestNomal, comboDiskRestNormal.GetInternalVal());
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskRestEvent, comboDiskRestEvent.GetInternalVal());
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskHourMeter, comboDiskHourMeter.GetInternalVal());
            MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.MntDiskDelAuto, comboDiskDelAuto.GetInternalVal());

            return true;
        }

        /// <summary>
        /// 画面ロード時の処理
        /// </summary>
        private void PageRecMainDisk_Load(object sender, EventArgs e)
        {
            // コンボボックスの初期化
            int[] values = null;
            int propId = 0;

            // 399/400:残容量警告
            propId = (int)RecProperties.PropRecKind.MntDiskRestNomal;
            // GetOption supplies the allowed stored values, and each one is added with its display
            // text from GetString, so the combo pairs internal values with text.
            MainApp.PropRec.GetOption(propId, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboDiskRestNormal.Add(values[i],
                    MainApp.PropRec.GetString(propId, values[i]));
            }

            propId = (int)RecProperties.PropRecKind.MntDiskRestEvent;
            MainApp.PropRec.GetOption(propId, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboDiskRestEvent.Add(values[i],
                    MainApp.PropRec.GetString(propId, values[i]));
            }

            // 403:アワーメーター警告
            propId = (int)RecProperties.PropRecKind.MntDiskHourMeter;
            // The same values variable is passed again, so each combo gets the option list for its
            // own propId.
            MainApp.PropRec.GetOption(propId, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboDiskHourMeter.Add(values[i],
                    MainApp.PropRec.GetString(propId, values[i]));
            }

            // 405:ディスク自動消去
            propId = (int)RecProperties.PropRecKind.MntDiskDelAuto;
            MainApp.PropRec.GetOption(propId, ref values);
            for (int i = 0; i < values.Length; i++)
            {
                comboDiskDelAuto.Add(values[i],
                    MainApp.PropRec.GetString(propId, values[i]));
            }

            // 初期値
            int val = 0;

            // 395 NORMAL
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndNomal, ref val);
            // The normal-area end setting has no editable control: its stored value is turned into
            // text for display, and SaveProperties never writes it.
            labelNormalVal.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.MntDiskEndNomal, val);

            // 396 ENDEVENT
            val = 0;
            // val is reset to 0 before each read, so a value from the previous property is not
            // carried into this one.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskEndEvent, ref val);
            // A stored value other than 0 or 1 leaves the radios as the designer set them, with
            // Continue checked.
            if (val == 0)
            {
                radioDiskEndEventContinue.Checked = true;
                radioDiskEndEventStop.Checked = false;
            }
            else if (val == 1)
            {
                radioDiskEndEventContinue.Checked = false;
                radioDiskEndEventStop.Checked = true;
            }

            // 残容量警告
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestNomal, ref val);
            // The combos were filled above, so the stored value is selected among entries that
            // already exist.
            comboDiskRestNormal.SetInternalVal(val);

            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskRestEvent, ref val);
            comboDiskRestEvent.SetInternalVal(val);

            // 403 アワーメーター警告
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskHourMeter, ref val);
            comboDiskHourMeter.SetInternalVal(val);

            // 405 ディスク自動消去
            val = 0;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.MntDiskDelAuto, ref val);
            // This is the last control set up; after it, every field that SaveProperties reads
            // holds the stored or default value.
            comboDiskDelAuto.SetInternalVal(val);
        }
    }
}
