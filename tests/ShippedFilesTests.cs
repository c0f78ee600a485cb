/*
 * Deserializes the XML files shipped under install/ with XmlSerializer and checks them against the
 * view model and the file system. The language file chosen by the platform locale must fill every
 * string property of InitializationViewModel. The tool setting must give the Maintenance role one
 * folder of CSV lists for each of four reset types. Paths are written with backslashes and passed
 * through Local, so the same paths resolve where the separator is '/'.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Initialization.Model;
using Initialization.ViewModel;
using Xunit;

namespace Initialization.Tests
{
    /// <summary>
    /// Reads the files under install/ the way InitializationModel reads them from the
    /// installation root, with the tool working in its Bin folder.
    /// </summary>
    public class ShippedFilesTests
    {
        /// <summary>
        /// Built from ViewBindingTests.Root, so both test classes resolve their files from the same
        /// base folder.
        /// </summary>
        private static readonly string InstallRoot = Path.Combine(ViewBindingTests.Root, "install");

        private static string Local(string windowsPath)
        {
            // Only the separator changes, so Config\System becomes Config/System on Unix and stays
            // as it is on Windows.
            return windowsPath.Replace('\\', Path.DirectorySeparatorChar);
        }

        private static T Read<T>(string windowsPath)
        {
            // FileMode.Open throws when the file is missing, which fails the test, and the using
            // block closes the stream after deserializing.
            using (FileStream stream = new FileStream(Path.Combine(InstallRoot, Local(windowsPath)), FileMode.Open))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        [Fact]
        public void TheLanguageFileOfTheShippedLocaleFillsEveryTextOfTheWindow()
        {
            PlatformSetting platformSetting = Read<PlatformSetting>(@"Config\System\Platform\System\Platform\PlatformSetting.xml");
            // The language folder is named by the locale from the platform setting, so the
            // platform setting has to be read first.
            LocalizeDictionary dictionary = Read<LocalizeDictionary>(@"Config\System\Platform\System\Language\" + platformSetting.Locale + @"\InitializationDomainExtender.xml");

            InitializationViewModel viewModel = new InitializationViewModel(null, dictionary);

            // Every public string property is checked, and an empty value or "0" counts as
            // unfilled.
            foreach (var property in typeof(InitializationViewModel).GetProperties().Where(property => property.PropertyType == typeof(string)))
            {
                string value = (string)property.GetValue(viewModel);
                Assert.False(string.IsNullOrEmpty(value) || value == "0", property.Name + " is not filled");
            }

            // With no box ticked, Initialize starts disabled while every checkbox and Close start
            // enabled.
            Assert.False(viewModel.IsInitializeButtonEnabled);
            Assert.True(viewModel.IsLogCheckBoxEnabled && viewModel.IsSettingCheckBoxEnabled && viewModel.IsCorrectionDataCheckBoxEnabled
                && viewModel.IsOperationDataCheckBoxEnabled && viewModel.IsCloseButtonEnabled);
        }

        [Fact]
        public void TheToolSettingsGiveTheMaintenanceRoleAListForEachReset()
        {
            InitializationDomainExtenderSetting setting = Read<InitializationDomainExtenderSetting>(
                @"Bin\Platform\Applications\Plugins\DomainExtenders\InitializationDomainExtender\InitializeToolDomainExtenderSetting.xml");
            string workingFolder = Path.Combine(InstallRoot, "Bin");
            // The defaults folder is DefaultFileFolder resolved against the Bin working folder,
            // with DefaultSettings appended.
            string defaults = Path.Combine(workingFolder, Local(setting.DefaultFileFolder), "DefaultSettings");

            foreach (string type in new[] { "LogFiles", "SettingFiles", "CorrectionDataFiles", "OperationDataFiles" })
            {
                // Single fails the test if the Maintenance role has no folder of this type, or
                // more than one, across all folder lists.
                Folder folder = setting.TargetFileListFolders.SelectMany(folders => folders.FolderList).Single(item => item.Role == "Maintenance" && item.Type == type);
                // Every CSV file in the folder is read and all their lines are joined into one
                // array.
                string[] lines = Directory.GetFiles(Path.Combine(workingFolder, Local(setting.InstallFolder), Local(folder.Path)), "*.csv").SelectMany(File.ReadAllLines).ToArray();

                Assert.NotEmpty(lines);
                // Each line must be f or d, a comma, then one non-empty field with no further
                // comma, as in d,Data.
                Assert.All(lines, line => Assert.Matches(new Regex(@"^[fd],[^,]+$"), line));
                if (type == "SettingFiles")
                {
                    // For setting files, each f line has its two-character prefix cut off, and the
                    // rest must name a file that exists under the defaults folder.
                    Assert.All(lines.Where(line => line.StartsWith("f,")), line => Assert.True(File.Exists(Path.Combine(defaults, Local(line.Substring(2))))));
                }
            }

            Assert.All(new[] { "Bin", "Config", "Data", "Settings" }, name => Assert.True(Directory.Exists(Path.Combine(defaults, name))));
        }
    }
}
