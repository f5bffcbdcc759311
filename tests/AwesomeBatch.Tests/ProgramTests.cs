/*
 * Tests AwesomeBatch end to end: each case writes config lines into a temporary folder, runs the
 * built program there under a pseudo-terminal, and checks the captured output for colour and title
 * escape sequences, or checks the exit code.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;


namespace AwesomeBatch.Tests
{
    public class ProgramTests
    {
        // Starts AwesomeBatch.dll in a fresh folder, under a pseudo-terminal so that .NET writes
        // its colour and title escape sequences, and returns what it printed and its exit code.
        // With conf null the folder holds no AwesomeBatchConfig.txt.
        static (string Output, int ExitCode) Run(params string[] conf)
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            // Run(null) passes a null array rather than an array holding null, so that case writes
            // no file.
            if (conf != null)
            {
                File.WriteAllLines(Path.Combine(folder, "AwesomeBatchConfig.txt"), conf);
            }

            string program = Path.Combine(AppContext.BaseDirectory, "AwesomeBatch.dll");
            var start = new ProcessStartInfo("script")
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            // For script, -q hides its banner, -e returns the child's exit code and -c gives the
            // command; /dev/null discards the typescript file.
            start.ArgumentList.Add("-qec");
            start.ArgumentList.Add("dotnet \"" + program + "\"");
            start.ArgumentList.Add("/dev/null");
            start.Environment["TERM"] = "xterm-256color";

            using Process process = Process.Start(start);
            string output = process.StandardOutput.ReadToEnd();
            // The output is read to the end before waiting, so a full pipe cannot block; the
            // folder is deleted only after the program exits.
            process.WaitForExit();
            Directory.Delete(folder, true);
            return (output, process.ExitCode);
        }

        static string[] Titles(string output)
        {
            // Matches the xterm title sequence ESC ] 0 ; text BEL, and the lazy group keeps
            // consecutive titles apart.
            return Regex.Matches(output, "\x1b\\]0;(.*?)\x07").Select(m => m.Groups[1].Value).ToArray();
        }

        static void AssertNoColourOrTitle(string output)
        {
            Assert.Empty(Titles(output));
            // Any SGR sequence, ESC [ then digits and semicolons then m, counts as colour.
            Assert.DoesNotMatch("\x1b\\[[0-9;]*m", output);
        }

        [Fact]
        public void ColorSetWritesBackgroundAndForeground()
        {
            string output = Run("color", "set", "1", "E", "0", "0").Output;

            // 44 and 93 are the SGR codes for a blue background and a bright yellow foreground.
            Assert.Contains("\x1b[44m", output);
            Assert.Contains("\x1b[93m", output);
            // Lines five and six are only used to animate a title.
            Assert.Contains("\x1b[44m", Run("color", "set", "1", "E", "", "").Output);
        }

        [Fact]
        public void TitleSetWritesTheTitle()
        {
            Assert.Contains("\x1b]0;Hello there\x07", Run("title", "set", "Hello there", "", "0", "0").Output);
            Assert.Contains("\x1b]0;Hello there\x07", Run("title", "set", "Hello there", "", "", "").Output);
        }

        [Fact]
        public void TitleAnimateTypesTheTitleOncePerPass()
        {
            // The last line's 2 gives two passes, and each pass sets one title per growing prefix
            // of "Hi".
            Assert.Equal(new[] { "H", "Hi", "H", "Hi" }, Titles(Run("title", "animate", "Hi", "", "10", "2").Output));
        }

        [Fact]
        public void NoConfigFileOrUnmatchedCodeChangesNothing()
        {
            AssertNoColourOrTitle(Run(null).Output);
            AssertNoColourOrTitle(Run("color", "set", "a", "a", "0", "0").Output);
        }

        [Fact]
        public void FewerThanSixLinesEndsWithNonZeroExitCode()
        {
            // Only three of the six lines are given.
            Assert.NotEqual(0, Run("title", "set", "Hello there").ExitCode);
        }
    }
}
