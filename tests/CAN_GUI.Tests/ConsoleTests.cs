/*
 * Runs the console self-test program found beside the test assembly under mono, feeds it a port
 * name on standard input and checks its printed output.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CAN_GUI.Tests
{
    /// <summary>The console loopback self-test, run as its users run it: the exe under mono.</summary>
    public class ConsoleTests
    {
        /// <summary>
        /// Closing standard input after writing ends the program's input, and reading all output
        /// before WaitForExit keeps a full pipe from stalling it; the run must end within 20
        /// seconds.
        /// </summary>
        static string Run(string input)
        {
            var exe = Path.Combine(Path.GetDirectoryName(typeof(ConsoleTests).Assembly.Location), "CStestProject.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            using (var process = Process.Start(start))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(20000));
                return output;
            }
        }

        [Fact]
        public void LoopbackSelfTestReadsItsFrameBack()
        {
            // A port name line and then an empty line.
            string output = Run("COM1\n\n");
            Assert.StartsWith("Port Name:handle = 1\nFirmware:", output);
            Assert.Contains("Read ID=12345678, Type=EXT, DLC=8, FrameType=DATA, Data=1122334455667788\n", output);
            Assert.EndsWith("Test finish\n", output);
        }

        [Fact]
        public void EmptyPortNameGivesNegativeHandleAndStops()
        {
            // An empty first line gives handle -3, and the program prints nothing more.
            Assert.Equal("Port Name:handle = -3\n", Run("\n"));
        }
    }
}
