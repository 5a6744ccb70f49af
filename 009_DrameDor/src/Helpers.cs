/*
 * Gathers static Windows utilities for a desktop app: an internet reachability check, OS version
 * and administrator checks, removal of a window's last system-menu item, and alphanumeric
 * validation. It also reads machine identifiers from WMI or the registry, and applies a one-step
 * character shift and string reversal. RetrieveMachineGuid tries the WMI product UUID first and
 * falls back to the operating system serial number. Only the administrator check writes to the
 * shared error list, so that list must be assigned before that check runs.
 */
using System;
using System.IO;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Windows;
using System.Management;
using System.Data;
using Microsoft.Win32;

namespace DrameDor
{
    public class Helpers
    {

        /// <summary>
        /// Shared list of user-facing error messages; the backing field starts null, so a caller
        /// must set it before anything adds to it.
        /// </summary>
        public static ArrayList LastErrorDescriptions
        {
            get { return s_listLastErrorDescriptions; }
            set { s_listLastErrorDescriptions = value; }
        }

        /// <summary>
        /// Treats a page fetch that returns more than 100 characters as proof of connectivity; any
        /// web or other exception, or a shorter body, gives false.
        /// </summary>
        public static Boolean IsConnectedToInternet()
        {
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)HttpWebRequest.Create("https://www.espn.com");
                httpWebRequest.Method = "GET";
                httpWebRequest.ContentType = "application/json; charset=utf-8";
                string strResponse;
                using (var streamReader = new StreamReader(((HttpWebResponse)httpWebRequest.GetResponse()).GetResponseStream()))
                {
                    strResponse = streamReader.ReadToEnd();
                }

