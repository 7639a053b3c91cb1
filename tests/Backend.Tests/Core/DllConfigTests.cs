/*
 * Exercises DllConfig, a static store that holds an application config file beside its assembly
 * and a separate user file. The first test writes appSettings into a file next to DllConfig's
 * assembly, loads it with SetFile, then reads typed values, objects built from element attributes,
 * and an update that survives SaveFile and a reload. The second test writes values and objects to
 * a user file, saves and reloads it, then reads everything back. Dispose deletes both files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Cohort;
using Xunit;

namespace Backend.Tests.Core
{
    [Collection("DllConfig")]
    public class DllConfigTests : IDisposable
    {
        /// <summary>
        /// Shade and Printer are the targets of the object reads; their property names match the
        /// attribute names in the test XML.
        /// </summary>
        public enum Shade { Light, Dark }

        public class Printer
        {
            public string Name { get; set; }
            public int Copies { get; set; }
            public bool Color { get; set; }
            public Shade Shade { get; set; }
            public List<string> Trays { get; set; }
        }

        /// <summary>
        /// A bare file name. SetFile resolves it against the assembly's folder, as the FileName
        /// assertion shows.
        /// </summary>
        private readonly string _appFile = "core-dllconfig-" + Guid.NewGuid().ToString("N") + ".config";
        /// <summary>
        /// The folder for the user file does not exist before the test, and Dispose removes it only
        /// if it was created.
        /// </summary>
        private readonly string _userFile = Path.Combine(Path.GetTempPath(), "core-user-" + Guid.NewGuid().ToString("N"), "user.config");

        private string appPath => Path.Combine(Path.GetDirectoryName(typeof(DllConfig).Assembly.Location), _appFile);

        public void Dispose()
        {
            File.Delete(appPath);
            if (Directory.Exists(Path.GetDirectoryName(_userFile)))
                Directory.Delete(Path.GetDirectoryName(_userFile), true);
        }

        [Fact]
        public void AppSettings_ReadFromTheFileBesideTheAssembly_UpdatedAndSaved()
        {
            File.WriteAllText(appPath, "<configuration><appSettings>" +
                "<add key=\"Name\" value=\"north\" /><add key=\"Count\" value=\"7\" /><add key=\"Ratio\" value=\"0.25\" /><add key=\"On\" value=\"yes\" />" +
                "<Printer Name=\"P1\" Copies=\"2\" Color=\"True\" Shade=\"dark\" /><Printer Name=\"P2\" Copies=\"x\" />" +
                "</appSettings></configuration>");

            DllConfig.SetFile(_appFile);

            Assert.Equal(appPath, DllConfig.FileName);
            Assert.Equal("north", DllConfig.GetValue("Name"));
            // A missing key gives an empty string, or the given default when one is passed.
            Assert.Equal(string.Empty, DllConfig.GetValue("Missing"));
            Assert.Equal("dflt", DllConfig.GetValue("Missing", "dflt"));
            Assert.Equal(7, DllConfig.GetValueInt("Count", 1));
            Assert.Equal(0.25, DllConfig.GetValueDouble("Ratio", 1));
            // Name holds text, so it does not parse as a double and the default 1.5 is returned.
            Assert.Equal(1.5, DllConfig.GetValueDouble("Name", 1.5));
            // The stored value yes reads as true.
            Assert.True(DllConfig.GetValueBool("On", false));
            Assert.True(DllConfig.GetValueBool("Missing", true));

            var printers = DllConfig.GetConfigObjects<Printer>("Printer");
            // Shade="dark" maps to Shade.Dark whatever the letter case, and Color="True" maps to
            // true.
            Assert.Equal(new object[] { "P1", 2, true, Shade.Dark }, new object[] { printers[0].Name, printers[0].Copies, printers[0].Color, printers[0].Shade });
            // P2 has Copies="x", which does not parse; the property is left at 0 and the object is
            // still returned.
            Assert.Equal(0, printers[1].Copies);

            DllConfig.UpdateValue("Name", "south");
            DllConfig.SaveFile();
            // Reloaded by full path to show the saved value reached the file.
            DllConfig.SetFile(appPath);
            Assert.Equal("south", DllConfig.GetValue("Name"));

            // A file name that does not exist makes SetFile throw rather than start with empty
            // settings.
            Assert.Throws<FileNotFoundException>(() => DllConfig.SetFile("no-such-" + _appFile));
        }

        [Fact]
        public void UserSettings_SavedToANewFile_ReadBack()
        {
            DllConfig.SetUserFile(_userFile, true);
            DllConfig.UpdateUserValue("Label", "abc");
            DllConfig.UpdateUserValue("Scale", 2.5);
            DllConfig.UpdateUserValue("Enabled", true);
            DllConfig.UpdateUserValue("List", "a,b,c");
            DllConfig.SaveUserFile();
            // The object's list property Trays is saved as well and comes back as two items.
            DllConfig.SetUserConfigObjects("Printer", new[] { new Printer { Name = "P9", Copies = 4, Trays = new List<string> { "T1", "T2" } } });
            DllConfig.SaveUserFile();

            DllConfig.SetUserFile(_userFile, true);

            Assert.Equal("abc", DllConfig.GetUserValue("Label", null));
            Assert.Equal(2.5, DllConfig.GetUserValueDouble("Scale", 0));
            Assert.True(DllConfig.GetUserValueBool("Enabled", false));
            // Label holds text, so the int read falls back to 5.
            Assert.Equal(5, DllConfig.GetUserValueInt("Label", 5));
            // A comma-separated value reads back as a list of its parts.
            Assert.Equal(new[] { "a", "b", "c" }, DllConfig.GetUserList("List", null));
            var printer = Assert.Single(DllConfig.GetUserConfigObjects<Printer>("Printer", true));
            // Color was never set, so it reads back as false.
            Assert.Equal(new object[] { "P9", 4, false }, new object[] { printer.Name, printer.Copies, printer.Color });
            Assert.Equal(new[] { "T1", "T2" }, printer.Trays);

            DllConfig.RemoveUserValue("Label");
            // Once a value is removed, its default is returned.
            Assert.Equal("gone", DllConfig.GetUserValue("Label", "gone"));

            // a value updated before any read keeps the other settings of the file
            DllConfig.SetUserFile(_userFile, true);
            DllConfig.UpdateUserValue("Scale", 3.0);
            DllConfig.SaveUserFile();
            DllConfig.SetUserFile(_userFile, true);
            // Label was removed above without a save, so after the reload the file still holds
            // abc.
            Assert.Equal("abc", DllConfig.GetUserValue("Label", null));
            Assert.Equal(3.0, DllConfig.GetUserValueDouble("Scale", 0));
        }
    }
}
