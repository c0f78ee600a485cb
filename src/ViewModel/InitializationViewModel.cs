/*
 * Holds the state that a data-bound view of the initialization window reads: localized texts with
 * their font name, font size and maximum-number settings, four option checkboxes, an enable flag
 * for each control, a clamped progress value, and two commands. The constructor stores the model
 * and the localize dictionary, copies each recognized dictionary entry into backing fields through
 * GetLocalizeValues, and then runs EnableControls to set the enable flags. Each checkbox setter
 * runs EnableControls again, so the Initialize button is enabled only while at least one option is
 * ticked. Property setters report their own name through OnPropertyChanged from
 * InitializationViewModelBase, and the two commands pass button clicks on to InitializationModel.
 */
using Initialization.Command;
using Initialization.Model;

namespace Initialization.ViewModel
{
    /// <summary>
    /// Defines the InitializationViewModel class.
    /// </summary>
    public class InitializationViewModel : InitializationViewModelBase
    {
        /// <summary>
        /// Defines the _initializationModel.
        /// </summary>
        private InitializationModel _initializationModel;

        /// <summary>
        /// Defines the _closeCommand.
        /// </summary>
        private RelayCommand _closeCommand;

        /// <summary>
        /// Defines the _initializeCommand.
        /// </summary>
        private RelayCommand _initializeCommand;

        /// <summary>
        /// Defines the _max.
        /// </summary>
        private double _max = 100;

        /// <summary>
        /// Defines the _isLogChecked.
        /// </summary>
        private bool _isLogChecked;

        /// <summary>
        /// Defines the _isSettingChecked.
        /// </summary>
        private bool _isSettingChecked;

        /// <summary>
        /// Defines the _isCorrectionDataChecked.
        /// </summary>
        private bool _isCorrectionDataChecked;

        /// <summary>
        /// Defines the _isOperationDataChecked.
        /// </summary>
        private bool _isOperationDataChecked;

        /// <summary>
        /// Defines the _isLogCheckBoxEnabled.
        /// </summary>
        private bool _isLogCheckBoxEnabled;

        /// <summary>
        /// Defines the _isSettingCheckBoxEnabled.
        /// </summary>
        private bool _isSettingCheckBoxEnabled;

        /// <summary>
        /// Defines the _isCorrectionDataCheckBoxEnabled.
        /// </summary>
        private bool _isCorrectionDataCheckBoxEnabled;

        /// <summary>
        /// Defines the _isOperationDataCheckBoxEnabled.
        /// </summary>
        private bool _isOperationDataCheckBoxEnabled;

        /// <summary>
        /// Defines the _isInitializeButtonEnabled.
        /// </summary>
        private bool _isInitializeButtonEnabled;

        /// <summary>
        /// Defines the _isCloseButtonEnabled.
        /// </summary>
        private bool _isCloseButtonEnabled;

        /// <summary>
        /// Defines the _valueProgressBar.
        /// </summary>
        private double _valueProgressBar;

        /// <summary>
        /// Defines the _isInProgress.
        /// </summary>
        private bool _isInProgress;

        /// <summary>
        /// Defines the _min.
        /// </summary>
        private double _min;

        /// <summary>
        /// Defines the _lblSettingsFontName.
        /// </summary>
        private string _lblSettingsFontName;

        /// <summary>
        /// Defines the _lblSettingsFontSize.
        /// </summary>
        private string _lblSettingsFontSize;

        /// <summary>
        /// Defines the _lblSettingsMaxNumber.
        /// </summary>
        private string _lblSettingsMaxNumber;

        /// <summary>
        /// Defines the _settingsMsgFontName.
        /// </summary>
        private string _settingsMsgFontName;

        /// <summary>
        /// Defines the _settingsMsgFontSize.
        /// </summary>
        private string _settingsMsgFontSize;

        /// <summary>
        /// Defines the _settingsMsgMaxNumber.
        /// </summary>
        private string _settingsMsgMaxNumber;

        /// <summary>
        /// Defines the _correctionDataFontName.
        /// </summary>
        private string _correctionDataFontName;

        /// <summary>
        /// Defines the _correctionDataFontSize.
        /// </summary>
        private string _correctionDataFontSize;

        /// <summary>
        /// Defines the _correctionDataMaxNumber.
        /// </summary>
        private string _correctionDataMaxNumber;

        /// <summary>
        /// Defines the _correctionDataMsgFontName.
        /// </summary>
        private string _correctionDataMsgFontName;

        /// <summary>
        /// Defines the _correctionDataMsgFontSize.
        /// </summary>
        private string _correctionDataMsgFontSize;

        /// <summary>
        /// Defines the _correctionDataMsgMaxNumber.
        /// </summary>
        private string _correctionDataMsgMaxNumber;

        /// <summary>
        /// Defines the _operationDataFontName.
        /// </summary>
        private string _operationDataFontName;

        /// <summary>
        /// Defines the _operationDataFontSize.
        /// </summary>
        private string _operationDataFontSize;

        /// <summary>
        /// Defines the _operationDataMaxNumber.
        /// </summary>
        private string _operationDataMaxNumber;

        /// <summary>
        /// Defines the _operationDataMsgFontName.
        /// </summary>
        private string _operationDataMsgFontName;

        /// <summary>
        /// Defines the _operationDataMsgFontSize.
        /// </summary>
        private string _operationDataMsgFontSize;

        /// <summary>
        /// Defines the _operationDataMsgMaxNumber.
        /// </summary>
        private string _operationDataMsgMaxNumber;

        /// <summary>
        /// Defines the _btnInitializeFontName.
        /// </summary>
        private string _btnInitializeFontName;

        /// <summary>
        /// Defines the _btnInitializeFontSize.
        /// </summary>
        private string _btnInitializeFontSize;

        /// <summary>
        /// Defines the _btnInitializeMaxNumber.
        /// </summary>
        private string _btnInitializeMaxNumber;

        /// <summary>
        /// Defines the _btnCloseFontName.
        /// </summary>
        private string _btnCloseFontName;

        /// <summary>
        /// Defines the _btnCloseFontSize.
        /// </summary>
        private string _btnCloseFontSize;

