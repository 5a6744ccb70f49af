using System;
using System.IO;
using System.Security.Permissions;
using System.Reflection;

namespace WifiNAN
{
    // Safe singleton that ensures only one ThisAssembly instance gets deployed
    internal sealed class ThisAssembly
    {
        /// <summary>
        /// Each attribute array holds what GetCustomAttributes returned for one attribute type; the
        /// getters below use element 0 when the array is non-empty and fall back otherwise.
        /// </summary>
        private static object[] s_oTitleAttributes;
        private static object[] s_oDescriptionAttributes;
        private static object[] s_oProductAttributes;
        private static object[] s_oCopyrightAttributes;
        private static object[] s_oCompanyAttributes;
        private static string s_strCodeBase = "";
        private static string s_strFileNameWithoutExtension = "";
        private static Version s_ThisVersion;
        private static long s_lVersion = 0;
        private static string s_strModuleName = "";
        /// <summary>
        /// Volatile, so a thread that sees a non-null reference outside the lock also sees the
        /// fully built instance.
        /// </summary>
        private static volatile ThisAssembly _Instance=null;
        private static object syncRoot = new Object();

        // Runs before any static member is read, so the static getters always see filled fields.
        static ThisAssembly()
        {
            ThisAssembly oTA = ThisAssembly.Instance;
        }

        public static string ModuleName
        {
            get
            {
                ThisAssembly oTA = ThisAssembly.Instance;//this has to be called first
                return s_strModuleName;
            }
            set { s_strModuleName = value; }
        }

        public static ThisAssembly Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists; the inner test stops a
                // thread that waited on the lock from building a second instance.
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

        ThisAssembly()
       //! Constructor
        {
            try
            {

                // Every value comes from the assembly containing this class, not from the entry
                // assembly.
                s_oTitleAttributes = 
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute),false);
                s_oDescriptionAttributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute),false);
                s_oProductAttributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute),false);
                s_oCopyrightAttributes = 
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute),false);
                s_oCompanyAttributes =
                    Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute),false);
                s_strCodeBase =
                    Assembly.GetExecutingAssembly().CodeBase;
                s_strFileNameWithoutExtension =
                    Path.GetFileNameWithoutExtension(s_strCodeBase);
                s_ThisVersion =
                    Assembly.GetExecutingAssembly().GetName().Version;

                // Must follow the title and code-base reads, because AssemblyTitle uses
                // s_oTitleAttributes and s_strFileNameWithoutExtension.
                ModuleName = AssemblyTitle;

                s_lVersion = s_ThisVersion.Major * 100000000L + s_ThisVersion.Minor * 1000000L +
                    s_ThisVersion.Build * 100L + s_ThisVersion.Revision;


            }
            catch (Exception )
            {
                // Any failure ends construction quietly, leaving the fields not yet reached at
                // their initial values.
                return;
            }

        }//constructor



        public static string AssemblyTitle
        {
            get
            {
                // Falls back to the code base file name without extension when there is no title
                // attribute or its title is empty; a code base ending in Tool.exe yields "Tool".
                if ( s_oTitleAttributes.Length > 0 )
                {
                    AssemblyTitleAttribute titleAttribute =
                        (AssemblyTitleAttribute) s_oTitleAttributes[0];
                    if ( titleAttribute.Title != "" )
                        return titleAttribute.Title;
                }
                return s_strFileNameWithoutExtension;
            }
        }

      
        public static string Version
        {
            get
            {
                return s_ThisVersion.ToString();
            }
        }

        public static string Description
        {
            get
            {
                if ( s_oDescriptionAttributes.Length == 0 )
                    return "";
                return ((AssemblyDescriptionAttribute) s_oDescriptionAttributes[0]).Description;
            }
        }

        public static string Product
        {
            get
            {
                if ( s_oProductAttributes.Length == 0 )
                    return "";
                return ((AssemblyProductAttribute) s_oProductAttributes[0]).Product;
            }
        }

        public static string Copyright
        {
            get
            {
                if ( s_oCopyrightAttributes.Length == 0 )
                    return "";
                return ((AssemblyCopyrightAttribute)s_oCopyrightAttributes[0]).Copyright;

            }
        }

        public static string Company
        {
            get
            {
                if ( s_oCompanyAttributes.Length == 0 )
                    return "";
                return ((AssemblyCompanyAttribute) s_oCompanyAttributes[0]).Company;
            }
        }
    }//class
}//ns
