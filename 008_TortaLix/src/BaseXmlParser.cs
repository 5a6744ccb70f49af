using System;
using System.IO;
using System.Xml;
using System.Diagnostics;
using CalvaTro;
using ControlsNAN;


namespace TortaLix
{
    /// <summary>
    /// 
    /// Class to hold pre-processing and WSRT-compatible XML-reading compatibility methods.
    /// 
    /// </summary>
    class BaseXmlParser
    {

        /// <summary>
        /// 
        /// Helper method to test for existence of one string within another string.
        /// Returns true if there is a match.
        /// 
        /// </summary>
        public static bool StringContains(string strPrimaryString, string strSubString)
        {
            bool bReturnValue = false;

            // Matching is ordinal and case-sensitive, from index 0. A null argument throws; an
            // empty substring always matches.
            if ((strPrimaryString.IndexOf(strSubString, 0) != -1))
            {
                bReturnValue = true;
            }

            return bReturnValue;
        }


        /// <summary>
        /// Returns a bool value (true for match, false otherwise) indicative of whether or 
        /// not the "xmlReader" parameter has the same attribute and attribute value as the 
        /// specified "xmlAttribute" and "xmlAttribValue" parameters.
        /// </summary>
        public static bool IsThisOurElement(XmlTextReader xmlReader, string strAttributeToMatch, string strAttribValue)
        {
            // Checking for attributes first skips the loop for elements that have none.
            if (false == xmlReader.HasAttributes)
            {
                return false;
            }

            for (int iWhichAttribute = 0; iWhichAttribute < xmlReader.AttributeCount; iWhichAttribute++)
            {
                // This leaves the reader on an attribute. Callers must call MoveToElement before
                // they read the element name again.
                xmlReader.MoveToAttribute(iWhichAttribute);

                // Both the attribute name and its value are compared without regard to case.
                if ((xmlReader.Name.Equals(strAttributeToMatch, StringComparison.OrdinalIgnoreCase)) &&
                     (xmlReader.Value.Equals(strAttribValue, StringComparison.OrdinalIgnoreCase)))
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// Given an element name and an attribute name within that element, returns the attribute value.  
        /// This method is used in two distinctly different scenarios.
        /// 
        /// 1)  When we want to get an attribute belonging to a zone. 
        /// 
        ///      In this case, the strWhichZone parameter would contain the zone name.  This method is 
        ///      generally more intuitive to use in the case that an XML constant is listed as an attribute 
        ///      to a specific named zone.
        /// 
        /// 2)  When we want to obtain a specific element attribute specifictically regardless of 
        ///     which zone it belongs to.
        /// 
        ///      In this case, the strWhichZone parameter just needs to be a blank string - "".  i.e. Don't 
        ///      use it up - just want the first parameter seeked by the attribute keyword parameter.
        /// 
        /// eg.

        ///  If we want to get an attribute from within a zone, the call is
        /// 
        /// 
        /// Trace.Assert(GetElementAttribute("Name", "Constant", "value", ref strTemp, strLicenseReportPath));
        /// 
        /// 
        /// If we want to get an attribute from whichever element happens to match the element 
        /// and attribute keyword string first, we pass NULL STRING ("")for strWhichZone...
        /// 
        ///     Trace.Assert(GetElementAttribute("", "Configuration", "mdfversion", ref strTemp, strLicenseReportPath));

        /// 
        /// </summary>
        public static bool GetElementAttribute(string strWhichZone, string strWhichElement,
            string strWhichAttribute, ref string strAttribValue, string strXmlPath)
        {
            // The reader opens the file right away. The size check below closes it again for files
            // that are too small.
            XmlTextReader xmlReader = new XmlTextReader(strXmlPath);
            // With no resolver, external resources such as DTDs or entities referenced by the file
            // are not fetched.
            xmlReader.XmlResolver = null;
            bool bLookForThisValue = false;
            bool bSeekZone = false;
            FileInfo OurNSAFileInfo = new FileInfo(strXmlPath);

            // If the file is hyper-teeny, don't bother parsing it...
            if (OurNSAFileInfo.Length < 50)
            {
                xmlReader.Close();
                return false;
            }

            try
            {
                // While we've not reached the end of the XML file
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        // Look out for elements...
                        case XmlNodeType.Element:

                            // Once a name attribute matches the zone, bLookForThisValue stays true
                            // for the rest of the file. It is never cleared.
                            if ((strWhichZone == "") || IsThisOurElement(xmlReader, "name", strWhichZone)) // keyword "name" like <Zone name="foobar">
                            {
                                bLookForThisValue = true;
                            }

                            // IsThisOurElement leaves the reader on an attribute. This moves it
                            // back so Name is the element name again.
                            xmlReader.MoveToElement();

                            // ...of the correct name.
                            if (bLookForThisValue)
                            {
                                if (xmlReader.Name.Equals(strWhichElement, StringComparison.OrdinalIgnoreCase))
                                {
                                    bSeekZone = true;
                                }
                            }


                            // This finds the first matching attribute on the target element, or on
                            // any later element while the search is still active.
                            if (bSeekZone && xmlReader.HasAttributes)
                            {
                                // Loop thru this element's attributes
                                for (int iWhichAttribute = 0; iWhichAttribute < xmlReader.AttributeCount; iWhichAttribute++)
                                {
                                    xmlReader.MoveToAttribute(iWhichAttribute);

                                    // If the attribute name is correct
                                    if (xmlReader.Name.Equals(strWhichAttribute, StringComparison.OrdinalIgnoreCase))
                                    {
                                        // Finally, get the attribute value we're checking for
                                        strAttribValue = xmlReader.Value; // Got it!!                                        
                                        return true;
                                    }
                                }
                            }
                            break;


                        // Detecting an end-element tag helps keep us away from 
                        // sections of the xml document that are outside our zone
                        case XmlNodeType.EndElement:
                            // Any closing tag after the search started, the target element's own
                            // included, ends the search with false.
                            if (bSeekZone)
                            {
                                // Abort search if we are at an ending element...
                                return false;
                            }

                            break;
                    } // switch
                } // while
            }
            catch (Exception excThrown)
            {
                // Parse errors are logged and swallowed, and the method returns false.
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(excThrown.Message.ToString());
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }
            // This is reached when the file ends, or when an exception was caught, without any
            // match.
            return false;
        }


