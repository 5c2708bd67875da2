/*
 * Runs a modal dialog that edits a property's condition rating, whether kitchens or bathrooms had
 * material work (with the level of work and timeframe for each), and an improvements comment, all
 * read from and written to tag data through DataSource. On Load, Initialize resolves each field's
 * tag path from the tag data model, and an empty path hides that row. The dropdowns are then
 * filled from picklists, the saved values are read in, and the guidance pane is shown or
 * collapsed. The Yes/No options and each level-of-work choice enable or clear the dependent
 * combos, keeping the selected indices while they are disabled, and each change re-runs
 * ValidateData, whose ErrorProvider icons mark missing entries. OK validates, writes every tag
 * plus wrap-up data and closes; Enter acts as Tab and Ctrl+Enter as OK, while an HTML guidance
 * pane jumps to anchors that match the field in use.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using System;

namespace NORLETEC.UAD.Manager.Dialogs
{
    using System.Diagnostics;
    using System.Windows.Forms;

    using NORLETEC.Framework.Tags;


    internal partial class ImprovementPropertyConditionForm : UADDialogForm
    {
        #region Private Members
        /// <summary>
        /// Remembered selected indices of the four area combos, stored by
        /// UpdateBathroomAndKitchenCombos when Yes is cleared. A value of -1 means nothing is
        /// remembered, so the Set...SelectedIndex methods read the stored tag instead.
        /// </summary>
        private int _selectedKitchenLevelOfWorkCompleted = -1;
        private int _selectedKitchenUpdatedTimeframe = -1;
        private int _selectedBathroomLevelOfWorkCompleted = -1;
        private int _selectedBathroomUpdatedTimeframe = -1;
        /// <summary>
        /// Built in Initialize and null until then, which ImprovementPropertyConditionForm_Layout
        /// checks before touching it.
        /// </summary>
        private ITagDataModel _tagDataModel;
        /// <summary>
        /// Set the first time a layout pass sees a failed parse, so that check succeeds only once.
        /// </summary>
        private bool _messagesDisplayed;
        /// <summary>
        /// Tag paths resolved in Initialize from names in the tag model. An empty path means the
        /// field is absent, and HideUnusedControls hides the matching row.
        /// </summary>
        private string _overallConditionRatingTagPath;
        private string _areasUpdatedYesNoTagPath;
        private string _area1NameTagPath;
        private string _area1ImprovementTypeDescriptionTagPath;
        private string _area1ImprovementTimeframeTagPath;
        private string _area2NameTagPath;
        private string _area2ImprovementTypeDescriptionTagPath;
        private string _area2ImprovementTimeframeTagPath;
        private string _improvementCommentsTagPath;
        /// <summary>
        /// Guidance panel width, captured in Initialize before SetHelperTextVisibility can hide the
        /// panel. The form narrows or widens by this amount when guidance is hidden or shown.
        /// </summary>
        private int _helperTextPanelWidth;
        #endregion

        #region Controls
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel controlButtonsPanel;
        private System.Windows.Forms.Panel panelDividerButtons;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel controlsPanel;
        private System.Windows.Forms.Button picklistButton;
        private System.Windows.Forms.TextBox descriptionOfOverallImprovementsTextBox;
        private System.Windows.Forms.Label descriptionOfOveralImprovementsLabel;
        private System.Windows.Forms.ComboBox bathroomUpdatedTimeframeComboBox;
        private System.Windows.Forms.Label bathroomUpdatedTimeframeLabel;
        private System.Windows.Forms.ComboBox bathroomLevelOfWorkCompletedComboBox;
        private System.Windows.Forms.ComboBox kitchenUpdatedTimeframeComboBox;
        private System.Windows.Forms.Label kitchenUpdatedTimeframeLabel;
        private System.Windows.Forms.Label bathroomLevelOfWorkCompletedLabel;
        private System.Windows.Forms.ComboBox kitchenLevelOfWorkCompletedComboBox;
        private System.Windows.Forms.Label kitchenLevelOfWorkCompletedLabel;
        private System.Windows.Forms.RadioButton kitchensOrBathroomsUpdatedNoCheckbox;
        private System.Windows.Forms.RadioButton kitchensOrBathroomsUpdatedYesCheckbox;
        private System.Windows.Forms.Label kitchensOrBathroomsUpdatedLabel;
        private System.Windows.Forms.ComboBox overallConditionRatingComboBox;
        private System.Windows.Forms.Label overallConditionRatingLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel panelDivider;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Panel guidancePanel;
        private System.Windows.Forms.Panel helperTextPanel;
        private System.Windows.Forms.WebBrowser helperTextWebBrowser;
        private System.Windows.Forms.Panel panelDividerGuidance;
        private System.Windows.Forms.Label guidanceTitleBar;
        private LannoTro.NORLETECOneButton buttonGuidance;
        #endregion

        /// <summary>
        /// Only builds the controls. The caller must set DataSource, FormFieldLocation and
        /// FctMapObject before the form loads, because Initialize reads all three.
        /// </summary>
        public ImprovementPropertyConditionForm()
        {
            this.InitializeComponent();
        }

        #region Overrides
        /// <summary>
        /// Set by the caller. IsEditable decides whether OK is enabled, and ShowGuidance decides
        /// whether the guidance panel starts visible.
        /// </summary>
        public override IReportDataSource DataSource { get; set; }
        public override IFormFieldLocation FormFieldLocation { get; set; }
        public override FctMap FctMapObject { get; set; }
        public override bool IsEditable { get; set; }
        public override bool ShowGuidance { get; set; }
        /// <summary>
        /// Reports the panel's current width, which is 345 as laid out and follows any later
        /// resize.
        /// </summary>
        public override int GuidanceAreaWidth
        {
            get
            {
                return guidancePanel.Width;
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Order matters: Initialize resolves the tag paths the populate steps need, and
        /// SetHelperTextVisibility uses the width Initialize captured.
        /// </summary>
        private void ImprovementPropertyConditionForm_Load(object sender, EventArgs e)
        {
            Initialize();
            PopulateDropDownsAndData();
            SetHelperTextVisibility();
            // The picklist button appears only when a comments field exists and the data source
            // has a picklist for the field's full tag path. Ctrl+Down in the description box also
            // depends on this visibility.
            picklistButton.Visible = !string.IsNullOrEmpty(_improvementCommentsTagPath) && this.DataSource.HasPicklist(DialogUtilities.BuildFullTagDataPath(this.FormFieldLocation));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // OnKeyPress and ComboBoxKeyDown call this handler directly for Ctrl+Enter, so it must
            // refuse when OK is disabled for a read-only dialog.
            if (!this.okButton.Enabled)
            {
                return;
            }

            // Any failing check keeps the dialog open with its error icons showing, and nothing is
            // written.
            if (!ValidateData())
            {
                return;
            }
          
            SaveData();
                   
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Fires both when Yes is checked and when it is cleared. Checking No clears Yes in the
        /// same panel, so this handler is also the path that disables and clears the four area
        /// combos for a No answer.
        /// </summary>
        private void kitchensOrBathroomsUpdatedYesCheckboxChanged(object sender, EventArgs e)
        {
            UpdateBathroomAndKitchenCombos();
            ValidateData();
        }
        /// <summary>
        /// Only the checked transition matters. With Yes now off, ToggleKitchenAndBathroomDropDowns
        /// only moves the guidance to the Indicate anchor.
        /// </summary>
        private void kitchensOrBathroomsUpdatedNoCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            if (!kitchensOrBathroomsUpdatedNoCheckbox.Checked)
            {
                return;
            }
            this.kitchensOrBathroomsUpdatedYesCheckbox.Checked = false;
            ToggleKitchenAndBathroomDropDowns();
        }
       
        /// <summary>
        /// The dropdowns must be filled before PopulateData, because selecting a saved value needs
        /// the picklist items in place.
        /// </summary>
        private void PopulateDropDownsAndData()
        {
            this.PopulateHelperText();
            this.PopulateDropDowns();
            this.PopulateData();
        }

        /// <summary>
        /// The rating and comments are always written; the area tags depend on which Yes/No option
        /// is checked.
        /// </summary>
        private void SaveData()
        {
            DialogUtilities.WriteTagData(DataSource, _overallConditionRatingTagPath, DialogUtilities.GetDropdownSelectedValue(overallConditionRatingComboBox));
            DialogUtilities.WriteTagData(DataSource, _improvementCommentsTagPath, descriptionOfOverallImprovementsTextBox.Text);
                     
            // A No answer writes "N" and blanks all six area tags.
            if (kitchensOrBathroomsUpdatedNoCheckbox.Checked)
            {
                DialogUtilities.WriteTagData(DataSource, _areasUpdatedYesNoTagPath, "N");
                DialogUtilities.WriteTagData(DataSource, _area1NameTagPath, string.Empty);
                DialogUtilities.WriteTagData(DataSource, _area1ImprovementTypeDescriptionTagPath, string.Empty);
                DialogUtilities.WriteTagData(DataSource, _area1ImprovementTimeframeTagPath, string.Empty);
                DialogUtilities.WriteTagData(DataSource, _area2NameTagPath, string.Empty);
                DialogUtilities.WriteTagData(DataSource, _area2ImprovementTypeDescriptionTagPath, string.Empty);
                DialogUtilities.WriteTagData(DataSource, _area2ImprovementTimeframeTagPath, string.Empty);
            }
            else if (kitchensOrBathroomsUpdatedYesCheckbox.Checked)
            {
                // A Yes answer always stores the kitchen in area 1 and the bathrooms in area 2,
                // whatever order ToggleKitchenAndBathroomDropDowns read them in.
                DialogUtilities.WriteTagData(DataSource, _areasUpdatedYesNoTagPath, "Y");
                    DialogUtilities.WriteTagData(DataSource, _area1NameTagPath, "Kitchen");
                    DialogUtilities.WriteTagData(DataSource, _area1ImprovementTypeDescriptionTagPath, DialogUtilities.GetDropdownSelectedValue(kitchenLevelOfWorkCompletedComboBox));
                    DialogUtilities.WriteTagData(DataSource, _area1ImprovementTimeframeTagPath, DialogUtilities.GetDropdownSelectedValue(kitchenUpdatedTimeframeComboBox));
                    DialogUtilities.WriteTagData(DataSource, _area2NameTagPath, "Bathrooms");
                    DialogUtilities.WriteTagData(DataSource, _area2ImprovementTypeDescriptionTagPath, DialogUtilities.GetDropdownSelectedValue(bathroomLevelOfWorkCompletedComboBox));
                    DialogUtilities.WriteTagData(DataSource, _area2ImprovementTimeframeTagPath, DialogUtilities.GetDropdownSelectedValue(bathroomUpdatedTimeframeComboBox));
            }

            DialogUtilities.WriteWrapupData(DataSource, this.FormFieldLocation, this._tagDataModel, this.FctMapObject);
        }

        private bool ValidateData()
        {
            // The &= operator does not short-circuit, so every check runs and refreshes its own
            // error icon even after an earlier one fails. For example, an empty rating and an
            // empty kitchen timeframe are both flagged in one pass.
            bool retval = true;
            retval &= ValidateConditionRating();
            retval &= ValidateKitchenLevelOfWorkComplete();
            retval &= ValidateKitchenUpdatedTimeframe();
            retval &= ValidateBathroomLevelOfWorkComplete();
            retval &= ValidateBathroomUpdatedTimeframe();
            retval &= ValidateOverallImprovementsMustHaveData();
            return retval;
        }

        private bool ValidateConditionRating()
        {
            // Tests the combo's text rather than its selection, so any non-empty text passes here.
            if (string.IsNullOrEmpty(overallConditionRatingComboBox.Text))
            {
                errorProvider.SetError(overallConditionRatingComboBox, @"Condition Rating must be supplied");
                return false;
            }
            else
            {
                errorProvider.SetError(overallConditionRatingComboBox, string.Empty);
                return true;
            }
        }

        private bool ValidateOverallImprovementsMustHaveData()
        {
            // A hidden description means the comments field is absent, so the description is never
            // required.
            if (!descriptionOfOverallImprovementsTextBox.Visible)
            {
                errorProvider.SetError(descriptionOfOverallImprovementsTextBox, string.Empty);
                return true;
            }
            if (string.IsNullOrEmpty(descriptionOfOverallImprovementsTextBox.Text))
            {
                errorProvider.SetError(descriptionOfOverallImprovementsTextBox, "Overall improvements description is required.");
                return false;
            }

            errorProvider.SetError(descriptionOfOverallImprovementsTextBox, string.Empty);
            return true;
        }
        private bool ValidateKitchenLevelOfWorkComplete()
        {
            // A disabled combo is never required. Disabling also clears its value and error, so
            // rows left empty under No or NotUpdated are accepted.
            if (!kitchenLevelOfWorkCompletedComboBox.Enabled)
            {
                errorProvider.SetError(kitchenLevelOfWorkCompletedComboBox, string.Empty);
                return true;
            }
            bool retval = true;
            // Required only under a Yes answer. For example, with Yes checked and the kitchen
            // level left blank, this returns false and shows the icon.
            if (kitchensOrBathroomsUpdatedYesCheckbox.Checked && string.IsNullOrEmpty(kitchenLevelOfWorkCompletedComboBox.Text))
            {
                errorProvider.SetError(kitchenLevelOfWorkCompletedComboBox, "Level of work is required.");
                retval = false;
            }
            else
            {
                errorProvider.SetError(kitchenLevelOfWorkCompletedComboBox, string.Empty);
            }
            return retval;
        }
        private bool ValidateKitchenUpdatedTimeframe()
        {
            // The timeframe combo stays disabled while its level is empty or NotUpdated, so a
            // timeframe is required only once a real level of work is chosen.
            if (!kitchenUpdatedTimeframeComboBox.Enabled)
            {
                errorProvider.SetError(kitchenUpdatedTimeframeComboBox, string.Empty);
                return true;
            }
            bool retval = true;
            if (kitchensOrBathroomsUpdatedYesCheckbox.Checked && string.IsNullOrEmpty(kitchenUpdatedTimeframeComboBox.Text))
            {
                errorProvider.SetError(kitchenUpdatedTimeframeComboBox, "Timeframe is required.");
                retval = false;
            }
            else
            {
                errorProvider.SetError(kitchenUpdatedTimeframeComboBox, string.Empty);
            }
            return retval;
        }

        /// <summary>
        /// Same rules as the kitchen checks, applied to the bathroom row.
        /// </summary>
        private bool ValidateBathroomLevelOfWorkComplete()
        {
            if (!bathroomLevelOfWorkCompletedComboBox.Enabled)
            {
                errorProvider.SetError(bathroomLevelOfWorkCompletedComboBox, string.Empty);
                return true;
            }
            bool retval = true;
            if (kitchensOrBathroomsUpdatedYesCheckbox.Checked && string.IsNullOrEmpty(bathroomLevelOfWorkCompletedComboBox.Text))
            {
                errorProvider.SetError(bathroomLevelOfWorkCompletedComboBox, "Level of work is required.");
                retval = false;
            }
            else
            {
                errorProvider.SetError(bathroomLevelOfWorkCompletedComboBox, string.Empty);
            }
            return retval;
        }

        private bool ValidateBathroomUpdatedTimeframe()
        {
            if (!bathroomUpdatedTimeframeComboBox.Enabled)
            {
                errorProvider.SetError(bathroomUpdatedTimeframeComboBox, string.Empty);
                return true;
            }
            bool retval = true;
            if (kitchensOrBathroomsUpdatedYesCheckbox.Checked && string.IsNullOrEmpty(bathroomUpdatedTimeframeComboBox.Text))
            {
                errorProvider.SetError(bathroomUpdatedTimeframeComboBox, "Timeframe is required.");
                retval = false;
            }
            else
            {
                errorProvider.SetError(bathroomUpdatedTimeframeComboBox, string.Empty);
            }
            return retval;
        }

        #region Popuplate Control Values

        private void Initialize()
        {
            // Read-only dialogs keep OK disabled, and okButton_Click checks this again for the
            // keyboard shortcuts.
            this.okButton.Enabled = this.IsEditable;
            // Enter and Ctrl+Enter handling for each combo; see ComboBoxKeyDown.
            overallConditionRatingComboBox.KeyDown += ComboBoxKeyDown;
            kitchenLevelOfWorkCompletedComboBox.KeyDown += ComboBoxKeyDown;
            kitchenUpdatedTimeframeComboBox.KeyDown += ComboBoxKeyDown;
            bathroomLevelOfWorkCompletedComboBox.KeyDown += ComboBoxKeyDown;
            bathroomUpdatedTimeframeComboBox.KeyDown += ComboBoxKeyDown;
            // The model and the paths below feed every later read and write, so DataSource,
            // FormFieldLocation and FctMapObject must already be set.
            _tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);
            _overallConditionRatingTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "overall_condition_type");
            _areasUpdatedYesNoTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "areas_updated_yn");
            _area1NameTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "area_1_name");
            _area1ImprovementTypeDescriptionTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "area_1_impr_desc");
            _area1ImprovementTimeframeTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "area_1_impr_year");
            _area2NameTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "area_2_name");
            _area2ImprovementTypeDescriptionTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "area_2_impr_desc");
            _area2ImprovementTimeframeTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "area_2_impr_year");
            _improvementCommentsTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "update_comment");
            // Runs after every path is known, since it hides rows by testing those paths.
            HideUnusedControls();
            // Once the helper HTML finishes loading, the guidance jumps to the rating section.
            this.helperTextWebBrowser.DocumentCompleted += HelperTextWebBrowserDocumentCompleted;
            // Captured before SetHelperTextVisibility may hide the panel and shrink the form.
            _helperTextPanelWidth = this.guidancePanel.Width;
            // Yes is not checked yet, so this disables and clears all four area combos and stores
            // -1 as each remembered index. PopulateData later re-enables them when the saved
            // answer is Yes.
            UpdateBathroomAndKitchenCombos();
        }

        private void HelperTextWebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Trace.WriteLine("ImprovementPropertyConditionForm - HelperTextWebBrowserDocumentCompleted");
            // Passes the rating combo as sender so that its selected value picks the anchor; the
            // event args are not used.
            overallConditionRatingComboBox_Enter(overallConditionRatingComboBox, null);
        }

        private void HideUnusedControls()
        {
            if (string.IsNullOrEmpty(this._areasUpdatedYesNoTagPath))
            {
                this.kitchensOrBathroomsUpdatedLabel.Visible = false;
                this.kitchensOrBathroomsUpdatedYesCheckbox.Visible = false;
                this.kitchensOrBathroomsUpdatedNoCheckbox.Visible = false;
            }

            // The kitchen row depends on the area 1 name path and the bathroom row on area 2,
            // matching how SaveData stores the kitchen in area 1.
            if (string.IsNullOrEmpty(this._area1NameTagPath))
            {
                this.kitchenLevelOfWorkCompletedLabel.Visible = false;
                this.kitchenLevelOfWorkCompletedComboBox.Visible = false;
                this.kitchenUpdatedTimeframeLabel.Visible = false;
                this.kitchenUpdatedTimeframeComboBox.Visible = false;
            }

            if (string.IsNullOrEmpty(this._area2NameTagPath))
            {
                this.bathroomLevelOfWorkCompletedLabel.Visible = false;
                this.bathroomLevelOfWorkCompletedComboBox.Visible = false;
                this.bathroomUpdatedTimeframeLabel.Visible = false;
                this.bathroomUpdatedTimeframeComboBox.Visible = false;
            }

            if (string.IsNullOrEmpty(this._improvementCommentsTagPath))
            {
                this.descriptionOfOveralImprovementsLabel.Visible = false;
                this.descriptionOfOverallImprovementsTextBox.Visible = false;
            }
            // Runs last, after every visibility choice above has been made.
            AdjustCommentsControls();
        }

        private void AdjustCommentsControls()
        {
            // The comments block moves up only when the Y/N, kitchen and bathroom rows are all
            // hidden and the description itself is shown. This runs during Load, before the form
            // is shown, so the tag paths tell which rows HideUnusedControls hid.
            if (!string.IsNullOrEmpty(_areasUpdatedYesNoTagPath) || !string.IsNullOrEmpty(_area1NameTagPath) ||
                !string.IsNullOrEmpty(_area2NameTagPath) || string.IsNullOrEmpty(_improvementCommentsTagPath))
            {
                return;
            }
            // Moves the comments label and picklist button up to the row the Yes/No question would
            // use.
            descriptionOfOveralImprovementsLabel.Top = kitchensOrBathroomsUpdatedLabel.Top;
            picklistButton.Top = descriptionOfOveralImprovementsLabel.Top;
            // The text box starts 16 px under its label, so a label at 41 puts it at 57.
            // SetCommentsTextBoxSize recomputes its height when the form is shown.
            descriptionOfOverallImprovementsTextBox.Top = descriptionOfOveralImprovementsLabel.Top + 16;
            descriptionOfOverallImprovementsTextBox.Height = controlsPanel.Bottom - descriptionOfOverallImprovementsTextBox.Top - 4;
        }

        #region <Description of Property> Helper Text

        /// <summary>
        /// Creates and sets the HTML for the Helper Text
        /// </summary>
        private void PopulateHelperText()
        {
            // A missing Y/N field selects the short guidance text; otherwise the full text is
            // used.
            this.helperTextWebBrowser.DocumentText = string.IsNullOrEmpty(_areasUpdatedYesNoTagPath) ? DialogHelperTextResource.ImprovementsPropertyConditionShort : DialogHelperTextResource.ImprovementsPropertyConditionFull;
        }

        private void SetHelperTextVisibility()
        {
            // When guidance is requested, the panel keeps its designed width; otherwise it is
            // hidden and the form narrowed.
            if (this.ShowGuidance)
            {
                return;
            }
            this.guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        private void AdjustHelperTextWindowSize()
        {
            // Called after a visibility change. For example, hiding a 345 px panel shrinks the
            // form by 345 and relabels the button Show Guidance.
            if (this.guidancePanel.Visible)
            {
                this.Width += this._helperTextPanelWidth;
                this.buttonGuidance.Text = @"Hide Guidance";
            }
            else
            {
                this.Width -= this._helperTextPanelWidth;
                this.buttonGuidance.Text = @"Show Guidance";
            }
            // Keeps the button 8 px from the header's right edge; a 432 px header gives 432 - 108
            // - 8 = 316.
            this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
        }
        #endregion

        private void PopulateData()
        {
            // A comments path containing \UAD\ in any letter case is cleared in the data source
            // before any value is read.
            if (_improvementCommentsTagPath.ToUpper().Contains(@"\UAD\"))
            {
                DataSource.WriteTagData(_improvementCommentsTagPath, string.Empty);
            }
            // Parses before the reads below, because ParseSucceeded chooses which path the
            // description is read from.
            _tagDataModel.ParsePdfView(FormFieldLocation.ComparableNumber, FctMapObject.Picklists);
            string areasUpdatedYN = DataSource.ReadTagData(_areasUpdatedYesNoTagPath) ?? string.Empty;
            // After a successful parse the comments tag is read. When ParseSucceeded is false or
            // null, the model's current tag path for this comparable is read instead, and a null
            // result becomes empty text.
            descriptionOfOverallImprovementsTextBox.Text =
                DataSource.ReadTagData(_tagDataModel.ParseSucceeded ?? false
                    ? _improvementCommentsTagPath
                    : _tagDataModel.CurrentTagPath(FormFieldLocation.ComparableNumber)) 
                ??
                string.Empty;
            DialogUtilities.SetDropdownSelectedItem(overallConditionRatingComboBox, DataSource.ReadTagData(_overallConditionRatingTagPath) ?? string.Empty, false);
            // Only "y" in any letter case counts as Yes. Empty, missing or any other value leaves
            // No checked, so exactly one option is checked after loading.
            kitchensOrBathroomsUpdatedYesCheckbox.Checked = areasUpdatedYN.ToLower().Equals("y");
            // Setting Yes has already fired its CheckedChanged handler, which enables or clears
            // the area combos before this line runs.
            kitchensOrBathroomsUpdatedNoCheckbox.Checked = !kitchensOrBathroomsUpdatedYesCheckbox.Checked;
            // Runs after the options are set, so the saved area values load only under a Yes
            // answer.
            ToggleKitchenAndBathroomDropDowns();
        }

        private void PopulateDropDowns()
        {
            // The rating dropdown is always filled; each area dropdown is filled only when its tag
            // path exists.
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, 
                new TagNameDescriptor(_overallConditionRatingTagPath), overallConditionRatingComboBox);
            if (!string.IsNullOrEmpty(_area1ImprovementTypeDescriptionTagPath))
            {
                DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, 
                    new TagNameDescriptor(_area1ImprovementTypeDescriptionTagPath), kitchenLevelOfWorkCompletedComboBox);
            }

            if (!string.IsNullOrEmpty(_area1ImprovementTimeframeTagPath))
            {
                DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, 
                    new TagNameDescriptor(_area1ImprovementTimeframeTagPath), kitchenUpdatedTimeframeComboBox);
            }

            if (!string.IsNullOrEmpty(_area2ImprovementTypeDescriptionTagPath))
            {
                DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, 
                    new TagNameDescriptor(_area2ImprovementTypeDescriptionTagPath), bathroomLevelOfWorkCompletedComboBox);
            }

            if (!string.IsNullOrEmpty(_area2ImprovementTimeframeTagPath))
            {
                DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, 
                    new TagNameDescriptor(_area2ImprovementTimeframeTagPath), bathroomUpdatedTimeframeComboBox);
            }
             }
        private void ToggleKitchenAndBathroomDropDowns()
        {
            // The guidance moves to the Indicate section for both answers before the Yes test.
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Indicate");
            if (!kitchensOrBathroomsUpdatedYesCheckbox.Checked)
            {
                return;
            }
            // An area 1 name containing "kitchen" anywhere, in any case, maps area 1 to the
            // kitchen row. Any other name, including empty, maps area 1 to the bathroom row and
            // area 2 to the kitchen row.
            string area1NameTagValue = DataSource.ReadTagData(_area1NameTagPath) ?? string.Empty;
            if (area1NameTagValue.ToLower().Contains("kitchen"))
            {
                // Each timeframe is set after its own level. Every level change runs
                // UpdateBathroomAndKitchenCombos, which clears any timeframe combo whose level is
                // still empty.
                SetKitchenLevelOfWorkCompletedSelectedIndex(_area1ImprovementTypeDescriptionTagPath);
                SetKitchenUpdatedTimeframeSelectedIndex(_area1ImprovementTimeframeTagPath);
                SetBathroomLevelOfWorkCompletedSelectedIndex(_area2ImprovementTypeDescriptionTagPath);
                SetBathroomUpdatedTimeframeSelectedIndex(_area2ImprovementTimeframeTagPath);
            }
            else
            {
                SetBathroomLevelOfWorkCompletedSelectedIndex(_area1ImprovementTypeDescriptionTagPath);
                SetBathroomUpdatedTimeframeSelectedIndex(_area1ImprovementTimeframeTagPath);
                SetKitchenLevelOfWorkCompletedSelectedIndex(_area2ImprovementTypeDescriptionTagPath);
                SetKitchenUpdatedTimeframeSelectedIndex(_area2ImprovementTimeframeTagPath);
            }
        }

        /// <summary>
        /// Prefers the index remembered when Yes was last cleared. With -1 it selects the stored
        /// tag value instead and remembers the resulting index.
        /// </summary>
        private void SetBathroomUpdatedTimeframeSelectedIndex(string bathroomUpdatedTimeframeTagPath)
        {
            if (_selectedBathroomUpdatedTimeframe > -1)
            {
                bathroomUpdatedTimeframeComboBox.SelectedIndex = _selectedBathroomUpdatedTimeframe;
            }
            else
            {
                DialogUtilities.SetDropdownSelectedItem(bathroomUpdatedTimeframeComboBox, DataSource.ReadTagData(bathroomUpdatedTimeframeTagPath) ?? string.Empty, false);
                _selectedBathroomUpdatedTimeframe = bathroomUpdatedTimeframeComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Same pattern as SetBathroomUpdatedTimeframeSelectedIndex, for the bathroom level combo.
        /// </summary>
        private void SetBathroomLevelOfWorkCompletedSelectedIndex(string bathroomLevelOfWorkCompletedTagPath)
        {
            if (_selectedBathroomLevelOfWorkCompleted > -1)
            {
                bathroomLevelOfWorkCompletedComboBox.SelectedIndex = _selectedBathroomLevelOfWorkCompleted;
            }
            else
            {
                DialogUtilities.SetDropdownSelectedItem(bathroomLevelOfWorkCompletedComboBox, DataSource.ReadTagData(bathroomLevelOfWorkCompletedTagPath) ?? string.Empty, false);
                _selectedBathroomLevelOfWorkCompleted = bathroomLevelOfWorkCompletedComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Same pattern, for the kitchen timeframe combo.
        /// </summary>
        private void SetKitchenUpdatedTimeframeSelectedIndex(string kitchenUpdatedTimeframeTagPath)
        {
            if (_selectedKitchenUpdatedTimeframe > -1)
            {
                kitchenUpdatedTimeframeComboBox.SelectedIndex = _selectedKitchenUpdatedTimeframe;
            }
            else
            {
                DialogUtilities.SetDropdownSelectedItem(kitchenUpdatedTimeframeComboBox, DataSource.ReadTagData(kitchenUpdatedTimeframeTagPath) ?? string.Empty, false);
                _selectedKitchenUpdatedTimeframe = kitchenUpdatedTimeframeComboBox.SelectedIndex;
            }
        }

        /// <summary>
        /// Same pattern, for the kitchen level combo.
        /// </summary>
        private void SetKitchenLevelOfWorkCompletedSelectedIndex(string kitchenLevelOfWorkCompletedTagPath)
        {
            if (_selectedKitchenLevelOfWorkCompleted > -1)
            {
                kitchenLevelOfWorkCompletedComboBox.SelectedIndex = _selectedKitchenLevelOfWorkCompleted;
            }
            else
            {
                DialogUtilities.SetDropdownSelectedItem(kitchenLevelOfWorkCompletedComboBox, DataSource.ReadTagData(kitchenLevelOfWorkCompletedTagPath) ?? string.Empty, false);
                _selectedKitchenLevelOfWorkCompleted = kitchenLevelOfWorkCompletedComboBox.SelectedIndex;
            }
        }
        #endregion

        #region Helper Location Handling
        /// <summary>
        /// Focusing or clicking a field scrolls the guidance to the anchor for that field.
        /// </summary>
        private void bathroomUpdatedTimeframeComboBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Timeframe");
        }

        private void overallConditionRatingLabel_Click(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Rating");
        }

        private void kitchensOrBathroomsUpdatedLabel_Click(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Indicate");
        }

        private void kitchenLevelOfWorkCompletedLabel_Click(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "LevelOfWork");
        }

        private void kitchenUpdatedTimeframeLabel_Click(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Timeframe");
        }

        private void bathroomLevelOfWorkCompletedLabel_Click(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "LevelOfWork");
        }
        private void bathroomUpdatedTimeframeLabel_Click(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Timeframe");
        }

        private void overallConditionRatingComboBox_Enter(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            // The anchor name is Rating followed by the selected value, so a value X scrolls to
            // the anchor RatingX.
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, $"Rating{DialogUtilities.GetDropdownSelectedValue(comboBox)}");
        }

        private void overallConditionRatingComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, $"Rating{DialogUtilities.GetDropdownSelectedValue(comboBox)}");
         }


        private void kitchenLevelOfWorkCompletedComboBox_Enter(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, $"LevelOfWork{DialogUtilities.GetDropdownSelectedValue(comboBox)}");
        }

        private void kitchenLevelOfWorkCompletedComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, $"LevelOfWork{DialogUtilities.GetDropdownSelectedValue(comboBox)}");
            // A new level can enable or clear the paired timeframe, so the combos are updated
            // before revalidating.
            UpdateBathroomAndKitchenCombos();
            ValidateData();
        }


        private void bathroomLevelOfWorkCompletedComboBox_Enter(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, $"LevelOfWork{DialogUtilities.GetDropdownSelectedValue(comboBox)}");
        }

        private void bathroomLevelOfWorkCompletedComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBox = sender as ComboBox;
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, $"LevelOfWork{DialogUtilities.GetDropdownSelectedValue(comboBox)}");
            UpdateBathroomAndKitchenCombos();
            ValidateData();
        }


        private void bathroomUpdatedTimeframeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void kitchenUpdatedTimeframeComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void UpdateBathroomAndKitchenCombos()
        {
            // Under Yes both level combos are enabled, and each timeframe combo follows its own
            // level.
            if (kitchensOrBathroomsUpdatedYesCheckbox.Checked)
            {
                kitchenLevelOfWorkCompletedComboBox.Enabled = true;
                SetTimeFrameComboBoxEnabledBasedOnSelectedValue(kitchenLevelOfWorkCompletedComboBox, kitchenUpdatedTimeframeComboBox);
                bathroomLevelOfWorkCompletedComboBox.Enabled = true;
                SetTimeFrameComboBoxEnabledBasedOnSelectedValue(bathroomLevelOfWorkCompletedComboBox, bathroomUpdatedTimeframeComboBox);
            }
            else
            {
                // Indices are saved before clearing so the Set...SelectedIndex methods can restore
                // them instead of re-reading the tags.
                _selectedKitchenLevelOfWorkCompleted = kitchenLevelOfWorkCompletedComboBox.SelectedIndex;
                _selectedKitchenUpdatedTimeframe = kitchenUpdatedTimeframeComboBox.SelectedIndex;
                _selectedBathroomLevelOfWorkCompleted = bathroomLevelOfWorkCompletedComboBox.SelectedIndex;
                _selectedBathroomUpdatedTimeframe = bathroomUpdatedTimeframeComboBox.SelectedIndex;
                SetComboBoxDisabled(kitchenLevelOfWorkCompletedComboBox);
                SetComboBoxDisabled(kitchenUpdatedTimeframeComboBox);
                SetComboBoxDisabled(bathroomLevelOfWorkCompletedComboBox);
                SetComboBoxDisabled(bathroomUpdatedTimeframeComboBox);
            }
        }

        private void SetTimeFrameComboBoxEnabledBasedOnSelectedValue(ComboBox drivingComboBox, ListControl comboBox)
        {
            comboBox.Enabled = true;
            var levelOfWorkCompletedSelectedValue = DialogUtilities.GetDropdownSelectedValue(drivingComboBox);
            // For example, a level of NotUpdated in any case, or no level, leaves the timeframe
            // disabled and emptied. Any other level leaves it enabled with its value kept.
            if (string.IsNullOrEmpty(levelOfWorkCompletedSelectedValue) || 
                levelOfWorkCompletedSelectedValue.Equals("NotUpdated", StringComparison.CurrentCultureIgnoreCase))
            {
                    SetComboBoxDisabled(comboBox);
            }
        }

        private void SetComboBoxDisabled(ListControl comboBox)
        {
            // Both index and text are cleared so no earlier value stays in the combo for SaveData
            // to pick up. The error icon is cleared because the validators skip disabled combos.
            comboBox.SelectedIndex = -1;
            comboBox.Text = string.Empty;
            comboBox.Enabled = false;
            errorProvider.SetError(comboBox, string.Empty);
        }
        #endregion

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Enter moves focus as Tab does. In the description box with the caret past the
                // start, the key is left for the box to insert a line break; with the caret at 0,
                // Enter still tabs on.
                case '\r':
                    {
                        // Handle return as {TAB} unless on the description text box emulating {ENTER)

                        if (descriptionOfOverallImprovementsTextBox.Focused && 0 < descriptionOfOverallImprovementsTextBox.SelectionStart)
                            return;

                        e.Handled = true;

                        System.Windows.Forms.SendKeys.Send("{TAB}");

                        break;
                    }
                // '\n' is the character Ctrl+Enter produces, so that combination submits through
                // okButton_Click and its own checks.
                case '\n':
                    {
                        // Handle <control><return> as 'OK' click

                        e.Handled = true;

                        this.okButton_Click(null, null);
                    break;

                    }
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }
        private void ImprovementPropertyConditionForm_Layout(object sender, LayoutEventArgs e)
        {
            // Layout can fire before Load runs Initialize, while the model is still null.
            if (null == this._tagDataModel) return;

            // A null ParseSucceeded counts as success here.
            if (!this._messagesDisplayed && !(_tagDataModel.ParseSucceeded ?? true))
            {
                this._messagesDisplayed = true;
            }
        }

        /// <summary>
        /// Every area and rating combo hands itself to DialogUtilities.SelectItemInComboBox on each
        /// text change.
        /// </summary>
        private void overallConditionRatingComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
        }

        private void kitchenLevelOfWorkCompletedComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox((ComboBox) sender);
        }

        private void kitchenUpdatedTimeframeComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
        }

        private void bathroomLevelOfWorkCompletedComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
        }

        private void bathroomUpdatedTimeframeComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
        }

        private void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Return are left for the combo to handle.
            if (e.KeyValue != (int)Keys.Return)
            {
                // Nothing required for keys other than RETURN
            }
            else if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
            {
                // Simulate ok click if <control><return>
                okButton_Click(null, null);
                // Marked handled after OK runs; if validation fails, the dialog stays open with
                // its error icons.
                e.Handled = true;
            }
            else
            {
            // Plain Enter, or Enter with any modifiers other than exactly Ctrl (Shift+Enter, for
            // example), moves focus as Tab does.
            e.Handled = true;
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }
        }
        #endregion

        private void picklistButton_Click(object sender, EventArgs e)
        {
            // Inserts a picklist description into the comments box: the user picks an item, its
            // code is looked up as description text, and that text replaces or is inserted at the
            // selection.
            string    tagPath = DialogUtilities.BuildFullTagDataPath(this.FormFieldLocation);
            TextBox   target = this.descriptionOfOverallImprovementsTextBox;

            try
            {
                   if (DataSource.HasPicklist(tagPath))
                {
                    string picklist = DataSource.GetPicklistItems(tagPath);

                    if (0 < picklist.Length)
                    {
                        // With the caret at the start, the whole text is selected so the pick
                        // replaces it. descriptionOfOverallImprovementsTextBox_Enter puts the
                        // caret there on entry.
                        if (0 == target.SelectionStart)
                        {
                            target.SelectAll();
                        }

                        PicklistSelectionForm selectionForm = new  PicklistSelectionForm();

                        selectionForm.Items = picklist;

                        bool selected = DialogResult.OK == selectionForm.ShowDialog();

                        if (!selected)
                        {
                            // A cancelled pick collapses that whole-text selection again.
                            if (0 == target.SelectionStart) target.SelectionLength = 0;
                            return;
                        }
                        string code = selectionForm.SelectedItem;

                        // An empty selection stops here without changing the text.
                        if (0 == code.Length) return;

                        // Only the part after the first '-' is kept and trimmed; for example "AB -
                        // CD" becomes "CD". An item without a dash is used whole.
                        int i = code.IndexOf('-');

                        if (-1 < i) code = code.Substring(i + 1).Trim();

                        if (0 == code.Length) return;

                        // The code is turned into its description text, and an empty description
                        // changes nothing.
                        string text = DataSource.GetPicklistItemDescription(tagPath, code).Trim();

                        if (0 == text.Length) return;

                        string full = target.Text;
                        i = target.SelectionStart;

                        // Remove any selected text

                        if (0 < target.SelectionLength)
                        {
                            full = full.Substring(0, target.SelectionStart) + full.Substring(target.SelectionStart + target.SelectionLength);
                        }

                        // Insert selected text at the caret

                        if (0 == i)
                        {
                            full = text; // Replaces any existing text selected for removal
                        }
                        else
                        {
                            // For example, text "abc def" with the caret at 4, no selection and
                            // the description "XY" gives "abc XYdef", with the caret then at 6.
                            full = full.Insert(i, text);
                        }

                        // Update the text box

                        target.Text = full;
                        target.SelectionStart = i + text.Length;
                    }
                }
            }
            finally
            {
                // Focus returns to the description box on every path, including early returns and
                // exceptions.
                target.Focus();
            }
        }

        private void descriptionOfOverallImprovementsTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Down opens the picklist, but only while the picklist button is visible.
            if ((Control.ModifierKeys == Keys.Control) && (e.KeyCode == Keys.Down))
            {
                if (picklistButton.Visible)
                {
                    picklistButton_Click(sender, null);
                    e.Handled = true;
                }
            }
        }

        private void ImprovementPropertyConditionForm_Activated(object sender, EventArgs e)
        {
            // Each activation puts focus on the rating combo.
            overallConditionRatingComboBox.Focus();
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        private void SetButtonLocations()
        {
            // For example, a 777 px panel places OK at 692 and Cancel at 607, leaving 8 px between
            // them and at the edge.
            okButton.Left = this.controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - this.cancelButton.Width - 8;
        }

        private void ImprovementPropertyConditionForm_Shown(object sender, EventArgs e)
        {
            // Sizing runs once the form is shown with real sizes; ValidateData then marks fields
            // still missing in the loaded data.
            SetCommentsTextBoxSize();
            guidancePanel_SizeChanged(null, null);
            SetButtonLocations();
            ValidateData();
        }

        private void SetCommentsTextBoxSize()
        {
            // Stretches the box to the panel's right and bottom; a 432 x 307 panel with the box at
            // (5, 217) gives 411 x 86.
            descriptionOfOverallImprovementsTextBox.Width = controlsPanel.Width - descriptionOfOverallImprovementsTextBox.Left - 16;
            descriptionOfOverallImprovementsTextBox.Height = controlsPanel.Height - descriptionOfOverallImprovementsTextBox.Top - 4;
        }

        private void guidancePanel_SizeChanged(object sender, EventArgs e)
        {
            // For example, a 345 x 347 panel with the helper at (13, 43) gives 332 x 304.
            helperTextPanel.Width = guidancePanel.Width - helperTextPanel.Left;
            helperTextPanel.Height = guidancePanel.Height - helperTextPanel.Top;
        }

        private void controlsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetCommentsTextBoxSize();
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            // Only flips visibility; the right-docked panel hands its space to panel1, which fills
            // the rest of the form.
            guidancePanel.Visible = !guidancePanel.Visible;
        }

        private void descriptionOfOverallImprovementsTextBox_Enter(object sender, EventArgs e)
        {
            // Putting the caret at the start on entry makes a picklist pick replace the whole
            // text, and lets Enter tab onward.
            descriptionOfOverallImprovementsTextBox.SelectionStart = 0;
            descriptionOfOverallImprovementsTextBox.SelectionLength = 0;
        }
    }
}
