/*
 * Edits a site area as a number plus a unit code, read from DataSource when the form loads and
 * written back on OK. Load resolves the two tag paths, fills the text box and unit radio buttons,
 * then hides guidance if it is off. Shown places the buttons and validates once so an error mark
 * shows at once. Each change that reaches input_Changed revalidates. OK saves only when the dialog
 * is editable and every check passes.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using NORLETEC.UAD.API;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The site area of the subject (site section) or of a sale (sales grid): below one acre in
    /// whole square feet ("8500 sf"), from one acre up in acres with up to two decimals ("1.25 ac").
    /// </summary>
    internal partial class SiteForm : UADDialogForm
    {
        private const string SquareFeet = "sf";
        private const string Acres = "ac";
        /// <summary>
        /// The unit boundary: square-foot values must be below it and acre values at least 1, so
        /// 43559 sf is accepted but 43560 sf must be entered as 1 ac.
        /// </summary>
        private const int SquareFeetPerAcre = 43560;

        private ITagDataModel _tagDataModel;
        private string _siteAreaTagName;
        private string _siteAreaUnitTagName;
        /// <summary>
        /// Captured at load, before the panel can be hidden, so that toggling guidance can shrink
        /// and regrow the form by the same amount.
        /// </summary>
        private int _helperTextPanelWidth;

        public SiteForm()
        {
            InitializeComponent();
        }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        private void SiteForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag names PopulateData reads and takes the guidance width
            // before SetHelperTextVisibility can hide the panel.
            Initialize();
            helperTextWebBrowser.DocumentText = DialogHelperTextResource.Site;
            PopulateData();
            SetHelperTextVisibility();
        }

        private void SiteForm_Shown(object sender, EventArgs e)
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
            _siteAreaTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "site_area");
            _siteAreaUnitTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "site_area_unit");
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            siteAreaTextBox.Text = DataSource.ReadTagData(_siteAreaTagName) ?? string.Empty;
            string unit = DataSource.ReadTagData(_siteAreaUnitTagName) ?? string.Empty;
            // The match ignores case, so "SF" loads as square feet; an empty or unknown unit
            // leaves both buttons unchecked, and validation then asks for a unit.
            squareFeetRadioButton.Checked = unit.Equals(SquareFeet, StringComparison.OrdinalIgnoreCase);
            acresRadioButton.Checked = unit.Equals(Acres, StringComparison.OrdinalIgnoreCase);
        }

        private bool ValidateData()
        {
            string error = null;
            string area = siteAreaTextBox.Text.Trim();
            decimal acres;

            // The checks run in order and only the first failure is reported, so a missing unit is
            // flagged before the number is judged.
            if (string.IsNullOrEmpty(area))
            {
                error = "Site area must be supplied.";
            }
            else if (!squareFeetRadioButton.Checked && !acresRadioButton.Checked)
            {
                error = "Choose square feet or acres.";
            }
            else if (squareFeetRadioButton.Checked && !(ValidationUtilities.IsValidPositiveInteger(area) && int.Parse(area, CultureInfo.InvariantCulture) < SquareFeetPerAcre))
            {
                error = "Below one acre the area is a whole number of square feet; one acre (43560 sf) or more is given in acres.";
            }
            else if (acresRadioButton.Checked && !(Regex.IsMatch(area, @"^\d{1,6}(\.\d{1,2})?$") && decimal.TryParse(area, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out acres) && acres >= 1))
            {
                error = "In acres the area is one or more, with at most two decimals; below one acre give square feet.";
            }

            // An empty string clears any earlier mark on the box.
            errorProvider.SetError(siteAreaTextBox, error ?? string.Empty);
            return null == error;
        }

        private void SaveData()
        {
            DialogUtilities.WriteTagData(DataSource, _siteAreaTagName, siteAreaTextBox.Text);
            // Validation has already required one unit to be checked, so anything not square feet
            // is saved as acres, always in the lowercase constant form.
            DialogUtilities.WriteTagData(DataSource, _siteAreaUnitTagName, squareFeetRadioButton.Checked ? SquareFeet : Acres);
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
            // Hiding subtracts the captured width and showing adds it back, so repeated toggles
            // return the form to its starting size.
            Width += guidancePanel.Visible ? _helperTextPanelWidth : -_helperTextPanelWidth;
            buttonGuidance.Text = guidancePanel.Visible ? "Hide Guidance" : "Show Guidance";
            // Keeps the toggle button 8 pixels from the header's right edge after the width
            // change.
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
            // OK sits 8 pixels from the right edge and Cancel 8 pixels left of OK; the panel's
            // resize handler reruns this.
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
                    // Sending Tab moves focus by tab order instead of letting Enter trigger a
                    // default action.
                    SendKeys.Send("{TAB}");
                    break;
                case '\n':
                    e.Handled = true;
                    // The handler ignores its arguments, so nulls are passed.
                    okButton_Click(null, null);
                    break;
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }
    }
}
