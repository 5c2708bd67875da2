using System;
using System.Globalization;
using System.Windows.Forms;

using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The subject's listing history: whether it was offered for sale in the twelve months before
    /// the effective date, and the data source(s), offering price(s) and date(s). When it was
    /// offered, the field starts with its days on market, a whole number or unknown:
    /// "DOM 45;MLS #1234 listed 02/01 at $250,000"; when not, it holds the description alone.
    /// </summary>
    internal partial class ListingHistoryForm : UADDialogForm
    {
        /// <summary>
        /// The days on market written when they are unknown.
        /// </summary>
        private const string UnknownDaysOnMarket = "Unk";

        private ITagDataModel _tagDataModel;
        private string _daysOnMarketTagPath;
        private string _descriptionTagPath;
        private int _helperTextPanelWidth;

        public ListingHistoryForm()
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

        private void ListingHistoryForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag paths that PopulateData reads.
            Initialize();
            helperTextWebBrowser.DocumentText = DialogHelperTextResource.SubjectListingHistory;
            PopulateData();
            SetHelperTextVisibility();
        }

        private void Initialize()
        {
            // Captured while the panel is visible, so hiding and showing it change the width alike.
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
            _daysOnMarketTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "days_on_market");
            _descriptionTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "listing_history_description");
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            // Days on market are given only for a property that was offered for sale.
            string daysOnMarket = DataSource.ReadTagData(_daysOnMarketTagPath) ?? string.Empty;
            yesRadioButton.Checked = !string.IsNullOrEmpty(daysOnMarket);
            noRadioButton.Checked = !yesRadioButton.Checked;
            daysOnMarketUnknownCheckBox.Checked = daysOnMarket.Equals(UnknownDaysOnMarket, StringComparison.OrdinalIgnoreCase);
            if (!daysOnMarketUnknownCheckBox.Checked)
            {
                daysOnMarketTextBox.Text = daysOnMarket;
            }

            descriptionTextBox.Text = DataSource.ReadTagData(_descriptionTagPath) ?? string.Empty;
            SetDaysOnMarketEnabledState();
        }

        /// <summary>
        /// The days on market apply only when the property was offered; typed days are cleared
        /// when they do not apply or are unknown.
        /// </summary>
        private void SetDaysOnMarketEnabledState()
        {
            daysOnMarketUnknownCheckBox.Enabled = yesRadioButton.Checked;
            if (!yesRadioButton.Checked)
            {
                daysOnMarketUnknownCheckBox.Checked = false;
            }

            daysOnMarketTextBox.Enabled = yesRadioButton.Checked && !daysOnMarketUnknownCheckBox.Checked;
            if (!daysOnMarketTextBox.Enabled)
            {
                daysOnMarketTextBox.Text = string.Empty;
            }
        }

        private bool ValidateData()
        {
            // Every check runs, so each control's error mark is set or cleared.
            bool valid = true;

            if (string.IsNullOrEmpty(descriptionTextBox.Text.Trim()))
            {
                errorProvider.SetError(descriptionTextBox, "Please report the data source(s) used, and any offering price(s) and date(s).");
                valid = false;
            }
            else
            {
                errorProvider.SetError(descriptionTextBox, string.Empty);
            }

            // Days on market are a whole number of days, 0 or more, unless they are unknown.
            int days;
            if (daysOnMarketTextBox.Enabled && !int.TryParse(daysOnMarketTextBox.Text, NumberStyles.None, CultureInfo.InvariantCulture, out days))
            {
                errorProvider.SetError(daysOnMarketTextBox, "Please give the days on market as a whole number, or check Unknown.");
                valid = false;
            }
            else
            {
                errorProvider.SetError(daysOnMarketTextBox, string.Empty);
            }

            return valid;
        }

        private void SaveData()
        {
            string daysOnMarket = daysOnMarketUnknownCheckBox.Checked ? UnknownDaysOnMarket : daysOnMarketTextBox.Text;
            DialogUtilities.WriteTagData(DataSource, _daysOnMarketTagPath, yesRadioButton.Checked ? daysOnMarket : string.Empty);
            DialogUtilities.WriteTagData(DataSource, _descriptionTagPath, descriptionTextBox.Text);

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

        private void offeredOrUnknown_CheckedChanged(object sender, EventArgs e)
        {
            SetDaysOnMarketEnabledState();
            ValidateData();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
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
        /// The description wraps its text but takes no line breaks.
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
        private void ListingHistoryForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            ValidateData();
        }
    }
}
