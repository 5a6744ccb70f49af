  using System.IO;
  using System.Windows.Forms;
  using ComponentFactory.Krypton.Toolkit;
  using CalvaTro;

  namespace TortaLix
  {

  /// <summary>
  /// Resolves XML data files listed in the master file, relative to the executable's directory.
  /// </summary>
  public class XmlHelper
    {

    //--------------------------------------------------------
    public static string GetMasterXmlFilename   // full path of the master file in the executable's directory
      (
      string strMaster
      )
      {
      string strFileDir    = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
      string strFullFname  = strFileDir + "\\" + strMaster;

      // A missing file is only reported; the path is still returned, so callers must handle a
      // failing open.
      if (!File.Exists(strFullFname))
        Helpers.InternalErrorMB("File does not exist: " + strFullFname);

      return strFullFname;
      }

    //--------------------------------------------------------
    // Get Filename of a xml file based on a file tag in Master.xml file

    public static string GetXmlDataFilename
      (
      string strXmlFileTag,
      string strMasterXmlFilename
      )
      {
      // Data files are resolved relative to the executable's directory.
      string strFileDir       = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
      string strMasterFname   = GetMasterXmlFilename(strMasterXmlFilename);


      // Overwritten below before any use.
      string strDataFilename   = "Invalid_Filename.xml";
      string strFilename       = "";

      BaseXmlParser parser = new BaseXmlParser();
      // If the tag is absent, strFilename may stay empty and the result is just the directory plus
      // a trailing backslash, which then fails the existence check.
      parser.GetElementValue(strXmlFileTag, ref strFilename, strMasterFname);  // get file name

      // The master file entry is taken as a name relative to the executable's directory, not an
      // absolute path.
      strDataFilename  = strFileDir + "\\" + strFilename;      // prepend data dir

      if (!File.Exists(strDataFilename))
        Helpers.InternalErrorMB("File does not exist: " + strDataFilename);

      return strDataFilename;
      }    // end  GetXmlDataFilename

    } // end class XmlHelper
  }
