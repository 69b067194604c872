/*
 * Tests Leitari against stub programs put first on PATH, with a temporary log file named in
 * IEXPLORE_LOG. The tests expect opened and closed lines carrying the search URL in that log, and
 * poll for them because the browser runs apart from the test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Teikningaleit.Tests
{
    public class LeitariTests
    {
        const string Search = "http://map.hafnarfjordur.is:81/drawings/search_drawings.cfm?search_landnr=";
        readonly string log = Path.GetTempFileName();

        public LeitariTests()
        {
            // The stubs folder is four levels above the test output directory, and the ":"
            // separator follows the Unix form of PATH.
            string stubs = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../stubs");
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("IEXPLORE_LOG", log);
        }

        void WaitFor(string line)
        {
            // Polls up to 100 times at 100 ms each, about ten seconds in all, before the final
            // assertion.
            for (int i = 0; i < 100 && !File.ReadAllLines(log).Contains(line); i++)
            {
                Thread.Sleep(100);
            }
            Assert.Contains(line, File.ReadAllLines(log));
        }

        [Fact]
        public void SearchOpensAndTheNextSearchClosesIt()
        {
            Leitari leitari = new Leitari();
            leitari.FinnaTeikningu("1400", 123456);
            WaitFor("opened " + Search + "123456");
            leitari.FinnaTeikningu("1400", 654321);
            WaitFor("closed " + Search + "123456");
            WaitFor("opened " + Search + "654321");
        }

        [Theory]
        [InlineData("1300")]
        [InlineData(null)]
        public void OtherCodesStartNoBrowser(string svfn)
        {
            new Leitari().FinnaTeikningu(svfn, 123456);
            // This pause gives a wrongly started browser time to write to the log before the empty
            // check.
            Thread.Sleep(1000);
            Assert.Empty(File.ReadAllLines(log));
        }
    }
}
