/*
 * Tests the collection of installed apps and the COM interop layout that manifest reading depends
 * on. The first test builds a fake Start Menu Programs tree under a temporary XDG_CONFIG_HOME and
 * checks the JSON that GetAllAppInfo returns. The second checks the vtable slot of a COM method.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using AppxPackaging;
using HPProgrammableKey.User.Program;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class AppCollectionTests
    {
        [Fact]
        public void ListsTheShortcutsOfTheStartMenuProgramsWithTheirIcons()
        {
            string configHome = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string programs = Path.Combine(configHome, "Microsoft", "Windows", "Start Menu", "Programs");
            // A shortcut inside the Tools subfolder must be found too, so the search has to
            // descend into subdirectories.
            Directory.CreateDirectory(Path.Combine(programs, "Tools"));
            File.WriteAllText(Path.Combine(programs, "Editor.lnk"), "");
            File.WriteAllText(Path.Combine(programs, "Tools", "Calculator.lnk"), "");
            // A file that is not a .lnk must be skipped, which is why only two entries are
            // expected.
            File.WriteAllText(Path.Combine(programs, "Readme.txt"), "");
            // The test never creates this folder, so any icon files found in it afterwards were
            // written by GetAllAppInfo.
            string icons = Path.Combine(configHome, "icons");

            string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
            JArray apps;
            try
            {
                apps = JArray.Parse(new AppCollection().GetAllAppInfo(icons));
            }
            finally
            {
                // Restoring in finally keeps the temporary folder out of later tests even when the
                // call throws.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
            }

            Assert.Equal(2, apps.Count);
            foreach (string name in new[] { "Editor", "Calculator" })
            {
                JToken app = Assert.Single(apps, a => (string)a["Name"] == name);
                Assert.True(File.Exists((string)app["Path"]));
                Assert.Equal(name + ".lnk", Path.GetFileName((string)app["Path"]));
                Assert.Equal(Path.Combine(icons, name + ".png"), (string)app["Icon"]);
                Assert.True(File.Exists((string)app["Icon"]));
            }
        }

        [Fact]
        public void ManifestReaderGetApplicationsTakesItsVtableSlot()
        {
            // IUnknown's three slots, then GetPackageId to GetPrerequisite, then GetApplications.
            Assert.Equal(10, Marshal.GetComSlotForMethodInfo(typeof(IAppxManifestReader).GetMethod("GetApplications")));
        }
    }
}
