/*
 * Edits a listing status, its status date, a contract date and a contract-date-unknown flag, all
 * held as tag data in the report data source. On load, Initialize resolves the four tag paths and
 * fills the status list, PopulateData copies the stored values into the controls, and the guidance
 * panel is shown or hidden. The status decides which date controls apply: the status date only for
 * a non-empty status other than Active, and the contract date only for SettledSale. Each date
 * picker holds the 1st of a month shown as MM/yyyy, or a single-space format that displays blank,
 * and its Tag marks whether it holds a real value. OK validates every field, then writes the
 * status, an MM/yy status date, a c-prefixed contract date or Unk, and a Y/N indicator, and
 * closes.
 */
namespace NORLETEC.UAD.Manager.Dialogs
{
	using System;
	using System.Drawing;
	using System.Windows;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Globalization;


	using IReportDataSource = UAD.API.IReportDataSource;
	using IFormFieldLocation = UAD.API.IFormFieldLocation;
	using ITagDataModel = UAD.API.ITagDataModel;

	using TagNameDescriptor = Framework.Tags.TagNameDescriptor;
	
	using FctMap = UAD.DataModels.FctMap;


    /// <summary>
	/// 
	/// </summary>
	internal class DateTimeOfSaleForm : UADDialogForm
	{
		/// <summary>
		/// Written in place of a contract date when the date is unknown; SaveData also derives the
		/// Y/N indicator from this text.
		/// </summary>
		private const string DatePickerUnknownValue = "Unk";
		private const string DatePickerCustomFormat = "MM/yyyy";
		private const string DatePickerCustomEditFormat = "MM/yyyy";
		/// <summary>
		/// A single-space custom format makes a DateTimePicker display as blank, and the code uses
		/// this format as the marker that a picker is empty.
		/// </summary>
		private const string DatePickerCustomEditEmptyFormat = " ";
		private const string DropDownValueActive = "Active";

		private bool _messagesDisplayed;
		/// <summary>
		/// Resolved once in Initialize and passed to every DialogUtilities call, so it must be set
		/// before PopulateData or SaveData run.
		/// </summary>
		private ITagDataModel _tagDataModel;
		private string _listingStatusTagName;
		private string _listingDateTagName;
		private string _contractDateTagName;
		private string _contractDateUnknownIndicatorTagName;
		/// <summary>
		/// Width of the guidance panel captured in Initialize while the panel is still shown; used
		/// to shrink or grow the form when guidance is toggled.
		/// </summary>
		private int _helperTextPanelWidth;

		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		public DateTimeOfSaleForm()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Public Interface

		/// <summary>
		/// 
		/// </summary>
		public override IReportDataSource DataSource { get; set; }

		/// <summary>
		/// 
		/// </summary>
		public override IFormFieldLocation FormFieldLocation { get; set; }

		/// <summary>
		/// 
		/// </summary>
		public override FctMap FctMapObject { get; set; }

		/// <summary>
		/// 
		/// </summary>
		public override bool IsEditable { get; set; }

		/// <summary>
        /// 
        /// </summary>
        public override bool ShowGuidance { get; set; }
        