        /// <summary>
        /// Defines the _btnCloseMaxNumber.
        /// </summary>
        private string _btnCloseMaxNumber;

        /// <summary>
        /// Defines the _msgInitializationCompletedFontName.
        /// </summary>
        private string _msgInitializationCompletedFontName;

        /// <summary>
        /// Defines the _msgInitializationCompletedFontSize.
        /// </summary>
        private string _msgInitializationCompletedFontSize;

        /// <summary>
        /// Defines the _msgInitializationCompletedMaxNumber.
        /// </summary>
        private string _msgInitializationCompletedMaxNumber;

        /// <summary>
        /// Defines the _msgBoxTitleFontName.
        /// </summary>
        private string _msgBoxTitleFontName;

        /// <summary>
        /// Defines the _msgBoxTitleFontSize.
        /// </summary>
        private string _msgBoxTitleFontSize;

        /// <summary>
        /// Defines the _msgBoxTitleMaxNumber.
        /// </summary>
        private string _msgBoxTitleMaxNumber;

        /// <summary>
        /// Defines the _msgBoxInitializationConfirmationFontName.
        /// </summary>
        private string _msgBoxInitializationConfirmationFontName;

        /// <summary>
        /// Defines the _msgBoxInitializationConfirmationFontSize.
        /// </summary>
        private string _msgBoxInitializationConfirmationFontSize;

        /// <summary>
        /// Defines the _msgBoxInitializationConfirmationMaxNumber.
        /// </summary>
        private string _msgBoxInitializationConfirmationMaxNumber;

        /// <summary>
        /// Defines the _msgDefaultSettingFolderNotAvailableFontName.
        /// </summary>
        private string _msgDefaultSettingFolderNotAvailableFontName;

        /// <summary>
        /// Defines the _msgDefaultSettingFolderNotAvailableFontSize.
        /// </summary>
        private string _msgDefaultSettingFolderNotAvailableFontSize;

        /// <summary>
        /// Defines the _msgDefaultSettingFolderNotAvailableMaxNumber.
        /// </summary>
        private string _msgDefaultSettingFolderNotAvailableMaxNumber;

        /// <summary>
        /// Defines the _initializeMsg1.
        /// </summary>
        private string _initializeMsg1 = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg1FontName.
        /// </summary>
        private string _initializeMsg1FontName = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg1FontSize.
        /// </summary>
        private string _initializeMsg1FontSize = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg1MaxNumber.
        /// </summary>
        private string _initializeMsg1MaxNumber = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg2.
        /// </summary>
        private string _initializeMsg2 = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg2FontName.
        /// </summary>
        private string _initializeMsg2FontName = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg2FontSize.
        /// </summary>
        private string _initializeMsg2FontSize = string.Empty;

        /// <summary>
        /// Defines the _initializeMsg2MaxNumber.
        /// </summary>
        private string _initializeMsg2MaxNumber = string.Empty;

        /// <summary>
        /// Defines the _log.
        /// </summary>
        private string _log = string.Empty;

        /// <summary>
        /// Defines the _logFontName.
        /// </summary>
        private string _logFontName = string.Empty;

        /// <summary>
        /// Defines the _logFontSize.
        /// </summary>
        private string _logFontSize = string.Empty;

        /// <summary>
        /// Defines the _logMaxNumber.
        /// </summary>
        private string _logMaxNumber = string.Empty;

        /// <summary>
        /// Defines the _logMsg.
        /// </summary>
        private string _logMsg = string.Empty;

        /// <summary>
        /// Defines the _logMsgFontName.
        /// </summary>
        private string _logMsgFontName = string.Empty;

        /// <summary>
        /// Defines the _logMsgFontSize.
        /// </summary>
        private string _logMsgFontSize = string.Empty;

        /// <summary>
        /// Defines the _logMsgMaxNumber.
        /// </summary>
        private string _logMsgMaxNumber = string.Empty;

        /// <summary>
        /// Defines the _lblSettings.
        /// </summary>
        private string _lblSettings = string.Empty;

        /// <summary>
        /// Defines the _settingsMsg.
        /// </summary>
        private string _settingsMsg = string.Empty;

        /// <summary>
        /// Defines the _correctionData.
        /// </summary>
        private string _correctionData = string.Empty;

        /// <summary>
        /// Defines the _correctionDataMsg.
        /// </summary>
        private string _correctionDataMsg = string.Empty;

        /// <summary>
        /// Defines the _operationData.
        /// </summary>
        private string _operationData = string.Empty;

        /// <summary>
        /// Defines the _operationDataMsg.
        /// </summary>
        private string _operationDataMsg = string.Empty;

        /// <summary>
        /// Defines the _btnInitialize.
        /// </summary>
        private string _btnInitialize = string.Empty;

        /// <summary>
        /// Defines the _btnClose.
        /// </summary>
        private string _btnClose = string.Empty;

        /// <summary>
        /// Defines the _msgInitializationCompleted.
        /// </summary>
        private string _msgInitializationCompleted = string.Empty;

        /// <summary>
        /// Defines the _msgBoxTitle.
        /// </summary>
        private string _msgBoxTitle = string.Empty;

        /// <summary>
        /// Defines the _msgBoxInitializationConfirmation.
        /// </summary>
        private string _msgBoxInitializationConfirmation = string.Empty;

        /// <summary>
        /// Defines the _msgDefaultSettingFolderNotAvailable.
        /// </summary>
        private string _msgDefaultSettingFolderNotAvailable = string.Empty;

        /// <summary>
        /// Initializes a new instance of the InitializationViewModel class.
        /// </summary>
        /// <param name="initializationModel">The initializationModel<see cref="InitializationModel"/>.</param>
        /// <param name="localizeDictionary">The localizeDictionary<see cref="LocalizeDictionary"/>.</param>
        public InitializationViewModel(InitializationModel initializationModel, LocalizeDictionary localizeDictionary)
        {
            // The model is not checked for null here. It is used only when a command executes, so
            // a null model surfaces at click time rather than at construction.
            this._initializationModel = initializationModel;
            // LocalizeDictionary must be assigned before GetLocalizeValues, which reads its
            // LocalizeList. Swapping these two lines would read the list through a property that
            // is still null.
            this.LocalizeDictionary = localizeDictionary;
            // Fills the backing fields directly, so no change notification is raised at this
            // point. The view gets the texts when it first reads the properties.
            this.GetLocalizeValues();
            // Runs last so every enable flag has a defined value. All four check fields still hold
            // false here, so the checkboxes and Close start enabled while Initialize starts
            // disabled.
            this.EnableControls();
        }

