using System;
using System.Reflection;
using System.Diagnostics;

namespace DrameDor
{
    // A class that manages the current assembly and contains assembly information, including:
    //  -generic assembly information - title, company, product, copyright, etc. 
    //  -file information - path to the executable, filename, etc.
    [DebuggerNonUserCode()]
    internal sealed class ThisAssembly
    {
        private static object[] s_oTitleAttributes = null;  
        private static object[] s_oDescriptionAttributes = null;  
        private static object[] s_oProductAttributes = null;  
        private static object[] s_oCopyrightAttributes = null;  
        private static object[] s_oCompanyAttributes = null;
        private static string s_strCodeBase = "";
        private static string s_strFileNameWithoutExtension = "";
        private static Version s_ThisVersion = null;
        /// <summary>
        /// Packed numeric form of the version, computed in the constructor.
        /// </summary>
        private static long s_lVersion = 0;
        private static string s_strModuleName = "";
        
        /// <summary>
        /// Marked volatile so the unlocked null check in Instance reads the current reference
        /// rather than an earlier cached one.
        /// </summary>
        private static volatile ThisAssembly _Instance;
        private static object syncRoot = new Object();

        /// <summary>
        /// Reading Instance first runs the constructor, which sets the module name to
        /// AssemblyTitle. A value set through the setter before that first access is overwritten
        /// then; later assignments stay.
        /// </summary>
        public static string ModuleName
        {
            get
            {
                // to ensure that this object is initialized
                ThisAssembly oAssembly = Instance;

                return s_strModuleName;

            }
            set
            {
                s_strModuleName = value;
            }
        }

        public static ThisAssembly Instance
        {
            get
            {
                // The first check skips the lock once the instance exists. The second check,
                // inside the lock, stops two threads that both saw null from each building an
                // instance.
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        if (_Instance == null)
                            _Instance = new ThisAssembly();
                    }
                }

                return _Instance;
            }
        }


        private ThisAssembly()
        {
            try
            {
                s_oTitleAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                s_oDescriptionAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                s_oProductAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                s_oCopyrightAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                s_oCompanyAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);

                s_strCodeBase = Assembly.GetExecutingAssembly().CodeBase;
                s_strFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(s_strCodeBase);
                s_ThisVersion = Assembly.GetExecutingAssembly().GetName().Version;

                // This must come after the title attributes and the file name are set.
                // AssemblyTitle skips calling Instance only when its attribute array is non-null,
                // and _Instance is still null while the constructor runs. An earlier call would
                // therefore start another construction inside this one.
                ModuleName = AssemblyTitle;

                s_lVersion = s_ThisVersion.Major * 100000000L + s_ThisVersion.Minor * 1000000L + s_ThisVersion.Build * 100L + s_ThisVersion.Revision;
            }
            // simply to make sure this object is not null and to avoid runtime exceptions
            catch (Exception)
            {
                // Fields not yet assigned keep their initial values: null arrays, empty strings
                // and a null version. The instance is still created.
                Trace.Assert(false);

                return;
            }
        }

        #region Assembly Attribute Accessors 

        public static string AssemblyTitle
        {
            get
            {
                // to ensure that this object is initialized
                if (s_oTitleAttributes == null) { ThisAssembly oAssembly = Instance; }

                if (s_oTitleAttributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)(s_oTitleAttributes[0]);
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }

                // Used when there is no title attribute or its title is empty; a code base ending
                // in App.exe gives App.
                return s_strFileNameWithoutExtension;
            }
        }

        public static string Version
        {
            get
            {
                ThisAssembly oAssembly = Instance;
                return s_ThisVersion.ToString();
            }
        }

        public static string Description
        {
            get
            {
                ThisAssembly oAssembly = Instance;
                // An assembly without the attribute gives an empty string rather than an index
                // error.
                if (s_oDescriptionAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)s_oDescriptionAttributes[0]).Description;
            }
        }

        public static string Product
        {
            get
            {
                ThisAssembly oAssembly = Instance;
                if (s_oProductAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)s_oProductAttributes[0]).Product;
            }
        }

        public static string Copyright
        {
            get
            {
                ThisAssembly oAssembly = Instance;
                if (s_oCopyrightAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)s_oCopyrightAttributes[0]).Copyright;
            }
        }

        public static string Company
        {
            get
            {
                ThisAssembly oAssembly = Instance;
                if (s_oCompanyAttributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)s_oCompanyAttributes[0]).Company;
            }
        }
        #endregion Assembly Attribute Accessors

    }
}
