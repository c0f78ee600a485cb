/*
 * Resets an installation to defaults in the categories the user picks. Log and correction files
 * are deleted, setting files are overwritten from a default copy, and operation data is cleared
 * from the study folders and database tables. The constructor reads the locale and tool settings
 * XML, builds the view model and view, and shows the window modally. A confirmed run goes to a
 * BackgroundWorker, which walks each matching CSV list from the tool settings one category after
 * another and handles each listed entry by its kind. Each removed or copied item adds one to the
 * shared progress value, which is raised to Max after each category.
 */
#region USING DIRECTIVES

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.IO;
using System.Xml.Serialization;
using System.ComponentModel;
using Initialization.ViewModel;
using Initialization.View;
using Ionic.Zip;

#endregion USING DIRECTIVES

namespace Initialization.Model
{
    public class InitializationModel
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// Count for completing progress bar
        /// </summary>
        private const double count = 7000;
        #endregion PRIVATE FIELDS

        #region PUBLIC FIELDS

        /// <summary>
        /// Specify the role (EC/ Maintenance/ Customer)
        /// </summary>
        private string _role;
        /// <summary>
        /// Compared for exact, case-sensitive equality with each folder's Role in the tool
        /// settings, so only folders listed for this role are processed.
        /// </summary>
        public string Role
        {
            set
            {
                _role = value;
            }
            get
            {
                return _role;
            }
        }
        #endregion PUBLIC FIELDS

        #region PRIVATE FIELDS

        /// <summary>
        /// _applicationRootPath stores the application root path
        /// </summary>
        private string _applicationRootPath = Path.GetFullPath(@"..");
        /// <summary>
        /// Set for every CSV line in ReadCSVFile to the default copy of that line's entry; between
        /// calls it holds only the last line's value.
        /// </summary>
        private string defaultPath = String.Empty;
        #endregion PRIVATE FIELDS

        #region PRIVATE FIELDS

        /// <summary>
        /// Created in the constructor and used by every step for messages, check box states and the
        /// progress value, so it must exist before any run starts.
        /// </summary>
        private InitializationViewModel InitializationViewModel;
        private InitializationView InitializationView;
        private LocalizeDictionary LocalizeInfoObj;
        /// <summary>
        /// Filled by InitializeXML. Its InstallFolder, DefaultFileFolder and TargetFileListFolders
        /// drive every run, so InitializeXML must have succeeded first.
        /// </summary>
        private InitializationDomainExtenderSetting InitializeToolSettingObj;
        /// <summary>
        /// Holds the IDs from the latest EXPOSE_IMAGE_INFO_TBL query and is replaced on each
        /// InitializeStudyFiles call.
        /// </summary>
        private List<int> ExposeImageInfoLIDList;
        /// <summary>
        /// Holds the archive most recently opened by ExtractAll.
        /// </summary>
        private ZipFile zipObj;

        /// <summary>
        /// Stores the default setting flag. This to check whether default settings are inputted
        /// properly by the user.
        /// </summary>
        private bool _settingsInitializeFlag;

        #region File Name Paths

        /// <summary>
        /// Set once by InitializePath to the five study data roots that DeleteStudyFiles scans.
        /// </summary>
        string imagePath = String.Empty, autoProcPath = String.Empty, displayPath = String.Empty;
        string headerPath = String.Empty, pastImagePath = String.Empty;

        #endregion

        #endregion PRIVATE FIELDS

        #region PRIVATE METHODS

        /// <summary>
        /// Absolute path of the application
        /// </summary>
        string _absolutePath = String.Empty;

        #endregion PRIVATE METHODS

        #region CONSTRUCTOR