        /// <summary>
        /// Looks for the value within a generic element, such as
        /// 
        /// <Element>abc123</Element>.
        /// 
        /// In this case it would return "abc123" in strElementValue.
        /// 
        /// The return value is of TRUE to indicate it finds the element.
        /// It's FALSE otherwise.
        /// 
        /// </summary>

        public bool GetElementValue(string strWhichElement, ref string strElementValue, string strXmlPath)
        {
            // This is an instance method, unlike the static helpers above. It does not check the
            // file size before reading.
            XmlTextReader xmlReader = new XmlTextReader(strXmlPath);
            xmlReader.XmlResolver = null;
            bool bFoundTheElement = false;

            try
            {
                // While we've not reached the end of the XML file
                while (xmlReader.Read())
                {
                    switch (xmlReader.NodeType)
                    {
                        // Look out for elements...
                        case XmlNodeType.Element:
                            // ...of the correct name.
                            if (xmlReader.Name.Equals(strWhichElement, StringComparison.OrdinalIgnoreCase))
                            {
                                // The flag is set by the opening tag and cleared by the matching
                                // closing tag. So only text directly inside that element is
                                // returned.
                                bFoundTheElement = true;
                            }
                            break;


                        // Detecting an end-element tag helps keep us away from 
                        // sections of the xml document that are outside our zone
                        case XmlNodeType.EndElement:
                            if (bFoundTheElement)
                            {
                                // Abort search if we are at an ending element...                                
                                // ...that isn't our element.
                                if (xmlReader.Name.Equals(strWhichElement, StringComparison.OrdinalIgnoreCase))
                                {
                                    bFoundTheElement = false;
                                }
                            }
                            break;


                        // Only Text nodes are read. An element holding only CDATA or whitespace
                        // never sets strElementValue, and the search goes on to the next such
                        // element.
                        case XmlNodeType.Text:

                            if (bFoundTheElement)
                            {
                                strElementValue = xmlReader.Value.ToString();
                                // The first text of the first matching element wins. Any later
                                // elements with the same name are ignored.
                                return true;
                            }
                            break;
                    } // switch
                } // while
            }
            catch (Exception excThrown)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(excThrown.Message.ToString());
            }
            finally
            {
                if (xmlReader != null)
                {
                    xmlReader.Close();
                }
            }

            return false;
        }


    } // class XmlParser
}
