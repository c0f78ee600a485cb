/*
 * Exercises InitializationViewModel as built by Create, with a null model and a dictionary made
 * from the given entries. The tests show that the Initialize button follows the four checkboxes,
 * and that DisableControls turns every control off until the next tick. They also check that
 * dictionary entries fill texts and fonts, and that the progress bar value is held between Min and
 * Max. Each test builds its own view model, so no state carries over.
 */
using System.Collections.Generic;
using Initialization.Model;
using Initialization.ViewModel;
using Xunit;

namespace Initialization.Tests
{
    /// <summary>
    /// Drives InitializationViewModel as InitializationModel builds it: a model (null here, since
    /// the model shows a WPF window) and the language dictionary.
    /// </summary>
    public class ViewModelTests
    {
        private static InitializationViewModel Create(params LocalizeInfo[] entries)
        {
            // With no arguments, params gives an empty array and so an empty localize list.
            return new InitializationViewModel(null, new LocalizeDictionary { LocalizeList = new List<LocalizeInfo>(entries) });
        }

        [Fact]
        public void EachTickOnItsOwnEnablesInitializeAndNoneDisablesIt()
        {
            InitializationViewModel viewModel = Create();
            // A new view model starts with no box ticked.
            Assert.False(viewModel.IsInitializeButtonEnabled);

            // Each box is ticked alone and cleared before the next, so each result comes from that
            // box only.
            viewModel.IsLogChecked = true;
            Assert.True(viewModel.IsInitializeButtonEnabled);
            viewModel.IsLogChecked = false;
            Assert.False(viewModel.IsInitializeButtonEnabled);

            viewModel.IsSettingChecked = true;
            Assert.True(viewModel.IsInitializeButtonEnabled);
            viewModel.IsSettingChecked = false;

            viewModel.IsCorrectionDataChecked = true;
            Assert.True(viewModel.IsInitializeButtonEnabled);
            viewModel.IsCorrectionDataChecked = false;

            viewModel.IsOperationDataChecked = true;
            Assert.True(viewModel.IsInitializeButtonEnabled);
            viewModel.IsOperationDataChecked = false;
            // Once the last tick is cleared no box remains ticked, and Initialize turns off again.
            Assert.False(viewModel.IsInitializeButtonEnabled);
        }

        [Fact]
        public void DisableControlsTurnsEverythingOffAndATickTurnsItBackOn()
        {
            InitializationViewModel viewModel = Create();
            viewModel.IsLogChecked = true;

            // DisableControls turns off Initialize as well, even though Log is still ticked.
            viewModel.DisableControls();
            Assert.False(viewModel.IsLogCheckBoxEnabled || viewModel.IsSettingCheckBoxEnabled || viewModel.IsCorrectionDataCheckBoxEnabled
                || viewModel.IsOperationDataCheckBoxEnabled || viewModel.IsInitializeButtonEnabled || viewModel.IsCloseButtonEnabled);

            // Setting a check property turns all controls back on, and Initialize is enabled
            // because Log and Setting are now both ticked.
            viewModel.IsSettingChecked = true;
            Assert.True(viewModel.IsLogCheckBoxEnabled && viewModel.IsSettingCheckBoxEnabled && viewModel.IsCorrectionDataCheckBoxEnabled
                && viewModel.IsOperationDataCheckBoxEnabled && viewModel.IsInitializeButtonEnabled && viewModel.IsCloseButtonEnabled);
        }

        [Fact]
        public void LocalizeValuesFillTheirTextsIgnoreUnknownKeysAndKeepTheLastOfARepeatedKey()
        {
            // Unknown has no matching property and must not throw, and BtnClose appears twice so
            // the second entry's text and font must win.
            InitializationViewModel viewModel = Create(
                new LocalizeInfo { Key = "Log", Value = "Logs", FontName = "Arial", FontSize = 14 },
                new LocalizeInfo { Key = "Unknown", Value = "ignored" },
                new LocalizeInfo { Key = "BtnClose", Value = "first" },
                new LocalizeInfo { Key = "BtnClose", Value = "last", FontName = "Tahoma" });

            Assert.Equal("Logs", viewModel.Log);
            Assert.Equal("Arial", viewModel.LogFontName);
            // FontSize is exposed as text, so 14 reads back as "14".
            Assert.Equal("14", viewModel.LogFontSize);
            Assert.Equal("last", viewModel.BtnClose);
            Assert.Equal("Tahoma", viewModel.BtnCloseFontName);
            // A text with no dictionary entry reads as an empty string, not null.
            Assert.Equal(string.Empty, viewModel.InitializeMsg1);
        }

        [Fact]
        public void ValueProgressBarIsClampedToMinAndMax()
        {
            InitializationViewModel viewModel = Create();
            // Min and Max are set first because the clamp in the setter is taken against them.
            viewModel.Min = 0;
            viewModel.Max = 100;

            // 120 is above Max 100 and is stored as 100, -5 is below Min 0 and becomes 0, and 42.5
            // lies inside the range and is kept without rounding.
            viewModel.ValueProgressBar = 120;
            Assert.Equal(100, viewModel.ValueProgressBar);
            viewModel.ValueProgressBar = -5;
            Assert.Equal(0, viewModel.ValueProgressBar);
            viewModel.ValueProgressBar = 42.5;
            Assert.Equal(42.5, viewModel.ValueProgressBar);
        }
    }
}
