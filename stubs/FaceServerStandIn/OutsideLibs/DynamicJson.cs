// Stand-in for the outside JSON library DynamicJson (namespace Codeplex.Data) that 048 (PersonRegist)
// builds its requests with and reads the face server's answers through; it is not served on NuGet.
// Members 048 uses: new DynamicJson() and setting members, ToString() (JSON text), Parse(text),
// reading/setting members of parsed objects, IsDefined(name), [index] and foreach over arrays.
// As in that library, JSON numbers read back as double, null as null, and reading a member that is
// not there fails (RuntimeBinderException).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web.Script.Serialization;

namespace Codeplex.Data
{
    public class DynamicJson : DynamicObject
    {
        private readonly Dictionary<string, object> members;   // object
        private readonly List<object> items;                   // array

        public DynamicJson()
        {
            members = new Dictionary<string, object>();
        }

        private DynamicJson(Dictionary<string, object> members, List<object> items)
        {
            this.members = members;
            this.items = items;
        }

        public bool IsArray { get { return items != null; } }
        public bool IsObject { get { return members != null; } }

        public static dynamic Parse(string json)
        {
            JavaScriptSerializer js = new JavaScriptSerializer { MaxJsonLength = int.MaxValue, RecursionLimit = 1000 };
            return Wrap(js.DeserializeObject(json));
        }

        private static object Wrap(object value)
        {
            IDictionary<string, object> dict = value as IDictionary<string, object>;
            if (dict != null)
            {
                Dictionary<string, object> m = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> kv in dict) m[kv.Key] = Wrap(kv.Value);
                return new DynamicJson(m, null);
            }
            if (value is string || value == null || value is bool) return value;
            if (value is int || value is long || value is decimal || value is double || value is float)
                return Convert.ToDouble(value, CultureInfo.InvariantCulture);
            IEnumerable seq = value as IEnumerable;
            if (seq != null)
            {
                List<object> l = new List<object>();
                foreach (object o in seq) l.Add(Wrap(o));
                return new DynamicJson(null, l);
            }
            return value;
        }

        public bool IsDefined(string name)
        {
            return IsObject && members.ContainsKey(name);
        }

        public bool IsDefined(int index)
        {
            return IsArray && index >= 0 && index < items.Count;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            result = null;
            if (IsObject) return members.TryGetValue(binder.Name, out result);
            return false;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            if (!IsObject) return false;
            members[binder.Name] = value;
            return true;
        }

        public override bool TryGetIndex(GetIndexBinder binder, object[] indexes, out object result)
        {
            result = null;
            object key = indexes[0];
            if (IsArray && key is int)
            {
                int i = (int)key;
                if (i < 0 || i >= items.Count) return false;
                result = items[i];
                return true;
            }
            if (IsObject && key is string) return members.TryGetValue((string)key, out result);
            return false;
        }

        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            result = null;
            if (binder.Name == "IsDefined" && args.Length == 1)
            {
                result = (args[0] is int) ? IsDefined((int)args[0]) : IsDefined(Convert.ToString(args[0], CultureInfo.InvariantCulture));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Converting to any type other than these three fails in this stub, unlike DynamicJson,
        /// which deserializes the JSON into the requested type.
        /// </summary>
        public override bool TryConvert(ConvertBinder binder, out object result)
        {
            if (binder.Type == typeof(IEnumerable) || binder.Type == typeof(object[]) || binder.Type == typeof(IEnumerable<object>))
            {
                result = IsArray ? items.ToArray() : members.Values.ToArray();
                return true;
            }
            result = null;
            return false;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return IsObject ? (IEnumerable<string>)members.Keys : Enumerable.Range(0, items.Count).Select(i => i.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>The JSON text of this object or array.</summary>
        public override string ToString()
        {
            JavaScriptSerializer js = new JavaScriptSerializer { MaxJsonLength = int.MaxValue, RecursionLimit = 1000 };
            return js.Serialize(Plain(this));
        }

        // Turns DynamicJson, anonymous objects and collections into what the serializer writes.
        private static object Plain(object value)
        {
            if (value == null || value is string || value is bool || value is char || value.GetType().IsPrimitive || value is decimal)
                return value;
            DynamicJson dj = value as DynamicJson;
            if (dj != null)
            {
                if (dj.IsArray) return dj.items.Select(Plain).ToList();
                Dictionary<string, object> m = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> kv in dj.members) m[kv.Key] = Plain(kv.Value);
                return m;
            }
            IDictionary dict = value as IDictionary;
            if (dict != null)
            {
                Dictionary<string, object> m = new Dictionary<string, object>();
                foreach (DictionaryEntry kv in dict) m[Convert.ToString(kv.Key, CultureInfo.InvariantCulture)] = Plain(kv.Value);
                return m;
            }
            IEnumerable seq = value as IEnumerable;
            if (seq != null)
            {
                List<object> l = new List<object>();
                foreach (object o in seq) l.Add(Plain(o));
                return l;
            }
            Dictionary<string, object> props = new Dictionary<string, object>();
            foreach (PropertyInfo p in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.GetIndexParameters().Length == 0) props[p.Name] = Plain(p.GetValue(value, null));
            }
            return props;
        }
    }
}
