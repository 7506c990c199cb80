/*
 * Tests how User reads and writes its User.uo settings file. xUnit builds a new instance for each
 * test, so every test gets its own empty temp folder, and Dispose removes it. One test checks that
 * a missing or malformed file yields the defaults, and that a second User reading the same folder
 * sees them too. The other saves a full record and checks that every field reads back.
 */
using CYVOTRA.Note;
using System;
using System.IO;
using Xunit;

namespace CYVOTRA.Tests
{
    public class UserTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" form gives each instance a distinct folder, so parallel tests never
        /// share a file.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "cyvotra-user-" + Guid.NewGuid().ToString("N"));
        readonly User user = new User();

        public UserTests()
        {
            Directory.CreateDirectory(folder);
            // APP_PATH is given a trailing separator; the tests expect User.uo directly inside
            // folder.
            user.APP_PATH = folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The recursive delete removes User.uo along with anything else written during the test.
        /// </summary>
        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// The expected defaults are: Display and Temp 0, Scale and both speed switches on, fan
        /// 2000 RPM, pump 5200 RPM, and empty names.
        /// </summary>
        static void AssertDefaults(User.Control c)
        {
            Assert.Equal(0, c.Display);
            Assert.Equal(0, c.Temp);
            Assert.True(c.Scale);
            Assert.True(c.FanSpeedSwich);
            Assert.True(c.PumpSpeedSwich);
            Assert.Equal(2000, c.FanSpeedRPM);
            Assert.Equal(5200, c.PumpSpeedRPM);
            Assert.Equal("", c.FanSpeedName);
            Assert.Equal("", c.PumpSpeedName);
        }

        [Theory]
        [InlineData(null)]
        [InlineData("{ not json")]
        public void AMissingOrUnreadableFileGivesTheDefaultsAndKeepsThem(string content)
        {
            string file = Path.Combine(folder, "User.uo");
            // The null case leaves no file at all; the other case writes text that is not valid
            // JSON.
            if (content != null) File.WriteAllText(file, content);

            user.FileReadUser();

            AssertDefaults(user.c);
            // A fresh User with the same APP_PATH shows what the folder yields on a new read, not
            // what the first object holds in memory.
            var again = new User { APP_PATH = user.APP_PATH };
            again.FileReadUser();
            AssertDefaults(again.c);
        }

        [Fact]
        public void ASavedRecordReadsBackWhole()
        {
            // Every field differs from its default, so any field that fails to round-trip reads
            // back as the default and fails the asserts.
            user.c = new User.Control
            {
                Display = 1, Temp = 1, Scale = false,
                FanSpeedSwich = false, FanSpeedRPM = 1800, FanSpeedName = "CPU Fan",
                PumpSpeedSwich = false, PumpSpeedRPM = 3000, PumpSpeedName = "Pump",
            };
            user.FileWriteUser();

            var again = new User { APP_PATH = user.APP_PATH };
            again.FileReadUser();

            var c = again.c;
            // Comparing tuples checks three fields in one assertion.
            Assert.Equal((1, 1, false), (c.Display, c.Temp, c.Scale));
            Assert.Equal((false, 1800, "CPU Fan"), (c.FanSpeedSwich, c.FanSpeedRPM, c.FanSpeedName));
            Assert.Equal((false, 3000, "Pump"), (c.PumpSpeedSwich, c.PumpSpeedRPM, c.PumpSpeedName));
        }
    }
}