        /// <summary>
        /// 
        /// </summary>
        public override int GuidanceAreaWidth
        {
            get 
            {
                return guidancePanel.Width;
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Initialize tool window and populate with data
        /// </summary>
        private void DateTimeOfSaleForm_Load(object sender, EventArgs e)
		{
            // Order matters: Initialize resolves the tag paths and tag data model that
            // PopulateData reads through, and captures the guidance width before
            // SetHelperTextVisibility may hide the panel.
            this.Initialize();
            this.PopulateHelperText();
            this.PopulateData();
            this.SetHelperTextVisibility();
		}

		/// <summary>
		/// Commit changes and close tool window
		/// </summary>
		private void okButton_Click(object sender, EventArgs e)
		{
			// Keyboard shortcuts call this handler directly, so the disabled state of OK (set from
			// IsEditable) has to be checked here as well as by the button itself.
			if (!okButton.Enabled)
			{
			}
			else if (this.ValidateData())
			{
				// Nothing is written and the form stays open if any field fails validation; the
				// error provider marks the failing controls.
				this.SaveData();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Close tool window without committing changes
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#endregion

		#region Helpers

		/// <summary>
		/// 
		/// </summary>
		private void PopulateData()
		{
			DialogUtilities.ProcessUnparsedTagDataModel(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);

			// A missing status reads as empty and selects the blank first item. Selecting an item
			// can raise SelectedIndexChanged, which enables or hides the date controls for that
			// status.
			DialogUtilities.SetDropdownSelectedItem(listingStatusComboBox, this.DataSource.ReadTagData(_listingStatusTagName) ?? string.Empty, true);
			SetDatePickerValue(listingStatusComboBox, listingDateDatePicker, false, _listingDateTagName);

			// The indicator counts as set only for Y in any case; any other stored value,
			// including none, leaves the box unchecked.
			var contractDateUnknownValue = this.DataSource.ReadTagData(_contractDateUnknownIndicatorTagName) ?? string.Empty;
			contractDateUnknownCheckBox.Checked = contractDateUnknownValue.Equals("Y", StringComparison.CurrentCultureIgnoreCase);
			// The status combo box is passed so that an Active status leaves the contract date
			// blank.
			SetDatePickerValue(listingStatusComboBox, contractDateDatePicker, contractDateUnknownCheckBox.Checked, _contractDateTagName);
        }

		/// <summary>
		/// 
		/// </summary>
		private bool ValidateData()
		{
			// Uses &= rather than && so all three checks run and each control's error marker is
			// refreshed even after an earlier failure.
			var isValid = true;

			isValid &= this.ValidateListingStatus();
			isValid &= this.ValidateStatusDate();
			isValid &= this.ValidateContractDate();

			return isValid;
		}

		/// <summary>
		/// 
		/// </summary>
		private bool ValidateListingStatus()
		{
			if (string.IsNullOrEmpty(listingStatusComboBox.Text))
			{
				errorProvider.SetError(listingStatusComboBox, "Status must be supplied");
				return false;
			}
			else
			{
				errorProvider.SetError(listingStatusComboBox, string.Empty);
				return true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private bool ValidateStatusDate()
		{
			// A status date is required for every status other than Active, including an empty
			// one; the picker's blank single-space format trims to empty.
			var selectedValue = DialogUtilities.GetDropdownSelectedValue(listingStatusComboBox);
			if ((string.Compare(selectedValue, DropDownValueActive, true) != 0) && (string.IsNullOrEmpty(listingDateDatePicker.Text.Trim())))
			{
				errorProvider.SetError(listingDateDatePicker, "Status Date must be supplied");
				return false;
			}
			else
			{
				errorProvider.SetError(listingDateDatePicker, string.Empty);
				return true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private bool ValidateContractDate()
		{
			// A hidden contract picker (status not SettledSale, or Unk checked) needs no date, so
			// its error is cleared.
			if (!contractDateDatePicker.Visible)
			{
				errorProvider.SetError(contractDateUnknownCheckBox, string.Empty);
				return true;
			}
			else if ((!contractDateUnknownCheckBox.Checked) && (string.IsNullOrEmpty(contractDateDatePicker.Text.Trim())))
			{
				errorProvider.SetError(contractDateUnknownCheckBox, "Contract Date must be supplied or check \"Unk\".");
				return false;
			}
			else
			{
				errorProvider.SetError(contractDateUnknownCheckBox, string.Empty);				
				return true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private void SaveData()
		{
			if (!this.ValidateData())
			{
				return;
			}

			var selectedValue = DialogUtilities.GetDropdownSelectedValue(listingStatusComboBox);
			// Values are written in order: status, status date as MM/yy, the Y/N indicator, then
			// the contract date.
			this.DataSource.WriteTagData(_listingStatusTagName, selectedValue.Trim());

			var datePickerValue = GetDatePickerValue(listingStatusComboBox, listingDateDatePicker);
			this.DataSource.WriteTagData(_listingDateTagName, datePickerValue.Trim());

			// Holds Unk, a c-prefixed MM/yy date, or empty when the contract controls are hidden;
			// the same text goes to the contract date tag, and the indicator is Y only when it
			// equals Unk.
			var unknownDateValue = this.GetContractDatePickerValue;			
			this.DataSource.WriteTagData(_contractDateUnknownIndicatorTagName, unknownDateValue.Equals(DatePickerUnknownValue, StringComparison.CurrentCultureIgnoreCase) ? "Y" : "N");
			this.DataSource.WriteTagData(_contractDateTagName, unknownDateValue.Trim());

			DialogUtilities.WriteWrapupData(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);
		}

		/// <summary>
		/// 
		/// </summary>
		private void Initialize()
		{
			// OK is the only path to SaveData, so a non-editable form can only be cancelled.
			okButton.Enabled = this.IsEditable;

			listingStatusComboBox.KeyDown += ComboBoxKeyDown;

			listingDateDatePicker.Format = DateTimePickerFormat.Custom;
			listingDateDatePicker.CustomFormat = "MM/yyyy";
			listingDateDatePicker.PreviewKeyDown += new PreviewKeyDownEventHandler(DateTimePickerPreviewKeyDown);
			listingDateDatePicker.TextChanged += new EventHandler(DateTimePickerTextChanged);
			// Moves the default value back to the 1st of its month, matching the month-only
			// display.
			listingDateDatePicker.Value = listingDateDatePicker.Value.AddDays(1 - listingDateDatePicker.Value.Day);

			contractDateDatePicker.Format = DateTimePickerFormat.Custom;
			contractDateDatePicker.CustomFormat = "MM/yyyy";
			contractDateDatePicker.PreviewKeyDown += new PreviewKeyDownEventHandler(DateTimePickerPreviewKeyDown);
			contractDateDatePicker.TextChanged += new EventHandler(DateTimePickerTextChanged);
			contractDateDatePicker.Value = contractDateDatePicker.Value.AddDays(1 - contractDateDatePicker.Value.Day);

			// Captured here, before SetHelperTextVisibility can hide the panel.
			_helperTextPanelWidth = guidancePanel.Width;

			// The four tag paths below are looked up by field name through this model;
			// PopulateData and SaveData use them later.
			_tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);

			_listingStatusTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "gse_listing_status_type_1");
			_listingDateTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "gse_short_date_description_1");
			_contractDateTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "gse_short_date_description_2");
			_contractDateUnknownIndicatorTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "gse_contract_date_unknown_indicator_yn_2");

			// Inserted before the picklist items so index 0 is a blank choice that lets the status
			// be cleared; a blank status disables the status date and hides the contract date.
			listingStatusComboBox.Items.Insert(0, new DialogListItem { Value = string.Empty, Tag = string.Empty, Text = string.Empty });

			DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, this.FormFieldLocation, this.FctMapObject, new TagNameDescriptor(_listingStatusTagName), listingStatusComboBox);

            // Subscribed here so each finished load of the guidance HTML scrolls it to this
            // dialog's section.
            helperTextWebBrowser.DocumentCompleted += HelperTextWebBrowserDocumentCompleted;
		}

		/// <summary>
		/// 
		/// </summary>
		private void PopulateHelperText()
		{
			helperTextWebBrowser.DocumentText = DialogHelperTextResource.DateTimeOfSale;
		}

		/// <summary>
		/// 
		/// </summary>
		private void SetHelperTextVisibility()
		{
			// The guidance panel starts visible from the designer, so only the hidden case needs
			// work.
			if (this.ShowGuidance)
			{
				return;
			}
			else
			{
				guidancePanel.Visible = false;
				AdjustHelperTextWindowSize();
			}            
		}

		/// <summary>
		/// 
		/// </summary>
		private void AdjustHelperTextWindowSize()
		{
			if (guidancePanel.Visible)
			{
				// For example, with the designer's 345-pixel guidance panel, hiding it narrows the
				// form by 345 and showing it again restores that width.
				this.Width += _helperTextPanelWidth;
				buttonGuidance.Text = "Hide Guidance";
			}
			else
			{
				this.Width -= _helperTextPanelWidth;
				buttonGuidance.Text = "Show Guidance";
			}
			// Keeps the guidance button 8 pixels from the header's right edge after the width
			// change.
			buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
		}

		/// <summary>
		/// 
		/// </summary>
		private void SetDatePickerValue(ComboBox comboBoxControl, DateTimePicker datePicker, bool unknownDate, string dataTagPath)
		{
			// Starts as the blank format; only a successfully parsed stored date switches the
			// picker to MM/yyyy.
			var datePickerCustomFormat = DatePickerCustomEditEmptyFormat;

			// Blanks the picker for an unknown contract date; the status check that follows still
			// sets the final state.
			if (unknownDate)
			{
				datePicker.CustomFormat = datePickerCustomFormat;
				datePicker.Text = string.Empty;
			}

			if (SelectedValueIsActive(comboBoxControl))
			{
				datePicker.CustomFormat = datePickerCustomFormat;
				datePicker.Text = string.Empty;
			}
			else
			{
				// Stored dates may carry a leading c and a two-digit year; FormatDatePickerValue
				// turns them into month/01/year text, or empty, before parsing.
				var cleanDateValue = this.DataSource.ReadTagData(dataTagPath) ?? string.Empty;
				cleanDateValue = FormatDatePickerValue(cleanDateValue);

				DateTime dateValue;
				if (DateTime.TryParse(cleanDateValue, out dateValue))
				{
					// e.g. a stored "c03/24" becomes "3/01/2024", and the picker's Value is set to
					// the 1st of that month, which shows as "03/2024" in the MM/yyyy picker.
					datePickerCustomFormat = DatePickerCustomEditFormat;

					datePicker.CustomFormat = datePickerCustomFormat;
					datePicker.Value = new DateTime(dateValue.Year, dateValue.Month, 1);
                    // A non-null Tag tells SetDatePickerCustomFormat that the picker already holds
                    // a stored value, so it is not reset to the current month.
                    datePicker.Tag = dataTagPath;
				}
				else
				{
					datePicker.CustomFormat = datePickerCustomFormat;
					datePicker.Text = string.Empty;
					// A null Tag lets SetDatePickerCustomFormat fill in the current month when the
					// user later enters a usable picker.
					datePicker.Tag = null;
				}
			}
        }

        private void HelperTextWebBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "DateTimeOfSale");
        }

        private void listingStatusComboBox_Enter(object sender, EventArgs e)
		{
            // Each field's Enter handler scrolls the guidance text to that field's anchor.
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "StatusType");
		}

		private void listingDateDatePicker_Enter(object sender, EventArgs e)
		{
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "CorrespondingDate");

			if (null == sender)
			{
				return;
			}
			var datePicker = sender as DateTimePicker;
			SetDatePickerCustomFormat(datePicker);
		}

