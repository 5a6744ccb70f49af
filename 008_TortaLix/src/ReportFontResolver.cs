using System;
using System.IO;

using PdfSharp.Fonts;

namespace TortaLix
{
    /// <summary>
    /// PDFsharp 6 finds no system fonts by itself off Windows, so the reports resolve every font
    /// family they ask for ("Verdana" and the like) to the DejaVu Sans faces of the machine
    /// (package fonts-dejavu-core). Bold and italic pick the matching face file.
    /// </summary>
    public class ReportFontResolver : IFontResolver
    {
        /// <summary>
        /// Where fonts-dejavu-core installs its TrueType files.
        /// </summary>
        public static string FontFolder = "/usr/share/fonts/truetype/dejavu";

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            string strFace = "DejaVuSans";
            if (bold && italic)
            {
                strFace = "DejaVuSans-BoldOblique";
            }
            else if (bold)
            {
                strFace = "DejaVuSans-Bold";
            }
            else if (italic)
            {
                strFace = "DejaVuSans-Oblique";
            }
            return new FontResolverInfo(strFace);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(Path.Combine(FontFolder, faceName + ".ttf"));
        }
    }
}
