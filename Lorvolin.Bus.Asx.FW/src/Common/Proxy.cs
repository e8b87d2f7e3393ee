/*
 * Loads a plugin assembly from a file path, creates one instance of a plugin type in it, and
 * exposes that instance's metadata through late-bound properties. Both constructors swallow every
 * exception, so isNullProxy is the only sign that loading failed. Optional members fall back to
 * defaults when the plugin type lacks them, while the others throw. Deriving from
 * MarshalByRefObject lets a proxy created in another AppDomain be used by reference.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class Proxy : MarshalByRefObject
    {
        /// <summary>
        /// Each member access on this is resolved at run time, so a member the plugin type lacks,
        /// or any access while it is null, throws a binder exception.
        /// </summary>
        private dynamic instance;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Proxy(String dllName, String typeName)
        {
            try
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // If typeName is not found, the null type makes CreateInstance throw, and the
                // empty catch leaves instance null.
                var type = Assembly.LoadFile(dllName).GetType(typeName);
                instance = Activator.CreateInstance(type);
            }
            catch (Exception)
            {
            }
        }

        public Proxy(String dllName)
        {
            try
            {
                instance = null;
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                var asm = Assembly.LoadFile(dllName);

                // The three passes try IASM300Plugin, then IASM300Plugin2, then IASM300Plugin3,
                // and the first public concrete class in a pass wins. A later interface is used
                // only when no type implements an earlier one.
                foreach (var asmType in asm.GetTypes())
                {
                    if (asmType.IsClass && asmType.IsPublic && !asmType.IsAbstract)
                        if (asmType.GetInterfaces().FirstOrDefault(_t => _t.Name == "IASM300Plugin") != null)
                        {
                            instance = Activator.CreateInstance(asmType);
                            break;
                        }
                }

                if (instance == null)
                {
                    foreach (var asmType in asm.GetTypes())
                    {
                        if (asmType.GetInterface("IASM300Plugin2") != null &&
                             asmType.IsClass &&
                             asmType.IsPublic && !asmType.IsAbstract)
                        {
                            instance = Activator.CreateInstance(asmType);
                            break;
                        }
                    }
                }
                if (instance == null)
                {
                    foreach (var asmType in asm.GetTypes())
                    {
                        if (asmType.GetInterface("IASM300Plugin3") != null &&
                             asmType.IsClass &&
                             asmType.IsPublic && !asmType.IsAbstract)
                        {
                            instance = Activator.CreateInstance(asmType);
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// インスタンスが生成されていないかどうかを返す
        /// </summary>
        public bool isNullProxy()
        {
            // Because both constructors swallow failures, this is the only check before reading
            // members. The getters without a catch throw on a null instance.
            return (instance == null)? true: false;
        }

        public string Name
        {
            // There is no fallback here, so a missing member's exception reaches the caller.
            get { return instance.Name; }
        }

        public string DisplayName
        {
            get { return instance.DisplayName; }
        }        

        public string Data
        {
            get
            {
                try
                {
                    return instance.Data;
                }
                catch
                {
                    // Reached when the plugin type has no Data member; if IconPathData is missing
                    // too, that exception escapes the getter.
                    return instance.IconPathData;
                }
            }
        }

        public string MainClassName
        {
            get
            {
                try
                {
                    return instance.MainClassName;
                }
                catch
                {
                    // An empty string also results when instance is null, since that binding
                    // failure is caught as well.
                    return "";
                }
            }
        }

        public string[] ExternalCGIs
        {
            get { return instance.ExternalCGIs; }
        }

        public string[] SubPlugins
        {
            get
            {
                try
                {
                    return instance.SubPlugins;
                }
                catch
                {
                    // The fallback is a one-element array holding an empty string, not an empty
                    // array, so callers see a length of one.
                    return new string[] { "" };
                }
            }
        }

        public bool NoSettings
        {
            get
            {
                try
                {
                    return instance.NoSettings;
                }
                catch
                {
                    return false;
                }
            }
        }

        public string ProductName
        {
            get { return instance.ProductName; }
        }

        public string ProductCode
        {
            get { return instance.ProductCode; }
        }

        public string VendorName
        {
            get { return instance.VendorName; }
        }

        public int SDKVersion
        {
            get
            {
                // For example, a plugin without MainClassName yields "" and so version 2, while
                // one returning "Main" yields 1.
                return (string.IsNullOrEmpty(MainClassName))? 2: 1;
            }
        }

        public string[] SubProductCodes
        {
            get 
            {
                try
                {
                    return instance.SubProductCodes;
                }
                catch
                {
                    return new string[] { "" };
                }
            }
        }
    }
}