		/// <summary>
		/// 
		/// </summary>
		private static void SetDatePickerCustomFormat(DateTimePicker datePicker)
		{
			// A hidden or disabled picker, or one with blank text other than the single-space
			// display, stays blank with no Tag. Otherwise it shows MM/yyyy, and a null Tag means
			// it has no value yet, so it takes the 1st of the current month and Tag records that
			// DateTime.
			if ((!datePicker.Visible) || (!datePicker.Enabled) || ((string.IsNullOrEmpty(datePicker.Text.Trim())) && (!datePicker.Text.Equals(DatePickerCustomEditEmptyFormat))))
			{
				datePicker.CustomFormat = DatePickerCustomEditEmptyFormat;
				datePicker.Tag = null;
				return;
			}
			datePicker.CustomFormat = DatePickerCustomEditFormat;
			if (null == datePicker.Tag)
			{
                // For example, on the 17th, Now is set and then moved back 16 days to the 1st, so
                // the Tag holds a month start.
                datePicker.Value = DateTime.Now;
				datePicker.Value = datePicker.Value.AddDays(1 - datePicker.Value.Day);
				datePicker.Tag = datePicker.Value;
			}
        }

		private void contractDateDatePicker_Enter(object sender, EventArgs e)
		{
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "CorrespondingDate");

