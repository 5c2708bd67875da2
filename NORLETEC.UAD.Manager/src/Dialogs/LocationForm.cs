using System;
using System.Windows.Forms;

using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The location of the subject or a comparable in the sales grid: the overall rating (neutral,
    /// beneficial or adverse) and one or two location factors, each from the list or described
    /// when it is Other. The field reads "rating;factor 1;factor 2", for example "N;Res;".
    /// </summary>
    internal partial class LocationForm : UADDialogForm
    {
        private ITagDataModel _tagDataModel;
        private string _ratingTagPath;
        private string _factor1TagPath;
        private string _factor1OtherTagPath;
        private string _factor2TagPath;
        private string _factor2OtherTagPath;
        private int _helperTextPanelWidth;

        public LocationForm()
        {
            InitializeComponent();
        }

        public override IReportDataSource DataSource { get; set; }
        public override IFormFieldLocation FormFieldLocation { get; set; }
        public override FctMap FctMapObject { get; set; }
        public override bool IsEditable { get; set; }
        public override bool ShowGuidance { get; set; }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        private void LocationForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag paths and fills the lists that PopulateData selects in.
            Initialize();
            helperTextWebBrowser.DocumentText = DialogHelperTextResource.Location;
            PopulateData();
            SetHelperTextVisibility();
        }

        private void Initialize()
        {
            // Captured while the panel is visible, so hiding and showing it change the width alike.
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);

            _ratingTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "location_rating_type");
            _factor1TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "location_type_1");
            _factor1OtherTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "location_type_1", true);
            _factor2TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "location_type_2");
            _factor2OtherTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "location_type_2", true);

            // Factor 2 is optional: its blank first entry is how it is cleared.
            foreach (var comboBox in new[] { ratingComboBox, factor1ComboBox, factor2ComboBox })
            {
                comboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
                comboBox.KeyDown += ComboBoxKeyDown;
            }

            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_ratingTagPath), ratingComboBox);
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_factor1TagPath), factor1ComboBox);
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_factor2TagPath), factor2ComboBox);
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            DialogUtilities.SetDropdownSelectedItem(ratingComboBox, DataSource.ReadTagData(_ratingTagPath) ?? string.Empty, true);
            DialogUtilities.SetDropdownSelectedItem(factor1ComboBox, DataSource.ReadTagData(_factor1TagPath) ?? string.Empty, true);
            DialogUtilities.SetDropdownSelectedItem(factor2ComboBox, DataSource.ReadTagData(_factor2TagPath) ?? string.Empty, true);

            // The descriptions are loaded after the selections, which clear a box whose factor is
            // not Other.
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(factor1ComboBox, factor1OtherTextBox);
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(factor2ComboBox, factor2OtherTextBox);
            if (factor1OtherTextBox.Enabled)
            {
                factor1OtherTextBox.Text = DataSource.ReadTagData(_factor1OtherTagPath) ?? string.Empty;
            }

            if (factor2OtherTextBox.Enabled)
            {
                factor2OtherTextBox.Text = DataSource.ReadTagData(_factor2OtherTagPath) ?? string.Empty;
            }
        }

        private bool ValidateData()
        {
            // &= runs every check, so each control's error mark is set or cleared.
            bool valid = true;
            valid &= ValidateSelection(ratingComboBox, true, "Please select a location rating.");
            valid &= ValidateSelection(factor1ComboBox, true, "Please select a location factor.");
            valid &= ValidateOther(factor1OtherTextBox);
            valid &= ValidateSelection(factor2ComboBox, false, "Please select the second location factor from the list.");
            valid &= ValidateOther(factor2OtherTextBox);
            return valid;
        }

        /// <summary>
        /// Typed text that matches no list item leaves no selected value and is refused.
        /// </summary>
        private bool ValidateSelection(ComboBox comboBox, bool required, string errorText)
        {
            if (string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(comboBox)) && (required || !string.IsNullOrEmpty(comboBox.Text)))
            {
                errorProvider.SetError(comboBox, errorText);
                return false;
            }

            errorProvider.SetError(comboBox, string.Empty);
            return true;
        }

        private bool ValidateOther(TextBox textBox)
        {
            if (textBox.Enabled && string.IsNullOrEmpty(textBox.Text.Trim()))
            {
                errorProvider.SetError(textBox, "Please describe the Other location factor.");
                return false;
            }

            errorProvider.SetError(textBox, string.Empty);
            return true;
        }

        private void SaveData()
        {
            DialogUtilities.WriteTagData(DataSource, _ratingTagPath, DialogUtilities.GetDropdownSelectedValue(ratingComboBox));
            DialogUtilities.WriteTagData(DataSource, _factor1TagPath, DialogUtilities.GetDropdownSelectedValue(factor1ComboBox));
            DialogUtilities.WriteTagData(DataSource, _factor1OtherTagPath, factor1OtherTextBox.Text);
            DialogUtilities.WriteTagData(DataSource, _factor2TagPath, DialogUtilities.GetDropdownSelectedValue(factor2ComboBox));
            DialogUtilities.WriteTagData(DataSource, _factor2OtherTagPath, factor2OtherTextBox.Text);

            // The field's text is rendered from the sub-fields just written.
            DialogUtilities.WriteWrapupData(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Ctrl+Enter calls this directly, so a read-only dialog is stopped here too.
            if (!okButton.Enabled || !ValidateData())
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

        private void comboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
            ValidateData();
        }

        private void factor1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(factor1ComboBox, factor1OtherTextBox);
            ValidateData();
        }

        private void factor2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(factor2ComboBox, factor2OtherTextBox);
            ValidateData();
        }

        private void otherTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void SetHelperTextVisibility()
        {
            // The panel starts visible, so only the hidden case changes the width.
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

        private void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is taken at KeyDown so that the list commits its typed value and focus moves on.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            e.Handled = true;
            if (e.Modifiers == Keys.Control)
            {
                okButton_Click(null, null);
            }
            else
            {
                SendKeys.Send("{TAB}");
            }
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        private void SetButtonLocations()
        {
            okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - cancelButton.Width - 8;
        }

        /// <summary>
        /// Validation runs once shown, so the loaded values show their error marks from the start.
        /// </summary>
        private void LocationForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            ValidateData();
        }
    }
}