        /// <summary>
        /// Constructor for Initialization
        /// </summary>
        /// <param name="role"></param>
        public InitializationModel(string role)
        {
            // Must be set before any run, because worker_DoWork passes this field to
            // InitializeFiles.
            Role = role;
            // LoadSetting throws if either XML file is missing, and this exception is not caught
            // here.
            LocalizeInfoObj = LoadSetting();

            // Builds the five study roots from the application root, so it must come before any
            // operation data run.
            InitializePath();

            // Like LoadSetting, this throws if the tool settings file is missing or malformed.
            InitializeXML();
            // The view model receives this model and the localized strings, so both settings loads
            // above must have succeeded first.
            InitializationViewModel = new InitializationViewModel(this, LocalizeInfoObj);
            InitializationView = new InitializationView();
            InitializationView.DataContext = InitializationViewModel;
            // ShowDialog blocks until the window closes, so the lines below execute only after
            // that.
            InitializationView.ShowDialog();

            InitializationViewModel.Min = 0;
            InitializationViewModel.Max = 100;

            // Sets the progress value to Min, which the line above has just made 0.
            Reset();
        }

        #endregion CONSTRUCTOR

        #region LoadSetting

        /// <summary>
        /// Loads the settings from PlatformSetting.xml
        /// </summary>
        /// <returns></returns>
        private LocalizeDictionary LoadSetting()
        {
            // Two-step lookup: PlatformSetting.xml supplies Locale, which names the language
            // folder holding the localized strings. For Locale en, the second file read is
            // Language\en\InitializationDomainExtender.xml.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(PlatformSetting));
            TextReader txtReader = new StreamReader(_applicationRootPath + @"\Config\System\Platform\System\Platform\PlatformSetting.xml");
            PlatformSetting platformSetting = (PlatformSetting)xmlSerializer.Deserialize(txtReader);
            txtReader.Close();

            string language = _applicationRootPath + @"\Config\System\Platform\System\Language\" + platformSetting.Locale + @"\InitializationDomainExtender.xml";

            // FileMode.Open throws FileNotFoundException when the locale has no language file.
            FileStream readFileStream = new FileStream(language, FileMode.Open);
            XmlSerializer mySerializer = new XmlSerializer(typeof(LocalizeDictionary));

            LocalizeDictionary localizeDictionary = (LocalizeDictionary)mySerializer.Deserialize(readFileStream);
            readFileStream.Close();

            return localizeDictionary;
        }

        #endregion LoadSetting

        #region Initialize Path

        private void InitializePath()
        {
            // _applicationRootPath comes from Path.GetFullPath on "..", resolved against the
            // process working directory when the model is created, so it is that directory's
            // parent. All five data roots sit under its Data folder.
            _absolutePath = _applicationRootPath;
            imagePath = _absolutePath + @"\Data\Image";
            autoProcPath = _absolutePath + @"\Data\Autoproc";
            displayPath = _absolutePath + @"\Data\Display";
            headerPath = _absolutePath + @"\Data\Header";
            pastImagePath = _absolutePath + @"\Data\PastImage";
        }

        #endregion

        #region ExecuteInitialization
        /// <summary>
        /// Checks and then asks for confirmation: a settings run needs the default tree, and
        /// nothing starts unless the user presses OK. Cancel leaves the controls enabled.
        /// </summary>
        internal void ExecuteInitialization()
        {
            // The default folder check applies only when settings are selected, because only that
            // category copies from DefaultSettings.
            if (InitializationViewModel.IsSettingChecked && !IsDefaultSettingsFolderAvailability())
            {
                MessageBox.Show(InitializationViewModel.DefaultSettingFolderNotAvailableMessage, InitializationViewModel.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            MessageBoxResult msgResult = MessageBox.Show(InitializationViewModel.InitializationConfirmationMessage, InitializationViewModel.MessageBoxTitle, MessageBoxButton.OKCancel, MessageBoxImage.Question);
            if (msgResult == MessageBoxResult.OK)
            {
                // Controls are disabled before the worker starts; worker_DoWork turns them back on
                // when it ends, and worker_RunWorkerCompleted when it fails.
                InitializationViewModel.DisableControls();
                IncrementProgressBackgroundWorker();
            }
        }

        #endregion

        #region CloseInitializationTool
        internal void CloseInitializationTool()
        {
            // Closing the window ends the ShowDialog call in the constructor.
            InitializationView.Close();
        }
        #endregion

        #region InitializeXML
        /// <summary>
        /// Reads the InitializationDomainExtender settings xml file and fills the InitializeToolSettingObj object.
        /// </summary>
        public void InitializeXML()
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(InitializationDomainExtenderSetting));
            // FileMode.Open throws FileNotFoundException when the settings file is missing, and
            // the exception reaches the constructor.
            FileStream xmlReaderFile = new FileStream(_applicationRootPath + @"\\Bin\Platform\Applications\Plugins\DomainExtenders\InitializationDomainExtender\InitializeToolDomainExtenderSetting.xml", FileMode.Open);
            InitializeToolSettingObj = (InitializationDomainExtenderSetting)xmlSerializer.Deserialize(xmlReaderFile);
            xmlReaderFile.Close();
        }