			if (null == sender)
			{
				return;
			}

			var datePicker = sender as DateTimePicker;
			SetDatePickerCustomFormat(datePicker);
		}

		private void listingStatusComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			var comboBox = sender as ComboBox;
			// The status date applies only to a non-empty status other than Active; contract date
			// controls appear only for SettledSale, compared case-insensitively.
			EnableListingDate(!SelectedValueIsActive(comboBox) && (!string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(comboBox))));
			EnableContractDate(SelectedValueIsSettledSale(comboBox));
		}

		private void listingStatusComboBox_Leave(object sender, EventArgs e)
		{
			var comboBox = sender as ComboBox;
			EnableListingDate(!SelectedValueIsActive(comboBox) && (!string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(comboBox))));
			EnableContractDate(SelectedValueIsSettledSale(comboBox));
			// Validation runs on leaving so the error markers follow the new status straight away.
			ValidateData();
		}

        private void contractDateUnknownCheckBox_Click(object sender, EventArgs e)
		{
			// Checking Unk disables the contract picker; EnableContractDate then also hides it,
			// since the picker is visible only while the box is unchecked.
			contractDateDatePicker.Enabled = !contractDateUnknownCheckBox.Checked;
            EnableContractDate(SelectedValueIsSettledSale(listingStatusComboBox));
		}

		private void contractDateUnknownCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Checking Unk blanks and disables the picker and drops its Tag; unchecking switches
			// back to MM/yyyy, and SetDatePickerCustomFormat then decides whether the picker stays
			// blank or takes the current month.
			contractDateDatePicker.CustomFormat = contractDateUnknownCheckBox.Checked ? DatePickerCustomEditEmptyFormat : DatePickerCustomEditFormat;
			if (contractDateDatePicker.CustomFormat.Equals(DatePickerCustomEditEmptyFormat))
			{
				contractDateDatePicker.Text = string.Empty;
				contractDateDatePicker.Tag = null;
				contractDateDatePicker.Enabled = false;
			}
			SetDatePickerCustomFormat(contractDateDatePicker);
			this.ValidateData();
		}

		/// <summary>
		/// 
		/// </summary>
		private void EnableContractDate(bool controlsEnabled)
		{
            // The label and Unk box follow the status alone, while the picker is shown only when
            // Unk is also unchecked.
            contractDateDatePicker.Visible = controlsEnabled && !contractDateUnknownCheckBox.Checked;
            contractDateUnknownCheckBox.Visible = controlsEnabled;
			contractLabel.Visible = controlsEnabled;

			this.ValidateData();
		}

		/// <summary>
		/// 
		/// </summary>
		private void EnableListingDate(bool controlsEnabled)
		{
			// Enabling leaves the picker's value as it is; disabling also clears it, so a status
			// such as Active keeps no stale date.
			listingDateLabel.Enabled = controlsEnabled;
            listingDateDatePicker.Enabled = controlsEnabled;			
			if(listingDateDatePicker.Enabled)
			{
				return;
			}
			listingDateDatePicker.CustomFormat = DatePickerCustomEditEmptyFormat;
			listingDateDatePicker.Text = string.Empty;
			listingDateDatePicker.Tag = null;
			listingDateDatePicker.Enabled = false;
			SetDatePickerCustomFormat(listingDateDatePicker);
		}

		/// <summary>
		/// 
		/// </summary>
		private string GetContractDatePickerValue
		{
			get 
			{
				// A hidden or disabled Unk box means no contract date applies, so empty is saved.
				if ((!contractDateUnknownCheckBox.Enabled) || (!contractDateUnknownCheckBox.Visible))
				{
					return string.Empty;
				}
				
				var datePickerValue = contractDateDatePicker.Text;
				// Empty picker text counts as unknown, the same as a checked box. Valid text such
				// as 07/2023 becomes 7/01/2023 and then c07/23 with a month-first culture; text
				// that does not parse gives empty.
				if (string.IsNullOrEmpty(datePickerValue) || (contractDateUnknownCheckBox.Checked))
				{
					datePickerValue = DatePickerUnknownValue;
				}
				else
				{
					datePickerValue = FormatDatePickerValue(datePickerValue);									

					DateTime dateValue;
					if (DateTime.TryParse(datePickerValue, out dateValue))
					{
						datePickerValue = string.Format("c{0:MM/yy}", dateValue);
					}
					else return string.Empty;
				}
				
				return datePickerValue;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		private static string FormatDatePickerValue(string datePickerValue)
		{
			// Accepts an optional leading c in any case, followed by M/yy or MM/yyyy text, and
			// returns month/01/year. For example, c7/23 gives 7/01/2023 and 12/2022 gives
			// 12/01/2022; text matching neither format gives empty.
			if (string.IsNullOrEmpty(datePickerValue))
			{
				return string.Empty;
			}

			try
			{
				if (datePickerValue.Substring(0, 1).Equals("c", StringComparison.CurrentCultureIgnoreCase))
				{
					datePickerValue = datePickerValue.Substring(1);
				}

				DateTime dateValue;
				var validDateFormats = new string[] { "M/yy", DatePickerCustomFormat, DatePickerCustomEditFormat, DatePickerCustomEditFormat };
				// A fixed en-US culture makes the accepted formats independent of the user's
				// regional settings.
				var cultureInfo = new CultureInfo("en-US");				
				if (!DateTime.TryParseExact(datePickerValue, validDateFormats, cultureInfo, DateTimeStyles.None, out dateValue))
				{
					return string.Empty;
				}
				datePickerValue = string.Format("{0}/01/{1}", dateValue.Month, dateValue.Year);
			}
            catch (ArgumentOutOfRangeException exception)
            {
                // If a substring call throws, the exception is traced and the value is returned as
                // it stands at that point.
                Trace.WriteLine(exception);
            }
			return datePickerValue;
		}

        /// <summary>
        /// 
        /// </summary>
        private static bool SelectedValueIsActive(ComboBox comboBoxControl)
        {
            return SelectedValueIsSpecifiedValue(comboBoxControl, DropDownValueActive);
        }

		/// <summary>
		/// 
		/// </summary>
		private static bool SelectedValueIsSettledSale(ComboBox comboBoxControl)
		{
			return SelectedValueIsSpecifiedValue(comboBoxControl, "SettledSale");
		}

		/// <summary>
		/// 
		/// </summary>
		private static bool SelectedValueIsSpecifiedValue(ComboBox comboBoxControl, string valueToCheck)
		{
			// Compares the combo box's selected value, not its display text, ignoring case; no
			// selection or an empty value is never a match.
			bool isSpecifiedValue = false;

			var selectedValue = DialogUtilities.GetDropdownSelectedValue(comboBoxControl);
			if (string.IsNullOrEmpty(selectedValue))
			{
				return false;
			}

			if (selectedValue.Equals(valueToCheck, StringComparison.CurrentCultureIgnoreCase))
			{
				isSpecifiedValue = true;
			}
			return isSpecifiedValue;
		}

		/// <summary>
		/// 
		/// </summary>
		private static string GetDatePickerValue(ComboBox comboBoxControl, Control datePicker)
        {
			// Returns empty when no status is selected, and an Active status also empties the
			// date. Otherwise picker text such as 07/2023 becomes 7/01/2023 and is written as
			// 07/23.
			string datePickerValue = string.Empty;
   			var selectedValue = DialogUtilities.GetDropdownSelectedValue(comboBoxControl);
			if (string.IsNullOrEmpty(selectedValue))
			{
				return datePickerValue;
			}

			var cleanDateValue = datePicker.Text;
			if (SelectedValueIsActive(comboBoxControl))
			{
                cleanDateValue = string.Empty;
			}
			cleanDateValue = FormatDatePickerValue(cleanDateValue);

			DateTime dateValue;
			if (DateTime.TryParse(cleanDateValue, out dateValue))
			{
				datePickerValue = string.Format("{0:MM/yy}", dateValue);
			}

			return datePickerValue;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// KeyPreview is on, so the form sees keys first: Enter moves focus like Tab, and
			// Ctrl+Enter, which arrives as a line feed, tries to commit through the OK handler.
			switch(e.KeyChar)
			{
				case '\r':
				{
					e.Handled = true;
					SendKeys.Send("{TAB}");
					break;
				}
				case '\n':
				{
					e.Handled = true;
					okButton_Click(null, null);
					break;
				}
				default:
				{
					base.OnKeyPress(e);
					break;
				}
			}
		}

		private void DateTimeOfSaleForm_Layout(object sender, LayoutEventArgs e)
		{
			if (null == _tagDataModel) return;

			if ((!_messagesDisplayed) && (!_tagDataModel.ParseSucceeded ?? false))
			{
				_messagesDisplayed = true;
			}
		}

        private void listingStatusComboBox_TextChanged(object sender, EventArgs e)
		{
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
		}

		private void listingDateDatePicker_Leave(object sender, EventArgs e)
		{
			// Leaving a picker re-applies the blank or MM/yyyy format for its current text and
			// refreshes the error markers.
			SetDatePickerCustomFormat(sender as DateTimePicker);
			ValidateData();
		}

		private void contractDateDatePicker_Leave(object sender, EventArgs e)
		{
			SetDatePickerCustomFormat(sender as DateTimePicker);
			ValidateData();
		}

		private void ComboBoxKeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Enter commits, and plain Enter tabs on. Both are marked handled so the combo box
			// does not act on the key.
			if (e.KeyValue != (int)Keys.Return) return;

			if (e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
			{
				okButton_Click(null, null);
				e.Handled = true;
				return;
			}
			e.Handled = true;
			SendKeys.Send("{TAB}");
		}

		private static void DateTimePickerPreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			var datePicker = sender as DateTimePicker;
			// Ctrl+Y clears the picker. The blank format and null Tag are set again after
			// SetDatePickerCustomFormat because that call can switch an enabled picker back to
			// MM/yyyy and fill in the current month.
			if ((e.KeyCode == Keys.Y) && (e.Modifiers == Keys.Control))
			{
				datePicker.CustomFormat = DatePickerCustomEditEmptyFormat;
				datePicker.Tag = null;
				datePicker.Text = string.Empty;

				SetDatePickerCustomFormat(datePicker);
				datePicker.CustomFormat = DatePickerCustomEditEmptyFormat;
				datePicker.Tag = null;
			}
		}

		private static void DateTimePickerTextChanged(object sender, EventArgs e)
		{
			var datePicker = sender as DateTimePicker;
			DateTime dateValue;
			// Text that does not parse switches the picker to the blank format; parseable text
			// puts it back on MM/yyyy.
			if (!DateTime.TryParse(datePicker.Text, out dateValue))
			{
				datePicker.CustomFormat = DatePickerCustomEditEmptyFormat;
				return;
			}
			datePicker.Text = string.Format("{0:MM}/01/{0:yyyy}", dateValue);
			datePicker.CustomFormat = DatePickerCustomEditFormat;
		}

		private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
		{
			SetButtonLocations();
		}

		private void SetButtonLocations()
		{
			// OK sits 8 pixels inside the panel's right edge and Cancel 2 pixels to its left; for
			// example, a 746-wide panel puts OK at 661 and Cancel at 582.
			okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
			cancelButton.Left = okButton.Left - cancelButton.Width - 2;
		}

		private void DateTimeOfSaleForm_Shown(object sender, EventArgs e)
		{
			SetButtonLocations();
			// Validating once the form is shown marks required fields that the loaded data leaves
			// empty, before the user edits anything.
			ValidateData();
		}

		private void buttonGuidance_Click(object sender, EventArgs e)
		{
			// AdjustHelperTextWindowSize then changes the form width and the button label to match
			// the new visibility.
			guidancePanel.Visible = !guidancePanel.Visible;
			AdjustHelperTextWindowSize();
		}

        #endregion

		#region Designer

		/// <summary>
		/// Owns components such as the error provider so that Dispose can release them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel dateTimeOfSaleGrid;
		private System.Windows.Forms.DateTimePicker contractDateDatePicker;
		private System.Windows.Forms.Label listingDateLabel;
		private System.Windows.Forms.DateTimePicker listingDateDatePicker;
		private System.Windows.Forms.ComboBox listingStatusComboBox;
		private System.Windows.Forms.Label listingStatusLabel;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Panel panelDivider;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.CheckBox contractDateUnknownCheckBox;
		private System.Windows.Forms.Label contractLabel;
		private System.Windows.Forms.Panel controlButtonsPanel;
		private System.Windows.Forms.Panel panelDividerButtons;
		private LannoTro.NORLETECOneButton cancelButton;
		private LannoTro.NORLETECOneButton okButton;
		private System.Windows.Forms.Panel guidancePanel;
		private System.Windows.Forms.Panel helperTextPanel;
		private System.Windows.Forms.WebBrowser helperTextWebBrowser;
		private System.Windows.Forms.Panel panelDividerGuidance;
		private System.Windows.Forms.Label guidanceTitleBar;
		private LannoTro.NORLETECOneButton buttonGuidance;

		/// <summary>
		/// 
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
		/// Builds and lays out the controls and wires their events; the form's Load, Shown and
		/// Layout handlers and each control's Enter, Leave and change handlers are attached here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateTimeOfSaleForm));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.dateTimeOfSaleGrid = new System.Windows.Forms.Panel();
			this.contractDateUnknownCheckBox = new System.Windows.Forms.CheckBox();
			this.contractDateDatePicker = new System.Windows.Forms.DateTimePicker();
			this.listingDateDatePicker = new System.Windows.Forms.DateTimePicker();
			this.listingStatusComboBox = new System.Windows.Forms.ComboBox();
			this.contractLabel = new System.Windows.Forms.Label();
			this.listingDateLabel = new System.Windows.Forms.Label();
			this.listingStatusLabel = new System.Windows.Forms.Label();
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
			this.dateTimeOfSaleGrid.SuspendLayout();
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
			this.panel1.Controls.Add(this.dateTimeOfSaleGrid);
			this.panel1.Controls.Add(this.headerPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(401, 256);
			this.panel1.TabIndex = 1;
			// 
			// dateTimeOfSaleGrid
			// 
			this.dateTimeOfSaleGrid.BackColor = System.Drawing.Color.White;
			this.dateTimeOfSaleGrid.Controls.Add(this.contractDateUnknownCheckBox);
			this.dateTimeOfSaleGrid.Controls.Add(this.contractDateDatePicker);
			this.dateTimeOfSaleGrid.Controls.Add(this.listingDateDatePicker);
			this.dateTimeOfSaleGrid.Controls.Add(this.listingStatusComboBox);
			this.dateTimeOfSaleGrid.Controls.Add(this.contractLabel);
			this.dateTimeOfSaleGrid.Controls.Add(this.listingDateLabel);
			this.dateTimeOfSaleGrid.Controls.Add(this.listingStatusLabel);
			this.dateTimeOfSaleGrid.Dock = System.Windows.Forms.DockStyle.Top;
			this.dateTimeOfSaleGrid.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dateTimeOfSaleGrid.Location = new System.Drawing.Point(0, 40);
			this.dateTimeOfSaleGrid.Name = "dateTimeOfSaleGrid";
			this.dateTimeOfSaleGrid.Size = new System.Drawing.Size(401, 168);
			this.dateTimeOfSaleGrid.TabIndex = 2;
			// 
			// contractDateUnknownCheckBox
			// 
			this.contractDateUnknownCheckBox.AutoSize = true;
			this.contractDateUnknownCheckBox.Location = new System.Drawing.Point(223, 39);
			this.contractDateUnknownCheckBox.Name = "contractDateUnknownCheckBox";
			this.contractDateUnknownCheckBox.Size = new System.Drawing.Size(48, 20);
			this.contractDateUnknownCheckBox.TabIndex = 9;
			this.contractDateUnknownCheckBox.Text = "Unk";
			this.contractDateUnknownCheckBox.UseVisualStyleBackColor = true;
			this.contractDateUnknownCheckBox.Click += new System.EventHandler(this.contractDateUnknownCheckBox_Click);
			this.contractDateUnknownCheckBox.CheckedChanged += new System.EventHandler(this.contractDateUnknownCheckBox_CheckedChanged);
			// 
			// contractDateDatePicker
			// 
			this.contractDateDatePicker.CalendarForeColor = System.Drawing.Color.Black;
			this.contractDateDatePicker.CalendarMonthBackground = System.Drawing.Color.White;
			this.contractDateDatePicker.CustomFormat = "MM/yyyy";
			this.contractDateDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.contractDateDatePicker.Location = new System.Drawing.Point(102, 38);
			this.contractDateDatePicker.Name = "contractDateDatePicker";
			this.contractDateDatePicker.ShowUpDown = true;
			this.contractDateDatePicker.Size = new System.Drawing.Size(105, 23);
			this.contractDateDatePicker.TabIndex = 8;
			this.contractDateDatePicker.Leave += new System.EventHandler(this.contractDateDatePicker_Leave);
			this.contractDateDatePicker.Enter += new System.EventHandler(this.contractDateDatePicker_Enter);
			// 
			// listingDateDatePicker
			// 
			this.listingDateDatePicker.CalendarForeColor = System.Drawing.Color.Black;
			this.listingDateDatePicker.CalendarMonthBackground = System.Drawing.Color.White;
			this.listingDateDatePicker.CustomFormat = "MM/yyyy";
			this.listingDateDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.listingDateDatePicker.Location = new System.Drawing.Point(265, 10);
			this.listingDateDatePicker.Name = "listingDateDatePicker";
			this.listingDateDatePicker.ShowUpDown = true;
			this.listingDateDatePicker.Size = new System.Drawing.Size(85, 23);
			this.listingDateDatePicker.TabIndex = 6;
			this.listingDateDatePicker.Leave += new System.EventHandler(this.listingDateDatePicker_Leave);
			this.listingDateDatePicker.Enter += new System.EventHandler(this.listingDateDatePicker_Enter);
			// 
			// listingStatusComboBox
			// 
			this.listingStatusComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
			this.listingStatusComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.listingStatusComboBox.BackColor = System.Drawing.Color.White;
			this.listingStatusComboBox.ForeColor = System.Drawing.Color.Black;
			this.listingStatusComboBox.Location = new System.Drawing.Point(103, 9);
			this.listingStatusComboBox.Name = "listingStatusComboBox";
			this.listingStatusComboBox.Size = new System.Drawing.Size(105, 24);
			this.listingStatusComboBox.TabIndex = 4;
			this.listingStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.listingStatusComboBox_SelectedIndexChanged);
			this.listingStatusComboBox.Leave += new System.EventHandler(this.listingStatusComboBox_Leave);
			this.listingStatusComboBox.Enter += new System.EventHandler(this.listingStatusComboBox_Enter);
			this.listingStatusComboBox.TextChanged += new System.EventHandler(this.listingStatusComboBox_TextChanged);
			// 
			// contractLabel
			// 
			this.contractLabel.AutoSize = true;
			this.contractLabel.Location = new System.Drawing.Point(5, 41);
			this.contractLabel.Name = "contractLabel";
			this.contractLabel.Size = new System.Drawing.Size(91, 16);
			this.contractLabel.TabIndex = 7;
			this.contractLabel.Text = "Contract Date:";
			// 
			// listingDateLabel
			// 
			this.listingDateLabel.AutoSize = true;
			this.listingDateLabel.Location = new System.Drawing.Point(219, 13);
			this.listingDateLabel.Name = "listingDateLabel";
			this.listingDateLabel.Size = new System.Drawing.Size(39, 16);
			this.listingDateLabel.TabIndex = 5;
			this.listingDateLabel.Text = "Date:";
			// 
			// listingStatusLabel
			// 
			this.listingStatusLabel.AutoSize = true;
			this.listingStatusLabel.Location = new System.Drawing.Point(15, 13);
			this.listingStatusLabel.Name = "listingStatusLabel";
			this.listingStatusLabel.Size = new System.Drawing.Size(81, 16);
			this.listingStatusLabel.TabIndex = 3;
			this.listingStatusLabel.Text = "Status Type:";
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.buttonGuidance);
			this.headerPanel.Controls.Add(this.panelDivider);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(401, 40);
			this.headerPanel.TabIndex = 3;
			// 
			// buttonGuidance
			// 
			this.buttonGuidance.BackColor = System.Drawing.Color.White;
			this.buttonGuidance.CornerRadius = 6;
			this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
			this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.panelDivider.Size = new System.Drawing.Size(401, 1);
			this.panelDivider.TabIndex = 18;
			// 
			// headerLabel
			// 
			this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.headerLabel.AutoSize = true;
			this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(5, 9);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(155, 19);
			this.headerLabel.TabIndex = 17;
			this.headerLabel.Text = "Date Time of Sale";
			// 
			// controlButtonsPanel
			// 
			this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
			this.controlButtonsPanel.Controls.Add(this.cancelButton);
			this.controlButtonsPanel.Controls.Add(this.okButton);
			this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.controlButtonsPanel.Location = new System.Drawing.Point(0, 256);
			this.controlButtonsPanel.Name = "controlButtonsPanel";
			this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
			this.controlButtonsPanel.TabIndex = 10;
			this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
			// 
			// panelDividerButtons
			// 
			this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
			this.panelDividerButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDividerButtons.ForeColor = System.Drawing.Color.Gray;
			this.panelDividerButtons.Location = new System.Drawing.Point(0, 0);
			this.panelDividerButtons.Name = "panelDividerButtons";
			this.panelDividerButtons.Size = new System.Drawing.Size(746, 1);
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
			this.cancelButton.Location = new System.Drawing.Point(576, 7);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(77, 34);
			this.cancelButton.TabIndex = 12;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(121)))), ((int)(((byte)(0)))));
			this.okButton.CornerRadius = 6;
			this.okButton.EdgeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(92)))), ((int)(((byte)(5)))));
			this.okButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.okButton.ForeColor = System.Drawing.Color.White;
			this.okButton.Location = new System.Drawing.Point(663, 7);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(77, 34);
			this.okButton.TabIndex = 11;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// guidancePanel
			// 
			this.guidancePanel.Controls.Add(this.helperTextPanel);
			this.guidancePanel.Controls.Add(this.panelDividerGuidance);
			this.guidancePanel.Controls.Add(this.guidanceTitleBar);
			this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.guidancePanel.Location = new System.Drawing.Point(401, 0);
			this.guidancePanel.Name = "guidancePanel";
			this.guidancePanel.Size = new System.Drawing.Size(345, 256);
			this.guidancePanel.TabIndex = 10;
			// 
			// helperTextPanel
			// 
			this.helperTextPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
			this.helperTextPanel.Location = new System.Drawing.Point(13, 43);
			this.helperTextPanel.Name = "helperTextPanel";
			this.helperTextPanel.Size = new System.Drawing.Size(323, 211);
			this.helperTextPanel.TabIndex = 15;
			// 
			// helperTextWebBrowser
			// 
			this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
			this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
			this.helperTextWebBrowser.Name = "helperTextWebBrowser";
			this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 211);
			this.helperTextWebBrowser.TabIndex = 0;
			this.helperTextWebBrowser.TabStop = false;
			// 
			// panelDividerGuidance
			// 
			this.panelDividerGuidance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
			this.guidanceTitleBar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.guidanceTitleBar.ForeColor = System.Drawing.SystemColors.ControlText;
			this.guidanceTitleBar.Location = new System.Drawing.Point(5, 9);
			this.guidanceTitleBar.Name = "guidanceTitleBar";
			this.guidanceTitleBar.Size = new System.Drawing.Size(112, 19);
			this.guidanceTitleBar.TabIndex = 13;
			this.guidanceTitleBar.Text = "UAD Guidance";
			// 
			// DateTimeOfSaleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(746, 304);
			this.Controls.Add(this.guidancePanel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.controlButtonsPanel);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "DateTimeOfSaleForm";
			this.Text = "UAD Compliance";
			this.Load += new System.EventHandler(this.DateTimeOfSaleForm_Load);
			this.Shown += new System.EventHandler(this.DateTimeOfSaleForm_Shown);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.DateTimeOfSaleForm_Layout);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.panel1.ResumeLayout(false);
			this.dateTimeOfSaleGrid.ResumeLayout(false);
			this.dateTimeOfSaleGrid.PerformLayout();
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
