/*
 * Loads the window's XAML as plain XML and collects each attribute whose whole value is a simple
 * binding, written as element.attribute=Name. The test then checks that every collected name is a
 * property of InitializationViewModel. It also checks that the expected checkbox, button and
 * progress bar bindings are all among those collected. Root is shared with ShippedFilesTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Initialization.ViewModel;
using Xunit;

namespace Initialization.Tests
{
    /// <summary>
    /// WPF cannot load under Mono, so the window's bindings are checked against the view model
    /// from the XAML text.
    /// </summary>
    public class ViewBindingTests
    {
        /// <summary>
        /// Four levels above the base directory of the test binaries; src and install are both
        /// resolved from it.
        /// </summary>
        internal static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        [Fact]
        public void EveryBindingNamesAViewModelPropertyAndTheControlsAreBound()
        {
            XDocument view = XDocument.Load(Path.Combine(Root, "src", "View", "InitializationView.xaml"));
            // Only values that are exactly {Binding Name} count, so bindings with paths,
            // converters or extra settings are skipped; IsChecked="{Binding IsLogChecked}" on a
            // CheckBox yields CheckBox.IsChecked=IsLogChecked.
            string[] bindings = view.Descendants().SelectMany(element => element.Attributes()
                .Select(attribute => new { element, attribute, match = Regex.Match(attribute.Value, @"^\{Binding (\w+)\}$") })
                .Where(item => item.match.Success)
                .Select(item => item.element.Name.LocalName + "." + item.attribute.Name.LocalName + "=" + item.match.Groups[1].Value)).ToArray();

            foreach (string binding in bindings)
            {
                Assert.NotNull(typeof(InitializationViewModel).GetProperty(binding.Split('=')[1]));
            }

            // Subset lets the view hold more bindings than listed, and the set drops duplicates,
            // so two controls with the same entry count once.
            Assert.Subset(new HashSet<string>(bindings), new HashSet<string>
            {
                "CheckBox.IsChecked=IsLogChecked", "CheckBox.IsEnabled=IsLogCheckBoxEnabled",
                "CheckBox.IsChecked=IsSettingChecked", "CheckBox.IsEnabled=IsSettingCheckBoxEnabled",
                "CheckBox.IsChecked=IsCorrectionDataChecked", "CheckBox.IsEnabled=IsCorrectionDataCheckBoxEnabled",
                "CheckBox.IsChecked=IsOperationDataChecked", "CheckBox.IsEnabled=IsOperationDataCheckBoxEnabled",
                "Button.Command=InitializeCommand", "Button.IsEnabled=IsInitializeButtonEnabled",
                "Button.Command=CloseCommand", "Button.IsEnabled=IsCloseButtonEnabled",
                "ProgressBar.Value=ValueProgressBar", "ProgressBar.Minimum=Min", "ProgressBar.Maximum=Max",
            });
        }
    }
}