        #endregion

        #region InitializeFiles
        /// <summary>
        /// Processes, in list order, each folder in each TargetFileListFolders group whose Role and
        /// Type both match exactly. A folder listed twice is processed twice.
        /// </summary>
        private void InitializeFiles(string role, string type)
        {
            foreach (TargetFileListFolders targetFiles in InitializeToolSettingObj.TargetFileListFolders)
            {
                foreach (Folder folder in targetFiles.FolderList)
                {
                    if (folder.Role == role && folder.Type == type)
                    {
                        ReadCSVFile(folder.Path, type);
                    }
                }
            }
        }

        #endregion

        #region ReadCSVFile
        /// <summary>
        /// path is relative to InstallFolder, and every .csv file directly in that folder is read
        /// as a list of entries. Lines are handled one by one, so an entry repeated across the
        /// lists is handled again.
        /// </summary>
        private void ReadCSVFile(string path, string type)
        {
            path = InitializeToolSettingObj.InstallFolder + @"\" + path;
            // Directory.GetFiles throws DirectoryNotFoundException when the folder is missing.
            // Nothing here catches it, so it ends the whole run through the worker's error path.
            string[] fileEntries = Directory.GetFiles(path, "*.csv");

            foreach (string csvFile in fileEntries)
            {
                string[] values = File.ReadAllLines(csvFile);
                foreach (string line in values)
                {
                    // Each line has the form kind,relativePath, for example f,Log\App.log.
                    // Kind f means a file and d means a directory. Other kinds are ignored, and
                    // a line without a comma names nothing and is skipped.
                    string[] fields = line.Split(',');
                    if (fields.Length < 2)
                    {
                        continue;
                    }
                    string kind = fields[0];
                    // Only fields[1] is used, so for a line such as f,a,b the target is a and the
                    // rest is ignored.
                    string targetPath = InitializeToolSettingObj.InstallFolder + @"\" + fields[1];
                    // The default copy has the same relative path under
                    // DefaultFileFolder\DefaultSettings, so target and default trees mirror
                    // each other.
                    defaultPath = InitializeToolSettingObj.DefaultFileFolder + @"\DefaultSettings\" + fields[1];

                    // The type picks the action. Log and correction data delete the listed target,
                    // operation data clears study files and tables, and any other type copies the
                    // default over the target; from worker_DoWork, that other type is
                    // SettingFiles.
                    if (type == "LogFiles" || type == "CorrectionDataFiles")
                    {
                        // ToLower makes the kind letter case-insensitive, so F and D also match.
                        switch (kind.ToLower())
                        {
                            case "f":
                                DeleteFiles(targetPath, "f");
                                break;
                            case "d":
                                DeleteFiles(targetPath, "d");
                                break;
                        }
                    }
                    else if (type == "OperationDataFiles")
                    {
                        switch (kind.ToLower())
                        {
                            case "f":
                                // Each f line in an operation data list runs the full study-file
                                // and table clear once more, so two such lines clear twice.
                                InitializeOperationData(targetPath);
                                break;
                        }
                    }
                    else
                    {
                        switch (kind.ToLower())
                        {
                            case "f":
                                OverWriteSettingsFiles(defaultPath, targetPath);
                                break;
                            case "d":
                                // A d line copies the whole default directory tree into the
                                // target, creating the target when it is missing.
                                DirectoryInfo source = new DirectoryInfo(defaultPath);
                                DirectoryInfo target = new DirectoryInfo(targetPath);
                                OverWriteDirectorySettings(source, target);
                                break;
                        }
                    }
                }
            }
        }

