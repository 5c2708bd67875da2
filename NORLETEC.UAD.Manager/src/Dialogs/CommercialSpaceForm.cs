/*
 * Edits the commercial-space answers for one form field: a Yes/No pair, a percent and a free-text
 * description, each read from and written to the data source under tag paths resolved from a tag
 * data model. Load resolves the model and paths first, then fills the helper text and fields and
 * applies the guidance setting; Shown then enables the percent box for Yes, sizes the controls and
 * runs validation. Toggling the Yes button writes both Yes/No tags at once, rebuilds the model and
 * paths, and reloads the percent. OK validates, writes every field plus wrap-up data, and closes
 * with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    public partial class CommercialSpaceForm : UADDialogForm
    {
        #region === Member Variables

        /// <summary>
        /// Set by the Layout handler the first time the model reports a failed parse, so that
        /// branch runs at most once per dialog.
        /// </summary>
        bool _messagesDisplayed = false;
        // Using ITagDataModel here so that ICP isn't needed
        NORLETEC.UAD.API.ITagDataModel _tagDataModel = null;

        /// <summary>
        /// Records the guidance panel's width as it was when Initialize ran.
        /// </summary>
        int _helperTextPanelWidth = 0;

        /// <summary>
        /// These four paths stay null until LoadTagDataModel runs on Load; every tag read and write
        /// in the dialog goes through them.
        /// </summary>
        private string _commercialSpaceYesTagName = null;
        private string _commercialSpaceNoTagName = null;
        private string _commercialSpacePcntTagName = null;
        private string _commentsTagName = null;

        #endregion

        #region === Constructor(s)

        public CommercialSpaceForm()
        {
            InitializeComponent();
        }

        #endregion

        #region === Public Properties

        /// <summary>
        /// The caller must set DataSource, FormFieldLocation and FctMapObject before the form
        /// loads, because Load and PopulateData dereference all three with no null checks.
        /// </summary>
        private NORLETEC.UAD.API.IReportDataSource _dataSource = null;
        public override NORLETEC.UAD.API.IReportDataSource DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }
        private NORLETEC.UAD.API.IFormFieldLocation _formFieldLocation = null;
        public override NORLETEC.UAD.API.IFormFieldLocation FormFieldLocation
        {
            get { return _formFieldLocation; }
            set { _formFieldLocation = value; }
        }
        private NORLETEC.UAD.DataModels.FctMap _fctMapObject = null;
        public override NORLETEC.UAD.DataModels.FctMap FctMapObject
        {
            get { return _fctMapObject; }
            set { _fctMapObject = value; }
        }
        /// <summary>
        /// Read once in Initialize, where it decides whether OK is enabled.
        /// </summary>
        private bool _isEditable;
        public override bool IsEditable
        {
            get { return _isEditable; }
            set { _isEditable = value; }
        }
        /// <summary>
        /// Read once on Load; when false the guidance panel starts hidden.
        /// </summary>
        private bool _showGuidance;
        public override bool ShowGuidance
        {
            get { return _showGuidance; }
            set { _showGuidance = value; }
        }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        #endregion

        #region === Events

        /// <summary>
        /// Initialize must run first because PopulateData needs the tag data model and the resolved
        /// tag paths. The picklist button is shown only when the field's full tag path has a
        /// picklist.
        /// </summary>
        private void CommercialSpaceForm_Load(object sender, EventArgs e)
        {
            this.Initialize();
            this.PopulateHelperText();
            this.PopulateData();
            this.SetHelperTextVisibility();

            this.picklistButton.Visible = this.DataSource.HasPicklist(DialogUtilities.BuildFullTagDataPath(this.FormFieldLocation));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Ctrl+Enter calls this handler directly from OnKeyPress, so the check keeps a
            // read-only dialog from saving by keyboard.
            if (!this.okButton.Enabled)
            {
                return;
            }

            // On failure the error icon stays on the percent box and the dialog remains open with
            // nothing written.
            if (!this.ValidateData())
            {
                return;
            }

            this.SaveData();

            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Initialize()
        {
            _helperTextPanelWidth = this.guidancePanel.Width;
            this.okButton.Enabled = this.IsEditable;
            LoadTagDataModel();
        }

        /// <summary>
        /// Also re-run by the Yes handler right after the Yes/No tags are written, so the model and
        /// all four paths are rebuilt from the updated data.
        /// </summary>
        private void LoadTagDataModel()
        {
            _tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);

            _commercialSpaceYesTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "commercial_space_yes");
            _commercialSpaceNoTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "commercial_space_no");
            _commercialSpacePcntTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "gse_project_commercial_space_percent");
            _commentsTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "commercial_space_description");
        }

        private void PopulateHelperText()
        {
            this.helperTextWebBrowser.DocumentText = DialogHelperTextResource.CommercialSpace;
        }

        /// <summary>
        /// When guidance is shown nothing changes and the designer's visible panel and "Hide
        /// Guidance" text stay.
        /// </summary>
        private void SetHelperTextVisibility()
        {
            if (this.ShowGuidance)
            {
                return;
            }

            this.guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// The button is kept 8 pixels from the header's right edge; with a 399-wide header and a
        /// 108-wide button, Left = 399 - 108 - 8 = 283.
        /// </summary>
        private void AdjustHelperTextWindowSize()
        {
            if (this.guidancePanel.Visible)
            {
                this.buttonGuidance.Text = "Hide Guidance";
            }
            else
            {
                this.buttonGuidance.Text = "Show Guidance";
            }
            this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
        }

        private void PopulateData()
        {
            // Versions of UAD prior to 18.2.1 stored the commercialSpaceDescription in the wrong cell.
            if (this._commentsTagName.ToUpper().Contains(@"\UAD\"))
            {
                // The match ignores case because the path is upper-cased first. The blank is
                // written before the description is read below, so in this case the box starts
                // empty.
                this.DataSource.WriteTagData(this._commentsTagName, string.Empty);
            }

            _tagDataModel.ParsePdfView(this.FormFieldLocation.ComparableNumber, this.FctMapObject.Picklists);
            // Yes is checked only when the stored value is "X" in any case; a null counts as
            // empty, so a field with nothing stored shows No. Turning Yes on here raises its
            // CheckedChanged handler, which writes the Yes/No tags and reloads the model during
            // load.
            this.commercialSpaceYesRadioButton.Checked = (this.DataSource.ReadTagData(_commercialSpaceYesTagName) ?? string.Empty).ToUpper().Equals("X");
            this.commercialSpaceNoRadioButton.Checked = !this.commercialSpaceYesRadioButton.Checked;
            this.commercialSpaceDescriptionTextBox.Text = (this.DataSource.ReadTagData(_commentsTagName) ?? string.Empty);
            // Fills the percent from storage only for Yes; for No the box is emptied.
            this.PopulateDataBasedOnCommercialSpace();
        }

        /// <summary>
        /// The percent box is empty whenever No is chosen, so saving No writes an empty percent.
        /// </summary>
        private void SaveData()
        {
            SaveCommercialSpaceYesNo();
            this.DataSource.WriteTagData(_commercialSpacePcntTagName, this.commercialSpacePcntTextBox.Text);
            this.DataSource.WriteTagData(_commentsTagName, this.commercialSpaceDescriptionTextBox.Text);
            DialogUtilities.WriteWrapupData(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);
        }

        /// <summary>
        /// The chosen tag gets "X" and the other an empty string; this runs on every toggle as well
        /// as on OK.
        /// </summary>
        private void SaveCommercialSpaceYesNo()
        {
            DialogUtilities.WriteTagData(DataSource, _commercialSpaceYesTagName,
                 this.commercialSpaceYesRadioButton.Checked ? "X" : string.Empty);
            DialogUtilities.WriteTagData(DataSource, _commercialSpaceNoTagName,
                 this.commercialSpaceNoRadioButton.Checked ? "X" : string.Empty);
        }

        private bool ValidateData()
        {
            bool retval = true;
            // Checks are combined with &= so each one runs and sets its own error icon even after
            // another fails.
            retval &= this.ValidateCommercialPercent();

            return retval;
        }

        private bool ValidateCommercialPercent()
        {
            // A disabled box, which means No is chosen, always passes.
            if (!this.commercialSpacePcntTextBox.Enabled)
                return true;

            bool retval = true;

            int n = 0;
            // Text that does not parse as an int, including overflow such as "99999999999",
            // becomes -1 so the range check rejects it.
            if (!Int32.TryParse(this.commercialSpacePcntTextBox.Text, out n))
                n = -1;

            if (string.IsNullOrEmpty(this.commercialSpacePcntTextBox.Text))
            {
                this.errorProvider.SetError(this.commercialSpacePcntTextBox, "Percent is required and must be a numeric value up to 2 digits.");
                retval = false;
            }
            else if (!ValidationUtilities.IsValidPositiveInteger(this.commercialSpacePcntTextBox.Text))
            {
                this.errorProvider.SetError(this.commercialSpacePcntTextBox, "Percent is required and must be a numeric value up to 2 digits.");
                retval = false;
            }
            else if (n > 99 || n < 0)
            {
                this.errorProvider.SetError(this.commercialSpacePcntTextBox, "Percent is required and must be a numeric value up to 2 digits.");
                retval = false;
            }
            else
            {
                this.errorProvider.SetError(this.commercialSpacePcntTextBox, string.Empty);
            }

            return retval;
        }

        #endregion

        #region === Overridden Methods

        /// <summary>
        /// Receives keys before the focused control because the designer sets KeyPreview to true.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':         // Enter (UK's Return) key
                    // In the description box with the caret past the start, Enter is left
                    // unhandled so the multiline box gets its newline; at caret 0 it still moves
                    // to the next control.
                    if (this.commercialSpaceDescriptionTextBox.Focused && 0 < this.commercialSpaceDescriptionTextBox.SelectionStart)
                        return;

                    e.Handled = true;
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                    break;

                // Ctrl+Enter arrives as a line feed, not a carriage return.
                case '\n':         // Ctrl+Enter (Ctrl+Return) key
                    e.Handled = true;
                    this.okButton_Click(null, null);
                    break;

                default:
                    base.OnKeyPress(e);
                    break;
            }
        }

        #endregion

        #region === Event Handling and Event-Specific Methods

        private void CommercialSpaceForm_Layout(object sender, LayoutEventArgs e)
        {
            // Layout can fire before Load has built the model, so the check waits until it exists.
            if (null == _tagDataModel)
                return;

            if (!_messagesDisplayed && false == _tagDataModel.ParseSucceeded)
            {
                _messagesDisplayed = true;
            }
        }

        /// <summary>
        /// CheckedChanged fires when Yes becomes checked and when it becomes unchecked, so this
        /// handler also covers a click on No. The choice is written before the model is rebuilt so
        /// the rebuild sees it; enabling comes before repopulating so the percent box is already
        /// disabled when No empties it.
        /// </summary>
        private void commercialSpaceYesRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            SaveCommercialSpaceYesNo();
            LoadTagDataModel();

            SetEditableControls(this.commercialSpaceYesRadioButton.Checked);
            this.PopulateDataBasedOnCommercialSpace();
        }

        private void SetEditableControls(bool enabled)
        {
            this.commercialSpacePcntLabel.Enabled = enabled;
            this.commercialSpacePcntTextBox.Enabled = enabled;
        }

        private void PopulateDataBasedOnCommercialSpace()
        {
            // Changing the text raises TextChanged, which re-runs percent validation.
            this.commercialSpacePcntTextBox.Text = this.commercialSpaceYesRadioButton.Checked ? (this.DataSource.ReadTagData(_commercialSpacePcntTagName) ?? string.Empty).Trim() : string.Empty;
        }

        private void commercialSpacePcntTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateCommercialPercent();
        }

        /// <summary>
        /// Inserts the description of a picked item into the description box at the caret. With the
        /// caret at 0 all text is selected first so the pick replaces it, and a cancel removes that
        /// selection again.
        /// </summary>
        private void picklistButton_Click(object sender, EventArgs e)
        {
            string tagName = DialogUtilities.BuildFullTagDataPath(this.FormFieldLocation);
            TextBox input = this.commercialSpaceDescriptionTextBox;

            try
            {
                if (this.DataSource.HasPicklist(tagName))
                {
                    string picklist = this.DataSource.GetPicklistItems(tagName);
                    if (0 < picklist.Length)
                    {
                        if (0 == input.SelectionStart)
                        {
                            input.SelectAll();
                        }

                        var selectionDialog = new PicklistSelectionForm();
                        selectionDialog.Items = picklist;

                        if (DialogResult.OK != selectionDialog.ShowDialog())
                        {
                            if (0 == input.SelectionStart)
                                input.SelectionLength = 0;
                            return;
                        }

                        string selectedItem = selectionDialog.SelectedItem;
                        if (0 == selectedItem.Length)
                            return;

                        // The lookup key is the text after the first '-', trimmed: an item "R -
                        // Retail" gives "Retail"; an item with no '-' is used whole.
                        int n = selectedItem.IndexOf('-');

                        if (-1 < n)
                            selectedItem = selectedItem.Substring(n + 1).Trim();

                        if (0 == selectedItem.Length)
                            return;

                        string s = this.DataSource.GetPicklistItemDescription(tagName, selectedItem).Trim();
                        if (0 == s.Length)
                            return;

                        string t = input.Text;
                        n = input.SelectionStart;

                        if (0 < input.SelectionLength)
                        {
                            // Any selected text is cut before the insert; the caret saved above is
                            // where the selection started.
                            t = t.Substring(0, input.SelectionStart) + t.Substring(input.SelectionStart + input.SelectionLength);
                        }

                        // Any caret at 0 discards all existing text.
                        if (0 == n)
                        {
                            t = s;
                        }
                        else
                        {
                            // Example: text "abc def", caret 4, description "Retail" gives "abc
                            // Retaildef" with the caret then at 4 + 6 = 10.
                            t = t.Insert(n, s);
                        }

                        input.Text = t;
                        input.SelectionStart = n + s.Length;
                    }
                }
            }
            finally
            {
                // Focus returns to the description box on every exit, including early returns and
                // exceptions.
                input.Focus();
            }
        }

        private void commercialSpaceDescriptionTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // ModifierKeys must equal Control alone, so Ctrl+Shift+Down does not open the
            // picklist.
            if (Keys.Control == ModifierKeys && e.KeyCode == Keys.Down)
            {
                if (this.picklistButton.Visible)
                {
                    this.picklistButton_Click(sender, null);
                    e.Handled = true;
                }
            }
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            this.SetButtonLocations();
        }

        /// <summary>
        /// OK sits 8 pixels from the right edge and Cancel 8 pixels left of OK: with a 744-wide
        /// panel and 77-wide buttons, OK.Left = 659 and Cancel.Left = 574.
        /// </summary>
        private void SetButtonLocations()
        {
            this.okButton.Left = this.controlButtonsPanel.Width - this.okButton.Width - 8;
            this.cancelButton.Left = this.okButton.Left - this.cancelButton.Width - 8;
        }

        /// <summary>
        /// Runs after Load, so validating here shows the error icon at once when Yes is stored with
        /// a missing or out-of-range percent.
        /// </summary>
        private void CommercialSpaceForm_Shown(object sender, EventArgs e)
        {
            SetEditableControls(this.commercialSpaceYesRadioButton.Checked);
            this.SetCommentsTextBoxSize();
            this.SetButtonLocations();
            this.ValidateData();
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            this.SetCommentsTextBoxSize();
        }

        /// <summary>
        /// The box fills the panel below the input rows with a 5-pixel left, 16-pixel right and
        /// 4-pixel bottom margin: a 399 by 254 panel with Top 130 gives width 378 and height 120.
        /// </summary>
        private void SetCommentsTextBoxSize()
        {
            this.commercialSpaceDescriptionTextBox.Left = 5;

            this.commercialSpaceDescriptionTextBox.Width = this.panel1.Width - this.commercialSpaceDescriptionTextBox.Left - 16;
            this.commercialSpaceDescriptionTextBox.Height = this.panel1.Height - this.commercialSpaceDescriptionTextBox.Top - 4;
        }

        /// <summary>
        /// The helper panel keeps its left and top offsets and stretches to the guidance panel's
        /// right and bottom edges.
        /// </summary>
        private void guidancePanel_SizeChanged(object sender, EventArgs e)
        {
            this.helperTextPanel.Width = this.guidancePanel.Width - this.helperTextPanel.Left;
            this.helperTextPanel.Height = this.guidancePanel.Height - this.helperTextPanel.Top;
        }

        /// <summary>
        /// The guidance panel is docked Right and panel1 Fill, so hiding guidance lets the input
        /// area take the freed width.
        /// </summary>
        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            this.guidancePanel.Visible = !this.guidancePanel.Visible;
            this.AdjustHelperTextWindowSize();
        }
        /// <summary>
        /// With the caret at 0, a picklist pick replaces the whole text unless the caret is moved
        /// first.
        /// </summary>
        private void commercialSpaceDescriptionTextBox_Enter(object sender, EventArgs e)
        {
            // At the time the user clicks in this control, set the field to be read with HOME
            // selected.
            this.commercialSpaceDescriptionTextBox.SelectionStart = 0;
            this.commercialSpaceDescriptionTextBox.SelectionLength = 0;
        }

        #endregion
    }
}
