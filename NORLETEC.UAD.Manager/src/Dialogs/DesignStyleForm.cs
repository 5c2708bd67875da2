using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The design (style) of a house in the sales grid of the 1004 forms: the attachment type, the
    /// number of stories and the design style, which the form shows as "DT2;Colonial".
    /// </summary>
    internal partial class DesignStyleForm : UADDialogForm
    {
        private ITagDataModel _tagDataModel;
        private string _typeTagName;
        private string _storiesTagName;
        private string _designStyleTagName;
        private int _helperTextPanelWidth;

        public DesignStyleForm()
        {
            InitializeComponent();
        }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        /// <summary>
        /// The path name of the type picklist's sub-field in the tag data model.
        /// </summary>
        protected virtual string TypePathName
        {
            get { return "attachment_type"; }
        }

        protected virtual string TypeError
        {
            get { return "Attachment type must be chosen from the list."; }
        }

        protected virtual string GuidanceText
        {
            get { return DialogHelperTextResource.DesignStyle; }
        }

        private void DesignStyleForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag names PopulateData reads and takes the guidance width
            // before SetHelperTextVisibility can hide the panel.
            Initialize();
            helperTextWebBrowser.DocumentText = GuidanceText;
            PopulateData();
            SetHelperTextVisibility();
        }

        private void DesignStyleForm_Shown(object sender, EventArgs e)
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

        private void input_Changed(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void Initialize()
        {
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
            _typeTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, TypePathName);
            _storiesTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "stories");
            _designStyleTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "design_style");

            // The blank first entry is what an unset field shows; validation refuses it.
            typeComboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_typeTagName), typeComboBox);
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            DialogUtilities.SetDropdownSelectedItem(typeComboBox, DataSource.ReadTagData(_typeTagName) ?? string.Empty, true);
            storiesTextBox.Text = DataSource.ReadTagData(_storiesTagName) ?? string.Empty;
            designStyleTextBox.Text = DataSource.ReadTagData(_designStyleTagName) ?? string.Empty;
        }

        private bool ValidateData()
        {
            // &= runs every check, so each control's error mark is set or cleared.
            var valid = true;
            valid &= SetError(typeComboBox, string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(typeComboBox)) ? TypeError : null);
            valid &= SetError(storiesTextBox, StoriesError(storiesTextBox.Text));
            valid &= SetError(designStyleTextBox, string.IsNullOrEmpty(designStyleTextBox.Text.Trim()) ? "Design style must be supplied." : null);
            return valid;
        }

        private bool SetError(Control control, string error)
        {
            errorProvider.SetError(control, error ?? string.Empty);
            return null == error;
        }

        /// <summary>
        /// The UAD number of stories: digits with up to two decimals, above zero ("1", "1.5", "2.75").
        /// Returns the error shown, or null.
        /// </summary>
        protected virtual string StoriesError(string text)
        {
            decimal stories;
            return Regex.IsMatch(text, @"^\d{1,3}(\.\d{1,2})?$")
                && decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out stories)
                && stories > 0 ? null : "Stories must be a number above zero with at most two decimals, e.g. 1.5.";
        }

        private void SaveData()
        {
            DialogUtilities.WriteTagData(DataSource, _typeTagName, DialogUtilities.GetDropdownSelectedValue(typeComboBox));
            DialogUtilities.WriteTagData(DataSource, _storiesTagName, storiesTextBox.Text);
            DialogUtilities.WriteTagData(DataSource, _designStyleTagName, designStyleTextBox.Text);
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
