using System.IO;
using DrameDor;
using Xunit;

namespace SoldaDor.Tests
{
    public class IniFileTests
    {
        // Goes through kernel32's profile functions, i.e. the native stand-in mapped by SoldaDor's dllmap.
        [Fact]
        public void WrittenValueReadsBackAndMissingKeyGivesDefault()
        {
            string strPath = Path.GetTempFileName();
            try
            {
                IniFile ini = new IniFile();
                ini.SetFullPathname(strPath);

                Assert.True(ini.IniWriteValue("Server", "Port", "7561"));
                Assert.Equal("7561", ini.IniReadValue("Server", "Port"));
                Assert.Equal("", ini.IniReadValue("Server", "Host"));
                Assert.Contains("[Server]", File.ReadAllText(strPath));
            }
            finally
            {
                File.Delete(strPath);
            }
        }
    }
}
