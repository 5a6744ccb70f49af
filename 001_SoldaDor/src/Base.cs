namespace SoldaDor
{
    /// <summary>
    /// The PDF page base as seen from SoldaDor (PdfText_WhiteSpace does not import TortaLix); the
    /// drawing is TortaLix.Base's.
    /// </summary>
    public class Base : TortaLix.Base
    {
    }
}
