using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;

namespace CalvaTro
{
    // 
    // This class is intended to provide information 
    // about the .NET assembly in which it is called. 
    // Use this to access the full name, version number 
    // file location and other information for any .NET executable. 
    // All information is accessed through static properties. 
    // For example, to get the version, use ThisAssembly.Version.
    //
    internal sealed class ThisAssembly
    {
        /// <summary>
        /// Volatile so the unlocked first check in Instance sees a fully constructed object.
        /// </summary>
        static volatile ThisAssembly _Instance;

        static object syncRoot = new Object();

        /// <summary>
        /// Filled once by the constructor; each getter below reads Instance first, AssemblyTitle
        /// only while they are still null, since the constructor itself calls it.
        /// </summary>
        private static object[] s_oTitleAttributes = null;
        private static object[] s_oDescriptionAttributes = null;
        private static object[] s_oProductAttributes = null;
        private static object[] s_oCopyrightAttributes = null;
        private static object[] s_oCompanyAttributes = null;

        /// <summary>
        /// These keep their initial values if the constructor's reflection throws part way, because
        /// the exception is caught.
        /// </summary>
        private static String s_strCodeBase = "";
        private static String s_strFileNameWithoutExtension = "";
        private static Version s_ThisVersion = null;
        private static Int64 s_lVersion = 0;
        private static String s_strModuleName = "";

        //
        // Getters and
        // setters
        //
        public static string ModuleName
        {
            get
            {
                // Read only for its side effect: the first access runs the constructor, which
                // fills s_strModuleName.
                ThisAssembly oAssembly = ThisAssembly.Instance;
                return s_strModuleName;
            }

            set
            {
                s_strModuleName = value;
            }

        }



        //-------------------------
        //
        // Make sure always to refer to this object instance
        //
        //------------------------- 
        public static ThisAssembly Instance
        {
            get
            {
                //
                // We are using the "double-Checked Locking" to reduce the overhead
                if (_Instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock lets two threads that both saw null
                        // build only one instance.
                        if (_Instance == null)
                            _Instance = new ThisAssembly();
                    }
                }

                return _Instance;
            }
        }


        //-----------------------------------
        //
        // This is the singleton constructor.
        //
        //-----------------------------------
        ThisAssembly()
        {
            try
            {
                // Populate the class variables
                s_oTitleAttributes = System.Reflection.Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(System.Reflection.AssemblyTitleAttribute), false);
                s_oDescriptionAttributes = System.Reflection.Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(System.Reflection.AssemblyDescriptionAttribute), false);
                s_oProductAttributes = System.Reflection.Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(System.Reflection.AssemblyProductAttribute), false);
                s_oCopyrightAttributes = System.Reflection.Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(System.Reflection.AssemblyCopyrightAttribute), false);
                s_oCompanyAttributes = System.Reflection.Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(System.Reflection.AssemblyCompanyAttribute), false);

                s_strCodeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
                // CodeBase is a file URI; this keeps its last segment without the extension, e.g.
                // .../Tool.exe gives Tool.
                s_strFileNameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(s_strCodeBase);

                s_ThisVersion = System.Reflection.Assembly.GetExecutingAssembly().
                    GetName().Version;


                // Must follow the lines above, since AssemblyTitle reads the title attributes and
                // falls back to the file name.
                ModuleName = AssemblyTitle;


                s_lVersion = (((s_ThisVersion.Major * 100L) +
                    s_ThisVersion.Minor) * 1000000L) +
                    (s_ThisVersion.Build * 100L) + (long)s_ThisVersion.Revision;


            }
            catch (System.Exception e)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(e.Message.ToString());  
                Trace.Assert(false);
            }
            return;
        }


        //-----------------------------------------
        // The following are getter functions
        // we can use these to get information
        // on this CLR
        //-----------------------------------------
        public static string AssemblyTitle
        {
            get
            {
                if (s_oTitleAttributes == null) { ThisAssembly oAssembly = ThisAssembly.Instance; }
                // Get the Title property.
                if (s_oTitleAttributes.Length > 0)
                {
                    System.Reflection.AssemblyTitleAttribute oAssemblyTitleAttribute =
                        (System.Reflection.AssemblyTitleAttribute)s_oTitleAttributes[0];


                    // If it was not set, use the file name.
                    return (oAssemblyTitleAttribute.Title != "" ?
                        oAssemblyTitleAttribute.Title : s_strFileNameWithoutExtension);
                }
                else
                {
                    return s_strFileNameWithoutExtension;
                }
            }
        }

        public static string Version
        {
            get
            {
                ThisAssembly oAssembly = ThisAssembly.Instance;
                return s_ThisVersion.ToString();
            }
        }

        public static string Description
        {
            get
            {
                ThisAssembly oAssembly = ThisAssembly.Instance;
                // Get the Description property.
                return ((s_oDescriptionAttributes.Length == 0) ?
                    "" : ((System.Reflection.AssemblyDescriptionAttribute)s_oDescriptionAttributes[0]).Description);
            }
        }

        public static string Product
        {
            get
            {
                ThisAssembly oAssembly = ThisAssembly.Instance;
                // Get the Product property.
                return ((s_oProductAttributes.Length == 0) ?
                    "" : ((System.Reflection.AssemblyProductAttribute)s_oProductAttributes[0]).Product);
            }
        }

        public static string Copyright
        {
            get
            {
                ThisAssembly oAssembly = ThisAssembly.Instance;
                // Get the Copyright property.
                return ((s_oCopyrightAttributes.Length == 0) ?
                    "" : ((System.Reflection.AssemblyCopyrightAttribute)s_oCopyrightAttributes[0]).Copyright);
            }
        }

        public static string Company
        {
            get
            {
                ThisAssembly oAssembly = ThisAssembly.Instance;
                // Get the Company property.
                return ((s_oCompanyAttributes.Length == 0) ?
                    "" : ((System.Reflection.AssemblyCompanyAttribute)s_oCompanyAttributes[0]).Company);
            }
        }

        //------------------------------------_________END OF CALLS_____________________________________________
    }   // end class


}   // end namespace
