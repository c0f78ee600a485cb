using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Resources;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Microsoft.Win32;
using Ionic.Zip;

namespace Initialization.View
{
    public partial class InitializationView : Window
    {
        /// <summary>
        /// Window that shows the progress bar; it has no logic of its own and gets its data only
        /// through the DataContext set by InitializationModel.
        /// </summary>
        public InitializationView()
        {
            InitializeComponent();
        }
    }
}
