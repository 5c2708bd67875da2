/*
 * Edits the site/view part of a report: a required overall view rating, a required first view
 * factor with a free-text description, and an optional second factor with its own description, all
 * read and written as tag data through DataSource. On Load, Initialize resolves the tag paths from
 * FormFieldLocation and fills the drop-downs. PopulateHelperText, PopulateData and
 * SetHelperTextVisibility then run in that order, because PopulateData needs the tag names and
 * lists that Initialize set up. Each combo selection or text change and each description edit
 * re-runs ValidateData, which sets or clears errorProvider icons. OK validates again, and only on
 * success does SaveData write the five tags plus wrap-up data before the dialog closes with
 * DialogResult.OK.
 */
#region

using System;
using System.Windows.Forms;
using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

#endregion

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    ///     This dialog controls the overall view rating and view factors of the site/view section of the report
    /// </summary>
    internal partial class SiteViewForm : UADDialogForm
    {
        /// <summary>
        /// Latched true the first time the Layout handler sees a failed parse, so that branch is
        /// taken at most once per dialog.
        /// </summary>
        private bool _messagesDisplayed;

        /// <summary>
        /// Tag paths resolved by Initialize; they stay null until Load, so PopulateData and
        /// SaveData depend on Initialize having run first.
        /// </summary>
        private string _siteViewRatingTagName;
        private string _siteViewType1TagName;
        /// <summary>
        /// Resolved from the same path name as the type-1 tag but with the extra flag argument set;
        /// it holds the free-text description.
        /// </summary>
        private string _siteViewOther1TagName;

        private string _siteViewType2TagName;
        private string _siteViewOther2TagName;

        /// <summary>
        /// Captured in Initialize from the guidance panel's designer width (345) before any hiding,
        /// so hiding shrinks the form by 345 and showing grows it by the same 345.
        /// </summary>
        private int _helperTextPanelWidth;
        private bool _errorOnPage;

        /// <summary>
        /// Built in Initialize during Load; the Layout handler checks it for null because Layout
        /// can fire before Load.
        /// </summary>
        private ITagDataModel _tagDataModel;

        #region Constructor

        public SiteViewForm()
        {
            InitializeComponent();
        }

        #endregion

        #region IDialog Members

        private IReportDataSource dataSource;

        /// <summary>
        /// Like the other overrides below, this is a plain backing-field property that the caller
        /// must set before the form loads, since Initialize and PopulateData dereference it.
        /// </summary>
        public override IReportDataSource DataSource
        {
            get { return dataSource; }
            set { dataSource = value; }
        }

        #region IDialog Members

        private IFormFieldLocation formFieldLocation;

        public override IFormFieldLocation FormFieldLocation
        {
            get { return this.formFieldLocation; }
            set { this.formFieldLocation = value; }
        }

        #endregion

        private FctMap fctMapObject;

        public override FctMap FctMapObject
        {
            get { return fctMapObject; }
            set { fctMapObject = value; }
        }

        /// <summary>
        /// Copied to okButton.Enabled in Initialize; when false, okButton_Click does nothing, so
        /// the keyboard shortcuts cannot save either.
        /// </summary>
        private bool isEditable;

        public override bool IsEditable
        {
            get { return isEditable; }
            set { isEditable = value; }
        }


        private bool showGuidance;

        public override bool ShowGuidance
        {
            get { return showGuidance; }
            set { showGuidance = value; }
        }

        /// <summary>
        /// Reads the live panel width, which follows the form's size because the panel is docked to
        /// Fill.
        /// </summary>
        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Order matters: Initialize must build the model, tag names and lists before the helper
        /// text and data are loaded into them.
        /// </summary>
        private void SiteViewForm_Load(object sender, EventArgs e)
        {
            Initialize();

            PopulateHelperText();

            PopulateData();

            SetHelperTextVisibility();

            overallViewRatingComboBox.Focus();
        }

        private void viewFactor1ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var theComboBox = sender as ComboBox;

            // The shared helper decides from the new selection whether the matching describe box
            // is enabled, then the whole form is revalidated.
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(theComboBox, ifOtherDescribe1TextBox);

            ValidateData();
        }

        private void ifOtherDescribe1TextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void viewFactor2ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var theComboBox = sender as ComboBox;

            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(theComboBox, ifOtherDescribe2TextBox);

            ValidateData();
        }

        private void ifOtherDescribe2TextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The key handlers call this with null arguments, so this Enabled check is what keeps
            // a read-only dialog from saving through Ctrl+Enter.
            if (!okButton.Enabled)
            {
            }
            else
            {
                // On failure the dialog stays open with the error icons that ValidateData just
                // set.
                if (!ValidateData())
                {
                    return;
                }

                SaveData();
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void PopulateHelperText()
        {
            // The comparison is exact and case-sensitive; any tag other than "SITE_VIEW.1" gets
            // the View text.
            helperTextWebBrowser.DocumentText = FormFieldLocation.TagName.Equals("SITE_VIEW.1") ? DialogHelperTextResource.SiteView : DialogHelperTextResource.View;
        }

        private void SetHelperTextVisibility()
        {
            // When guidance is to be shown nothing changes, because the designer layout already
            // includes the panel and the "Hide Guidance" caption.
            if (ShowGuidance) return;

            guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// Call this only after Visible has been flipped, since the branch reads the new state to
        /// decide whether to grow or shrink.
        /// </summary>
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

            // Keeps the button 8 px from the header's right edge; with the 401 px header and the
            // 108 px button, Left is 401 - 108 - 8 = 285.
            buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
        }

        #endregion

        #region Private Methods

        private void PopulateData()
        {
            // Processing of the unparsed tag model runs before any ReadTagData call below.
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            // A missing tag is read as null and becomes an empty string before it is selected.
            DialogUtilities.SetDropdownSelectedItem(overallViewRatingComboBox, DataSource.ReadTagData(_siteViewRatingTagName) ?? string.Empty, true);
            DialogUtilities.SetDropdownSelectedItem(viewFactor1ComboBox, DataSource.ReadTagData(_siteViewType1TagName) ?? string.Empty, true);

            ifOtherDescribe1TextBox.Text = (DataSource.ReadTagData(_siteViewOther1TagName) ?? string.Empty);

            // Unlike the two calls above, this one omits the trailing true argument.
            DialogUtilities.SetDropdownSelectedItem(viewFactor2ComboBox, DataSource.ReadTagData(_siteViewType2TagName) ?? string.Empty);

            ifOtherDescribe2TextBox.Text = (DataSource.ReadTagData(_siteViewOther2TagName) ?? string.Empty);

            // Re-syncs both describe boxes with the loaded selections, so a saved non-other factor
            // leaves its box in the state the helper picks.
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(viewFactor1ComboBox, ifOtherDescribe1TextBox);
            DialogUtilities.SetTextBoxEnabledByComboBoxSelectedValue(viewFactor2ComboBox, ifOtherDescribe2TextBox);
        }

        private bool ValidateControlTextNotBlank(Control control, string errorText)
        {
            bool success = true;

            // Empty text sets the error icon and marks _errorOnPage; any text clears this
            // control's icon.
            if (string.IsNullOrEmpty(control.Text))
            {
                success = false;
                _errorOnPage = true;
                errorProvider.SetError(control, errorText);
            }
            else
            {
                errorProvider.SetError(control, string.Empty);
            }

            return success;
        }

        private bool ValidateData()
        {
            Switches.ForDialogs("SiteViewForm - ValidateData");

            var success = true;

            // The non-short-circuit &= runs all three checks, so each refreshes its own icons even
            // after an earlier one fails. For example, a blank rating with a valid first factor
            // returns false but still clears the factor's icon.
            success &= ValidateViewRating();
            success &= ValidateViewType1();
            success &= ValidateViewType2();

            Switches.ForDialogs("SiteViewForm - Exiting ValidateData");

            return success;
        }

        private bool ValidateViewRating()
        {
            if (string.IsNullOrEmpty(overallViewRatingComboBox.Text))
            {
                errorProvider.SetError(overallViewRatingComboBox, "View Rating must be supplied");
                return false;
            }

            // Catches typed text that matches no list entry: the text is non-empty, but the
            // selected value comes back empty.
            if (string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(overallViewRatingComboBox)))
            {
                errorProvider.SetError(overallViewRatingComboBox, "Description must be from list.");
                return false;
            }

            errorProvider.SetError(overallViewRatingComboBox, string.Empty);
            return true;
        }

        private bool ValidateViewType1()
        {
            if (string.IsNullOrEmpty(viewFactor1ComboBox.Text))
            {
                errorProvider.SetError(viewFactor1ComboBox, "Description must supplied");
                return false;
            }

            if (string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(viewFactor1ComboBox)))
            {
                errorProvider.SetError(viewFactor1ComboBox, "Description must be from list.");
                return false;
            }

            errorProvider.SetError(viewFactor1ComboBox, string.Empty);

            // Tag is compared with the boxed SelectedIndex through object.Equals, which is true
            // only if Tag holds an int of that same value. A null or string Tag therefore never
            // demands a description.
            if (viewFactor1ComboBox.SelectedIndex.Equals(viewFactor1ComboBox.Tag) && string.IsNullOrEmpty(ifOtherDescribe1TextBox.Text))
            {
                errorProvider.SetError(ifOtherDescribe1TextBox, "Description must be supplied");
                return false;
            }

            errorProvider.SetError(ifOtherDescribe1TextBox, string.Empty);

            return true;
        }

        private bool ValidateViewType2()
        {
            // view 2 is optional - don't have to supply one

            if (string.IsNullOrEmpty(viewFactor2ComboBox.Text))
            {
                // A blank second factor is valid, and its combo icon is cleared before returning.
                errorProvider.SetError(viewFactor2ComboBox, "");
                return true;
            }

            if (string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(viewFactor2ComboBox)))
            {
                errorProvider.SetError(viewFactor2ComboBox, "Description must be from list.");
                return false;
            }

            errorProvider.SetError(viewFactor2ComboBox, string.Empty);

            if (viewFactor2ComboBox.SelectedIndex.Equals(viewFactor2ComboBox.Tag) && string.IsNullOrEmpty(ifOtherDescribe2TextBox.Text))
            {
                errorProvider.SetError(ifOtherDescribe2TextBox, "Description must be supplied");
                return false;
            }

            errorProvider.SetError(ifOtherDescribe2TextBox, string.Empty);

            return true;
        }

        private void SaveData()
        {
            // All five tags are written even when empty, so clearing a field in the dialog
            // overwrites the stored value.
            DataSource.WriteTagData(_siteViewRatingTagName, DialogUtilities.GetDropdownSelectedValue(overallViewRatingComboBox));
            DataSource.WriteTagData(_siteViewType1TagName, DialogUtilities.GetDropdownSelectedValue(viewFactor1ComboBox));

            DataSource.WriteTagData(_siteViewOther1TagName, ifOtherDescribe1TextBox.Text);

            DataSource.WriteTagData(_siteViewType2TagName, DialogUtilities.GetDropdownSelectedValue(viewFactor2ComboBox));
            DataSource.WriteTagData(_siteViewOther2TagName, ifOtherDescribe2TextBox.Text);

            // Wrap-up runs last, after every field value has been written.
            DialogUtilities.WriteWrapupData(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
        }

        private void Initialize()
        {
            _helperTextPanelWidth = guidancePanel.Width;

            okButton.Enabled = IsEditable;

            // Hooked here rather than in the designer, so Enter handling on the combos only starts
            // once Load runs.
            overallViewRatingComboBox.KeyDown += ComboBoxKeyDown;
            viewFactor1ComboBox.KeyDown += ComboBoxKeyDown;
            viewFactor2ComboBox.KeyDown += ComboBoxKeyDown;

            headerLabel.Text = this.FormFieldLocation.TagName.Equals("SITE_VIEW.1") ? "Site/View" : "View";

            // Get a Tag Data Model to process Tags.  This property allows me to 
            // turn unparsed Tags (with XML structure) into objects that 
            // represent the Tags (and auto-create representation on request).
            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);

            _siteViewRatingTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "view_rating_type");
            _siteViewType1TagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "view_type_1");
            _siteViewOther1TagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "view_type_1", true);

            _siteViewType2TagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "view_type_2");
            _siteViewOther2TagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "view_type_2", true);

            // The blank entry is inserted at index 0 before the picklist fills each list, so every
            // combo starts with an empty choice.
            overallViewRatingComboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
            viewFactor1ComboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });


            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_siteViewRatingTagName), overallViewRatingComboBox);
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_siteViewType1TagName), viewFactor1ComboBox);

            viewFactor2ComboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_siteViewType2TagName), viewFactor2ComboBox);

            // Subscribed before PopulateHelperText sets DocumentText, so the first page load
            // already jumps to the "View" anchor.
            helperTextWebBrowser.DocumentCompleted += HelperTextWebBrowserDocumentCompleted;
        }

        private void HelperTextWebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "View");
        }

        private void overallViewRatingComboBox_Enter(object sender, EventArgs e)
        {
            // Each field's Enter handler scrolls the guidance browser to the anchor for that
            // field.
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "OverallRatingType");
        }

        private void viewFactor1ComboBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "ViewFactor");
        }

        private void ifOtherDescribe1TextBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Other");
        }

        private void viewFactor2ComboBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "ViewFactor");
        }

        private void ifOtherDescribe2TextBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Other");
        }

        private void overallViewRatingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPreview is on, so the form sees these characters before the focused control.
            switch (e.KeyChar)
            {
                // Plain Enter arrives as a carriage return and moves focus on.
                case '\r':
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                    break;
                // Ctrl+Enter arrives as a line feed and acts as OK.
                case '\n':
                    e.Handled = true;
                    okButton_Click(null, null);
                    break;
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }

        private void SiteViewForm_Layout(object sender, LayoutEventArgs e)
        {
            // Layout can fire during construction and before Load, while the model is still null.
            if (null == _tagDataModel) return;

            if (!_messagesDisplayed && _tagDataModel.ParseSucceeded != null && !_tagDataModel.ParseSucceeded.Value)
            {
                _messagesDisplayed = true;
            }
        }

        private void overallViewRatingComboBox_TextChanged(object sender, EventArgs e)
        {
            // Lets typed text pick the matching list item before validation reads the selection.
            DialogUtilities.SelectItemInComboBox(sender as ComboBox);
            ValidateData();
        }

        private void viewFactor1ComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox(sender as ComboBox);
            ValidateData();
        }

        private void viewFactor2ComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox(sender as ComboBox);
            ValidateData();
        }

        private void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            // The combos are handled at KeyDown so Enter advances focus instead of being taken by
            // the combo.
            if (e.KeyValue != (int)Keys.Return) return;

            // Modifiers must be exactly Control, so Ctrl+Shift+Enter falls through to the Tab
            // branch.
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
            {
                e.Handled = true;
                okButton_Click(null, null);
            }
            else
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        private void SetButtonLocations()
        {
            // Right-aligns the buttons with 8 px gaps: at a width of 746, OK's Left is 746 - 77 -
            // 8 = 661 and Cancel's Left is 661 - 77 - 8 = 576.
            okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - cancelButton.Width - 8;
        }

        private void SiteViewForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            // Validating at once makes missing required fields show their icons as soon as the
            // dialog appears.
            ValidateData();
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            // Toggles the panel first; AdjustHelperTextWindowSize then resizes the form from the
            // new state.
            guidancePanel.Visible = !guidancePanel.Visible;
            AdjustHelperTextWindowSize();
        }
        #endregion

        #region Dispose

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the error provider created in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
