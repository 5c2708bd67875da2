/*
 * Edits the sale type, financing type, financing-other description and concession amount for one
 * comparable, spread across two companion tag data models whose tag names differ only by a .1 or
 * .2 suffix. On Load, Initialize derives both locations and models from the opener's
 * FormFieldLocation, resolves the four tag paths and fills the dropdowns; then the helper text,
 * saved values and guidance visibility are applied in that order. Selecting a listing sale type
 * clears and disables financing type, which in turn clears and disables the other description, and
 * validation skips disabled fields. OK validates every field, writes the values and each model's
 * PDF view back through DataSource, and closes; Enter moves focus like Tab and Ctrl+Enter acts as
 * OK.
 */
using System;
using System.Windows.Forms;

using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
  internal partial class ComparableConcessionsForm : UADDialogForm
  {
    #region Form Fields

    /// <summary>
    /// Set by the Layout handler from the two models' ParseSucceeded flags; starts false.
    /// </summary>
    private bool _messagesDisplayed;
    /// <summary>
    /// Tag paths resolved once in Initialize (sale type from the first model, the other three from
    /// the second), then used by both PopulateData and SaveData.
    /// </summary>
    private string _saleTypeTagPath;
    private string _financingTypeTagPath;
    private string _concessionAmountTagPath;
    /// <summary>
    /// Companion models for the .1 and .2 tag names; null until Initialize runs, which the Layout
    /// handler checks for.
    /// </summary>
    private ITagDataModel _salesFinancingConcessions1TagDataModel;
    private ITagDataModel _salesFinancingConcessions2TagDataModel;
    private string _financingTypeOtherTagPath;
    /// <summary>
    /// Copies of the opener's location that differ only in TagName, one per model.
    /// </summary>
    private FormFieldLocation _salesFinancingConcessions1Location;
    private FormFieldLocation _salesFinancingConcessions2Location;
    /// <summary>
    /// Guidance panel width captured in Initialize while the panel is still visible, so hiding and
    /// showing it later shrinks and grows the form by the same amount.
    /// </summary>
    private int _helperTextPanelWidth;

    #endregion

    #region Constructors

    public ComparableConcessionsForm()
    {
      InitializeComponent();
    }

    #endregion

    #region Form Opener Properties

    /// <summary>
    /// The opener must set these before the form loads, since Initialize and PopulateData read
    /// FormFieldLocation, DataSource and FctMapObject on Load.
    /// </summary>
    public override IReportDataSource DataSource { get; set; }
    public override IFormFieldLocation FormFieldLocation { get; set; }
    public override FctMap FctMapObject { get; set; }
    public override bool IsEditable { get; set; }
    public override bool ShowGuidance { get; set; }
    public override int GuidanceAreaWidth
    {
      get { return this.guidancePanel.Width; }
    }

    #endregion

    #region Button Events

    /// <summary>
    /// The Enabled check matters because the keyboard shortcuts call this handler directly rather
    /// than through the button, so a read-only dialog (IsEditable false) cannot be saved with
    /// Ctrl+Enter.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
      if (!okButton.Enabled)
      {
        return;
      }

      // Failed validation leaves the dialog open with error icons on each bad field, and nothing
      // is written.
      if (!ValidateData())
      {
        return;
      }

      SaveData();

      this.DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Closes without writing anything to DataSource.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      Close();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Order matters: Initialize must build the locations, models and tag paths, fill the dropdowns
    /// and attach the browser's DocumentCompleted handler before the helper text is loaded and
    /// saved values are read.
    /// </summary>
    private void ComparableConcessionsForm_Load(object sender, EventArgs e)
    {
      Initialize();
      PopulateHelperText();
      PopulateData();
      SetHelperTextVisibility();
    }

    /// <summary>
    /// Writes the four field values to their tags, then writes each model's PDF view to the full
    /// path of its own location, then has each model parse its PDF view and writes the model's
    /// additional data paths.
    /// </summary>
    private void SaveData()
    {
      DataSource.WriteTagData(_saleTypeTagPath, DialogUtilities.GetDropdownSelectedValue(saleTypeComboBox));
      DataSource.WriteTagData(_financingTypeTagPath, DialogUtilities.GetDropdownSelectedValue(financingTypeComboBox));

      // Clear any existing Financing Type Other information in the report
      // and write it back only when the Financing Type is OTHER
      DataSource.WriteTagData(_financingTypeOtherTagPath, string.Empty);
      // financingTypeComboBox.Tag must hold a boxed int, since it is unboxed directly; the
      // description is saved only when the selected index equals it.
      if ((int)financingTypeComboBox.Tag == financingTypeComboBox.SelectedIndex)
      {
        DataSource.WriteTagData(_financingTypeOtherTagPath, financingTypeOtherDescriptionTextBox.Text);
      }

      DataSource.WriteTagData(_concessionAmountTagPath, concessionAmountTextBox.Text);

      // Each model's PDF view goes to the field built from its own location, so the .1 and .2
      // fields are written separately.
      DataSource.WriteTagData(DialogUtilities.BuildFullTagDataPath(_salesFinancingConcessions1Location), _salesFinancingConcessions1TagDataModel.GetPdfView(_salesFinancingConcessions1Location.ComparableNumber, FctMapObject.Picklists));
      DataSource.WriteTagData(DialogUtilities.BuildFullTagDataPath(_salesFinancingConcessions2Location), _salesFinancingConcessions2TagDataModel.GetPdfView(_salesFinancingConcessions2Location.ComparableNumber, FctMapObject.Picklists));

      // Both models parse with the opener's comparable number; the two locations copied that same
      // number in Initialize, so it matches the one used for GetPdfView above.
      _salesFinancingConcessions1TagDataModel.ParsePdfView(this.FormFieldLocation.ComparableNumber, FctMapObject.Picklists);
      _salesFinancingConcessions2TagDataModel.ParsePdfView(this.FormFieldLocation.ComparableNumber, FctMapObject.Picklists);

      DialogUtilities.WriteAllAdditonalDataPaths(DataSource, this.FormFieldLocation, _salesFinancingConcessions1TagDataModel);
      DialogUtilities.WriteAllAdditonalDataPaths(DataSource, this.FormFieldLocation, _salesFinancingConcessions2TagDataModel);
    }

    /// <summary>
    /// The DocumentCompleted handler attached in Initialize scrolls to the dialog's general anchor
    /// once this HTML has loaded.
    /// </summary>
    private void PopulateHelperText()
    {
      helperTextWebBrowser.DocumentText = DialogHelperTextResource.ComparableConcessions;
    }

    private void PopulateData()
    {
      DialogUtilities.ProcessUnparsedTagDataModel(DataSource, _salesFinancingConcessions1Location, _salesFinancingConcessions1TagDataModel, FctMapObject);
      DialogUtilities.ProcessUnparsedTagDataModel(DataSource, _salesFinancingConcessions2Location, _salesFinancingConcessions2TagDataModel, FctMapObject);

      string saleType = DataSource.ReadTagData(_saleTypeTagPath) ?? string.Empty;
      string financingType = DataSource.ReadTagData(_financingTypeTagPath) ?? string.Empty;
      string financingTypeOtherDescription = DataSource.ReadTagData(_financingTypeOtherTagPath) ?? string.Empty;
      // Only the concession amount is trimmed; null reads become empty strings so the dropdown and
      // text box setters always get a non-null value.
      string concessionAmount = (DataSource.ReadTagData(_concessionAmountTagPath) ?? string.Empty).Trim();

      // Sale type is set first: if this changes the selection, its SelectedIndexChanged handler
      // runs SetFinancingTypeActivity, which disables the financing type box for a listing before
      // the Enabled check below.
      DialogUtilities.SetDropdownSelectedItem(saleTypeComboBox, saleType);

      // If the FinancingType field has been set to disabled, we don't want to set the selected item
      // because SetFinancingOtherDescriptionEnabledState() will get called when the selected item changes
      // which will clear any value that we might populate in the otherType text box. Note: the Text value
      // will still be populated but the field will appear blank.
      if (financingTypeComboBox.Enabled)
      {
        DialogUtilities.SetDropdownSelectedItem(financingTypeComboBox, financingType);
      }

      // Same Tag index test as in SaveData: the stored description is shown only when the selected
      // financing type index matches it.
      if ((int)financingTypeComboBox.Tag == financingTypeComboBox.SelectedIndex)
      {
        financingTypeOtherDescriptionTextBox.Text = financingTypeOtherDescription;
      }

      // Call it again just in case it wasn't called as a result of setting the SelectedItem
      SetFinancingTypeOtherDescriptionEnabledState();

      concessionAmountTextBox.Text = concessionAmount;
    }

    /// <summary>
    /// Clearing the text when disabling keeps a description typed for an earlier choice from
    /// lingering; called from SelectedIndexChanged, PopulateData and SetFinancingTypeActivity.
    /// </summary>
    private void SetFinancingTypeOtherDescriptionEnabledState()
    {
      if ((int)financingTypeComboBox.Tag == financingTypeComboBox.SelectedIndex)
      {
        financingTypeOtherDescriptionTextBox.Enabled = true;
      }
      else
      {
        financingTypeOtherDescriptionTextBox.Text = string.Empty;
        financingTypeOtherDescriptionTextBox.Enabled = false;
      }
    }

    private void Initialize()
    {
      // Set this in the designer and it doesn't always work
      okButton.Enabled = this.IsEditable;

      _helperTextPanelWidth = this.guidancePanel.Width;

      saleTypeComboBox.KeyDown += ComboBoxKeyDown;
      financingTypeComboBox.KeyDown += ComboBoxKeyDown;

      // Both locations copy every positional property from the opener; only TagName, set below,
      // tells them apart.
      _salesFinancingConcessions1Location = new FormFieldLocation()
      {
        ComparableNumber = this.FormFieldLocation.ComparableNumber,
        FormName = this.FormFieldLocation.FormName,
        PageNumber = this.FormFieldLocation.PageNumber,
        TagGroup = this.FormFieldLocation.TagGroup
      };

      _salesFinancingConcessions2Location = new FormFieldLocation()
      {
        ComparableNumber = this.FormFieldLocation.ComparableNumber,
        FormName = this.FormFieldLocation.FormName,
        PageNumber = this.FormFieldLocation.PageNumber,
        TagGroup = this.FormFieldLocation.TagGroup
      };

      // The sales and financing concession fields use different tag names, so derive the companion tag name from the opener
      string opener = this.FormFieldLocation.TagName;
      // Example: an opener tag "X.1" keeps "X.1" for the first location and gives "X.2" to the
      // second, while an opener "X.2" gives "X.1". The else branch expects ".2" in the name; if
      // absent, LastIndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
      if (this.FormFieldLocation.TagName.EndsWith(".1"))
      {
        _salesFinancingConcessions1Location.TagName = opener;
        _salesFinancingConcessions2Location.TagName = string.Format("{0}.2", opener.Substring(0, opener.LastIndexOf(".1")));
      }
      else
      {
        _salesFinancingConcessions2Location.TagName = opener;
        _salesFinancingConcessions1Location.TagName = string.Format("{0}.1", opener.Substring(0, opener.LastIndexOf(".2")));
      }

      // Models are looked up only after both TagNames are set, since each lookup uses its own
      // location.
      _salesFinancingConcessions1TagDataModel = DialogUtilities.GetTagDataModel(DataSource, _salesFinancingConcessions1Location, FctMapObject);
      _salesFinancingConcessions2TagDataModel = DialogUtilities.GetTagDataModel(DataSource, _salesFinancingConcessions2Location, FctMapObject);

      // Sale type lives in the first model; financing type, its other description (the same path
      // name with the extra true argument) and concession amount live in the second.
      _saleTypeTagPath = DialogUtilities.GetTagPathByPathName(_salesFinancingConcessions1TagDataModel, this.FormFieldLocation, "gse_sale_type");
      _financingTypeTagPath = DialogUtilities.GetTagPathByPathName(_salesFinancingConcessions2TagDataModel, this.FormFieldLocation, "gse_financing_type");
      _financingTypeOtherTagPath = DialogUtilities.GetTagPathByPathName(_salesFinancingConcessions2TagDataModel, this.FormFieldLocation, "gse_financing_type", true);
      _concessionAmountTagPath = DialogUtilities.GetTagPathByPathName(_salesFinancingConcessions2TagDataModel, this.FormFieldLocation, "gse_concession_amount");

      // Fills each dropdown's items from the picklist for its tag, which must happen before
      // PopulateData selects saved values.
      DialogUtilities.PopulateItemsControlFromPicklist(_salesFinancingConcessions1TagDataModel, this.FormFieldLocation, FctMapObject, new NORLETEC.Framework.Tags.TagNameDescriptor(_saleTypeTagPath), saleTypeComboBox);
      DialogUtilities.PopulateItemsControlFromPicklist(_salesFinancingConcessions2TagDataModel, this.FormFieldLocation, FctMapObject, new NORLETEC.Framework.Tags.TagNameDescriptor(_financingTypeTagPath), financingTypeComboBox);

      helperTextWebBrowser.DocumentCompleted += HelperTextWebBrowserDocumentCompleted;
    }

    /// <summary>
    /// Plain Enter is consumed and turned into Tab so focus moves on; exactly Ctrl+Enter (no Shift
    /// or Alt) submits through okButton_Click, which still checks Enabled and validates. Any other
    /// key returns untouched.
    /// </summary>
    private void ComboBoxKeyDown(object sender, KeyEventArgs e)
    {
      // Map the return key to the tab
      if (e.KeyValue != (int)Keys.Return)
      {
        return;
      }

      // Allow dropdowns to complete their selected value by tabbing to the next tab enabled control
      if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
      {
        this.okButton_Click(null, null);
        e.Handled = true;
        return;
      }

      e.Handled = true;
      SendKeys.Send("{TAB}");
    }

    /// <summary>
    /// When guidance is turned off, hides the panel and shrinks the form; when on, the panel is
    /// already shown in the initial layout, so nothing changes.
    /// </summary>
    private void SetHelperTextVisibility()
    {
      if (this.ShowGuidance)
      {
        return;
      }

      guidancePanel.Visible = false;
      AdjustHelperTextWindowSize();
    }

    /// <summary>
    /// Example: with the guidance panel 345 wide, hiding it narrows the form by 345 and showing it
    /// widens it by 345; the guidance button is then right-aligned in the 400-wide header at 400 -
    /// 108 - 8 = 284.
    /// </summary>
    private void AdjustHelperTextWindowSize()
    {
      if (guidancePanel.Visible)
      {
        this.Width += _helperTextPanelWidth;
        buttonGuidance.Text = "Hide Guidance";
      }
      else
      {
        this.Width -= _helperTextPanelWidth;
        buttonGuidance.Text = "Show Guidance";
      }
      buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
    }

    /// <summary>
    /// Fires after the helper HTML loads, scrolling to the section that covers the whole dialog.
    /// </summary>
    private void HelperTextWebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "SaleOrFinancingConcessions");
    }

    private void financingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetFinancingTypeOtherDescriptionEnabledState();
    }

    /// <summary>
    /// Each field's Enter handler scrolls the guidance to that field's own anchor.
    /// </summary>
    private void saleTypeComboBox_Enter(object sender, EventArgs e)
    {
      DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "SaleType");
    }

    private void financingTypeComboBox_Enter(object sender, EventArgs e)
    {
      DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "FinancingType");
    }

    private void financingTypeOtherDescriptionTextBox_Enter(object sender, EventArgs e)
    {
      DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Other");
    }

    private void concessionAmountTextBox_Enter(object sender, EventArgs e)
    {
      DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "ConcessionsAmount");
    }

    /// <summary>
    /// Uses &amp;= rather than &amp;&amp; so every validator runs and every field's error icon is
    /// set or cleared, not just the first failure's.
    /// </summary>
    private bool ValidateData()
    {
      bool valid = true;

      valid &= ValidateSaleType();
      valid &= ValidateConcessionAmount();
      valid &= ValidateFinancingType();
      valid &= ValidateTypeOtherDescription();

      return valid;
    }

    /// <summary>
    /// Outside a listing the amount is required and must parse as an int; for a listing blank is
    /// allowed but any text must still parse. int.TryParse accepts "0" or "-5" but rejects "1,500"
    /// and "1500.00".
    /// </summary>
    private bool ValidateConcessionAmount()
    {
      string concessionAmount = concessionAmountTextBox.Text.Trim();

      int junk;

      if (!this.SaleTypeIsListing && (string.IsNullOrEmpty(concessionAmount) || !int.TryParse(concessionAmount, out junk)))
      {
        errorProvider.SetError(concessionAmountTextBox, "Please provide a numeric concession amount value, or 0 if none given.");
        return false;
      }

      if (this.SaleTypeIsListing && !string.IsNullOrEmpty(concessionAmount))
      {
        if (!int.TryParse(concessionAmount, out junk))
        {
          errorProvider.SetError(concessionAmountTextBox, "Please provide a numeric concession amount value. Blank or 0 are acceptable if none given.");
          return false;
        }
      }

      errorProvider.SetError(concessionAmountTextBox, String.Empty);
      return true;
    }

    private bool ValidateSaleType()
    {
      // SelectedIndex below 0 means no list item is selected.
      if (saleTypeComboBox.SelectedIndex < 0)
      {
        errorProvider.SetError(saleTypeComboBox, "Please select a sale type.");
        return false;
      }

      errorProvider.SetError(saleTypeComboBox, String.Empty);
      return true;
    }

    private bool ValidateFinancingType()
    {
      // A disabled financing type (listing sale) needs no value.
      if (!financingTypeComboBox.Enabled)
      {
        return true;
      }

      if (financingTypeComboBox.SelectedIndex < 0)
      {
        errorProvider.SetError(financingTypeComboBox, "Please select a financing type.");
        return false;
      }

      errorProvider.SetError(financingTypeComboBox, String.Empty);
      return true;
    }

    private bool ValidateTypeOtherDescription()
    {
      // The description is required only while enabled, which is when the financing type index
      // equals the combo's Tag; whitespace-only text fails after trimming.
      if (!financingTypeOtherDescriptionTextBox.Enabled)
      {
        return true;
      }

      string otherTypeDescription = financingTypeOtherDescriptionTextBox.Text.Trim();
      if (string.IsNullOrEmpty(otherTypeDescription))
      {
        errorProvider.SetError(financingTypeOtherDescriptionTextBox, "Please provide a descrption for other financing type");
        return false;
      }

      errorProvider.SetError(financingTypeOtherDescriptionTextBox, String.Empty);
      return true;
    }

    /// <summary>
    /// Handles keys for the whole form because KeyPreview is on; other characters go to the base
    /// handler so ordinary typing is unaffected.
    /// </summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      switch (e.KeyChar)
      {
        case '\r':
          // Allow dropdowns to complete their selected value by tabbing to the next tab enabled control
          e.Handled = true;
          SendKeys.Send("{TAB}");
          break;

        // With KeyPreview on, Ctrl+Enter reaches the form as a line feed, while plain Enter
        // arrives as a carriage return above.
        case '\n':
          e.Handled = true;
          okButton_Click(null, null);
          break;

        default:
          base.OnKeyPress(e);
          break;
      }
    }

    #endregion

    private void ComparableConcessionsForm_Layout(object sender, LayoutEventArgs e)
    {
      bool displayMessages = false;

      // Returns early for Layout events raised before Initialize has created the models, including
      // those during InitializeComponent.
      if (null == _salesFinancingConcessions1TagDataModel || null == _salesFinancingConcessions2TagDataModel)
        return;

      // Use " == false" rather than negating the bool? to handle the uninitialized value, which is null.
      if (!_messagesDisplayed && (_salesFinancingConcessions1TagDataModel.ParseSucceeded == false))
        displayMessages = true;

      if (!_messagesDisplayed && (_salesFinancingConcessions2TagDataModel.ParseSucceeded == false))
        displayMessages = true;

      // _messagesDisplayed becomes true only when it was false and either model reports
      // ParseSucceeded false; otherwise it is set false.
      _messagesDisplayed = displayMessages;
    }

    private void saleTypeComboBox_TextChanged(object sender, EventArgs e)
    {
      // Lets typed text pick the matching list item via SelectItemInComboBox.
      DialogUtilities.SelectItemInComboBox((ComboBox)sender);
    }

    private void financingTypeComboBox_TextChanged(object sender, EventArgs e)
    {
      // While disabled, text changes re-run SetFinancingTypeActivity instead of item matching, so
      // the box is re-enabled or cleared according to the current sale type.
      if (!this.financingTypeComboBox.Enabled)
      {
        SetFinancingTypeActivity();
        return;
      }

      DialogUtilities.SelectItemInComboBox((ComboBox)sender);
    }

    private void saleTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      SetFinancingTypeActivity();
    }

    /// <summary>
    /// For a listing the financing type is cleared (setting SelectedIndex to -1 also raises
    /// SelectedIndexChanged) and the other description disabled before the combo itself is
    /// disabled; any other sale type, including none, re-enables it.
    /// </summary>
    private void SetFinancingTypeActivity()
    {
      if (!this.SaleTypeIsListing)
      {
        financingTypeComboBox.Enabled = true;
      }
      else
      {
        financingTypeComboBox.Text = string.Empty;
        financingTypeComboBox.SelectedIndex = -1;
        SetFinancingTypeOtherDescriptionEnabledState();
        financingTypeComboBox.Enabled = false;
      }
    }

    // Indicates whether the sale type is listing.
    // If selectedValue is null or not listing, returns false.
    private bool SaleTypeIsListing
    {
      get
      {
        string selectedValue = DialogUtilities.GetDropdownSelectedValue(saleTypeComboBox);
        // Case-insensitive, current-culture comparison, so "LISTING" also counts.
        return string.Equals(selectedValue, "Listing", StringComparison.CurrentCultureIgnoreCase);
      }
    }

    private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
    {
      SetButtonLocations();
    }

    /// <summary>
    /// Right-aligns OK, then Cancel, with 8-pixel gaps: with the 746-wide panel, OK sits at 746 -
    /// 77 - 8 = 661 and Cancel at 661 - 77 - 8 = 576.
    /// </summary>
    private void SetButtonLocations()
    {
      okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
      cancelButton.Left = okButton.Left - cancelButton.Width - 8;
    }

    /// <summary>
    /// Validating on Shown marks missing or invalid fields with error icons before the user edits
    /// anything; the result is ignored here.
    /// </summary>
    private void ComparableConcessionsForm_Shown(object sender, EventArgs e)
    {
      this.SetButtonLocations();
      ValidateData();
    }

    /// <summary>
    /// Toggles the panel and resizes the form by the captured width.
    /// </summary>
    private void buttonGuidance_Click(object sender, EventArgs e)
    {
      guidancePanel.Visible = !guidancePanel.Visible;
      AdjustHelperTextWindowSize();
    }
  }
}
