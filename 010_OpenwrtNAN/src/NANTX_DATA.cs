/*
 * Holds one channel's transmit settings as strings and as ints; every field starts at "-1" or -1
 * until a caller assigns it.
 */
namespace OpenwrtNAN
{
    public class NANTX_DATA
    {
        public string strChannel;
        public string strTxBitsPerSec;
        public string strPercent;

        public int iChannel;
        public int iTxBitsPerSec;
        public int iPercent;

        // Constructor
        public NANTX_DATA()
        {
            strChannel = "-1";
            strTxBitsPerSec = "-1";
            strPercent = "-1";

            iChannel = -1;
            iTxBitsPerSec = -1;
            iPercent = -1;
        }
    }
}
