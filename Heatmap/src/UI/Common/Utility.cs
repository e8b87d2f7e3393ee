/*
 * Provides a DeepCopy extension that clones an object by writing it with DataContractSerializer to
 * memory and reading it back; null comes back as is.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Windows;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// 便利モジュール
    /// </summary>
    public static class Utility
    {
        public static T DeepCopy<T>(this T target)
        {
            if (target == null)
            {
                return target;
            }

            object result;
            using (var mem = new MemoryStream())
            {
                // PreserveObjectReferences keeps shared and cyclic references in the copy.
                var serializer = new DataContractSerializer(target.GetType(), new DataContractSerializerSettings { PreserveObjectReferences = true });
                serializer.WriteObject(mem, target);
                mem.Position = 0;
                result = serializer.ReadObject(mem);
            }
            return (T)result;
        }
    }
}
