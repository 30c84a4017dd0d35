using System.IO;
using Xunit;

namespace velvaVio.Tests
{
    public class StartupTests
    {
        [Fact]
        public void BinHoldsTheProgram()
        {
            Assert.True(File.Exists(Path.Combine(TestEnv.BinDir, "velvaVio.exe")));
        }
    }
}
