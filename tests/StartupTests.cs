using System;
using System.IO;
using System.Reflection;
using Xunit;

// Forms, the registry, the .config file and USER32_LOG are shared by the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TrayRennoRex.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Startup names its shortcuts after the entry assembly, which the test host's domain
        /// lacks; running this empty Main makes the test assembly that entry assembly.
        /// </summary>
        static void Main()
        {
        }

        public StartupTests()
        {
            if (Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(StartupTests).Assembly.Location);
            }
        }

        [Fact]
        public void ExistingShortcutIsLeftAlone()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "shortcut");
            Assert.Equal(1, Startup.CreateShortcutLink(path));
            Assert.Equal("shortcut", File.ReadAllText(path));
            File.Delete(path);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeleteRemovesAnExistingShortcutAndDoesNothingWithoutOne(bool desktop)
        {
            string path = Path.GetFullPath(desktop ? Startup.GetDeskTopLinkPath() : Startup.GetStartUpLinkPath());
            Action delete = desktop ? (Action)Startup.DeleteDeskTopLink : Startup.DeleteStartUpLink;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "shortcut");

            delete();
            Assert.False(File.Exists(path));
            delete();
            Assert.False(File.Exists(path));
        }
    }
}