                if (strResponse.Length > 100)
                    return true;
            }
            catch (WebException wexException)
            {
                return false;
            }
            catch (Exception exException)
            {
                return false;
            }
            return false;
        }

        public static Boolean IsThisVista()
        {
            // True for any OS whose major version number is 6, not just one release within that
            // family.
            if (Environment.OSVersion.Version.Major == 6)
                return true;
            else
                return false;
            
        }

        #region Applicaion Helper Methods
        //This is used to remove the control box from the NAN application.
        [System.Runtime.InteropServices.DllImport("user32", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        static extern IntPtr GetSystemMenu(IntPtr hwnd, int bRevert);
        [System.Runtime.InteropServices.DllImport("user32", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        static extern Int32 DeleteMenu(System.IntPtr hMenu, Int32 nPosition, Int32 wFlags);
        [System.Runtime.InteropServices.DllImport("user32", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        static extern Int32 GetMenuItemCount(System.IntPtr hMenu);

        /// <summary>
        /// Tells DeleteMenu that the second argument is a zero-based position rather than a command
        /// ID.
        /// </summary>
        const Int32 MF_BYPOSITION = 0x0400;
        public static Boolean DeleteControlBox(IntPtr formHandle)
        {
            // Passing 0 for bRevert returns the window's own menu handle so it can be changed in
            // place.
            IntPtr hMenu = GetSystemMenu(formHandle, 0);

            int cnt = GetMenuItemCount(hMenu);
            // Removes the last item by position: with 7 items, position 6 is deleted; DeleteMenu
            // returns nonzero on success.
            Int32 lastResult = DeleteMenu(hMenu, cnt - 1, MF_BYPOSITION);
            if (lastResult != 0)
            {
                return true; 
            }
            return false;
        }

        public static Boolean IsAlphaNumeric(String strToCheck)
        {
           //contains any non alpha numeric characters
           System.Text.RegularExpressions.Regex regEx = new System.Text.RegularExpressions.Regex("[^a-zA-Z0-9]");
           // The pattern matches any character outside ASCII letters and digits, so an empty
           // string gives true and accented letters give false.
           return !regEx.IsMatch(strToCheck);
        }

        public static Boolean IsRunningAsAdministrator()
        {

            if(!(new System.Security.Principal.WindowsPrincipal(
           System.Security.Principal.WindowsIdentity.GetCurrent()).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator)))
            {
                // Throws if LastErrorDescriptions has not been assigned a list beforehand.
                LastErrorDescriptions.Add("This application requires Administrative rights. Please login to your machine using an account with Administrative privileges and relaunch the application.\n\n");
                return false;
            }else
                return true;
            }

        /**************************************
        *   Methods to grab HWID 
        **************************************/

       public static Boolean RetrieveMachineGuid(ref String strResult)
        {

           // Each lookup clears strResult before querying, so if both fail the caller sees an
           // empty string.
           if (GetMachineUuidUsingWMI(ref strResult))
           {
               return true;
           }
           
           else if (GetWindowsSerialNumberUsingWMI(ref strResult))
               return true;

           //no guid found
           return false;
        }
        /// <summary>
        /// Same fallback order as the single-result overload, also filling strReverseSerialNum with
        /// the found identifier reversed, e.g. "AB12" gives "21BA".
        /// </summary>
        public static Boolean RetrieveMachineGuid(ref String strForwardSerialNum, ref String strReverseSerialNum)
        {

            if (GetMachineUuidUsingWMI(ref strForwardSerialNum))
            {
                strReverseSerialNum = Reverse(strForwardSerialNum);
                return true;
            }

            else if (GetWindowsSerialNumberUsingWMI(ref strForwardSerialNum))
            {
                strReverseSerialNum = Reverse(strForwardSerialNum);
                return true;
            }

            //no guid found
            return false;
        }

        public static Boolean GetMachineGuidFromRegistry(ref String strResult)
        {
            String _strGuid;

            try
            {
                // Opens the key read-only; if the key is missing the method falls through and
                // returns false with strResult untouched.
                RegistryKey objKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Cryptography", false);
                if (objKey != null)
                {
                    _strGuid = (String)objKey.GetValue("MachineGuid");
                    strResult = _strGuid;
                    // Reached only after strResult has been assigned, so the caller receives the
                    // value even when it is empty.
                    if (_strGuid.Length > 0)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception e)
            {
                return false;
            }
            return false;
        }

        public static Boolean GetMachineUuidUsingWMI(ref String strResult)
        {
            String machineUuid;
            try
            {
                strResult = "";
                ManagementScope mgmtScope = new ManagementScope();
                // The default ManagementScope targets the local machine's root\cimv2 namespace,
                // where this class lives.
                ObjectQuery objectQuery = new ObjectQuery("SELECT UUID FROM Win32_ComputerSystemProduct");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher();
                searcher.Scope = mgmtScope;
                searcher.Query = objectQuery;
                // If several rows come back, each overwrites strResult, so the last row's UUID
                // wins.
                foreach (ManagementObject item in searcher.Get())
                {
                    machineUuid = item["UUID"].ToString();
                    System.Diagnostics.Debug.WriteLine(machineUuid);
                    strResult = machineUuid;
                }

            }
            catch (Exception ex)
            {
                return false;
            }
            // An exception returns false before this check; otherwise success means at least one
            // non-empty value was read.
            if (strResult.Length > 0)
                return true;
            else
                return false;
        }

        public static Boolean GetWindowsSerialNumberUsingWMI(ref String strResult)
        {
            String windowsSerialNumber;
            try
            {
                strResult = "";
                ManagementScope mgmtScope = new ManagementScope();
                ObjectQuery objectQuery = new ObjectQuery("SELECT SerialNumber FROM Win32_OperatingSystem");
                ManagementObjectSearcher searcher = new ManagementObjectSearcher();
                searcher.Scope = mgmtScope;
                searcher.Query = objectQuery;
                // As with the UUID query, the last row's SerialNumber is kept.
                foreach (ManagementObject item in searcher.Get())
                {
                    windowsSerialNumber = item["SerialNumber"].ToString();
                    strResult = windowsSerialNumber;
                }

            }
            catch (Exception ex)
            {
                return false;
            }
            if (strResult.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Shifts each character up by one code unit into a buffer of iMaxLength chars, so "abc"
        /// with 5 gives "bcd" followed by two '\0' characters; iMaxLength must be at least
        /// strSource.Length.
        /// </summary>
        public static String Encode(String strSource, ref String strResult, Int32 iMaxLength)
        {
            Char[] ch = new char[iMaxLength];
            for (Int32 iLoop = 0; iLoop < strSource.Length; iLoop++)
            {
                ch[iLoop] = (Char)(strSource[iLoop] + 1);
            }
            strResult = new String(ch);
            return strResult;
        }

        public static String Decode(String strSource, ref String strResult, Int32 iMaxLength)
        {
            Char[] ch = new char[iMaxLength];
            for (Int32 iLoop = 0; iLoop < strSource.Length; iLoop++)
            {
                ch[iLoop] = (Char)(strSource[iLoop] - 1);
            }
            strResult = new String(ch);
            return strResult;
        }

        public static String Reverse(String s)
        {
            Char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new String(charArray);
        }
        private static ArrayList s_listLastErrorDescriptions;
    }
}
#endregion
