using System;
using System.Windows.Forms;

using NORLETEC.UAD.API;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The financial assistance of the subject's contract: Yes or No (the form's check boxes) and,
    /// for Yes, the total dollar amount and the items to be paid, which the form shows as
    /// "$3500;Closing costs". No shows "$0".
    /// </summary>
    internal partial class SubjectConcessionsForm : UADDialogForm
    {
        private ITagDataModel _tagDataModel;
        private string _yesTagName;
        private string _noTagName;
        private string _amountTagName;
        private string _descriptionTagName;
        private int _helperTextPanelWidth;

        public SubjectConcessionsForm()
        {
            InitializeComponent();
        }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        private void SubjectConcessionsForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag names PopulateData reads and takes the guidance width
            // before SetHelperTextVisibility can hide the panel.
            Initialize();
            PopulateData();
            PopulateHelperText();
            SetHelperTextVisibility();
        }

        private void SubjectConcessionsForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            ValidateData();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Ctrl+Enter calls this directly, so a read-only dialog is stopped here.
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

        /// <summary>
        /// The two boxes are the form's Yes and No check boxes; checking one clears the other.
        /// </summary>
        private void answer_CheckedChanged(object sender, EventArgs e)
        {
            var other = sender == yesCheckBox ? noCheckBox : yesCheckBox;
            if (((CheckBox)sender).Checked)
            {
                other.Checked = false;
            }

            SetAmountEnabledState();
            PopulateHelperText();
            ValidateData();
        }

        private void input_Changed(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void Initialize()
        {
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
            _yesTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "financial_assistance_yes_x");
            _noTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "financial_assistance_no_x");
            _amountTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "financial_assistance_amount");
            _descriptionTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "financial_assistance_description");
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            // The answer comes first: it enables the boxes that the amount and items fill.
            yesCheckBox.Checked = IsChecked(_yesTagName);
            noCheckBox.Checked = !yesCheckBox.Checked && IsChecked(_noTagName);
            SetAmountEnabledState();

            if (yesCheckBox.Checked)
            {
                amountTextBox.Text = DataSource.ReadTagData(_amountTagName) ?? string.Empty;
                descriptionTextBox.Text = DataSource.ReadTagData(_descriptionTagName) ?? string.Empty;
            }
        }

        private bool IsChecked(string tagName)
        {
            return (DataSource.ReadTagData(tagName) ?? string.Empty).Trim().Equals("X", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The amount and the items apply to Yes only; otherwise they are emptied so that nothing
        /// stale is written back.
        /// </summary>
        private void SetAmountEnabledState()
        {
            amountTextBox.Enabled = descriptionTextBox.Enabled = yesCheckBox.Checked;
            if (!yesCheckBox.Checked)
            {
                amountTextBox.Text = descriptionTextBox.Text = string.Empty;
            }
        }

        private void PopulateHelperText()
        {
            helperTextWebBrowser.DocumentText = noCheckBox.Checked ? DialogHelperTextResource.SubjectConcessionsNo : DialogHelperTextResource.SubjectConcessionsYes;
        }

        private bool ValidateData()
        {
            // &= runs every check, so each control's error mark is set or cleared.
            var valid = true;
            valid &= SetError(yesCheckBox, yesCheckBox.Checked || noCheckBox.Checked ? null : "Answer Yes or No.");
            valid &= SetError(amountTextBox, !yesCheckBox.Checked || ValidationUtilities.IsValidPositiveInteger(amountTextBox.Text.Trim()) ? null : "The total amount must be a whole number of dollars above zero.");
            valid &= SetError(descriptionTextBox, !yesCheckBox.Checked || !string.IsNullOrEmpty(descriptionTextBox.Text.Trim()) ? null : "Describe the items to be paid.");
            return valid;
        }

        private bool SetError(Control control, string error)
        {
            errorProvider.SetError(control, error ?? string.Empty);
            return null == error;
        }

        private void SaveData()
        {
            bool yes = yesCheckBox.Checked;
            DialogUtilities.WriteTagData(DataSource, _yesTagName, yes ? "X" : string.Empty);
            DialogUtilities.WriteTagData(DataSource, _noTagName, yes ? string.Empty : "X");
            DialogUtilities.WriteTagData(DataSource, _amountTagName, yes ? amountTextBox.Text : "0");
            DialogUtilities.WriteTagData(DataSource, _descriptionTagName, descriptionTextBox.Text);
            // Writes the field's pdf view from the sub-fields just stored.
            DialogUtilities.WriteWrapupData(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
        }

        private void SetHelperTextVisibility()
        {
            if (ShowGuidance) return;

            guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        private void AdjustHelperTextWindowSize()
        {
            Width += guidancePanel.Visible ? _helperTextPanelWidth : -_helperTextPanelWidth;
            buttonGuidance.Text = guidancePanel.Visible ? "Hide Guidance" : "Show Guidance";
            buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            guidancePanel.Visible = !guidancePanel.Visible;
            AdjustHelperTextWindowSize();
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
    }
}
