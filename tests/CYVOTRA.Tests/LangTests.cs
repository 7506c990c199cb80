using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace CYVOTRA.Tests
{
    public class LangTests
    {
        static string Src()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "src", "Lang"))) dir = dir.Parent;
            return Path.Combine(dir.FullName, "src");
        }

        // A key missing from the chosen language makes FindResource throw on the first start
        // (the tour's hints) or leaves a caption of the window empty.
        [Theory]
        [InlineData("en")]
        [InlineData("zh-TW")]
        [InlineData("ko")]
        public void EachLanguageHoldsEveryKeyTheWindowAsksFor(string code)
        {
            string view = File.ReadAllText(Path.Combine(Src(), "Page", "StartWindow.xaml"));
            var asked = Regex.Matches(view, @"DynamicResource (\w+)").Cast<Match>().Select(m => m.Groups[1].Value)
                .Concat(new[] { "StrHTC1", "StrHTC2", "StrHTC3", "StrHTC4" });
            string dictionary = File.ReadAllText(Path.Combine(Src(), "Lang", "DALLERIA-CAST-LITE." + code + ".xaml"));
            var held = Regex.Matches(dictionary, @"x:Key=""(\w+)"">[^<]+<").Cast<Match>().Select(m => m.Groups[1].Value);

            Assert.Empty(asked.Except(held));
        }
    }
}
