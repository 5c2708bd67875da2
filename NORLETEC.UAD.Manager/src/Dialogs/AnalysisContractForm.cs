/*
 * Runs a WinForms dialog that edits two tag values in a report data source: a sale type picked in
 * a combo box and a free-text contract analysis comment. On load, Initialize resolves the tag
 * paths through a tag data model and reads an assignment-type-purchase flag. That flag enables the
 * combo box, makes both fields required and decides whether a sale type is saved. PopulateData
 * then fills the controls from the data source. OK runs ValidateData and then SaveData, which
 * writes both tags followed by wrap-up data. Validation also reruns on every edit and when the
 * form is shown, and resize handlers keep the buttons, text box and guidance panel placed.
 */
using System;
using System.Windows.Forms;
using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    internal class AnalysisContractForm : UADDialogForm
    {
        #region Instance Members

        /// <summary>
        /// Set by the Layout handler the first time the tag model reports a failed parse, so that
        /// branch runs at most once per form.
        /// </summary>
        private bool _messagesDisplayed;
        /// <summary>
        /// Null until Initialize runs in the Load handler; the Layout handler checks for this
        /// because layout can fire earlier.
        /// </summary>
        private ITagDataModel _tagDataModel;
        /// <summary>
        /// These three tag paths are resolved once in Initialize and are then reused for reading,
        /// validating and saving.
        /// </summary>
        private string _saleTypeTagName;
        private string _salesContractReviewCommentTagName;
        private string _assignmentTypePurchaseTagName;

        #endregion Instance Members

        public AnalysisContractForm()
        {
            InitializeComponent();
        }

        #region Control Events

        /// <summary>
        /// Also called directly with null arguments from the key handlers, so the Enabled check is
        /// what stops a read-only dialog from saving through keyboard shortcuts.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!okButton.Enabled) return;
            if (!ValidateData()) return;

            SaveData();

            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion Control Events

        #region Form Events

        /// <summary>
        /// Initialize must run first, because PopulateData and PopulateHelperText read the tag
        /// model and tag names it sets.
        /// </summary>
        private void AnalysisContractForm_Load(object sender, EventArgs e)
        {
            Initialize();
            PopulateData();
            PopulateHelperText();
            SetHelperTextVisibility();
            // The picklist button appears only when the data source reports a picklist for this
            // field's full tag path.
            picklistButton.Visible = DataSource.HasPicklist(DialogUtilities.BuildFullTagDataPath(FormFieldLocation));
            saleTypeComboBox.Focus();
        }

        #endregion Form Events

        #region Methods

        // Populate the UI from the selected datasource
        private void PopulateData()
        {
            // The ToUpper makes the match case-insensitive; when the path contains \UAD\, the
            // stored comment is blanked before it is read below, so the text box opens empty.
            if (_salesContractReviewCommentTagName.ToUpper().Contains("\\UAD\\"))
            {
                DataSource.WriteTagData(_salesContractReviewCommentTagName, string.Empty);
            }
            
            // The parse sets ParseSucceeded, which picks the tag read next: the resolved sale type
            // path on success, otherwise the model's current path for this comparable.
            _tagDataModel.ParsePdfView(FormFieldLocation.ComparableNumber, FctMapObject.Picklists);

            DialogUtilities.SetDropdownSelectedItem(saleTypeComboBox,
                DataSource.ReadTagData(_tagDataModel.ParseSucceeded == true
                    ? _saleTypeTagName
                    : _tagDataModel.CurrentTagPath(FormFieldLocation.ComparableNumber)) ?? string.Empty, true);

            var comment = DataSource.ReadTagData(_salesContractReviewCommentTagName) ?? string.Empty;
            // CRLF is collapsed to LF first so the next step cannot turn an existing CRLF into CR
            // CR LF; for example "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
            comment = comment.Replace("\r\n", "\n"); // make it DOS friendly for display
            comment = comment.Replace("\n", "\r\n"); // make it DOS friendly for display
            analysisResultTextBox.Text = comment;
        }

        // Validates the data before saving to the datasource
        private bool ValidateData()
        {
            // The &= operator is used instead of && so both validators always run and each
            // control's error icon is set or cleared on every pass.
            var valid = true;
            valid &= ValidateSaleType();
            valid &= ValidateAnalysisResult();
            return valid;
        }

        private bool ValidateSaleType()
        {
            // Sale type is required only when the purchase flag is set; in every other case any
            // earlier error on the combo box is cleared.
            if (AssignmentTypePurchase && string.IsNullOrEmpty(saleTypeComboBox.Text))
            {
                errorProvider.SetError(saleTypeComboBox, "Assignment Type is Purchase.  Sale Type must be supplied");
                return false;
            }
            errorProvider.SetError(saleTypeComboBox, string.Empty);
            return true;
        }

        private bool ValidateAnalysisResult()
        {
            if (AssignmentTypePurchase && string.IsNullOrEmpty(analysisResultTextBox.Text))
            {
                errorProvider.SetError(analysisResultTextBox,
                    "Assignment Type is Purchase.  Analysis results must be supplied");
                return false;
            }
            errorProvider.SetError(analysisResultTextBox, string.Empty);
            return true;
        }

        // Save user input to the datasource
        private void SaveData()
        {
            // When the assignment is not a purchase, an empty string is written, which clears any
            // stored sale type; the combo box is disabled in that case anyway.
            var saleType = AssignmentTypePurchase ? DialogUtilities.GetDropdownSelectedValue(saleTypeComboBox) : string.Empty;

            DataSource.WriteTagData(_saleTypeTagName, saleType);

            var comment = analysisResultTextBox.Text;
            // Stored with LF line ends only; PopulateData turns them back into CRLF for display.
            comment = comment.Replace("\r\n", "\n"); // make it UNIX friendly for storage
            DataSource.WriteTagData(_salesContractReviewCommentTagName, comment);

            DialogUtilities.WriteWrapupData(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
        }

        // Do common dialog initialization, e.g. set up the DataSource
        private void Initialize()
        {
            // When not editable, OK stays disabled, and okButton_Click refuses to save for the
            // Enter shortcuts as well.
            okButton.Enabled = IsEditable;

            // Additional keypress handling for combobox
            saleTypeComboBox.KeyDown += ComboBoxKeyDown;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
            _saleTypeTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, @"gse_sale_type");
            _salesContractReviewCommentTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, @"sales_contract_review_comment");
            _assignmentTypePurchaseTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, @"assignment_type_purchase_x");
            // True only when the tag reads "X" in either case; a null, empty or any other value
            // gives false.
            AssignmentTypePurchase = (DataSource.ReadTagData(_assignmentTypePurchaseTagName) ?? string.Empty).ToUpper().Equals("X");

            saleTypePanel.Visible = true;
            // Inserting empty element in the List
            saleTypeComboBox.Items.Insert(0, new DialogListItem() { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_saleTypeTagName), saleTypeComboBox);
            // Enabled only for purchases, matching SaveData, which ignores the selection
            // otherwise.
            saleTypeComboBox.Enabled = AssignmentTypePurchase;
        }

        // Refreshes the help text window contents
        private void PopulateHelperText()
        {
            // The text chosen depends only on whether the sale type tag path resolved to a null or
            // empty string.
            helperTextWebBrowser.DocumentText =
                string.IsNullOrEmpty(_saleTypeTagName)
                ? DialogHelperTextResource.AnalysisContractDidNot
                : DialogHelperTextResource.AnalysisContractDid;
        }

        // Shows or hides the guidance area, and changes window size if needed
        private void SetHelperTextVisibility()
        {
            // When guidance is to be shown, the designer state is kept: the panel is visible and
            // the button reads "Hide Guidance".
            if (ShowGuidance) return;

            guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        private void AdjustHelperTextWindowSize()
        {
            if (guidancePanel.Visible)
            {
                buttonGuidance.Text = @"Hide Guidance";
            }
            else
            {
                buttonGuidance.Text = @"Show Guidance";
            }
            // Right-aligns the button with an 8 px margin; with the designer sizes, 399 - 108 - 8
            // = 283.
            buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
        }

        #endregion Methods

        private void saleTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    // KeyPreview sends keys here first; Enter inside the multiline comment with
                    // the caret past position 0 is passed on so the text box inserts a newline,
                    // and in every other case Enter is turned into Tab.
                    if (analysisResultTextBox.Focused && 0 < analysisResultTextBox.SelectionStart)
                        return;

                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                    break;
                // A linefeed character, as Ctrl+Enter produces, submits the dialog through the
                // same path as the OK button.
                case '\n':
                    e.Handled = true;
                    okButton_Click(null, null);
                    break;
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }

        private void AnalysisContractForm_Layout(object sender, LayoutEventArgs e)
        {
            if (null == _tagDataModel) return; // Layout events can occur before Form_Load

            if (!_messagesDisplayed && (_tagDataModel.ParseSucceeded == false))
            {
                _messagesDisplayed = true;
            }
        }

        private void saleTypeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change so that typed text is matched against the combo box items.
            DialogUtilities.SelectItemInComboBox(sender as ComboBox);
        }

        /// <summary>
        /// Set once in Initialize; it gates enabling, validation and saving.
        /// </summary>
        private bool AssignmentTypePurchase { get; set; }

        private void analysisResultTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
        }

        private void picklistButton_Click(object sender, EventArgs e)
        {
            var tagPath = DialogUtilities.BuildFullTagDataPath(FormFieldLocation);
            var textBox = analysisResultTextBox;

            try
            {
                if (DataSource.HasPicklist(tagPath))
                {
                    var itemsList = DataSource.GetPicklistItems(tagPath);

                    if (0 < itemsList.Length)
                    {
                        // A caret at 0 means a full replacement, so all text is selected and the
                        // later removal step deletes it.
                        if (0 == textBox.SelectionStart) // Nothing has been selected yet, so presume a full replacement
                        {
                            textBox.SelectAll(); // Always select all first so that a .HideSelection of false spares the blue-highlight after focus change
                        }
                        var dialog = new PicklistSelectionForm();
                        dialog.Items = itemsList;

                        if (System.Windows.Forms.DialogResult.OK != dialog.ShowDialog())
                        {
                            // After a cancel, the select-all is undone only in the case that
                            // created it.
                            if (0 == textBox.SelectionStart) textBox.SelectionLength = 0; // Return to the single point of focus
                            return;
                        }
                        var selValue = dialog.SelectedItem;

                        if (0 == selValue.Length)
                            return;

                        // Only the part after the first '-' is kept as the lookup key, so an item
                        // "A - B" gives the key "B"; text with no '-' is used whole.
                        var idx = selValue.IndexOf('-');

                        if (-1 < idx)
                            selValue = selValue.Substring(idx + 1).Trim();

                        if (0 == selValue.Length)
                            return;

                        // The key is turned into its description, and an empty description leaves
                        // the text unchanged.
                        var descr = DataSource.GetPicklistItemDescription(tagPath, selValue).Trim();

                        if (0 == descr.Length)
                            return;

                        var txt = textBox.Text;

                        idx = textBox.SelectionStart;

                        // Any selected text is removed first, and the description then goes in at
                        // the selection start.
                        if (0 < textBox.SelectionLength)
                        {
                            txt = txt.Substring(0, textBox.SelectionStart) + txt.Substring(textBox.SelectionStart + textBox.SelectionLength);
                        }

                        // At position 0 the text is replaced outright; for example "abc def" with
                        // the caret at 4 and description "XY" becomes "abc XYdef" with the caret
                        // at 6.
                        if (0 == idx)
                        {
                            txt = descr;
                        }
                        else
                        {
                            txt = txt.Insert(idx, descr);
                        }

                        textBox.Text = txt;
                        textBox.SelectionStart = idx + descr.Length;
                    }
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so focus always goes back to
                // the comment box.
                textBox.Focus();
            }
        }

        private void analysisResultTextBox_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        private void SetButtonLocations()
        {
            // Right-aligns OK and places Cancel to its left with 8 px gaps; at width 744 this
            // gives 744 - 77 - 8 = 659 and 659 - 77 - 8 = 574.
            okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - cancelButton.Width - 8;
        }

        private void AnalysisContractForm_Shown(object sender, EventArgs e)
        {
            // Sizes are settled by the time the form is shown, and validating here displays any
            // missing-field icons straight away.
            SetCommentsTextBoxSize();
            SetButtonLocations();
            ValidateData();
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            SetCommentsTextBoxSize();
        }

        private void SetCommentsTextBoxSize()
        {
            // Stretches the comment box to fill panel1, leaving a 16 px right margin and a 4 px
            // bottom margin.
            analysisResultTextBox.Width = panel1.Width- analysisResultTextBox.Left - 16;
            analysisResultTextBox.Height = panel1.Height - analysisResultTextBox.Top - 4;
        }

        private void guidancePanel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the helper panel filling the guidance panel from its designer offset.
            helperTextPanel.Width = guidancePanel.Width - helperTextPanel.Left;
            helperTextPanel.Height = guidancePanel.Height - helperTextPanel.Top;
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            guidancePanel.Visible = !guidancePanel.Visible;
            AdjustHelperTextWindowSize();
        }

        private void analysisResultTextBox_Enter(object sender, EventArgs e)
        {

            // Putting the caret at 0 on entry means the next picklist pick replaces the whole
            // comment, because picklistButton_Click checks for SelectionStart 0.
            analysisResultTextBox.SelectionStart = 0;
            analysisResultTextBox.SelectionLength = 0; // This trick makes .HideSelection of the control work
        }

        // Additional key press handling for pick lists        
        private void saleTypeComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter submits and plain Enter moves to the next control; other keys are left
            // alone.
            if (e.KeyCode == Keys.Enter)
            {
                if (e.Control)
                {
                    okButton_Click(null, null);
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }

        #region Properties

        /// <summary>
        /// These must be set before the form loads, since the Load handler and Initialize read all
        /// of them.
        /// </summary>
        public override IReportDataSource DataSource { get; set; }

        public override IFormFieldLocation FormFieldLocation { get; set; }
        
        public override FctMap FctMapObject { get; set; }

        public override bool IsEditable { get; set; }

        public override bool ShowGuidance { get; set; }

        /// <summary>
        /// Reports the designer width of the guidance panel, 345 px, whether or not the panel is
        /// visible.
        /// </summary>
        public override int GuidanceAreaWidth
        {
            get
            {
                return guidancePanel.Width;
            }
        }

        #endregion Properties

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container before the base form cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. KeyPreview is turned on here so that OnKeyPress sees keystrokes
        /// before the focused control does, and CancelButton maps Esc to the Cancel button.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnalysisContractForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.analysisResultTextBox = new System.Windows.Forms.TextBox();
            this.saleTypePanel = new System.Windows.Forms.Panel();
            this.picklistButton = new System.Windows.Forms.Button();
            this.analysisResultLabel = new System.Windows.Forms.Label();
            this.saleTypeComboBox = new System.Windows.Forms.ComboBox();
            this.saleTypeLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.panelDivider = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.controlButtonsPanel = new System.Windows.Forms.Panel();
            this.panelDividerButtons = new System.Windows.Forms.Panel();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            this.okButton = new LannoTro.NORLETECOneButton();
            this.guidancePanel = new System.Windows.Forms.Panel();
            this.helperTextPanel = new System.Windows.Forms.Panel();
            this.helperTextWebBrowser = new System.Windows.Forms.WebBrowser();
            this.panelDividerGuidance = new System.Windows.Forms.Panel();
            this.guidanceTitleBar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.saleTypePanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.controlButtonsPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.helperTextPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.analysisResultTextBox);
            this.panel1.Controls.Add(this.saleTypePanel);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 254);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // analysisResultTextBox
            // 
            this.analysisResultTextBox.AcceptsReturn = true;
            this.analysisResultTextBox.BackColor = System.Drawing.Color.White;
            this.analysisResultTextBox.ForeColor = System.Drawing.Color.Black;
            this.analysisResultTextBox.Location = new System.Drawing.Point(5, 100);
            this.analysisResultTextBox.Multiline = true;
            this.analysisResultTextBox.Name = "analysisResultTextBox";
            this.analysisResultTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.analysisResultTextBox.Size = new System.Drawing.Size(387, 153);
            this.analysisResultTextBox.TabIndex = 7;
            this.analysisResultTextBox.TextChanged += new System.EventHandler(this.analysisResultTextBox_TextChanged);
            this.analysisResultTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.analysisResultTextBox_KeyDown);
            this.analysisResultTextBox.Enter += new System.EventHandler(this.analysisResultTextBox_Enter);
            // 
            // saleTypePanel
            // 
            this.saleTypePanel.Controls.Add(this.picklistButton);
            this.saleTypePanel.Controls.Add(this.analysisResultLabel);
            this.saleTypePanel.Controls.Add(this.saleTypeComboBox);
            this.saleTypePanel.Controls.Add(this.saleTypeLabel);
            this.saleTypePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.saleTypePanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.saleTypePanel.Location = new System.Drawing.Point(0, 40);
            this.saleTypePanel.Name = "saleTypePanel";
            this.saleTypePanel.Size = new System.Drawing.Size(399, 61);
            this.saleTypePanel.TabIndex = 2;
            // 
            // picklistButton
            // 
            this.picklistButton.BackColor = System.Drawing.SystemColors.Window;
            this.picklistButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picklistButton.BackgroundImage")));
            this.picklistButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picklistButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picklistButton.ForeColor = System.Drawing.SystemColors.Window;
            this.picklistButton.Location = new System.Drawing.Point(102, 41);
            this.picklistButton.Name = "picklistButton";
            this.picklistButton.Size = new System.Drawing.Size(16, 16);
            this.picklistButton.TabIndex = 65;
            this.picklistButton.TabStop = false;
            this.picklistButton.UseVisualStyleBackColor = false;
            this.picklistButton.Click += new System.EventHandler(this.picklistButton_Click);
            // 
            // analysisResultLabel
            // 
            this.analysisResultLabel.AutoSize = true;
            this.analysisResultLabel.Location = new System.Drawing.Point(5, 41);
            this.analysisResultLabel.Name = "analysisResultLabel";
            this.analysisResultLabel.Size = new System.Drawing.Size(98, 16);
            this.analysisResultLabel.TabIndex = 5;
            this.analysisResultLabel.Text = "Analysis Result:";
            // 
            // saleTypeComboBox
            // 
            this.saleTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.saleTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.saleTypeComboBox.BackColor = System.Drawing.Color.White;
            this.saleTypeComboBox.ForeColor = System.Drawing.Color.Black;
            this.saleTypeComboBox.Location = new System.Drawing.Point(82, 9);
            this.saleTypeComboBox.Name = "saleTypeComboBox";
            this.saleTypeComboBox.Size = new System.Drawing.Size(150, 24);
            this.saleTypeComboBox.TabIndex = 4;
            this.saleTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.saleTypeComboBox_SelectedIndexChanged);
            this.saleTypeComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saleTypeComboBox_KeyDown);
            this.saleTypeComboBox.TextChanged += new System.EventHandler(this.saleTypeComboBox_TextChanged);
            // 
            // saleTypeLabel
            // 
            this.saleTypeLabel.AutoSize = true;
            this.saleTypeLabel.Location = new System.Drawing.Point(5, 13);
            this.saleTypeLabel.Name = "saleTypeLabel";
            this.saleTypeLabel.Size = new System.Drawing.Size(70, 16);
            this.saleTypeLabel.TabIndex = 3;
            this.saleTypeLabel.Text = "Sale Type:";
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(399, 40);
            this.headerPanel.TabIndex = 28;
            // 
            // buttonGuidance
            // 
            this.buttonGuidance.BackColor = System.Drawing.Color.White;
            this.buttonGuidance.CornerRadius = 6;
            this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
            this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.buttonGuidance.ForeColor = System.Drawing.Color.Black;
            this.buttonGuidance.Location = new System.Drawing.Point(283, 6);
            this.buttonGuidance.Name = "buttonGuidance";
            this.buttonGuidance.Size = new System.Drawing.Size(108, 24);
            this.buttonGuidance.TabIndex = 20;
            this.buttonGuidance.TabStop = false;
            this.buttonGuidance.Text = "Hide Guidance";
            this.buttonGuidance.UseVisualStyleBackColor = false;
            this.buttonGuidance.Click += new System.EventHandler(this.buttonGuidance_Click);
            // 
            // panelDivider
            // 
            this.panelDivider.BackColor = System.Drawing.Color.Gray;
            this.panelDivider.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDivider.ForeColor = System.Drawing.Color.Gray;
            this.panelDivider.Location = new System.Drawing.Point(0, 39);
            this.panelDivider.Name = "panelDivider";
            this.panelDivider.Size = new System.Drawing.Size(399, 1);
            this.panelDivider.TabIndex = 18;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(172, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Analysis of Contract";
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 254);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(744, 48);
            this.controlButtonsPanel.TabIndex = 8;
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // panelDividerButtons
            // 
            this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDividerButtons.ForeColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Location = new System.Drawing.Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new System.Drawing.Size(744, 1);
            this.panelDividerButtons.TabIndex = 15;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.White;
            this.cancelButton.CornerRadius = 6;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(574, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 34);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(255, 121, 0);
            this.okButton.CornerRadius = 6;
            this.okButton.EdgeColor = System.Drawing.Color.FromArgb(238, 92, 5);
            this.okButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Location = new System.Drawing.Point(659, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 34);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // guidancePanel
            // 
            this.guidancePanel.Controls.Add(this.helperTextPanel);
            this.guidancePanel.Controls.Add(this.panelDividerGuidance);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.guidancePanel.Location = new System.Drawing.Point(399, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new System.Drawing.Size(345, 254);
            this.guidancePanel.TabIndex = 22;
            this.guidancePanel.SizeChanged += new System.EventHandler(this.guidancePanel_SizeChanged);
            // 
            // helperTextPanel
            // 
            this.helperTextPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
            this.helperTextPanel.Location = new System.Drawing.Point(13, 43);
            this.helperTextPanel.Name = "helperTextPanel";
            this.helperTextPanel.Size = new System.Drawing.Size(330, 211);
            this.helperTextPanel.TabIndex = 15;
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new System.Drawing.Size(330, 211);
            this.helperTextWebBrowser.TabIndex = 0;
            this.helperTextWebBrowser.TabStop = false;
            // 
            // panelDividerGuidance
            // 
            this.panelDividerGuidance.BackColor = System.Drawing.Color.Gray;
            this.panelDividerGuidance.ForeColor = System.Drawing.Color.Gray;
            this.panelDividerGuidance.Location = new System.Drawing.Point(9, 39);
            this.panelDividerGuidance.Name = "panelDividerGuidance";
            this.panelDividerGuidance.Size = new System.Drawing.Size(326, 1);
            this.panelDividerGuidance.TabIndex = 14;
            // 
            // guidanceTitleBar
            // 
            this.guidanceTitleBar.AutoSize = true;
            this.guidanceTitleBar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.guidanceTitleBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.guidanceTitleBar.Location = new System.Drawing.Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Size = new System.Drawing.Size(112, 19);
            this.guidanceTitleBar.TabIndex = 13;
            this.guidanceTitleBar.Text = "UAD Guidance";
            // 
            // AnalysisContractForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(744, 302);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(752, 328);
            this.Name = "AnalysisContractForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.AnalysisContractForm_Load);
            this.Shown += new System.EventHandler(this.AnalysisContractForm_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.AnalysisContractForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.saleTypePanel.ResumeLayout(false);
            this.saleTypePanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel controlButtonsPanel;
        private System.Windows.Forms.Panel panelDividerButtons;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private System.Windows.Forms.Panel guidancePanel;
        private System.Windows.Forms.Panel helperTextPanel;
        private System.Windows.Forms.WebBrowser helperTextWebBrowser;
        private System.Windows.Forms.Panel panelDividerGuidance;
        private System.Windows.Forms.Label guidanceTitleBar;
        private System.Windows.Forms.Panel saleTypePanel;
        private System.Windows.Forms.Button picklistButton;
        private System.Windows.Forms.Label analysisResultLabel;
        private System.Windows.Forms.ComboBox saleTypeComboBox;
        private System.Windows.Forms.Label saleTypeLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel panelDivider;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.TextBox analysisResultTextBox;
        private LannoTro.NORLETECOneButton buttonGuidance;

        #endregion
    }
}