        #endregion

        #region DeleteFiles
        /// <summary>
        /// Any exception ends this call silently, so items after the failing one in the same
        /// directory are left in place. Progress counts only items actually deleted.
        /// </summary>
        private void DeleteFiles(string sourcePath, string type)
        {
            try
            {
                if (type == "f")
                {
                    if (File.Exists(sourcePath))
                    {
                        // Resetting the attributes to Normal clears read-only, which would
                        // otherwise make File.Delete throw UnauthorizedAccessException.
                        File.SetAttributes(sourcePath, FileAttributes.Normal);
                        File.Delete(sourcePath);
                        InitializationViewModel.ValueProgressBar += 1;
                    }
                }
                else if (type == "d")
                {
                    // For kind d the directory itself stays and only its contents are removed.
                    if (Directory.Exists(sourcePath))
                    {
                        DirectoryInfo targetLogDir = new DirectoryInfo(sourcePath);
                        foreach (FileInfo fileInfo in targetLogDir.GetFiles())
                        {
                            File.SetAttributes(fileInfo.FullName, FileAttributes.Normal);
                            File.Delete(fileInfo.FullName);
                            InitializationViewModel.ValueProgressBar += 1;
                        }

                        // Each subfolder is emptied by recursion before Delete, which throws on a
                        // folder that still has contents. That throw is caught here and stops the
                        // remaining subfolders.
                        foreach (DirectoryInfo dirInfo in targetLogDir.GetDirectories())
                        {
                            DeleteFiles(dirInfo.FullName, "d");
                            dirInfo.Delete();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region Overwrite Settings Files
        /// <summary>
        /// Copies the default setting files to existing folder.
        /// </summary>
        /// <param name="source"> source path</param>
        /// <param name="destination"> destination path</param> 
        private void OverWriteSettingsFiles(string source, string destination)
        {
            try
            {
                // The existing target is removed first because File.Copy without overwrite throws
                // when the destination exists. It is kept when there is no default to copy.
                if (File.Exists(source) && File.Exists(destination))
                {
                    File.SetAttributes(destination, FileAttributes.Normal);
                    File.Delete(destination);
                }

                // A missing destination is simply created by the copy. Any failure, such as a
                // missing source, skips the progress increment below.
                File.Copy(source, destination);
                InitializationViewModel.ValueProgressBar += 1;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Copies the default setting files and folders to existing folder.
        /// </summary>
        /// <param name="source">source path</param>
        /// <param name="destination">destination path</param>
        private void OverWriteDirectorySettings(DirectoryInfo source, DirectoryInfo destination)
        {
            // Merges rather than mirrors: files are overwritten or added, but files in the
            // destination with no counterpart in the source remain.
            try
            {
                // The destination is created before the source is read, so a missing source leaves
                // an empty destination folder, and the DirectoryNotFoundException from GetFiles is
                // swallowed.
                if (!Directory.Exists(destination.FullName))
                {
                    Directory.CreateDirectory(destination.FullName);
                }

                // Copy each file into the new directory.
                foreach (FileInfo file in source.GetFiles())
                {
                    if (file.Exists)
                    {
                        // Overwrite is true, so existing files are replaced without the separate
                        // delete that OverWriteSettingsFiles needs.
                        file.CopyTo(Path.Combine(destination.ToString(), file.Name), true);
                        InitializationViewModel.ValueProgressBar += 1;
                    }
                }

                // Copy each subdirectory using recursion.
                foreach (DirectoryInfo targetsubdirectory in source.GetDirectories())
                {
                    // CreateSubdirectory returns the existing folder when it is already there, so
                    // repeated runs do not fail on it.
                    DirectoryInfo newDirectoryInfo = destination.CreateSubdirectory(targetsubdirectory.Name);
                    // Each recursive call has its own catch, so a failure inside one subfolder
                    // does not stop its siblings.
                    OverWriteDirectorySettings(targetsubdirectory, newDirectoryInfo);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region ExtractAll
        /// <summary>
        /// Each file directly in sourcePath whose full path contains type is opened as a zip
        /// archive, and every entry is extracted under extractPath, replacing existing files, with
        /// one progress step per entry. The test is on the full path, so a folder name containing
        /// type matches every file. Any failure ends the whole call.
        /// </summary>
        private void ExtractAll(string sourcePath, string extractPath, string type)
        {
            try
            {
                if (Directory.Exists(sourcePath))
                {
                    string[] zipFiles = Directory.GetFiles(sourcePath);
                    foreach (string files in zipFiles)
                    {
                        if (files.Contains(type))
                        {
                            zipObj = ZipFile.Read(files);
                            foreach (ZipEntry ze in zipObj)
                            {
                                ze.Extract(extractPath, ExtractExistingFileAction.OverwriteSilently);
                                InitializationViewModel.ValueProgressBar += 1;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region InitializeOperationData
        /// <summary>
        /// Study files are deleted before the tables are cleared, because the image IDs are read
        /// from EXPOSE_IMAGE_INFO_TBL; a failed read leaves the tables as they are.
        /// </summary>
        private void InitializeOperationData(string sourcePath)
        {
            // One accessor is shared by the file step and the table step.
            DBAccessor dbAccessor = new DBAccessor();
            InitializeStudyFiles(dbAccessor);
            InitializeDB(dbAccessor);
        }
        #endregion

        #region InitializeStudyFiles
        private void InitializeStudyFiles(DBAccessor dbAccessor)
        {
            // Each ID returned triggers a full scan of all five roots, so the work grows as the
            // number of IDs times the number of subfolders.
            string selQuery = "SELECT EXPOSE_IMAGE_INFO_LID FROM EXPOSE_IMAGE_INFO_TBL";
            // DeleteStudyFiles matches file names against this list; an empty result deletes
            // nothing from disk.
            ExposeImageInfoLIDList = dbAccessor.GetImageInfoLID(selQuery);

            foreach (int imageLID in ExposeImageInfoLIDList)
            {
                DeleteStudyFiles(imageLID);
            }
        }
        #endregion

        #region DeleteStudyFiles

        /// <summary>
        /// For one ID, the same scan runs over each of the five roots: every immediate subfolder is
        /// passed to DeleteStudy and is then removed if empty. Files deeper than one level are not
        /// examined, and a subfolder holding only other folders stays. One try covers all roots, so
        /// an error skips the later roots for this ID, and the next ID starts again from the first
        /// root.
        /// </summary>
        private void DeleteStudyFiles(int imageLID)
        {
            try
            {
                // A missing root is skipped rather than treated as an error.
                if (Directory.Exists(imagePath))
                {
                    DirectoryInfo studyFolderInfo = new DirectoryInfo(imagePath);
                    foreach (DirectoryInfo dirInfo in studyFolderInfo.GetDirectories())
                    {
                        DeleteStudy(dirInfo, imageLID);

                        // After the matching files are deleted, a folder left with no files and
                        // no subfolders is removed.
                        if (dirInfo.GetFileSystemInfos().Count() == 0)
                        {
                            // The non-recursive Delete succeeds here because the folder was just
                            // found empty.
                            dirInfo.Delete();
                        }
                    }
                }

                if (Directory.Exists(autoProcPath))
                {
                    DirectoryInfo studyFolderInfo = new DirectoryInfo(autoProcPath);
                    foreach (DirectoryInfo dirInfo in studyFolderInfo.GetDirectories())
                    {
                        DeleteStudy(dirInfo, imageLID);

                        if (dirInfo.GetFileSystemInfos().Count() == 0)
                        {
                            dirInfo.Delete();
                        }
                    }
                }

                if (Directory.Exists(displayPath))
                {
                    DirectoryInfo studyFolderInfo = new DirectoryInfo(displayPath);
                    foreach (DirectoryInfo dirInfo in studyFolderInfo.GetDirectories())
                    {
                        DeleteStudy(dirInfo, imageLID);

                        if (dirInfo.GetFileSystemInfos().Count() == 0)
                        {
                            dirInfo.Delete();
                        }
                    }
                }

                if (Directory.Exists(headerPath))
                {
                    DirectoryInfo studyFolderInfo = new DirectoryInfo(headerPath);
                    foreach (DirectoryInfo dirInfo in studyFolderInfo.GetDirectories())
                    {
                        DeleteStudy(dirInfo, imageLID);

                        if (dirInfo.GetFileSystemInfos().Count() == 0)
                        {
                            dirInfo.Delete();
                        }
                    }
                }

                if (Directory.Exists(pastImagePath))
                {
                    DirectoryInfo studyFolderInfo = new DirectoryInfo(pastImagePath);
                    foreach (DirectoryInfo dirInfo in studyFolderInfo.GetDirectories())
                    {
                      
                        DeleteStudy(dirInfo, imageLID);

                        if (dirInfo.GetFileSystemInfos().Count() == 0)
                        {
                            dirInfo.Delete();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region DeleteStudy
        /// <summary>
        /// A file matches when the part of its name before the first dot equals the image ID, for
        /// example 1234.raw for ID 1234. A name that is not numeric matches no ID.
        /// </summary>
        private void DeleteStudy(DirectoryInfo dirInfo, int imageLID)
        {
            // Only files directly in dirInfo are checked. Exceptions are not caught here and go to
            // the catch in DeleteStudyFiles.
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                // 1234.5.raw also gives 1234, and a name without a dot is used whole, so a file
                // named 1234 matches as well.
                string fileName = fileInfo.Name.Split('.').First();

                int fileLID;
                // Leading zeros parse, so 0012.raw matches ID 12, while a name such as 0012a fails
                // TryParse and is kept.
                if (int.TryParse(fileName, out fileLID) && imageLID.Equals(fileLID))
                {
                    File.SetAttributes(fileInfo.FullName, FileAttributes.Normal);
                    File.Delete(fileInfo.FullName);
                    InitializationViewModel.ValueProgressBar += 1;
                }
            }
        }

        #endregion

        #region InitializeDB
        /// <summary>
        /// Seven tables are cleared in this fixed order, one progress step each. Exceptions from
        /// DeleteOperation are not caught, so a failure stops the remaining tables and ends the run
        /// through worker_RunWorkerCompleted.
        /// </summary>
        private void InitializeDB(DBAccessor dbAccessor)
        {
            dbAccessor.DeleteOperation("PERFORMED_PROCEDURE_STEP_TBL");
            InitializationViewModel.ValueProgressBar += 1;

            dbAccessor.DeleteOperation("PATIENT_TBL");
            InitializationViewModel.ValueProgressBar += 1;

            dbAccessor.DeleteOperation("OUTPUT_MANAGE_TBL");
            InitializationViewModel.ValueProgressBar += 1;

            dbAccessor.DeleteOperation("OUTPUT_DATA_TBL");
            InitializationViewModel.ValueProgressBar += 1;

            dbAccessor.DeleteOperation("RIS_RESULT_QUEUE_TBL");
            InitializationViewModel.ValueProgressBar += 1;

            dbAccessor.DeleteOperation("SPS_REFERENCE_TABLE");
            InitializationViewModel.ValueProgressBar += 1;

            dbAccessor.DeleteOperation("SCHEDULED_PS_TBL");
            InitializationViewModel.ValueProgressBar += 1;
        }
        #endregion InitializeDB

        /// <summary>
        /// Checks the Default setting folder.
        /// </summary>
        private bool IsDefaultSettingsFolderAvailability()
        {
            // All four folders, Bin, Config, Data and Settings, must exist under DefaultSettings;
            // if any one is missing the result is false. The result is also kept in
            // _settingsInitializeFlag.
            _settingsInitializeFlag = true;
            string parentPath = InitializeToolSettingObj.DefaultFileFolder + @"\DefaultSettings";

            if (!Directory.Exists(parentPath + @"\Bin")
                || !Directory.Exists(parentPath + @"\Config")
                || !Directory.Exists(parentPath + @"\Data")
                || !Directory.Exists(parentPath + @"\Settings"))
            {
                _settingsInitializeFlag = false;
            }

            return _settingsInitializeFlag;
        }
        #region Progressbar
        /// <summary>
        /// Function to increment the progress bar background worker
        /// </summary>
        public void IncrementProgressBackgroundWorker()
        {
            // IsInProgress stops a second worker from starting while one runs. It is set before
            // RunWorkerAsync and cleared only in worker_RunWorkerCompleted.
            if (InitializationViewModel.IsInProgress)
                return;

            // Starts the bar from Min on every run.
            Reset();

            InitializationViewModel.IsInProgress = true;

            BackgroundWorker worker = new BackgroundWorker();

            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            // RunWorkerAsync runs worker_DoWork on a thread-pool thread. worker_RunWorkerCompleted
            // is raised after it ends, with any thrown exception in e.Error.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Categories run in a fixed order, log, settings, correction data and operation data, each
        /// only when its check box is set, so several can run in one pass. The completion message
        /// and EnableControls are reached only if no category throws.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            string type = string.Empty;

            if (InitializationViewModel.IsLogChecked)
            {
                type = "LogFiles";

                // Max is 7000 for each category, and the value grows by one per item, so a
                // category with 7000 or more items fills the bar before AdjustValue.
                InitializationViewModel.Max = count;

                InitializeFiles(_role, type);
                // Fills the bar when fewer than Max items were processed.
                AdjustValue();
            }
            if (InitializationViewModel.IsSettingChecked)
            {
                type = "SettingFiles";

                InitializationViewModel.Max = count;

                InitializeFiles(_role, type);
                AdjustValue();
            }
            if (InitializationViewModel.IsCorrectionDataChecked)
            {
                type = "CorrectionDataFiles";

                InitializationViewModel.Max = count;

                InitializeFiles(_role, type);
                AdjustValue();
            }
            if (InitializationViewModel.IsOperationDataChecked)
            {
                type = "OperationDataFiles";

                InitializationViewModel.Max = count;

                InitializeFiles(_role, type);
                AdjustValue();
            }

            MessageBox.Show(InitializationViewModel.InitializeCompletedMessage, InitializationViewModel.MessageBoxTitle, MessageBoxButton.OK);

            InitializationViewModel.EnableControls();

            // Runs after the user dismisses the completion message, because MessageBox.Show blocks
            // until then.
            Reset();
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cleared whether the work succeeded or threw, so a new run can start.
            InitializationViewModel.IsInProgress = false;

            // A failed run is reported instead of completion, and the controls are turned back on.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, InitializationViewModel.MessageBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                InitializationViewModel.EnableControls();
            }
        }

        /// <summary>
        /// Reset the progress bar
        /// </summary>
        public void Reset()
        {
            // Uses Min rather than 0, so it follows whatever Min the view model holds.
            InitializationViewModel.ValueProgressBar = InitializationViewModel.Min;
        }

        /// <summary>
        /// Used for updating progress bar when exception is occured.
        /// </summary>
        public void AdjustValue()
        {
            // Raises the value to Max when it is below and leaves it alone when at or above. For
            // example, 120 after 120 deletions becomes 7000, while 7500 stays 7500.
            InitializationViewModel.ValueProgressBar = InitializationViewModel.ValueProgressBar < InitializationViewModel.Max ? InitializationViewModel.Max : InitializationViewModel.ValueProgressBar;
        }
        #endregion
    }
}
