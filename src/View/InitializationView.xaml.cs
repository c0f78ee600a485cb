/*
 * Window shell whose code only loads its XAML layout through InitializeComponent.
 */
using System.Windows;

namespace Initialization.View
{
    public partial class InitializationView : Window
    {
        public InitializationView()
        {
            InitializeComponent();
        }
    }
}
