/*
 * Tests that the static settings round-trip through the settings file, and how loading behaves
 * when that file is absent. Each test points the file at a new temporary name first.
 */
using System.IO;
using Xunit;

namespace App
{
    public class PubTests
    {
        public PubTests()
        {
            // xUnit builds a new instance for each test, so every test gets its own path.
            // GetRandomFileName creates no file there.
            Pub.IniFilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        }

        [Fact]
        public void SaveThenLoad()
        {
            Pub.Port = "COM3"; Pub.BaudRate = "9600"; Pub.gUser = "u"; Pub.gPwd = "p";
            Pub.WriteIni();
            // Clearing the fields first proves the asserted values come from the file.
            Pub.Port = Pub.BaudRate = Pub.gUser = Pub.gPwd = "";
            Pub.ReadIni();
            Assert.Equal(new[] { "COM3", "9600", "u", "p" }, new[] { Pub.Port, Pub.BaudRate, Pub.gUser, Pub.gPwd });
        }

        [Fact]
        public void LoadWithNoFile()
        {
            Pub.Port = "COM3"; Pub.gUser = "u";
            Pub.ReadIni();
            // A missing file is expected to clear Port but leave gUser as it was.
            Assert.Equal("", Pub.Port);
            Assert.Equal("u", Pub.gUser);
        }
    }
}