        /// <summary>
        /// The GetLocalizeValues.
        /// </summary>
        public void GetLocalizeValues()
        {
            // Walks the entries by index. An empty list leaves every text at its field default,
            // which is string.Empty for some fields and null for others, as noted on the
            // properties below. If two entries share a key, the later one wins, because each match
            // assigns without checking what is already stored. This method writes fields rather
            // than properties, so calling it again after binding changes the values without
            // raising OnPropertyChanged.
            for (int i = 0; i < this.LocalizeDictionary.LocalizeList.Count; i++)
            {
                // Keys are compared as exact, case-sensitive strings, so an entry keyed "log" or
                // "Log " matches no case. Keys that match nothing fall out of the switch and are
                // ignored without error.
                switch (this.LocalizeDictionary.LocalizeList[i].Key)
                {
                    // Each case copies the entry's Value unchanged and turns its integer FontSize
                    // and MaxNumber into text with ToString. For example, a FontSize of 12 becomes
                    // "12", and an entry that leaves the size at 0 gives "0".
                    case "InitializeMsg1":
                        {
                            this._initializeMsg1 = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._initializeMsg1FontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._initializeMsg1FontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._initializeMsg1MaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Copies from the same pattern as InitializeMsg1. All four fields come from
                    // one entry, so a later duplicate of this key replaces the text and all three
                    // settings together.
                    case "InitializeMsg2":
                        {
                            this._initializeMsg2 = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._initializeMsg2FontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._initializeMsg2FontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._initializeMsg2MaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;

                    // Feeds Log and its three settings. All four fields start as string.Empty, so
                    // a missing "Log" entry leaves them empty rather than null.
                    case "Log":
                        {
                            this._log = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._logFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._logFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._logMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Feeds LogMsg and its settings. These fields also default to string.Empty.
                    case "LogMsg":
                        {
                            this._logMsg = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._logMsgFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._logMsgFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._logMsgMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Feeds LblSettings and its three settings. Only the text field starts as
                    // string.Empty; the FontName, FontSize and MaxNumber fields have no
                    // initializer and stay null when no "LblSettings" entry exists.
                    case "LblSettings":
                        {
                            this._lblSettings = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._lblSettingsFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._lblSettingsFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._lblSettingsMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;

                    // Feeds the SettingsMsg group. As with LblSettings, the three setting fields
                    // stay null if the key is absent.
                    case "SettingsMsg":
                        {
                            this._settingsMsg = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._settingsMsgFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._settingsMsgFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._settingsMsgMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;

                    // Feeds the CorrectionData label. Its message is filled by the next case under
                    // a separate key, so one can be present while the other keeps its default.
                    case "CorrectionData":
                        {
                            this._correctionData = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._correctionDataFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._correctionDataFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._correctionDataMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Feeds CorrectionDataMsg and its settings. The settings default to null and
                    // the text defaults to string.Empty.
                    case "CorrectionDataMsg":
                        {
                            this._correctionDataMsg = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._correctionDataMsgFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._correctionDataMsgFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._correctionDataMsgMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;

                    // Feeds OperationData. The same null-versus-empty defaults as CorrectionData
                    // apply.
                    case "OperationData":
                        {
                            this._operationData = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._operationDataFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._operationDataFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._operationDataMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Feeds OperationDataMsg and its settings, paired with the OperationData label
                    // above.
                    case "OperationDataMsg":
                        {
                            this._operationDataMsg = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._operationDataMsgFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._operationDataMsgFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._operationDataMsgMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Feeds the Initialize button caption and its settings. The caption is text
                    // only and has no effect on IsInitializeButtonEnabled.
                    case "BtnInitialize":
                        {
                            this._btnInitialize = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._btnInitializeFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._btnInitializeFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._btnInitializeMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Feeds the Close button caption and its settings, with the same defaults as
                    // the Initialize caption.
                    case "BtnClose":
                        {
                            this._btnClose = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._btnCloseFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._btnCloseFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._btnCloseMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // The key and the property name differ here: this key fills the property
                    // InitializeCompletedMessage.
                    case "InitializationCompletedMessage":
                        {
                            this._msgInitializationCompleted = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._msgInitializationCompletedFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._msgInitializationCompletedFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._msgInitializationCompletedMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Here the key matches the property name InitializationConfirmationMessage,
                    // but the backing field carries a msgBox prefix.
                    case "InitializationConfirmationMessage":
                        {
                            this._msgBoxInitializationConfirmation = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._msgBoxInitializationConfirmationFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._msgBoxInitializationConfirmationFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._msgBoxInitializationConfirmationMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Fills DefaultSettingFolderNotAvailableMessage, whose field starts as
                    // string.Empty.
                    case "DefaultSettingFolderNotAvailableMessage":
                        {
                            this._msgDefaultSettingFolderNotAvailable = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._msgDefaultSettingFolderNotAvailableFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._msgDefaultSettingFolderNotAvailableFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._msgDefaultSettingFolderNotAvailableMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                    // Fills MessageBoxTitle. Like every case, a null Value in the entry replaces
                    // the empty default with null.
                    case "MessageBoxTitle":
                        {
                            this._msgBoxTitle = this.LocalizeDictionary.LocalizeList[i].Value;
                            this._msgBoxTitleFontName = this.LocalizeDictionary.LocalizeList[i].FontName;
                            this._msgBoxTitleFontSize = this.LocalizeDictionary.LocalizeList[i].FontSize.ToString();
                            this._msgBoxTitleMaxNumber = this.LocalizeDictionary.LocalizeList[i].MaxNumber.ToString();
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// OnCloseButtonClick.
        /// </summary>
        private void OnCloseButtonClick()
        {
            // Hands the click to the model. The lambda in CloseCommand drops the command
            // parameter, so nothing passed from the view reaches CloseInitializationTool.
            this._initializationModel.CloseInitializationTool();
        }

        /// <summary>
        /// OnInitializeButtonClick.
        /// </summary>
        private void OnInitializeButtonClick()
        {
            // Starts the model's initialization run. Nothing in this method sets IsInProgress,
            // ValueProgressBar or the enable flags around the call.
            this._initializationModel.ExecuteInitialization();
        }

        /// <summary>
        /// Defines the IsLogChecked.
        /// </summary>
        public bool IsLogChecked
        {
            get
            {
                return this._isLogChecked;
            }

            set
            {
                // Stores the tick first so that EnableControls on the next line sees the new
                // value. Swapping the two lines would compute the Initialize button from the old
                // state.
                this._isLogChecked = value;
                // Also sets every other enable flag back to true, so ticking or unticking any
                // option re-enables controls that DisableControls had turned off.
                this.EnableControls();
                // Raised on every assignment, even when the value is unchanged, because no
                // comparison with the old value is made.
                this.OnPropertyChanged("IsLogChecked");
            }
        }

        /// <summary>
        /// Defines the IsSettingChecked.
        /// </summary>
        public bool IsSettingChecked
        {
            get
            {
                return this._isSettingChecked;
            }

            set
            {
                // Stores the value before EnableControls runs, for the same reason as in
                // IsLogChecked.
                this._isSettingChecked = value;
                // Recomputes the Initialize button from all four check values, not only this one.
                this.EnableControls();
                this.OnPropertyChanged("IsSettingChecked");
            }
        }

        /// <summary>
        /// Defines the IsCorrectionDataChecked.
        /// </summary>
        public bool IsCorrectionDataChecked
        {
            get
            {
                return this._isCorrectionDataChecked;
            }

            set
            {
                // Same order as the other option setters: store, recompute the enable flags, then
                // notify.
                this._isCorrectionDataChecked = value;
                this.EnableControls();
                this.OnPropertyChanged("IsCorrectionDataChecked");
            }
        }

        /// <summary>
        /// Defines the IsOperationDataChecked.
        /// </summary>
        public bool IsOperationDataChecked
        {
            get
            {
                return this._isOperationDataChecked;
            }

            set
            {
                // Writing this field first lets EnableControls treat the operation-data option as
                // ticked right away.
                this._isOperationDataChecked = value;
                this.EnableControls();
                this.OnPropertyChanged("IsOperationDataChecked");
            }
        }

        /// <summary>
        /// Defines the IsInProgress.
        /// </summary>
        public bool IsInProgress
        {
            get
            {
                return this._isInProgress;
            }

            set
            {
                // No comparison with the old value is made, so each assignment raises both
                // notifications below.
                this._isInProgress = value;
                this.OnPropertyChanged("IsInProgress");
                // IsNotInProgress has no field or setter of its own, so only this second
                // notification refreshes its bindings. Without it, anything bound to
                // IsNotInProgress would keep showing the old state.
                this.OnPropertyChanged("IsNotInProgress");
            }
        }

        /// <summary>
        /// Defines the IsNotInProgress.
        /// </summary>
        public bool IsNotInProgress
        {
            get
            {
                // Derived on each read from IsInProgress. For example, it is false while
                // IsInProgress is true.
                return !this.IsInProgress;
            }
        }

        /// <summary>
        /// Defines the Max.
        /// </summary>
        public double Max
        {
            get
            {
                // Upper bound that ValueProgressBar clamps against. It starts at 100 from the
                // field initializer.
                return this._max;
            }

            set
            {
                // Changing the bound does not re-clamp the current ValueProgressBar. A value of 80
                // stays 80 after Max is set to 50, until the next assignment to ValueProgressBar.
                this._max = value;
                this.OnPropertyChanged("Max");
            }
        }

        /// <summary>
        /// Defines the Min.
        /// </summary>
        public double Min
        {
            get
            {
                // Lower bound for ValueProgressBar. It starts at 0 because its field has no
                // initializer.
                return this._min;
            }

            set
            {
                // As with Max, the stored progress value is not re-checked when this bound
                // changes.
                this._min = value;
                this.OnPropertyChanged("Min");
            }
        }

        /// <summary>
        /// Defines the ValueProgressBar.
        /// </summary>
        public double ValueProgressBar
        {
            get
            {
                return this._valueProgressBar;
            }

            set
            {
                // Clamps into the range from Min to Max. With the defaults 0 and 100, 150 becomes
                // 100, -5 becomes 0 and 42 stays 42. A NaN fails this comparison and is stored as
                // Max.
                if (value <= this._max)
                {
                    // Checked only after the Max test. If Min is set above Max, for example Min 50
                    // and Max 10, a value of 5 becomes 50 and a value of 30 becomes 10.
                    if (value >= this._min)
                    {
                        this._valueProgressBar = value;
                    }
                    else
                    {
                        this._valueProgressBar = this._min;
                    }
                }
                else
                {
                    this._valueProgressBar = this._max;
                }

                // Raised for every assignment, including one that was clamped to the value already
                // held.
                this.OnPropertyChanged("ValueProgressBar");
            }
        }

        /// <summary>
        /// Defines the CloseCommand.
        /// </summary>
        public RelayCommand CloseCommand
        {
            get
            {
                // Created on first read and cached through ??, so every read returns the same
                // instance. No canExecute predicate is passed, so RelayCommand.CanExecute always
                // returns true, and whether the button is enabled rests on IsCloseButtonEnabled.
                return this._closeCommand ?? (this._closeCommand = new RelayCommand(param => this.OnCloseButtonClick()));
            }
        }

        /// <summary>
        /// Defines the InitializeCommand.
        /// </summary>
        public RelayCommand InitializeCommand
        {
            get
            {
                // Cached the same way. With no predicate the command never reports itself
                // disabled, so the ticked-option rule reaches the view only through
                // IsInitializeButtonEnabled, not through CanExecute.
                return this._initializeCommand ?? (this._initializeCommand = new RelayCommand(param => this.OnInitializeButtonClick()));
            }
        }

        /// <summary>
        /// Defines the LocalizeDictionary.
        /// </summary>
        public LocalizeDictionary LocalizeDictionary { get; set; }

        /// <summary>
        /// Defines the InitializeMsg1.
        /// </summary>
        public string InitializeMsg1
        {
            get
            {
                // Holds the Value of the "InitializeMsg1" entry. It is string.Empty if no such
                // entry was read, or null if the entry's Value was null.
                return this._initializeMsg1;
            }

            set
            {
                // Assigning here does not write back to LocalizeDictionary. A later
                // GetLocalizeValues call would overwrite it with the entry's Value.
                this._initializeMsg1 = value;
                this.OnPropertyChanged("InitializeMsg1");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg1FontName.
        /// </summary>
        public string InitializeMsg1FontName
        {
            get
            {
                // Font name copied from the "InitializeMsg1" entry. It defaults to string.Empty.
                return this._initializeMsg1FontName;
            }

            set
            {
                this._initializeMsg1FontName = value;
                this.OnPropertyChanged("InitializeMsg1FontName");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg1FontSize.
        /// </summary>
        public string InitializeMsg1FontSize
        {
            get
            {
                // The entry's integer FontSize as text, such as "14". The setter accepts any
                // string, so a value assigned here is not checked to be numeric.
                return this._initializeMsg1FontSize;
            }

            set
            {
                this._initializeMsg1FontSize = value;
                this.OnPropertyChanged("InitializeMsg1FontSize");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg1MaxNumber.
        /// </summary>
        public string InitializeMsg1MaxNumber
        {
            get
            {
                // The entry's MaxNumber rendered with ToString; for example, 30 becomes "30". It
                // is string.Empty when the key is absent.
                return this._initializeMsg1MaxNumber;
            }

            set
            {
                this._initializeMsg1MaxNumber = value;
                this.OnPropertyChanged("InitializeMsg1MaxNumber");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg2.
        /// </summary>
        public string InitializeMsg2
        {
            get
            {
                // Value of the "InitializeMsg2" entry. It is string.Empty until such an entry is
                // read.
                return this._initializeMsg2;
            }

            set
            {
                this._initializeMsg2 = value;
                this.OnPropertyChanged("InitializeMsg2");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg2FontName.
        /// </summary>
        public string InitializeMsg2FontName
        {
            get
            {
                // Font name from the "InitializeMsg2" entry, empty by default.
                return this._initializeMsg2FontName;
            }

            set
            {
                this._initializeMsg2FontName = value;
                this.OnPropertyChanged("InitializeMsg2FontName");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg2FontSize.
        /// </summary>
        public string InitializeMsg2FontSize
        {
            get
            {
                // FontSize of the "InitializeMsg2" entry as decimal text.
                return this._initializeMsg2FontSize;
            }

            set
            {
                this._initializeMsg2FontSize = value;
                this.OnPropertyChanged("InitializeMsg2FontSize");
            }
        }

        /// <summary>
        /// Defines the InitializeMsg2MaxNumber.
        /// </summary>
        public string InitializeMsg2MaxNumber
        {
            get
            {
                // MaxNumber of the "InitializeMsg2" entry as text. It is empty, not null, when the
                // key is missing.
                return this._initializeMsg2MaxNumber;
            }

            set
            {
                this._initializeMsg2MaxNumber = value;
                this.OnPropertyChanged("InitializeMsg2MaxNumber");
            }
        }

        /// <summary>
        /// Defines the Log.
        /// </summary>
        public string Log
        {
            get
            {
                // Text of the "Log" entry, which serves as the label of the log option.
                // IsLogChecked holds the checkbox state separately.
                return this._log;
            }

            set
            {
                this._log = value;
                this.OnPropertyChanged("Log");
            }
        }

        /// <summary>
        /// Defines the LogFontName.
        /// </summary>
        public string LogFontName
        {
            get
            {
                // Font name from the "Log" entry. It defaults to string.Empty.
                return this._logFontName;
            }

            set
            {
                this._logFontName = value;
                this.OnPropertyChanged("LogFontName");
            }
        }

        /// <summary>
        /// Defines the LogFontSize.
        /// </summary>
        public string LogFontSize
        {
            get
            {
                // FontSize of the "Log" entry as text, for example "12".
                return this._logFontSize;
            }

            set
            {
                this._logFontSize = value;
                this.OnPropertyChanged("LogFontSize");
            }
        }

        /// <summary>
        /// Defines the LogMaxNumber.
        /// </summary>
        public string LogMaxNumber
        {
            get
            {
                // MaxNumber of the "Log" entry as text.
                return this._logMaxNumber;
            }

            set
            {
                this._logMaxNumber = value;
                this.OnPropertyChanged("LogMaxNumber");
            }
        }

        /// <summary>
        /// Defines the LogMsg.
        /// </summary>
        public string LogMsg
        {
            get
            {
                // Text of the "LogMsg" entry, or string.Empty when that key is absent.
                return this._logMsg;
            }

            set
            {
                this._logMsg = value;
                this.OnPropertyChanged("LogMsg");
            }
        }

        /// <summary>
        /// Defines the LogMsgFontName.
        /// </summary>
        public string LogMsgFontName
        {
            get
            {
                // Font name from the "LogMsg" entry.
                return this._logMsgFontName;
            }

            set
            {
                this._logMsgFontName = value;
                this.OnPropertyChanged("LogMsgFontName");
            }
        }

        /// <summary>
        /// Defines the LogMsgFontSize.
        /// </summary>
        public string LogMsgFontSize
        {
            get
            {
                // FontSize of the "LogMsg" entry, rendered as text.
                return this._logMsgFontSize;
            }

            set
            {
                this._logMsgFontSize = value;
                this.OnPropertyChanged("LogMsgFontSize");
            }
        }

        /// <summary>
        /// Defines the LogMsgMaxNumber.
        /// </summary>
        public string LogMsgMaxNumber
        {
            get
            {
                // MaxNumber of the "LogMsg" entry, rendered as text.
                return this._logMsgMaxNumber;
            }

            set
            {
                this._logMsgMaxNumber = value;
                this.OnPropertyChanged("LogMsgMaxNumber");
            }
        }

        /// <summary>
        /// Defines the LblSettings.
        /// </summary>
        public string LblSettings
        {
            get
            {
                // Text of the "LblSettings" entry. It starts as string.Empty, unlike its three
                // setting properties.
                return this._lblSettings;
            }

            set
            {
                this._lblSettings = value;
                this.OnPropertyChanged("LblSettings");
            }
        }

        /// <summary>
        /// Defines the LblSettingsFontName.
        /// </summary>
        public string LblSettingsFontName
        {
            get
            {
                // Null, not empty, until a "LblSettings" entry is read, since its field has no
                // initializer.
                return this._lblSettingsFontName;
            }

            set
            {
                this._lblSettingsFontName = value;
                this.OnPropertyChanged("LblSettingsFontName");
            }
        }

        /// <summary>
        /// Defines the LblSettingsFontSize.
        /// </summary>
        public string LblSettingsFontSize
        {
            get
            {
                // FontSize of the "LblSettings" entry as text. It is null before any entry is
                // read.
                return this._lblSettingsFontSize;
            }

            set
            {
                this._lblSettingsFontSize = value;
                this.OnPropertyChanged("LblSettingsFontSize");
            }
        }

        /// <summary>
        /// Defines the LblSettingsMaxNumber.
        /// </summary>
        public string LblSettingsMaxNumber
        {
            get
            {
                // MaxNumber of the "LblSettings" entry as text. It is null if the key never
                // appears.
                return this._lblSettingsMaxNumber;
            }

            set
            {
                this._lblSettingsMaxNumber = value;
                this.OnPropertyChanged("LblSettingsMaxNumber");
            }
        }

        /// <summary>
        /// Defines the SettingsMsg.
        /// </summary>
        public string SettingsMsg
        {
            get
            {
                // Text of the "SettingsMsg" entry, with string.Empty as its default.
                return this._settingsMsg;
            }

            set
            {
                this._settingsMsg = value;
                this.OnPropertyChanged("SettingsMsg");
            }
        }

        /// <summary>
        /// Defines the SettingsMsgFontName.
        /// </summary>
        public string SettingsMsgFontName
        {
            get
            {
                // Font name from the "SettingsMsg" entry. It is null when the key is absent.
                return this._settingsMsgFontName;
            }

            set
            {
                this._settingsMsgFontName = value;
                this.OnPropertyChanged("SettingsMsgFontName");
            }
        }

        /// <summary>
        /// Defines the SettingsMsgFontSize.
        /// </summary>
        public string SettingsMsgFontSize
        {
            get
            {
                // FontSize of the "SettingsMsg" entry as text. It is null by default.
                return this._settingsMsgFontSize;
            }

            set
            {
                this._settingsMsgFontSize = value;
                this.OnPropertyChanged("SettingsMsgFontSize");
            }
        }

        /// <summary>
        /// Defines the SettingsMsgMaxNumber.
        /// </summary>
        public string SettingsMsgMaxNumber
        {
            get
            {
                // MaxNumber of the "SettingsMsg" entry as text. It is null by default.
                return this._settingsMsgMaxNumber;
            }

            set
            {
                this._settingsMsgMaxNumber = value;
                this.OnPropertyChanged("SettingsMsgMaxNumber");
            }
        }

        /// <summary>
        /// Defines the CorrectionData.
        /// </summary>
        public string CorrectionData
        {
            get
            {
                // Text of the "CorrectionData" entry, which labels the correction-data option next
                // to IsCorrectionDataChecked.
                return this._correctionData;
            }

            set
            {
                this._correctionData = value;
                this.OnPropertyChanged("CorrectionData");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataFontName.
        /// </summary>
        public string CorrectionDataFontName
        {
            get
            {
                // Font name from the "CorrectionData" entry. It stays null if that key is missing.
                return this._correctionDataFontName;
            }

            set
            {
                this._correctionDataFontName = value;
                this.OnPropertyChanged("CorrectionDataFontName");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataFontSize.
        /// </summary>
        public string CorrectionDataFontSize
        {
            get
            {
                // FontSize of the "CorrectionData" entry as text, for example "16".
                return this._correctionDataFontSize;
            }

            set
            {
                this._correctionDataFontSize = value;
                this.OnPropertyChanged("CorrectionDataFontSize");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataMaxNumber.
        /// </summary>
        public string CorrectionDataMaxNumber
        {
            get
            {
                // MaxNumber of the "CorrectionData" entry as text. It is null by default.
                return this._correctionDataMaxNumber;
            }

            set
            {
                this._correctionDataMaxNumber = value;
                this.OnPropertyChanged("CorrectionDataMaxNumber");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataMsg.
        /// </summary>
        public string CorrectionDataMsg
        {
            get
            {
                // Text of the "CorrectionDataMsg" entry. It is string.Empty if absent.
                return this._correctionDataMsg;
            }

            set
            {
                this._correctionDataMsg = value;
                this.OnPropertyChanged("CorrectionDataMsg");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataMsgFontName.
        /// </summary>
        public string CorrectionDataMsgFontName
        {
            get
            {
                // Font name from the "CorrectionDataMsg" entry. It is null if absent.
                return this._correctionDataMsgFontName;
            }

            set
            {
                this._correctionDataMsgFontName = value;
                this.OnPropertyChanged("CorrectionDataMsgFontName");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataMsgFontSize.
        /// </summary>
        public string CorrectionDataMsgFontSize
        {
            get
            {
                // FontSize of the "CorrectionDataMsg" entry as text. It is null if absent.
                return this._correctionDataMsgFontSize;
            }

            set
            {
                this._correctionDataMsgFontSize = value;
                this.OnPropertyChanged("CorrectionDataMsgFontSize");
            }
        }

        /// <summary>
        /// Defines the CorrectionDataMsgMaxNumber.
        /// </summary>
        public string CorrectionDataMsgMaxNumber
        {
            get
            {
                // MaxNumber of the "CorrectionDataMsg" entry as text. It is null if absent.
                return this._correctionDataMsgMaxNumber;
            }

            set
            {
                this._correctionDataMsgMaxNumber = value;
                this.OnPropertyChanged("CorrectionDataMsgMaxNumber");
            }
        }

        /// <summary>
        /// Defines the OperationData.
        /// </summary>
        public string OperationData
        {
            get
            {
                // Text of the "OperationData" entry, which labels the option bound to
                // IsOperationDataChecked.
                return this._operationData;
            }

            set
            {
                this._operationData = value;
                this.OnPropertyChanged("OperationData");
            }
        }

        /// <summary>
        /// Defines the OperationDataFontName.
        /// </summary>
        public string OperationDataFontName
        {
            get
            {
                // Font name from the "OperationData" entry, null by default.
                return this._operationDataFontName;
            }

            set
            {
                this._operationDataFontName = value;
                this.OnPropertyChanged("OperationDataFontName");
            }
        }

        /// <summary>
        /// Defines the OperationDataFontSize.
        /// </summary>
        public string OperationDataFontSize
        {
            get
            {
                // FontSize of the "OperationData" entry as text, null by default.
                return this._operationDataFontSize;
            }

            set
            {
                this._operationDataFontSize = value;
                this.OnPropertyChanged("OperationDataFontSize");
            }
        }

        /// <summary>
        /// Defines the OperationDataMaxNumber.
        /// </summary>
        public string OperationDataMaxNumber
        {
            get
            {
                // MaxNumber of the "OperationData" entry as text, null by default.
                return this._operationDataMaxNumber;
            }

            set
            {
                this._operationDataMaxNumber = value;
                this.OnPropertyChanged("OperationDataMaxNumber");
            }
        }

        /// <summary>
        /// Defines the OperationDataMsg.
        /// </summary>
        public string OperationDataMsg
        {
            get
            {
                // Text of the "OperationDataMsg" entry. It defaults to string.Empty.
                return this._operationDataMsg;
            }

            set
            {
                this._operationDataMsg = value;
                this.OnPropertyChanged("OperationDataMsg");
            }
        }

        /// <summary>
        /// Defines the OperationDataMsgFontName.
        /// </summary>
        public string OperationDataMsgFontName
        {
            get
            {
                // Font name from the "OperationDataMsg" entry. It defaults to null.
                return this._operationDataMsgFontName;
            }

            set
            {
                this._operationDataMsgFontName = value;
                this.OnPropertyChanged("OperationDataMsgFontName");
            }
        }

        /// <summary>
        /// Defines the OperationDataMsgFontSize.
        /// </summary>
        public string OperationDataMsgFontSize
        {
            get
            {
                // FontSize of the "OperationDataMsg" entry as text. It defaults to null.
                return this._operationDataMsgFontSize;
            }

            set
            {
                this._operationDataMsgFontSize = value;
                this.OnPropertyChanged("OperationDataMsgFontSize");
            }
        }

        /// <summary>
        /// Defines the OperationDataMsgMaxNumber.
        /// </summary>
        public string OperationDataMsgMaxNumber
        {
            get
            {
                // MaxNumber of the "OperationDataMsg" entry as text. It defaults to null.
                return this._operationDataMsgMaxNumber;
            }

            set
            {
                this._operationDataMsgMaxNumber = value;
                this.OnPropertyChanged("OperationDataMsgMaxNumber");
            }
        }

        /// <summary>
        /// Defines the BtnInitialize.
        /// </summary>
        public string BtnInitialize
        {
            get
            {
                // Caption of the Initialize button, from the "BtnInitialize" entry. It is
                // string.Empty if the key is missing.
                return this._btnInitialize;
            }

            set
            {
                this._btnInitialize = value;
                this.OnPropertyChanged("BtnInitialize");
            }
        }

        /// <summary>
        /// Defines the BtnInitializeFontName.
        /// </summary>
        public string BtnInitializeFontName
        {
            get
            {
                // Font name for the Initialize caption. It is null until a "BtnInitialize" entry
                // is read.
                return this._btnInitializeFontName;
            }

            set
            {
                this._btnInitializeFontName = value;
                this.OnPropertyChanged("BtnInitializeFontName");
            }
        }

        /// <summary>
        /// Defines the BtnInitializeFontSize.
        /// </summary>
        public string BtnInitializeFontSize
        {
            get
            {
                // FontSize for the Initialize caption as text. It is null by default.
                return this._btnInitializeFontSize;
            }

            set
            {
                this._btnInitializeFontSize = value;
                this.OnPropertyChanged("BtnInitializeFontSize");
            }
        }

        /// <summary>
        /// Defines the BtnInitializeMaxNumber.
        /// </summary>
        public string BtnInitializeMaxNumber
        {
            get
            {
                // MaxNumber for the Initialize caption as text. It is null by default.
                return this._btnInitializeMaxNumber;
            }

            set
            {
                this._btnInitializeMaxNumber = value;
                this.OnPropertyChanged("BtnInitializeMaxNumber");
            }
        }

        /// <summary>
        /// Defines the BtnClose.
        /// </summary>
        public string BtnClose
        {
            get
            {
                // Caption of the Close button, from the "BtnClose" entry. It is string.Empty if
                // the key is missing.
                return this._btnClose;
            }

            set
            {
                this._btnClose = value;
                this.OnPropertyChanged("BtnClose");
            }
        }

        /// <summary>
        /// Defines the BtnCloseFontName.
        /// </summary>
        public string BtnCloseFontName
        {
            get
            {
                // Font name for the Close caption. It is null by default.
                return this._btnCloseFontName;
            }

            set
            {
                this._btnCloseFontName = value;
                this.OnPropertyChanged("BtnCloseFontName");
            }
        }

        /// <summary>
        /// Defines the BtnCloseFontSize.
        /// </summary>
        public string BtnCloseFontSize
        {
            get
            {
                // FontSize for the Close caption as text. It is null by default.
                return this._btnCloseFontSize;
            }

            set
            {
                this._btnCloseFontSize = value;
                this.OnPropertyChanged("BtnCloseFontSize");
            }
        }

        /// <summary>
        /// Defines the BtnCloseMaxNumber.
        /// </summary>
        public string BtnCloseMaxNumber
        {
            get
            {
                // MaxNumber for the Close caption as text. It is null by default.
                return this._btnCloseMaxNumber;
            }

            set
            {
                this._btnCloseMaxNumber = value;
                this.OnPropertyChanged("BtnCloseMaxNumber");
            }
        }

        /// <summary>
        /// Defines the InitializeCompletedMessage.
        /// </summary>
        public string InitializeCompletedMessage
        {
            get
            {
                // Backed by _msgInitializationCompleted, which starts as string.Empty.
                return this._msgInitializationCompleted;
            }

            set
            {
                this._msgInitializationCompleted = value;
                // The notified name must match the property name exactly, or bindings to it are
                // not refreshed.
                this.OnPropertyChanged("InitializeCompletedMessage");
            }
        }

        /// <summary>
        /// Defines the MessageBoxTitle.
        /// </summary>
        public string MessageBoxTitle
        {
            get
            {
                // Text of the "MessageBoxTitle" entry, or string.Empty when there is none.
                return this._msgBoxTitle;
            }

            set
            {
                this._msgBoxTitle = value;
                this.OnPropertyChanged("MessageBoxTitle");
            }
        }

        /// <summary>
        /// Defines the InitializationConfirmationMessage.
        /// </summary>
        public string InitializationConfirmationMessage
        {
            get
            {
                // Text of the "InitializationConfirmationMessage" entry, or string.Empty when
                // there is none.
                return this._msgBoxInitializationConfirmation;
            }

            set
            {
                this._msgBoxInitializationConfirmation = value;
                this.OnPropertyChanged("InitializationConfirmationMessage");
            }
        }

        /// <summary>
        /// Defines the DefaultSettingFolderNotAvailableMessage.
        /// </summary>
        public string DefaultSettingFolderNotAvailableMessage
        {
            get
            {
                // Text of the "DefaultSettingFolderNotAvailableMessage" entry, or string.Empty
                // when there is none.
                return this._msgDefaultSettingFolderNotAvailable;
            }

            set
            {
                this._msgDefaultSettingFolderNotAvailable = value;
                this.OnPropertyChanged("DefaultSettingFolderNotAvailableMessage");
            }
        }

        /// <summary>
        /// Defines the IsLogCheckBoxEnabled.
        /// </summary>
        public bool IsLogCheckBoxEnabled
        {
            get
            {
                return this._isLogCheckBoxEnabled;
            }

            set
            {
                // Written by EnableControls and DisableControls as well as directly. The next
                // checkbox change sets it back to true through EnableControls.
                this._isLogCheckBoxEnabled = value;
                this.OnPropertyChanged("IsLogCheckBoxEnabled");
            }
        }

        /// <summary>
        /// Defines the IsSettingCheckBoxEnabled.
        /// </summary>
        public bool IsSettingCheckBoxEnabled
        {
            get
            {
                return this._isSettingCheckBoxEnabled;
            }

            set
            {
                // Follows the same rule as the log checkbox flag: any option change restores it to
                // true.
                this._isSettingCheckBoxEnabled = value;
                this.OnPropertyChanged("IsSettingCheckBoxEnabled");
            }
        }

        /// <summary>
        /// Defines the IsCorrectionDataCheckBoxEnabled.
        /// </summary>
        public bool IsCorrectionDataCheckBoxEnabled
        {
            get
            {
                return this._isCorrectionDataCheckBoxEnabled;
            }

            set
            {
                // Only DisableControls sets this false. EnableControls always restores it to true.
                this._isCorrectionDataCheckBoxEnabled = value;
                this.OnPropertyChanged("IsCorrectionDataCheckBoxEnabled");
            }
        }

        /// <summary>
        /// Defines the IsOperationDataCheckBoxEnabled.
        /// </summary>
        public bool IsOperationDataCheckBoxEnabled
        {
            get
            {
                return this._isOperationDataCheckBoxEnabled;
            }

            set
            {
                // Like the other checkbox flags, it holds false only between a DisableControls
                // call and the next EnableControls run.
                this._isOperationDataCheckBoxEnabled = value;
                this.OnPropertyChanged("IsOperationDataCheckBoxEnabled");
            }
        }

        /// <summary>
        /// Defines the IsInitializeButtonEnabled.
        /// </summary>
        public bool IsInitializeButtonEnabled
        {
            get
            {
                return this._isInitializeButtonEnabled;
            }

            set
            {
                // EnableControls assigns this twice per run, so a single checkbox change can raise
                // two notifications for it: first true, then the computed value.
                this._isInitializeButtonEnabled = value;
                this.OnPropertyChanged("IsInitializeButtonEnabled");
            }
        }

        /// <summary>
        /// Defines the IsCloseButtonEnabled.
        /// </summary>
        public bool IsCloseButtonEnabled
        {
            get
            {
                return this._isCloseButtonEnabled;
            }

            set
            {
                // Set false only by DisableControls. EnableControls always sets it true, whatever
                // the option states are.
                this._isCloseButtonEnabled = value;
                this.OnPropertyChanged("IsCloseButtonEnabled");
            }
        }

        /// <summary>
        /// The DisableControls.
        /// </summary>
        internal void DisableControls()
        {
            // Turns off all six controls but leaves the four check values alone. The ticked
            // options therefore survive a disable, and EnableControls later recomputes the
            // Initialize button from them.
            this.IsLogCheckBoxEnabled = false;
            this.IsSettingCheckBoxEnabled = false;
            this.IsCorrectionDataCheckBoxEnabled = false;
            this.IsOperationDataCheckBoxEnabled = false;
            this.IsInitializeButtonEnabled = false;
            this.IsCloseButtonEnabled = false;
        }

        /// <summary>
        /// The EnableControls.
        /// </summary>
        internal void EnableControls()
        {
            // All six flags are first set to true. Each assignment goes through its setter and
            // raises a notification.
            this.IsLogCheckBoxEnabled = true;
            this.IsSettingCheckBoxEnabled = true;
            this.IsCorrectionDataCheckBoxEnabled = true;
            this.IsOperationDataCheckBoxEnabled = true;
            // Set true here and then possibly false below, so with nothing ticked the Initialize
            // flag is notified as true and then as false.
            this.IsInitializeButtonEnabled = true;
            this.IsCloseButtonEnabled = true;

            // Any one ticked option enables Initialize. With only IsOperationDataChecked true the
            // condition holds; with all four false, as after construction, the button is disabled.
            if (this.IsLogChecked || this.IsSettingChecked || this.IsCorrectionDataChecked || this.IsOperationDataChecked)
            {
                this.IsInitializeButtonEnabled = true;
            }
            else
            {
                this.IsInitializeButtonEnabled = false;
            }
        }
    }
}
