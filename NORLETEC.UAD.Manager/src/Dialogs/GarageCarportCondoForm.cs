/*
 * A dialog that lets the user view and edit a record's garage and carport car-storage data, which
 * is stored as tag values in the report data source. On Load it resolves the tag paths by name and
 * reads the stored values into a None checkbox, three car-count boxes (garage, covered, open) and
 * a description. OK validates the inputs, writes every type, count and description tag, and then
 * writes wrap-up data. Cancel closes without writing anything. The tag path fields stay null until
 * Initialize runs, so PopulateData and SaveData depend on Load having run first. The guidance
 * panel shows helper HTML, and the form grows or shrinks by that panel's width when the panel is
 * shown or hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.Framework.Tags;
using NORLETEC.Framework;

namespace NORLETEC.UAD.Manager.Dialogs
{
    internal class GarageCarportCondoForm : UADDialogForm
    {
        /// <summary>
        /// Set to true the first time Layout sees a failed parse, so that check does its work at
        /// most once.
        /// </summary>
        private bool _messagesDisplayed = false;
        /// <summary>
        /// Captured in Initialize while the guidance panel still has its designed width. It is the
        /// fixed amount added to or removed from the form width on each toggle, so hiding and then
        /// showing the panel returns the form to the same size.
        /// </summary>
        private int _helperTextPanelWidth = 0;

        // Tag data model items
        private ITagDataModel _tagDataModel;
        /// <summary>
        /// Resolved by name in Initialize. When saving, slot 1 always holds Garage, slot 2 Covered
        /// and slot 3 Open. When reading, any type may appear in any slot.
        /// </summary>
        private string _noneTagPath = null;
        private string _cars1TagPath = null;
        private string _cars2TagPath = null;
        private string _cars3TagPath = null;
        private string _type1TagPath = null;
        private string _type2TagPath = null;
        private string _type3TagPath = null;
        private string _descriptionTagPath = null;

        // Controls
        private System.ComponentModel.IContainer components = null;
        private ErrorProvider errorProvider;
        private Panel panel1;
        private Panel headerPanel;
        private Panel panelDivider;
        private Label headerLabel;
        private Panel panel2;
        private CheckBox NoneCheckBox;
        private TextBox openTextBox;
        private Label openLabel;
        private TextBox coveredTextBox;
        private Label coveredLabel;
        private TextBox descriptionTextBox;
        private Label descLabel;
        private TextBox garageTextBox;
        private Label garageLabel;
        private Label siteAreaConversionNoticeLabel;
        private Panel controlButtonsPanel;
        private Panel panelDividerButtons;
        private Panel guidancePanel;
        private Panel helperTextPanel;
        private WebBrowser helperTextWebBrowser;
        private Panel panelDividerGuidance;
        private Label guidanceTitleBar;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private LannoTro.NORLETECOneButton buttonGuidance;

        public GarageCarportCondoForm()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// The caller is expected to set these before the form loads, because Initialize reads them
        /// during Load.
        /// </summary>
        public override IReportDataSource DataSource { get; set; }
        public override IFormFieldLocation FormFieldLocation { get; set; }
        public override FctMap FctMapObject { get; set; }
        public override bool IsEditable { get; set; }
        public override bool ShowGuidance { get; set; }
        /// <summary>
        /// Reads the panel's current width, which includes any layout changes made since design
        /// time.
        /// </summary>
        public override int GuidanceAreaWidth { get { return this.guidancePanel.Width; } }

        #endregion

        #region Control Event Handlers

        // Load
        private void GarageCarportCondoForm_Load(object sender, EventArgs e)
        {
            // The order matters. Initialize fills the tag paths that PopulateData reads, and
            // SetHelperTextVisibility may shrink the form by the width that Initialize captured.
            Initialize();
            PopulateHelperText();
            PopulateData();
            SetHelperTextVisibility();
        }

        // OK button
        private void okButton_Click(object sender, EventArgs e)
        {
            // This check is needed because Ctrl-Enter calls this handler directly and skips the
            // button's own disabled state. A form that is not editable therefore never saves.
            if (!this.okButton.Enabled) {
                return;
            }

            // When validation fails, the error icons stay on screen, the dialog stays open and no
            // tags are written.
            if (!ValidateData()) {
                return;
            }

            SaveData();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // Cancel button
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // Guidance button
        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            // The panel is toggled first because AdjustHelperTextWindowSize decides between
            // growing and shrinking from the new Visible value.
            this.guidancePanel.Visible = !this.guidancePanel.Visible;
            AdjustHelperTextWindowSize();
        }

        #endregion

        #region Control Events

        // Layout
        private void GarageCarportCondoForm_Layout(object sender, LayoutEventArgs e)
        {
            // Layout can fire during InitializeComponent, before Load has set the model.
            if (null == _tagDataModel) {
                return;
            }

            // Note once that following the tags from the FctCode object or scraping the unparsed tag data did not succeed
            if (!_messagesDisplayed && _tagDataModel.ParseSucceeded == false) {
                _messagesDisplayed = true;
            }
        }

        // Changed the "None" checkbox
        private void NoneCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Only the count labels and boxes are disabled, so the description stays editable. Any
            // text left in a disabled box is ignored by ValidateData, and SaveData clears those
            // tags anyway.
            this.garageLabel.Enabled = !this.NoneCheckBox.Checked;
            this.coveredLabel.Enabled = !this.NoneCheckBox.Checked;
            this.openLabel.Enabled = !this.NoneCheckBox.Checked;
            this.garageTextBox.Enabled = !this.NoneCheckBox.Checked;
            this.coveredTextBox.Enabled = !this.NoneCheckBox.Checked;
            this.openTextBox.Enabled = !this.NoneCheckBox.Checked;
        }

        // Key pressed
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar) {
                // KeyPreview is enabled, so the form sees keys before the focused control does.
                // Enter moves focus to the next control like Tab, while Ctrl-Enter arrives as a
                // line-feed character and submits the form.
                case '\r': e.Handled = true; SendKeys.Send("{TAB}"); break;     // Enter key
                case '\n': e.Handled = true; okButton_Click(null, null); break; // Ctrl-Enter key
                default: base.OnKeyPress(e); break;
            }
        }

        // Run data validation when any carsTextBox loses focus
        private void carsTextBox_Leave(object sender, EventArgs e)
        {
            // The result is discarded. This call only refreshes the error icons as the user leaves
            // a box.
            ValidateData();
        }

        // reposition buttons when the resize event occurs
        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        { SetButtonLocations(); }

        // Set buttons to the correct position on the form
        private void SetButtonLocations()
        {
            // Right-aligns OK 8 px from the panel edge and puts Cancel 8 px to its left. For
            // example, with a panel 746 wide and buttons 77 wide, OK.Left is 661 and Cancel.Left
            // is 576.
            this.okButton.Left = this.controlButtonsPanel.Width - this.okButton.Width - 8;
            this.cancelButton.Left = this.okButton.Left - this.cancelButton.Width - 8;
        }

        // Shown
        private void GarageCarportCondoForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            // Flags problems in freshly loaded data straight away, such as a stored description
            // that has no car counts.
            ValidateData();
        }

        #endregion

        #region Populate Data

        // Setup
        private void Initialize()
        {
            // confirm appropriate save button state
            this.okButton.Enabled = IsEditable;
            // Must be read before SetHelperTextVisibility can hide the panel.
            _helperTextPanelWidth = this.guidancePanel.Width;
            _tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);
            _noneTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_none");

            _cars1TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_cars_1");
            _cars2TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_cars_2");
            _cars3TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_cars_3");

            _type1TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_type_1");
            _type2TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_type_2");
            _type3TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_type_3");

            _descriptionTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "garage_description");
        }

        /// <summary>
        /// Populate all inputs with data retrieved from data source.
        /// </summary>
        private void PopulateData()
        {
            // Update our tag data model with any data we can find that has already been parsed into FctTag* objects from the FctCode object or scraping the unparsed tag data
            DialogUtilities.ProcessUnparsedTagDataModel(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);
            // Populate the UI inputs with the data
            string none = (this.DataSource.ReadTagData(_noneTagPath) ?? string.Empty).Trim();
            // Any non-blank stored value checks the box, whatever its text. Setting Checked also
            // raises CheckedChanged, which disables the count inputs.
            this.NoneCheckBox.Checked = (0 < none.Length);

            // Each slot adds its count into the box that matches its type. For example, two slots
            // both typed GARAGE with counts 2 and 1 make the garage box show 3.
            PopulateCars(_type1TagPath, _cars1TagPath);
            PopulateCars(_type2TagPath, _cars2TagPath);
            PopulateCars(_type3TagPath, _cars3TagPath);

            this.descriptionTextBox.Text = this.DataSource.ReadTagData(_descriptionTagPath) ?? string.Empty;
        }

        /// <summary>
        /// Reads one type and count pair and accumulates the count into the matching text box. A
        /// pair with a missing type, a missing count or a non-numeric count is skipped.
        /// </summary>
        private void PopulateCars(string typeTagPath, string carsTagPath)
        {
            // Garage, Covered, Open
            string type = (this.DataSource.ReadTagData(typeTagPath) ?? string.Empty).Trim().ToUpper();
            string cars = (this.DataSource.ReadTagData(carsTagPath) ?? string.Empty).Trim();

            if (string.IsNullOrEmpty(type) || string.IsNullOrEmpty(cars))
                return;

            int c; // cars
            if (!int.TryParse(cars, out c))
                return;

            int sum = 0; // sum
            switch (type) {
                case "GARAGE":
                    // A blank or non-numeric box counts as 0 before the new count is added.
                    if (!int.TryParse(this.garageTextBox.Text, out sum))
                        sum = 0;
                    sum += c;
                    // A total of zero or less leaves the box unchanged. For example, a stored
                    // count of "0" with an empty box keeps the box blank.
                    if (0 < sum)
                        this.garageTextBox.Text = sum.ToString();
                    break;
                case "COVERED":
                    if (!int.TryParse(this.coveredTextBox.Text, out sum))
                        sum = 0;
                    sum += c;
                    if (0 < sum)
                        this.coveredTextBox.Text = sum.ToString();
                    break;
                case "OPEN":
                    if (!int.TryParse(this.openTextBox.Text, out sum))
                        sum = 0;
                    sum += c;
                    if (0 < sum)
                        this.openTextBox.Text = sum.ToString();
                    break;
            }
        }

        #endregion

        #region Save Data

        /// <summary>
        /// Process the data and update the tag paths namely
        ///   • If "None" checkbox then write "None" to _noneTagPath and clear the type and cars tags
        ///   • If # of cars, write the type and cars to their tag paths, then write the wrap-up tags
        /// </summary>
        private void SaveData()
        {
            // The None choice clears all six type and count tags, but the description is still
            // saved.
            if (this.NoneCheckBox.Checked) {
                this.DataSource.WriteTagData(_noneTagPath, "None");
                this.DataSource.WriteTagData(_cars1TagPath, string.Empty);
                this.DataSource.WriteTagData(_cars2TagPath, string.Empty);
                this.DataSource.WriteTagData(_cars3TagPath, string.Empty);

                this.DataSource.WriteTagData(_type1TagPath, string.Empty);
                this.DataSource.WriteTagData(_type2TagPath, string.Empty);
                this.DataSource.WriteTagData(_type3TagPath, string.Empty);

                this.DataSource.WriteTagData(_descriptionTagPath, this.descriptionTextBox.Text.Trim());
            } else {
                // Clears the None tag so that an earlier None does not persist next to the new
                // counts.
                this.DataSource.WriteTagData(_noneTagPath, string.Empty);
                if (0 < this.garageTextBox.Text.Trim().Length) {
                    // Each box always writes to its fixed slot, even if its type was read from a
                    // different slot. An empty box clears both tags of its slot.
                    this.DataSource.WriteTagData(_type1TagPath, "Garage");
                    this.DataSource.WriteTagData(_cars1TagPath, this.garageTextBox.Text.Trim());
                } else {
                    this.DataSource.WriteTagData(_type1TagPath, string.Empty);
                    this.DataSource.WriteTagData(_cars1TagPath, string.Empty);
                }

                if (0 < this.coveredTextBox.Text.Trim().Length) {
                    this.DataSource.WriteTagData(_type2TagPath, "Covered");
                    this.DataSource.WriteTagData(_cars2TagPath, this.coveredTextBox.Text.Trim());
                } else {
                    this.DataSource.WriteTagData(_type2TagPath, string.Empty);
                    this.DataSource.WriteTagData(_cars2TagPath, string.Empty);
                }

                if (0 < this.openTextBox.Text.Trim().Length) {
                    this.DataSource.WriteTagData(_type3TagPath, "Open");
                    this.DataSource.WriteTagData(_cars3TagPath, this.openTextBox.Text.Trim());
                } else {
                    this.DataSource.WriteTagData(_type3TagPath, string.Empty);
                    this.DataSource.WriteTagData(_cars3TagPath, string.Empty);
                }

                this.DataSource.WriteTagData(_descriptionTagPath, this.descriptionTextBox.Text.Trim());
            }

            // Wrap-up data. This writes our temp tag values to the wrap-up tag paths. It retrieves all of the temp tag
            // values that don't have a FctTag* object and saves them to the wrap-up tag paths, and our FctMapTagValue
            // object if record is FCT.
            DialogUtilities.WriteWrapupData(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);
        }

        #endregion

        #region Helper Text Panel

        // Populate helper text window
        private void PopulateHelperText()
        {
            // Loads the dialog's guidance HTML from a resource into the embedded browser.
            this.helperTextWebBrowser.DocumentText = DialogHelperTextResource.GarageCarportCondo;
        }

        private void SetHelperTextVisibility()
        {
            // When guidance is wanted, the designed state is kept: the panel is visible and the
            // button reads "Hide Guidance".
            if (ShowGuidance) {
            } else {
                this.guidancePanel.Visible = false;
                AdjustHelperTextWindowSize();
            }
        }

        private void AdjustHelperTextWindowSize()
        {
            if (this.guidancePanel.Visible) {
                // Width changes by the width captured in Initialize, not by the panel's current
                // width.
                this.Width += _helperTextPanelWidth;
                this.buttonGuidance.Text = "Hide Guidance";
            } else {
                this.Width -= _helperTextPanelWidth;
                this.buttonGuidance.Text = "Show Guidance";
            }
            // Keeps the guidance button 8 px from the header's right edge after the form width
            // changes.
            this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
        }

        #endregion

        #region Data Validation
        private bool ValidateData()
        {
            // Clears all errors first, so that messages from an earlier run disappear once their
            // input is corrected.
            this.errorProvider.SetError(this.garageTextBox, string.Empty);
            this.errorProvider.SetError(this.coveredTextBox, string.Empty);
            this.errorProvider.SetError(this.openTextBox, string.Empty);
            this.errorProvider.SetError(this.descriptionTextBox, string.Empty);

            if (!this.NoneCheckBox.Checked) {
                // Stops at the first invalid box, so at most one count error is shown at a time.
                if (!ValidateCarsAndType(this.garageTextBox)) return false;
                if (!ValidateCarsAndType(this.coveredTextBox)) return false;
                if (!ValidateCarsAndType(this.openTextBox)) return false;

                // A description on its own is rejected: at least one count box must have text when
                // None is unchecked.
                if (
                    string.IsNullOrEmpty(this.garageTextBox     .Text) &&
                    string.IsNullOrEmpty(this.coveredTextBox    .Text) &&
                    string.IsNullOrEmpty(this.openTextBox       .Text) &&
                   !string.IsNullOrEmpty(this.descriptionTextBox.Text))
                {
                    this.errorProvider.SetError(this.descriptionTextBox, "Description has been entered; one or more car storage items must be included.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// An empty box passes. Otherwise only the numeric form is checked through int.TryParse, so
        /// any value that parses as an integer is accepted, with no range check.
        /// </summary>
        private bool ValidateCarsAndType(TextBox cars)
        {
            if (string.IsNullOrEmpty(cars.Text))
                return true;

            int c;
            if (!int.TryParse(cars.Text, out c)) {
                this.errorProvider.SetError(cars, "# of cars must be a numeric value.");
                return false;
            }

            return true;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposing the container also disposes the error provider that was registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The entry panel is docked left at 401 px, the guidance panel fills
        /// the remaining 345 px, and the button bar is docked at the bottom. Because cancelButton
        /// is set as the form's CancelButton, Escape also cancels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarageCarportCondoForm));
            this.errorProvider = new ErrorProvider(this.components);
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.NoneCheckBox = new CheckBox();
            this.openTextBox = new TextBox();
            this.openLabel = new Label();
            this.coveredTextBox = new TextBox();
            this.coveredLabel = new Label();
            this.descriptionTextBox = new TextBox();
            this.descLabel = new Label();
            this.garageTextBox = new TextBox();
            this.garageLabel = new Label();
            this.siteAreaConversionNoticeLabel = new Label();
            this.headerPanel = new Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.panelDivider = new Panel();
            this.headerLabel = new Label();
            this.controlButtonsPanel = new Panel();
            this.panelDividerButtons = new Panel();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            this.okButton = new LannoTro.NORLETECOneButton();
            this.guidancePanel = new Panel();
            this.helperTextPanel = new Panel();
            this.helperTextWebBrowser = new WebBrowser();
            this.panelDividerGuidance = new Panel();
            this.guidanceTitleBar = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.controlButtonsPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.helperTextPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // errorProvider
            //
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((Icon)(resources.GetObject("errorProvider.Icon")));
            //
            // panel1
            //
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel1.ForeColor = Color.Black;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(401, 256);
            this.panel1.TabIndex = 1;
            //
            // panel2
            //
            this.panel2.Controls.Add(this.NoneCheckBox);
            this.panel2.Controls.Add(this.openTextBox);
            this.panel2.Controls.Add(this.openLabel);
            this.panel2.Controls.Add(this.coveredTextBox);
            this.panel2.Controls.Add(this.coveredLabel);
            this.panel2.Controls.Add(this.descriptionTextBox);
            this.panel2.Controls.Add(this.descLabel);
            this.panel2.Controls.Add(this.garageTextBox);
            this.panel2.Controls.Add(this.garageLabel);
            this.panel2.Controls.Add(this.siteAreaConversionNoticeLabel);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(401, 151);
            this.panel2.TabIndex = 2;
            this.panel2.TabStop = true;
            //
            // NoneCheckBox
            //
            this.NoneCheckBox.AutoSize = true;
            this.NoneCheckBox.BackColor = Color.White;
            this.NoneCheckBox.ForeColor = Color.Black;
            this.NoneCheckBox.Location = new Point(9, 13);
            this.NoneCheckBox.Name = "NoneCheckBox";
            this.NoneCheckBox.Size = new Size(56, 20);
            this.NoneCheckBox.TabIndex = 3;
            this.NoneCheckBox.Text = "None";
            this.NoneCheckBox.UseVisualStyleBackColor = false;
            this.NoneCheckBox.CheckedChanged += new EventHandler(this.NoneCheckBox_CheckedChanged);
            //
            // openTextBox
            //
            this.openTextBox.BackColor = Color.White;
            this.openTextBox.ForeColor = Color.Black;
            this.openTextBox.Location = new Point(130, 94);
            this.openTextBox.Name = "openTextBox";
            this.openTextBox.Size = new Size(52, 23);
            this.openTextBox.TabIndex = 9;
            this.openTextBox.Leave += new EventHandler(this.carsTextBox_Leave);
            //
            // openLabel
            //
            this.openLabel.AutoSize = true;
            this.openLabel.Location = new Point(22, 97);
            this.openLabel.Name = "openLabel";
            this.openLabel.Size = new Size(101, 16);
            this.openLabel.TabIndex = 8;
            this.openLabel.Text = "Open # of Cars:";
            //
            // coveredTextBox
            //
            this.coveredTextBox.BackColor = Color.White;
            this.coveredTextBox.ForeColor = Color.Black;
            this.coveredTextBox.Location = new Point(130, 66);
            this.coveredTextBox.Name = "coveredTextBox";
            this.coveredTextBox.Size = new Size(52, 23);
            this.coveredTextBox.TabIndex = 7;
            this.coveredTextBox.Leave += new EventHandler(this.carsTextBox_Leave);
            //
            // coveredLabel
            //
            this.coveredLabel.AutoSize = true;
            this.coveredLabel.Location = new Point(5, 69);
            this.coveredLabel.Name = "coveredLabel";
            this.coveredLabel.Size = new Size(118, 16);
            this.coveredLabel.TabIndex = 6;
            this.coveredLabel.Text = "Covered # of Cars:";
            //
            // descriptionTextBox
            //
            this.descriptionTextBox.BackColor = Color.White;
            this.descriptionTextBox.ForeColor = Color.Black;
            this.descriptionTextBox.Location = new Point(130, 122);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new Size(100, 23);
            this.descriptionTextBox.TabIndex = 11;
            //
            // descLabel
            //
            this.descLabel.AutoSize = true;
            this.descLabel.Location = new Point(47, 125);
            this.descLabel.Name = "descLabel";
            this.descLabel.Size = new Size(76, 16);
            this.descLabel.TabIndex = 10;
            this.descLabel.Text = "Description:";
            //
            // garageTextBox
            //
            this.garageTextBox.BackColor = Color.White;
            this.garageTextBox.ForeColor = Color.Black;
            this.garageTextBox.Location = new Point(130, 38);
            this.garageTextBox.Name = "garageTextBox";
            this.garageTextBox.Size = new Size(52, 23);
            this.garageTextBox.TabIndex = 5;
            this.garageTextBox.Leave += new EventHandler(this.carsTextBox_Leave);
            //
            // garageLabel
            //
            this.garageLabel.AutoSize = true;
            this.garageLabel.Location = new Point(11, 41);
            this.garageLabel.Name = "garageLabel";
            this.garageLabel.Size = new Size(112, 16);
            this.garageLabel.TabIndex = 4;
            this.garageLabel.Text = "Garage # of Cars:";
            //
            // siteAreaConversionNoticeLabel
            //
            this.siteAreaConversionNoticeLabel.AutoSize = true;
            this.siteAreaConversionNoticeLabel.Location = new Point(27, 54);
            this.siteAreaConversionNoticeLabel.Name = "siteAreaConversionNoticeLabel";
            this.siteAreaConversionNoticeLabel.Size = new Size(0, 16);
            this.siteAreaConversionNoticeLabel.TabIndex = 7;
            //
            // headerPanel
            //
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(401, 40);
            this.headerPanel.TabIndex = 20;
            //
            // buttonGuidance
            //
            this.buttonGuidance.BackColor = Color.White;
            this.buttonGuidance.CornerRadius = 6;
            this.buttonGuidance.EdgeColor = Color.Gray;
            this.buttonGuidance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.buttonGuidance.ForeColor = Color.Black;
            this.buttonGuidance.Location = new Point(283, 6);
            this.buttonGuidance.Name = "buttonGuidance";
            this.buttonGuidance.Size = new Size(108, 24);
            this.buttonGuidance.TabIndex = 20;
            this.buttonGuidance.TabStop = false;
            this.buttonGuidance.Text = "Hide Guidance";
            this.buttonGuidance.UseVisualStyleBackColor = false;
            this.buttonGuidance.Click += new EventHandler(this.buttonGuidance_Click);
            //
            // panelDivider
            //
            this.panelDivider.BackColor = Color.Gray;
            this.panelDivider.Dock = DockStyle.Bottom;
            this.panelDivider.ForeColor = Color.Gray;
            this.panelDivider.Location = new Point(0, 39);
            this.panelDivider.Name = "panelDivider";
            this.panelDivider.Size = new Size(401, 1);
            this.panelDivider.TabIndex = 18;
            //
            // headerLabel
            //
            this.headerLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(139, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Garage/Carport";
            //
            // controlButtonsPanel
            //
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = DockStyle.Bottom;
            this.controlButtonsPanel.Location = new Point(0, 256);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new Size(746, 48);
            this.controlButtonsPanel.TabIndex = 12;
            this.controlButtonsPanel.SizeChanged += new EventHandler(this.controlButtonsPanel_SizeChanged);
            //
            // panelDividerButtons
            //
            this.panelDividerButtons.BackColor = Color.Gray;
            this.panelDividerButtons.Dock = DockStyle.Top;
            this.panelDividerButtons.ForeColor = Color.Gray;
            this.panelDividerButtons.Location = new Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new Size(746, 1);
            this.panelDividerButtons.TabIndex = 15;
            //
            // cancelButton
            //
            this.cancelButton.BackColor = Color.White;
            this.cancelButton.CornerRadius = 6;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.EdgeColor = Color.Gray;
            this.cancelButton.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.cancelButton.ForeColor = Color.Black;
            this.cancelButton.Location = new Point(576, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(77, 34);
            this.cancelButton.TabIndex = 14;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            //
            // okButton
            //
            this.okButton.BackColor = Color.FromArgb(255, 121, 0);
            this.okButton.CornerRadius = 6;
            this.okButton.EdgeColor = Color.FromArgb(238, 92, 5);
            this.okButton.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.okButton.ForeColor = Color.White;
            this.okButton.Location = new Point(660, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(77, 34);
            this.okButton.TabIndex = 13;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);
            //
            // guidancePanel
            //
            this.guidancePanel.Controls.Add(this.helperTextPanel);
            this.guidancePanel.Controls.Add(this.panelDividerGuidance);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = DockStyle.Fill;
            this.guidancePanel.Location = new Point(401, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new Size(345, 256);
            this.guidancePanel.TabIndex = 22;
            //
            // helperTextPanel
            //
            this.helperTextPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
            this.helperTextPanel.Location = new Point(13, 43);
            this.helperTextPanel.Name = "helperTextPanel";
            this.helperTextPanel.Size = new Size(323, 211);
            this.helperTextPanel.TabIndex = 15;
            //
            // helperTextWebBrowser
            //
            this.helperTextWebBrowser.Dock = DockStyle.Fill;
            this.helperTextWebBrowser.Location = new Point(0, 0);
            this.helperTextWebBrowser.MinimumSize = new Size(20, 22);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new Size(323, 211);
            this.helperTextWebBrowser.TabIndex = 0;
            this.helperTextWebBrowser.TabStop = false;
            //
            // panelDividerGuidance
            //
            this.panelDividerGuidance.BackColor = Color.Gray;
            this.panelDividerGuidance.ForeColor = Color.Gray;
            this.panelDividerGuidance.Location = new Point(9, 39);
            this.panelDividerGuidance.Name = "panelDividerGuidance";
            this.panelDividerGuidance.Size = new Size(326, 1);
            this.panelDividerGuidance.TabIndex = 14;
            //
            // guidanceTitleBar
            //
            this.guidanceTitleBar.AutoSize = true;
            this.guidanceTitleBar.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.guidanceTitleBar.ForeColor = SystemColors.ControlText;
            this.guidanceTitleBar.Location = new Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Size = new Size(112, 19);
            this.guidanceTitleBar.TabIndex = 13;
            this.guidanceTitleBar.Text = "UAD Guidance";
            //
            // GarageCarportCondoForm
            //
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(746, 304);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "GarageCarportCondoForm";
            this.Text = "UAD Compliance";
            this.Load += new EventHandler(this.GarageCarportCondoForm_Load);
            this.Shown += new EventHandler(this.GarageCarportCondoForm_Shown);
            this.Layout += new LayoutEventHandler(this.GarageCarportCondoForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
