/*
 * Uses the getter delegates in m_fGetValue, keyed by property number, to list the registered
 * properties and to work out each one's value type and index count by reflection; Range builds
 * consecutive choice values.
 */
using System;
using System.Reflection;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// 値取得関数が登録されているプロパティ番号を昇順で返す（InitFuncs 後に有効）
        /// </summary>
        public int[] GetValuePropertyKinds()
        {
            if (null == m_fGetValue)
            {
                return new int[0];
            }
            int[] kinds = new int[m_fGetValue.Count];
            m_fGetValue.Keys.CopyTo(kinds, 0);
            Array.Sort(kinds);
            return kinds;
        }

        /// <summary>
        /// プロパティの値の型と添字の数を返す（未登録なら null）
        /// </summary>
        public Type GetValueType(int propertyKind, out int indexCount)
        {
            indexCount = 0;
            Delegate getter = (null == m_fGetValue) ? null : m_fGetValue[propertyKind] as Delegate;
            if (null == getter)
            {
                return null;
            }
            ParameterInfo[] parameters = getter.Method.GetParameters();
            // Every parameter before the last is an index and the last carries the value, so a
            // getter taking (int, int, out T) gives indexCount 2, and GetElementType strips the
            // by-ref marker to return T.
            indexCount = parameters.Length - 1;
            return parameters[indexCount].ParameterType.GetElementType();
        }

        /// <summary>
        /// first から last までの連番（選択肢の一覧）
        /// </summary>
        protected static int[] Range(int first, int last)
        {
            // Both ends are included, so Range(3, 5) gives {3, 4, 5}.
            int[] values = new int[last - first + 1];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = first + i;
            }
            return values;
        }
    }
}
