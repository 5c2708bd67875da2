using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// Edits one address of the report: street address, unit number (1073 family), city, state
    /// and ZIP Code. Each part is a UAD sub-field read through its path id; the fields that hold
    /// the address on the page (one field per part, a street line and a city/state/ZIP line, or
    /// one line) are edited together, and each gets its pdf view written back on OK.
    /// </summary>
    internal partial class AddressForm : UADDialogForm
    {
        #region Member variables

        /// <summary>
        /// The fields that hold one address together. The dialog opened on any of them edits those
        /// of them that the map lists on the same page, for the same subject or comparable.
        /// </summary>
        private static readonly string[][] AddressFieldSets =
        {
            new[] { "SUBJ_PROPERTY_ADDRESS.1", "UNIT_NUMBER.1", "CITY.1", "STATE.1", "ZIP_CODE.1", "CITY_STATE_ZIP.1" },
            new[] { "GS_ADDRESS.1", "GS_ADDRESS.2", "GS_UNIT_NUMBER.1" },
            new[] { "APPR_ADDRESS.1", "APPR_CSZ.1" },
            new[] { "SUP_APPR_ADDRESS.1", "SUP_APPR_CSZ.1" },
            new[] { "LENDER_CLIENT_ACSZ.1" },
            new[] { "LENDER_CLIENT_ADDRESS.1", "LENDER_CLIENT_CSZ.1" },
        };

        /// <summary>
        /// Fields that hold the city, state and ZIP Code as the line after the street address.
        /// </summary>
        private static readonly string[] SecondLineTagNames = { "GS_ADDRESS.2", "CITY_STATE_ZIP.1", "APPR_CSZ.1", "SUP_APPR_CSZ.1", "LENDER_CLIENT_CSZ.1" };

        /// <summary>
        /// Five digits, or ZIP+4 as 12345-6789.
        /// </summary>
        private static readonly Regex ZipCodePattern = new Regex(@"^\d{5}(-\d{4})?$");

        /// <summary>
        /// The address's fields on this page and their tag data models; the opener is one of them.
        /// </summary>
        private readonly List<KeyValuePair<IFormFieldLocation, ITagDataModel>> _addressFields = new List<KeyValuePair<IFormFieldLocation, ITagDataModel>>();

        private string _streetAddressTagPath;
        private string _unitNumberTagPath;
        private string _cityTagPath;
        private string _stateTagPath;
        private string _postalCodeTagPath;

        private int _helperTextPanelWidth;

        #endregion

        #region Constructor

        public AddressForm()
        {
            InitializeComponent();
        }

        #endregion

        #region UADDialogForm Overrides

        public override IReportDataSource DataSource { get; set; }
        public override IFormFieldLocation FormFieldLocation { get; set; }
        public override FctMap FctMapObject { get; set; }
        public override bool IsEditable { get; set; }
        public override bool ShowGuidance { get; set; }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        #endregion

        /// <summary>
        /// An optional address may be left out entirely; once any part is given, it must be whole.
        /// </summary>
        protected virtual bool AddressIsOptional
        {
            get { return false; }
        }

        #region Events

        private void AddressForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the fields and tag paths that PopulateData reads, and captures
            // the guidance width before SetHelperTextVisibility can hide the panel.
            Initialize();
            PopulateHelperText();
            PopulateData();
            SetHelperTextVisibility();
        }

        private void AddressForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            ValidateData();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Ctrl+Enter calls this directly, so a read-only dialog is stopped here.
            if (!okButton.Enabled)
            {
                return;
            }

            // A refused entry leaves the dialog open with its error icon shown and writes nothing.
            if (!ValidateData())
            {
                return;
            }

            SaveData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void addressTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void stateComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox(stateComboBox);
            ValidateData();
        }

        private void stateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            guidancePanel.Visible = !guidancePanel.Visible;
            AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// KeyPreview is on: Enter ('\r') moves to the next field, Ctrl+Enter ('\n') acts as OK.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                    break;
                case '\n':
                    e.Handled = true;
                    okButton_Click(null, null);
                    break;
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }

        #endregion

        #region Private Methods

        private void Initialize()
        {
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            foreach (string tagName in AddressFieldSets.First(set => set.Contains(FormFieldLocation.TagName)))
            {
                if (!FctMapObject.HasFormPageField(FormFieldLocation.FormName, FormFieldLocation.PageNumber, tagName))
                {
                    continue;
                }

                var location = new FormFieldLocation(FormFieldLocation.FormName, FormFieldLocation.PageNumber, tagName, FormFieldLocation.TagGroup, FormFieldLocation.ComparableNumber);
                ITagDataModel tagDataModel = DialogUtilities.GetTagDataModel(DataSource, location, FctMapObject);

                if (null != tagDataModel)
                {
                    _addressFields.Add(new KeyValuePair<IFormFieldLocation, ITagDataModel>(location, tagDataModel));
                }
            }

            _streetAddressTagPath = GetAddressTagPath("street_address");
            _unitNumberTagPath = GetAddressTagPath("unit_number");
            _cityTagPath = GetAddressTagPath("city");
            _stateTagPath = GetAddressTagPath("state");
            _postalCodeTagPath = GetAddressTagPath("postal_code");

            // Only the 1073 family's fields carry a unit number.
            unitNumberLabel.Visible = unitNumberTextBox.Visible = !string.IsNullOrEmpty(_unitNumberTagPath);

            // The blank entry comes first, so an unset state shows empty and is refused.
            stateComboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
            var stateField = _addressFields.First(field => _stateTagPath == DialogUtilities.GetTagPathByPathName(field.Value, field.Key, "state"));
            DialogUtilities.PopulateItemsControlFromPicklist(stateField.Value, stateField.Key, FctMapObject, new TagNameDescriptor(_stateTagPath), stateComboBox);
        }

        /// <summary>
        /// The parts are sub-fields shared by the address's fields, so the first field that
        /// carries the path id names it; empty when none does.
        /// </summary>
        private string GetAddressTagPath(string nameOfPath)
        {
            return _addressFields.Select(field => DialogUtilities.GetTagPathByPathName(field.Value, field.Key, nameOfPath))
                                 .FirstOrDefault(path => !string.IsNullOrEmpty(path)) ?? string.Empty;
        }

        private void PopulateHelperText()
        {
            if (TagGroupType.ComparableSales == FormFieldLocation.TagGroup)
            {
                helperTextWebBrowser.DocumentText = DialogHelperTextResource.ComparableAddress;
            }
            else if (_addressFields.Any(field => SecondLineTagNames.Contains(field.Key.TagName)))
            {
                helperTextWebBrowser.DocumentText = DialogHelperTextResource.AddressShort;
            }
            else
            {
                helperTextWebBrowser.DocumentText = DialogHelperTextResource.AddressFull;
            }
        }

        private void SetHelperTextVisibility()
        {
            // Guidance is shown by default, so only the hidden case needs adjusting.
            if (ShowGuidance)
            {
                return;
            }

            guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        private void AdjustHelperTextWindowSize()
        {
            if (guidancePanel.Visible)
            {
                Width += _helperTextPanelWidth;
                buttonGuidance.Text = "Hide Guidance";
            }
            else
            {
                Width -= _helperTextPanelWidth;
                buttonGuidance.Text = "Show Guidance";
            }

            buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
        }

        private void SetButtonLocations()
        {
            okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - cancelButton.Width - 8;
        }

        private void PopulateData()
        {
            // Each field's text is parsed into the sub-fields the first time the dialog opens on it.
            foreach (var field in _addressFields)
            {
                DialogUtilities.ProcessUnparsedTagDataModel(DataSource, field.Key, field.Value, FctMapObject);
            }

            streetAddressTextBox.Text = ReadAddressPart(_streetAddressTagPath);
            unitNumberTextBox.Text = ReadAddressPart(_unitNumberTagPath);
            cityTextBox.Text = ReadAddressPart(_cityTagPath);
            DialogUtilities.SetDropdownSelectedItem(stateComboBox, ReadAddressPart(_stateTagPath), true);
            zipCodeTextBox.Text = ReadAddressPart(_postalCodeTagPath);
        }

        private string ReadAddressPart(string tagPath)
        {
            return string.IsNullOrEmpty(tagPath) ? string.Empty : (DataSource.ReadTagData(tagPath) ?? string.Empty);
        }

        private bool AddressIsBlank
        {
            get
            {
                return new[] { streetAddressTextBox, unitNumberTextBox, cityTextBox, zipCodeTextBox }.All(textBox => string.IsNullOrWhiteSpace(textBox.Text))
                       && string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(stateComboBox));
            }
        }

        private bool ValidateData()
        {
            if (AddressIsOptional && AddressIsBlank)
            {
                foreach (Control control in new Control[] { streetAddressTextBox, cityTextBox, stateComboBox, zipCodeTextBox })
                {
                    errorProvider.SetError(control, string.Empty);
                }

                return true;
            }

            // &= runs every check, so each field's error icon is refreshed.
            bool valid = true;
            valid &= ValidateControlTextNotBlank(streetAddressTextBox, "Street address must be supplied");
            valid &= ValidateControlTextNotBlank(cityTextBox, "City must be supplied");
            valid &= ValidateState();
            valid &= ValidateZipCode();

            return valid;
        }

        private bool ValidateControlTextNotBlank(Control control, string errorText)
        {
            if (string.IsNullOrWhiteSpace(control.Text))
            {
                errorProvider.SetError(control, errorText);
                return false;
            }

            errorProvider.SetError(control, string.Empty);
            return true;
        }

        private bool ValidateState()
        {
            if (!ValidateControlTextNotBlank(stateComboBox, "State must be supplied"))
            {
                return false;
            }

            // Typed text that matches no list item leaves no selected value.
            if (string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(stateComboBox)))
            {
                errorProvider.SetError(stateComboBox, "State must be from list.");
                return false;
            }

            return true;
        }

        private bool ValidateZipCode()
        {
            if (!ZipCodePattern.IsMatch(zipCodeTextBox.Text.Trim()))
            {
                errorProvider.SetError(zipCodeTextBox, "ZIP Code must be 5 digits, or ZIP+4 as 12345-6789");
                return false;
            }

            errorProvider.SetError(zipCodeTextBox, string.Empty);
            return true;
        }

        private void SaveData()
        {
            // An empty path (no unit number outside the 1073 family) writes nothing.
            DialogUtilities.WriteTagData(DataSource, _streetAddressTagPath, streetAddressTextBox.Text);
            DialogUtilities.WriteTagData(DataSource, _unitNumberTagPath, unitNumberTextBox.Text);
            DialogUtilities.WriteTagData(DataSource, _cityTagPath, cityTextBox.Text);
            DialogUtilities.WriteTagData(DataSource, _stateTagPath, DialogUtilities.GetDropdownSelectedValue(stateComboBox));
            DialogUtilities.WriteTagData(DataSource, _postalCodeTagPath, zipCodeTextBox.Text);

            // After the parts: each field's text is its pdf view of them. A left-out optional
            // address leaves its fields empty rather than holding the separators alone.
            bool addressIsBlank = AddressIsBlank;
            foreach (var field in _addressFields)
            {
                if (addressIsBlank)
                {
                    DialogUtilities.WriteTagData(DataSource, DialogUtilities.BuildFullTagDataPath(field.Key), string.Empty);
                    continue;
                }

                DialogUtilities.WriteWrapupData(DataSource, field.Key, field.Value, FctMapObject);
            }
        }

        #endregion
    }
}
