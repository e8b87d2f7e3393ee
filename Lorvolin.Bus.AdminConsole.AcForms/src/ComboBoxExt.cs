/*
 * Combo box whose entries are ComboItemInfo objects keyed by an integer internal value, so callers
 * can select and read items by that value instead of by index. Every add goes to both the Items
 * list and a Hashtable index, and Clear empties both. SetInternalVal and EqualInternalValues read
 * the index, while GetInternalVal reads the current selection.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// コンボボックス拡張クラス
    /// </summary>
    public class ComboBoxExt : ComboBox
    {
        /// <summary>
        /// Maps each internal value to its ComboItemInfo; Add, Clear and CopyItems keep it in step
        /// with Items.
        /// </summary>
        private Hashtable m_itemHash = new Hashtable();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboBoxExt()
            : base()
        {
        }

        public int Add(int value, string valueDisplayString)
        {
            var info = new ComboItemInfo(value, valueDisplayString);
            // Hashtable.Add throws on a duplicate value before Items.Add runs, so a repeated value
            // leaves the list unchanged.
            m_itemHash.Add(value, info);
            return Items.Add(info);
        }

        public int Add(object obj)
        {
            // The argument must be a ComboItemInfo; any other type makes the cast throw.
            var info = (ComboItemInfo)obj;
            m_itemHash.Add(info.Value, info);
            return Items.Add(info);
        }

        /// <summary>
        /// 内部値でキーを指定して、コンボボックスの選択項目を設定する
        /// </summary>
        /// <param name="value">内部値</param>
        /// <returns>成功/失敗</returns>
        public bool SetInternalVal(int value)
        {
            if (!m_itemHash.Contains(value))
            {
                // An unknown value clears the selection rather than keeping the previous one.
                this.SelectedItem = null;
                return false;
            }

            var info = (ComboItemInfo)m_itemHash[value];
            this.SelectedItem = info;

            return true;
        }

        /// <summary>
        /// 現在の項目の内部値を取得する
        /// </summary>
        /// <returns>内部値</returns>
        public int GetInternalVal()
        {
            // 自分のスレッドでない場合
            if (this.InvokeRequired)
            {
                // Called from another thread, the method is re-run on the control's thread through
                // Invoke and its result returned.
                return (int)Invoke(new DelegateGetInternalVal(GetInternalVal));
            }

            if (SelectedItem == null)
            {
                // -1 means no item is selected.
                return -1;
            }

            var info = (ComboItemInfo)SelectedItem;
            return info.Value;
        }

        public void Clear()
        {
            Items.Clear();
            m_itemHash.Clear();
        }

        public ComboBoxExt Clone()
        {
            var cmb = new ComboBoxExt();
            CopyProperties(cmb);
            return cmb;
        }

        public void CopyProperties(ComboBoxExt cmb)
        {
            if (cmb == null)
            {
                return;
            }
            cmb.Size = this.Size;
            cmb.Location = this.Location;
            cmb.DropDownHeight = DropDownHeight;
            cmb.DropDownStyle = DropDownStyle;
            cmb.DropDownWidth = DropDownWidth;
            cmb.BackColor = this.BackColor;
            cmb.ForeColor = this.ForeColor;
            cmb.TabIndex = this.TabIndex;
            cmb.Enabled = this.Enabled;

            // Items are copied before SelectedIndex is set, because the index must refer to an
            // entry already in the target list.
            CopyItems(cmb);
            cmb.SelectedIndex = this.SelectedIndex;

            cmb.m_itemHash = (Hashtable)m_itemHash.Clone();
        }

        public void CopyItems(ComboBoxExt cmb)
        {
            // Clear empties both the target's Items and its index, so only this control's entries
            // remain.
            cmb.Clear(); // 必ずフィールドを初期化する

            int MaxItemsCount = Items.Count;
            for (int i = 0; i < MaxItemsCount; i++)
            {
                // The same ComboItemInfo objects are added, so both controls share item instances.
                cmb.Items.Add(this.Items[i]);
            }

            if (this.m_itemHash != null)
            {
                cmb.m_itemHash = (Hashtable)this.m_itemHash.Clone();
            }
        }

        public bool EqualInternalValues(int[] vals)
        {
            int count = m_itemHash.Count;
            int arglen = vals.Length;
            // Counts are compared first, then each value is looked up; order is ignored, so items
            // 1 and 2 match vals {2, 1}.
            if (count != arglen)
            {
                return false;
            }

            foreach (var val in vals)
            {
                if (!m_itemHash.ContainsKey(val))
                {
                    return false;
                }
            }
            return true;
        }

        public bool EqualInternalValues(ReadOnlyCollection<int> vals)
        {
            var copytemp = new int[vals.Count];
            vals.CopyTo(copytemp, 0);
            return EqualInternalValues(copytemp);
        }

        private delegate int DelegateGetInternalVal();
    }
}
