/*
 * Checks that each WriteLog call returns true and appends one line to the log file in the Log
 * folder under the personal folder. Each line holds a date, the time to the second, three-digit
 * milliseconds, a colon and the text.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using LanleVel.Controls.Transforms;
using Xunit;

namespace Tests
{
    public class LogServiceTests
    {
        [Fact]
        public void WriteLogAppendsOneStampedLinePerCall()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Log", "Bravevio_log.txt");
            // Lines are counted first, so the test also works on a log that earlier runs have
            // already filled.
            int before = File.Exists(file) ? File.ReadAllLines(file).Length : 0;

            Assert.True(LogService.WriteLog("first"));
            Assert.True(LogService.WriteLog("second"));

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(before + 2, lines.Length);
            // The line must look like "YYYY-MM-DD hh:mm:ss mmm:first".
            Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \d{3}:first$"), lines[before]);
            Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \d{3}:second$"), lines[before + 1]);
        }
    }
}
