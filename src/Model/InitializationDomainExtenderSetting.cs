/*
 * XML-bound settings for the XmlSerializer: groups of folder entries, each folder holding Type,
 * Role and Path strings, plus a default file folder and an install folder.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Initialization.Model
{
    public class InitializationDomainExtenderSetting
    {
        /// <summary>
        /// Starts as an empty list, so a newly constructed object shows no groups rather than null.
        /// </summary>
        private List<TargetFileListFolders> _targetFileListFolders = new List<TargetFileListFolders>();
        /// <summary>
        /// Both folder strings stay null when their element is absent from the XML.
        /// </summary>
        private string _defaultFileFolder;
        private string _installFolder;

        /// <summary>
        /// With XmlElement on a list, each group is a repeated TargetFileListFolders element
        /// directly under the root, with no wrapping element.
        /// </summary>
        [XmlElement(ElementName = "TargetFileListFolders")]
        public List<TargetFileListFolders> TargetFileListFolders
        {
            get { return _targetFileListFolders; }
            set { _targetFileListFolders = value; }
        }

        [XmlElement(ElementName = "DefaultFileFolder")]
        public string DefaultFileFolder
        {
            get { return _defaultFileFolder; }
            set { _defaultFileFolder = value; }
        }

        [XmlElement(ElementName = "InstallFolder")]
        public string InstallFolder
        {
            get { return _installFolder; }
            set { _installFolder = value; }
        }
    }

    public class TargetFileListFolders
    {
        private List<Folder> _folderList = new List<Folder>();

        /// <summary>
        /// Each entry is a repeated Folder element inside its group and is read as a Folder object.
        /// </summary>
        [XmlElement(ElementName = "Folder", Type = typeof(Folder))]
        public List<Folder> FolderList
        {
            get { return _folderList; }
            set { _folderList = value; }
        }
    }

    /// <summary>
    /// One folder entry, with each value kept as plain text; a missing element leaves its property
    /// null.
    /// </summary>
    public class Folder
    {
        private string _type;

        [XmlElement(ElementName = "Type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _role;

        [XmlElement(ElementName = "Role")]
        public string Role
        {
            get { return _role; }
            set { _role = value; }
        }

        private string _path;

        [XmlElement(ElementName = "Path")]
        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }
    }
}
