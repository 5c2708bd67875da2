/*
 * Edits basement details (total and finished area in square feet, exit type, and counts of
 * recreation rooms, bedrooms, full and half bathrooms and other rooms) that are stored as tag
 * values behind two form lines. On Load, Initialize builds the two line locations from the
 * caller's FormFieldLocation, gets their tag data models and resolves every tag path from the
 * first line. PopulateData then fills the controls from DataSource, and SetHelperTextVisibility
 * hides the guidance panel unless ShowGuidance is set. Text changes drive an enable cascade: a
 * positive total area enables finished area and exit type, and a non-zero finished area enables
 * the five room boxes. ValidateData reruns every validator so each field's error icon stays
 * current. OK validates, then SaveData writes each value (empty for disabled fields), a combined
 * bathroom value and the rebuilt text of both lines back through DataSource.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using LannoTro;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// Class BasementForm
    /// </summary>
    internal class BasementForm : UADDialogForm
    {
        /// <summary>
        /// Set by BasementForm_Layout from the parse results of the two tag data models; it starts
        /// false and stays false until Initialize has created the models.
        /// </summary>
        bool _messagesDisplayed;
        /// <summary>
        /// Tag data models for the two form lines, obtained in Initialize and used again in
        /// PopulateData, SaveData and the Layout handler; every editable value is read from and
        /// written through the first line's model.
        /// </summary>
        ITagDataModel _line1TagDataModel;
        ITagDataModel _line2TagDataModel;
        /// <summary>
        /// Copies of the caller's FormFieldLocation that keep its form, page, tag group and
        /// comparable number but name each line's own field; they are built in Initialize before
        /// either model is fetched.
        /// </summary>
        FormFieldLocation _line1FormFieldLocation;
        FormFieldLocation _line2FormFieldLocation;

        /// <summary>
        /// Tag paths resolved once in Initialize from the first line's model; PopulateData reads
        /// these paths and SaveData writes them, so both depend on Initialize having run first.
        /// </summary>
        string _totalAreaTagPath;
        string _finishedAreaTagPath;
        string _exitTypeTagPath;
        string _recRoomCountTagPath;
        string _bedroomCountTagPath;
        string _fullBathroomCountTagPath;
        string _halfBathroomCountTagPath;
        string _otherRoomCountTagPath;
        /// <summary>
        /// Receives the combined full-and-half value built by GetTotalBathCount, separate from the
        /// full and half counts kept under their own paths.
        /// </summary>
        string _bathroomCountTagPath;
        /// <summary>
        /// Width of the guidance panel, captured in Initialize while the panel is still at its
        /// designed size, so the form can later be shrunk and widened by the same amount.
        /// </summary>
        int _helperTextPanelWidth;

        /// <summary>
        /// Shows a per-control error icon; every validator clears its control's icon by setting an
        /// empty message, so an old error disappears once the field becomes valid or disabled.
        /// </summary>
        private ErrorProvider errorProvider;
        private Panel panel1;
        private Panel controlsPanel;
        private TextBox otherRoomCountTextBox;
        private Label otherRoomCountLabel;
        private Label halfBathroomCountLabel;
        private Label fullBathroomCountLabel;
        private TextBox halfBathroomCountTextBox;
        private TextBox fullBathroomCountTextBox;
        private Label bathroomCountLabel;
        private TextBox bedroomCountTextBox;
        private TextBox recRoomCountTextBox;
        private Label bedroomCountLabel;
        private Label recRoomCountLabel;
        private ComboBox exitTypeComboBox;
        private Label exitTypeLabel;
        private TextBox finishedAreaTextBox;
        private TextBox totalAreaTextBox;
        private Label finishedAreaUnitsLabel;
        private Label finishedAreaLabel;
        private Label totalAreaUnitsLabel;
        private Label totalAreaLabel;
        private Panel headerPanel;
        private Panel panelDivider;
        private Label headerLabel;
         private Panel controlButtonsPanel;
        /// <summary>
        /// Enabled only when IsEditable was true at load; okButton_Click checks this itself because
        /// keyboard shortcuts call the handler directly.
        /// </summary>
        private NORLETECOneButton okButton;
        private NORLETECOneButton cancelButton;
        private Panel guidancePanel;
        private Panel helperTextPanel;
        /// <summary>
        /// Shows the basement guidance HTML; the Enter handlers of three fields scroll it to named
        /// anchors.
        /// </summary>
        private WebBrowser helperTextWebBrowser;
        private Panel panelDividerGuidance;
        private Label guidanceTitleBar;
        private Panel panelDividerButtons;
        private  NORLETECOneButton buttonGuidance;
        private IContainer components = null;

        public BasementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Source and target of every tag value; it must be set before Load because Initialize,
        /// PopulateData and SaveData all use it.
        /// </summary>
        IReportDataSource _dataSource;

        public override IReportDataSource DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                _dataSource = value;
            }
        }


        IFormFieldLocation _formFieldLocation;

        public override IFormFieldLocation FormFieldLocation
        {
            get
            {
                return _formFieldLocation;
            }
            set
            {
                _formFieldLocation = value;
            }
        }

        /// <summary>
        /// Supplies the picklists used to fill the exit-type list and to build each line's text in
        /// SaveData.
        /// </summary>
        FctMap _fctMapObject;

        public override FctMap FctMapObject
        {
            get
            {
                return _fctMapObject;
            }
            set
            {
                _fctMapObject = value;
            }
        }

        /// <summary>
        /// Read only once, in Initialize, to enable or disable OK, so changing it after Load has no
        /// effect on the button.
        /// </summary>
        bool _isEditable;

        public override bool IsEditable
        {
            get
            {
                return _isEditable;
            }
            set
            {
                _isEditable = value;
            }
        }

        /// <summary>
        /// Read in SetHelperTextVisibility during Load; when false the guidance panel starts hidden
        /// and the form is narrowed.
        /// </summary>
        bool _showGuidance;

        public override bool ShowGuidance
        {
            get
            {
                return _showGuidance;
            }
            set
            {
                _showGuidance = value;
            }
        }

        public override int GuidanceAreaWidth
        {
            // Reports the panel's own width, which does not change when the panel is hidden, so
            // this stays the full width in either state.
            get { return guidancePanel.Width; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The Enter-key paths call this method with null arguments, bypassing the button's own
            // disabled state, so a read-only dialog must be stopped here.
            if (!okButton.Enabled)
                return;

            // Nothing is written unless every field passes, so a failed validation leaves
            // DataSource untouched and the dialog open with its error icons showing.
            if (!ValidateData())
                return;

            SaveData();

            DialogResult = DialogResult.OK;
            Close();
        }

        bool ValidateData()
        {
            Switches.ForDialogs("BasementForm - ValidateData()");
            // Results are combined with &= rather than && so every validator runs, and every
            // field's error icon is set or cleared even after an earlier field fails.
            bool valid = true;

            valid &= ValidateTotalArea();
            // ValidateFinishedArea also switches the room boxes on or off and refreshes their
            // errors, so the room checks that follow see the updated Enabled states.
            valid &= ValidateFinishedArea();
            valid &= ValidateExitType();
            valid &= ValidateRecRoomCount();
            valid &= ValidateBedroomCount();
            valid &= ValidateFullBathroomCount();
            valid &= ValidateHalfBathroomCount();
            valid &= ValidateOtherRoomCount();

            Switches.ForDialogs("BasementForm - Exiting ValidateData()");
            return valid;
        }

        bool ValidateExitType()
        {
            Switches.ForDialogs("BasementForm - ValidateExitType()");

            // A disabled combo box means total area is zero or missing; its error is cleared so a
            // stale icon does not linger.
            if(!exitTypeComboBox.Enabled)
            {
                errorProvider.SetError(exitTypeComboBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateExitType()");
                return true;
            }

            int totalArea;
            // A failed parse leaves totalArea at 0, so an unparsable total area never demands an
            // exit type here; ValidateTotalArea reports that field instead.
            Int32.TryParse(totalAreaTextBox.Text, out totalArea);

            // An exit type is required only when the total area is positive, for example 800 with
            // nothing selected fails, while 0 with nothing selected passes.
            if(totalArea > 0 && String.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(exitTypeComboBox)))
            {
                errorProvider.SetError(exitTypeComboBox, "Please provide an exit type");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateExitType()");
                return false;
            }
            
            //else valid
            errorProvider.SetError(exitTypeComboBox, String.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateExitType()");
            return true;
        }

        bool ValidateOtherRoomCount()
        {
            Switches.ForDialogs("BasementForm - ValidateOtherRoomCount()");

            // Each room validator follows the same order: a disabled field clears its error and
            // passes, then the text must parse, must not be negative, and the five room boxes
            // together must hold at least one room.
            if(!otherRoomCountTextBox.Enabled)
            {
                errorProvider.SetError(otherRoomCountTextBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateOtherRoomCount()");
                return true;
            }

            int otherRooms;
            // Empty text fails to parse, so an enabled room box cannot be left blank.
            if(!Int32.TryParse(otherRoomCountTextBox.Text, out otherRooms))
            {
                errorProvider.SetError(otherRoomCountTextBox, "Please provide a room count");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateOtherRoomCount()");
                return false;
            }

            if(0 > otherRooms)
            {
                errorProvider.SetError(otherRoomCountTextBox, "Room count cannot be negative.");
                Switches.ForDialogs("BasementForm - Exiting(4) ValidateOtherRoomCount()");
                return false;
            }

            // The total sums all five room boxes, so this fails only when none holds a positive
            // count; with all five at "0", each enabled box shows the same error at once.
            if(0 == TotalBasementRoomCount)
            {
                errorProvider.SetError(otherRoomCountTextBox, "A finished area has been provided.  At least one room is required.");
                Switches.ForDialogs("BasementForm - Exiting(5) ValidateOtherRoomCount()");
                return false;
            }

            //else valid
            errorProvider.SetError(otherRoomCountTextBox, string.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateOtherRoomCount()");
            return true;
        }

        bool ValidateHalfBathroomCount()
        {
            Switches.ForDialogs("BasementForm - ValidateHalfBathroomCount()");

            if(!halfBathroomCountTextBox.Enabled)
            {
                errorProvider.SetError(halfBathroomCountTextBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateHalfBathroomCount()");
                return true;
            }

            int halfBathrooms;
            // The bathroom validators add a range check that the other room counts lack: 9 passes
            // and 10 fails.
            if(!Int32.TryParse(halfBathroomCountTextBox.Text, out halfBathrooms))
            {
                errorProvider.SetError(halfBathroomCountTextBox, "Please provide a half-bathroom count");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateHalfBathroomCount()");
                return false;
            }

            // The upper bound is checked before the sign, so "12" reports the single-digit message
            // and "-1" reports the negative message.
            if(9 < halfBathrooms)
            {
                errorProvider.SetError(halfBathroomCountTextBox, "Half-bathroom count may only contain a single digit or zero.");
                Switches.ForDialogs("BasementForm - Exiting(3) ValidateHalfBathroomCount()");
                return false;
            }

            if(0 > halfBathrooms)
            {
                errorProvider.SetError(halfBathroomCountTextBox, "Half-bathroom count cannot be negative.");
                Switches.ForDialogs("BasementForm - Exiting(4) ValidateHalfBathroomCount()");
                return false;
            }

            if(0 == TotalBasementRoomCount)
            {
                errorProvider.SetError(halfBathroomCountTextBox, "A finished area has been provided.  At least one room is required.");
                Switches.ForDialogs("BasementForm - Exiting(5) ValidateHalfBathroomCount()");
                return false;
            }

            //else valid
            errorProvider.SetError(halfBathroomCountTextBox, string.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateHalfBathroomCount()");
            return true;
        }

        bool ValidateFullBathroomCount()
        {
            Switches.ForDialogs("BasementForm - ValidateFullBathroomCount()");

            if(!fullBathroomCountTextBox.Enabled)
            {
                errorProvider.SetError(fullBathroomCountTextBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateFullBathroomCount()");
                return true;
            }

            int fullBathrooms;
            if(!Int32.TryParse(fullBathroomCountTextBox.Text, out fullBathrooms))
            {
                errorProvider.SetError(fullBathroomCountTextBox, "Please provide a full-bathroom count");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateFullBathroomCount()");
                return false;
            }

            if(9 < fullBathrooms)
            {
                errorProvider.SetError(fullBathroomCountTextBox, "Full-bathroom count may only contain a single digit or zero.");
                Switches.ForDialogs("BasementForm - Exiting(3) ValidateFullBathroomCount()");
                return false;
            }

            if(0 > fullBathrooms)
            {
                errorProvider.SetError(fullBathroomCountTextBox, "Full-bathroom count cannot be negative.");
                Switches.ForDialogs("BasementForm - Exiting(4) ValidateFullBathroomCount()");
                return false;
            }

            if(0 == TotalBasementRoomCount)
            {
                errorProvider.SetError(fullBathroomCountTextBox, "A finished area has been provided.  At least one room is required.");
                Switches.ForDialogs("BasementForm - Exiting(5) ValidateFullBathroomCount()");
                return false;
            }

            //else valid
            errorProvider.SetError(fullBathroomCountTextBox, string.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateFullBathroomCount()");
            return true;
        }

        bool ValidateBedroomCount()
        {
            Switches.ForDialogs("BasementForm - ValidateBedroomCount()");

            if(!bedroomCountTextBox.Enabled)
            {
                errorProvider.SetError(bedroomCountTextBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateBedroomCount()");
                return true;
            }

            int numBedrooms;
            if(!Int32.TryParse(bedroomCountTextBox.Text, out numBedrooms))
            {
                errorProvider.SetError(bedroomCountTextBox, "Please provide a bedroom count");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateBedroomCount()");
                return false;
            }

            if(0 > numBedrooms)
            {
                errorProvider.SetError(bedroomCountTextBox, "Bedroom count cannot be negative.");
                Switches.ForDialogs("BasementForm - Exiting(4) ValidateBedroomCount()");
                return false;
            }

            if(0 == TotalBasementRoomCount)
            {
                errorProvider.SetError(bedroomCountTextBox, "A finished area has been provided.  At least one room is required.");
                Switches.ForDialogs("BasementForm - Exiting(5) ValidateBedroomCount()");
                return false;
            }

            //else valid
            errorProvider.SetError(bedroomCountTextBox, string.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateBedroomCount()");
            return true;
        }

        bool ValidateRecRoomCount()
        {
            Switches.ForDialogs("BasementForm - ValidateRecRoomCount()");

            if(!recRoomCountTextBox.Enabled)
            {
                errorProvider.SetError(recRoomCountTextBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateRecRoomCount()");
                return true;
            }

            int numRecRooms;
            if(!Int32.TryParse(recRoomCountTextBox.Text, out numRecRooms))
            {
                errorProvider.SetError(recRoomCountTextBox, "Please provide a recreation room count");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateRecRoomCount()");
                return false;
            }

            if(0 > numRecRooms)
            {
                errorProvider.SetError(recRoomCountTextBox, "Recreation room count cannot be negative.");
                Switches.ForDialogs("BasementForm - Exiting(4) ValidateRecRoomCount()");
                return false;
            }

            if(0 == TotalBasementRoomCount)
            {
                errorProvider.SetError(recRoomCountTextBox, "A finished area has been provided.  At least one room is required.");
                Switches.ForDialogs("BasementForm - Exiting(5) ValidateRecRoomCount()");
                return false;
            }

            //else valid
            errorProvider.SetError(recRoomCountTextBox, string.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateRecRoomCount()");
            return true;
        }

        bool ValidateFinishedArea()
        {
            Switches.ForDialogs("BasementForm - ValidateFinishedArea()");

            if(!finishedAreaTextBox.Enabled)
            {
                errorProvider.SetError(finishedAreaTextBox, String.Empty);
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateFinishedArea()");
                return true;
            }

            int finishedArea;
            // Uses the box's raw text; Int32.TryParse already accepts leading and trailing spaces,
            // so " 500 " parses as 500.
            var validNumber = Int32.TryParse(finishedAreaTextBox.Text, out finishedArea);
            if(!validNumber)
            {
                errorProvider.SetError(finishedAreaTextBox, "Please provide a finished area size in square feet");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateFinishedArea()");
                return false;
            }

            // Compared against the parsed total area, with an unparsable total counted as 0; for
            // example total 1200 and finished 1500 fails, while 1200 and 1200 passes.
            if(finishedArea > GetTextBoxInteger(totalAreaTextBox))
            {
                errorProvider.SetError(finishedAreaTextBox, "Finished area may not be larger than Total Area.");
                Switches.ForDialogs("BasementForm - Exiting(3) ValidateFinishedArea()");
                return false;
            }

            // This sign check runs after the size comparison, so a negative finished area always
            // passes that comparison and is caught only here.
            if(0 > finishedArea)
            {
                errorProvider.SetError(finishedAreaTextBox, "Finished area cannot be negative.");
                Switches.ForDialogs("BasementForm - Exiting(4) ValidateFinishedArea()");
                return false;
            }

            errorProvider.SetError(finishedAreaTextBox, String.Empty);

            // A finished area of 0 disables the five room boxes and any non-zero value enables
            // them; this runs only after the value has passed every check above.
            EnableRoomFields(0 != finishedArea);

            // The result is not used; the call refreshes the room boxes' error icons right after
            // their Enabled state changes.
            ValidateRooms();

            Switches.ForDialogs("BasementForm - Exiting ValidateFinishedArea()");
            return true;
        }

        /// <summary>
        /// Runs the five room validators, whose early return for a disabled box makes this cheap
        /// when the room boxes are off.
        /// </summary>
        bool ValidateRooms()
        {
            bool valid = true;

            //all the fields are enabled or disabled together, so once these four return when disabled,
            //  the rest will return also.
            valid &= ValidateRecRoomCount();
            valid &= ValidateBedroomCount();
            valid &= ValidateFullBathroomCount();
            valid &= ValidateHalfBathroomCount();
            valid &= ValidateOtherRoomCount();

            return valid;
        }

        /// <summary>
        /// True only when the finished-area box is enabled and its trimmed text parses to a
        /// positive number: "250" gives true, while "0", "" or "abc" give false.
        /// </summary>
        bool FinishedAreaRequiresRooms
        {
            get
            {
                if(!finishedAreaTextBox.Enabled)
                    return false;

                string text = finishedAreaTextBox.Text.Trim();

                if(String.IsNullOrEmpty(text))
                    return false;

                int val;
                if(Int32.TryParse(text, out val))
                {
                    //must be something greater than 0 to require rooms
                    return 0 < val;
                }

                return false;
            }
        }

        /// <summary>
        /// Switches all five room boxes together, which the room validators and SaveData rely on,
        /// because they treat a disabled box as having no value.
        /// </summary>
        void EnableRoomFields(bool enable)
        {
            Switches.ForDialogs("BasementForm - EnableRoomFields()");
            recRoomCountTextBox.Enabled = enable;
            bedroomCountTextBox.Enabled = enable;
            fullBathroomCountTextBox.Enabled = enable;
            halfBathroomCountTextBox.Enabled = enable;
            otherRoomCountTextBox.Enabled = enable;
            Switches.ForDialogs("BasementForm - Exiting EnableRoomFields()");
        }

        bool ValidateTotalArea()
        {
            Switches.ForDialogs("BasementForm - ValidateTotalArea()");

            // Total area is always enabled, so there is no early return; an empty box fails to
            // parse and gets the "total area amount" error.
            int totalArea;
            var validNumber = Int32.TryParse(totalAreaTextBox.Text, out totalArea);
            if(!validNumber)
            {
                errorProvider.SetError(totalAreaTextBox, "Please provide a total area amount");
                Switches.ForDialogs("BasementForm - Exiting(1) ValidateTotalArea()");
                return false;
            }

            // Only negatives are rejected here, so 0 passes; a zero total still leaves every
            // dependent field disabled through the total-area text handler.
            if(totalArea < 0)
            {
                errorProvider.SetError(totalAreaTextBox, "Please provide a total area amount greater than zero.");
                Switches.ForDialogs("BasementForm - Exiting(2) ValidateTotalArea()");
                return false;
            }

            errorProvider.SetError(totalAreaTextBox, String.Empty);
            Switches.ForDialogs("BasementForm - Exiting ValidateTotalArea()");
            return true;
        }

        void SaveData()
        {
            // Total area is written as typed, with no trimming or reformatting.
            DataSource.WriteTagData(_totalAreaTagPath, totalAreaTextBox.Text);
 
            // A disabled field is written as an empty string, so a value left over from an earlier
            // edit is cleared in the data source rather than kept.
            DataSource.WriteTagData(_finishedAreaTagPath, finishedAreaTextBox.Enabled ? finishedAreaTextBox.Text : string.Empty);
 
            DataSource.WriteTagData(_exitTypeTagPath, exitTypeComboBox.Enabled ? DialogUtilities.GetDropdownSelectedValue(exitTypeComboBox) : string.Empty);
 
            DataSource.WriteTagData(_recRoomCountTagPath, recRoomCountTextBox.Enabled ? recRoomCountTextBox.Text : string.Empty);

            DataSource.WriteTagData(_bedroomCountTagPath, bedroomCountTextBox.Enabled ? bedroomCountTextBox.Text : string.Empty);

            // The combined value depends on the full-bathroom box alone being enabled; since all
            // room boxes switch together, the half box is in the same state.
            DataSource.WriteTagData(_bathroomCountTagPath, fullBathroomCountTextBox.Enabled ? GetTotalBathCount() : string.Empty);
            DataSource.WriteTagData(_fullBathroomCountTagPath, fullBathroomCountTextBox.Enabled ? fullBathroomCountTextBox.Text : string.Empty);
            DataSource.WriteTagData(_halfBathroomCountTagPath, halfBathroomCountTextBox.Enabled ? halfBathroomCountTextBox.Text : string.Empty);

            DataSource.WriteTagData(_otherRoomCountTagPath, otherRoomCountTextBox.Enabled ? otherRoomCountTextBox.Text : string.Empty);

            // After the single tag values, each line's text is built by its tag data model with
            // the map's picklists and written under that line's full field path.
            DataSource.WriteTagData(DialogUtilities.BuildFullTagDataPath(_line1FormFieldLocation), _line1TagDataModel.GetPdfView(_line1FormFieldLocation.ComparableNumber,FctMapObject.Picklists));
            DataSource.WriteTagData(DialogUtilities.BuildFullTagDataPath(_line2FormFieldLocation), _line2TagDataModel.GetPdfView(_line2FormFieldLocation.ComparableNumber, FctMapObject.Picklists));

            // Uses the caller's comparable number, which matches the one copied into both line
            // locations in Initialize.
            _line1TagDataModel.ParsePdfView(FormFieldLocation.ComparableNumber, FctMapObject.Picklists);
            _line2TagDataModel.ParsePdfView(FormFieldLocation.ComparableNumber, FctMapObject.Picklists);

            // Finally each line's model writes any additional data paths it holds through
            // DataSource, after its text has been written and parsed.
            DialogUtilities.WriteAllAdditonalDataPaths(DataSource, _line1FormFieldLocation, _line1TagDataModel);
            DialogUtilities.WriteAllAdditonalDataPaths(DataSource, _line2FormFieldLocation, _line2TagDataModel);
        }

        /// <summary>
        /// Joins the full and half counts as "full.half", with unparsable text counted as 0; for
        /// example "2" and "1" give "2.1", and "2" with an empty half box gives "2.0".
        /// </summary>
        string GetTotalBathCount()
        {
            int fullBath;
            if(!Int32.TryParse(fullBathroomCountTextBox.Text, out fullBath))
            {
                fullBath = 0;
            }

            int halfBath;
            if(!Int32.TryParse(halfBathroomCountTextBox.Text, out halfBath))
            {
                halfBath = 0;
            }

            // Returns empty when both boxes are disabled, even though the counts were parsed
            // above.
            if(!fullBathroomCountTextBox.Enabled && !halfBathroomCountTextBox.Enabled)
            {
                return string.Empty;
            }

            return String.Format("{0}.{1}", fullBath, halfBath);
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written; DataSource keeps whatever it held before the dialog opened.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void BasementForm_Load(object sender, EventArgs e)
        {
            Switches.ForDialogs("BasementForm - BasementForm_Load()");
            // The order matters: Initialize resolves the tag paths and models that PopulateData
            // reads, and it hooks DocumentCompleted before PopulateHelperText assigns the page so
            // the completion is not missed.
            Initialize();
            PopulateHelperText();

            PopulateData();

            // Runs after the data is loaded, so any shrinking of the form happens once, using the
            // width captured in Initialize.
            SetHelperTextVisibility();

            Switches.ForDialogs("BasementForm - Exiting BasementForm_Load()");
        }

        void PopulateData()
        {
            Switches.ForDialogs("BasementForm - PopulateData()");

            // Both line models are processed before any tag is read, so the reads below see
            // whatever this step prepares in DataSource.
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, _line1FormFieldLocation, _line1TagDataModel, FctMapObject);
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, _line2FormFieldLocation, _line2TagDataModel, FctMapObject);

            // A null read becomes an empty box. Setting Text fires TextChanged, so total area goes
            // first: its handler enables or disables finished area and exit type before those
            // boxes are filled.
            totalAreaTextBox.Text = DataSource.ReadTagData(_totalAreaTagPath) ?? string.Empty;
            finishedAreaTextBox.Text = DataSource.ReadTagData(_finishedAreaTagPath) ?? string.Empty;
            // The stored exit-type value is matched against the list items that Initialize loaded
            // from the picklist.
            DialogUtilities.SetDropdownSelectedItem(exitTypeComboBox, DataSource.ReadTagData(_exitTypeTagPath) ?? string.Empty);
            recRoomCountTextBox.Text = DataSource.ReadTagData(_recRoomCountTagPath) ?? string.Empty;
            bedroomCountTextBox.Text = DataSource.ReadTagData(_bedroomCountTagPath) ?? string.Empty;
            fullBathroomCountTextBox.Text = DataSource.ReadTagData(_fullBathroomCountTagPath) ?? string.Empty;
            halfBathroomCountTextBox.Text = DataSource.ReadTagData(_halfBathroomCountTagPath) ?? string.Empty;
            otherRoomCountTextBox.Text = DataSource.ReadTagData(_otherRoomCountTagPath) ?? string.Empty;

            Switches.ForDialogs("BasementForm - Exiting PopulateData()");
        }

        void PopulateHelperText()
        {
            Switches.ForDialogs("BasementForm - PopulateHelperText()");
            // Assigning DocumentText loads the page asynchronously;
            // HelperTextWebBrowserDocumentCompleted then scrolls to the basement anchor.
            this.helperTextWebBrowser.DocumentText = DialogHelperTextResource.Basement;

            Switches.ForDialogs("BasementForm - Exiting PopulateHelperText()");
        }

        void Initialize()
        {
            Switches.ForDialogs("BasementForm - Initialize()");

            // Captured before SetHelperTextVisibility can hide the panel, so the width used to
            // shrink and later widen the form is the designed one.
            _helperTextPanelWidth = guidancePanel.Width;

            okButton.Enabled = IsEditable;

            // Hooked in code so that Return in the combo box either moves focus or, with Ctrl
            // held, submits the dialog.
            exitTypeComboBox.KeyDown += new KeyEventHandler(ComboBoxKeyDown);

            // The null case only writes a trace line; the statements below then read
            // FormFieldLocation's members, so a caller must set it before the form loads.
            if(null == FormFieldLocation)
            {
                Switches.ForDialogs("BasementForm - Initialize() - FormFieldLocation is null.");
            }

  
            // Both lines copy the caller's form name, page, tag group and comparable number and
            // differ only in the fixed field name.
            _line1FormFieldLocation = new FormFieldLocation(FormFieldLocation.FormName, FormFieldLocation.PageNumber, "GS_BASMNT_FIN_ROOMS.1", FormFieldLocation.TagGroup, FormFieldLocation.ComparableNumber);
            _line2FormFieldLocation = new FormFieldLocation(FormFieldLocation.FormName, FormFieldLocation.PageNumber, "GS_BASMNT_FIN_ROOMS.2", FormFieldLocation.TagGroup, FormFieldLocation.ComparableNumber);

            // Obtained with FctMapObject, so that property must be set before Load as well.
            _line1TagDataModel = DialogUtilities.GetTagDataModel(DataSource, _line1FormFieldLocation, FctMapObject);
            _line2TagDataModel = DialogUtilities.GetTagDataModel(DataSource, _line2FormFieldLocation, FctMapObject);


            //the line2 fields are not offered in the ui and should never be set
            _totalAreaTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "squarefootage", false);
            _finishedAreaTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "finishedsquarefootage", false);
            _exitTypeTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "exittype", false);
            _recRoomCountTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "recrooms", false);
            _bedroomCountTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "bedrooms", false);
            // This path holds the combined bathroom value, while the two paths that follow hold
            // the separate full and half counts.
            _bathroomCountTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "bathrooms", false);
            _fullBathroomCountTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "full_bathrooms", false);
            _halfBathroomCountTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "half_bathrooms", false);
            _otherRoomCountTagPath = DialogUtilities.GetTagPathByPathName(_line1TagDataModel, _line1FormFieldLocation, "other", false);


            // Fills the exit-type list from the picklist that belongs to the exit-type tag, before
            // PopulateData tries to select the stored value.
            DialogUtilities.PopulateItemsControlFromPicklist(_line1TagDataModel, _line1FormFieldLocation, FctMapObject, new TagNameDescriptor(_exitTypeTagPath), exitTypeComboBox);

            helperTextWebBrowser.DocumentCompleted += this.HelperTextWebBrowserDocumentCompleted;

            Switches.ForDialogs("BasementForm - Exiting Initialize()");
        }

        void SetHelperTextVisibility()
        {
            Switches.ForDialogs("BasementForm - SetHelperTextVisibility()");

            // With guidance shown, the designer layout already fits: the panel is visible and the
            // button reads "Hide Guidance".
            if(ShowGuidance)
            {
                Switches.ForDialogs("BasementForm - Exiting(1) SetHelperTextVisibility()");
                return;
            }

            guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
            Switches.ForDialogs("BasementForm - Exiting SetHelperTextVisibility()");
        }

        void AdjustHelperTextWindowSize()
        {
            Switches.ForDialogs("BasementForm - AdjustHelperTextWindowSize()");
            // Widens or shrinks the whole form by the captured panel width, about 345 pixels at
            // the designer size, and sets the button text to the action it now offers.
            if(guidancePanel.Visible == true)
            {
                this.Width += _helperTextPanelWidth;
                buttonGuidance.Text = "Hide Guidance";
            }
            else
            {
                this.Width -= _helperTextPanelWidth;
                buttonGuidance.Text = "Show Guidance";
            }

            // Keeps the guidance button 8 pixels from the right edge of the header panel, which
            // stays 401 pixels wide because its parent is docked left; that gives 401 - 108 - 8 =
            // 285.
            buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
            Switches.ForDialogs("BasementForm - Exiting AdjustHelperTextWindowSize()");
        }

        private void totalAreaTextBox_TextChanged(object sender, EventArgs e)
        {
            Switches.ForDialogs("BasementForm - totalAreaTextBox_TextChanged()");


            // Trimming makes a box holding only spaces count as empty.
            var text = totalAreaTextBox.Text.Trim();
            // An empty total disables every dependent field and then validates, which flags the
            // total-area box and clears the errors on all disabled fields.
            if(0 == text.Length)
            {
                EnableDisableDependantControls(false);
                EnableRoomFields(false);
                ValidateData();
                Switches.ForDialogs("BasementForm - Exiting(2) totalAreaTextBox_TextChanged()");
                return;
            }

            int areaSize;
            // Unparsable text such as "12a" returns without changing any Enabled state or error
            // icon until the text parses again.
            if(!Int32.TryParse(text, out areaSize))
            {
                Switches.ForDialogs("BasementForm - Exiting(3) totalAreaTextBox_TextChanged()");
                return;
            }

            // A total of 0 disables the dependent fields just as an empty box does; any positive
            // value enables them, and ValidateData then narrows the room boxes to match the
            // finished area.
            EnableDisableDependantControls(areaSize > 0);
            EnableRoomFields(areaSize > 0);

            ValidateData();

            Switches.ForDialogs("BasementForm - Exiting totalAreaTextBox_TextChanged()");
        }

        void EnableDisableDependantControls(bool enable)
        {
            Switches.ForDialogs("BasementForm - EnableDisableDependantControls()");
            finishedAreaTextBox.Enabled = enable;
            exitTypeComboBox.Enabled = enable;
            Switches.ForDialogs("BasementForm - Exiting EnableDisableDependantControls()");
        }

        private void finishedAreaTextBox_TextChanged(object sender, EventArgs e)
        {
           // Validates only the finished area, which in turn re-enables and revalidates the room
           // boxes, without rerunning the total-area or exit-type checks.
           ValidateFinishedArea();
        }

        private void exitTypeComboBox_SelectionChanged(object sender, EventArgs e)
        {
            ValidateExitType();
        }

        private void recRoomCountTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every room box triggers a full validation because the at-least-one-room rule spans
            // all five boxes, so editing one can clear or raise errors on the others.
            ValidateData();
        }

        private void bedroomCountTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void fullBathroomCountTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void halfBathroomCountTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void otherRoomCountTextBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        /// <summary>
        /// Runs once the page assigned in PopulateHelperText finishes loading.
        /// </summary>
        private void HelperTextWebBrowserDocumentCompleted(Object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "Basement");
        }

        /// <summary>
        /// Only total area, finished area and exit type scroll the guidance to their own anchors;
        /// the room boxes have no Enter handlers.
        /// </summary>
        private void totalAreaTextBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "TotalArea");
        }

        private void finishedAreaTextBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "FinishedArea");
        }

        private void exitTypeComboBox_Enter(object sender, EventArgs e)
        {
            DialogUtilities.JumpToRequestedWebBrowserAnchor(helperTextWebBrowser, "ExitType");
        }

        /// <summary>
        /// KeyPreview is set on the form, so this sees key presses before the focused control does.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch(e.KeyChar)
            {
                // A plain Enter moves focus to the next control by simulating Tab instead of
                // submitting.
                case (char)Keys.Enter:
                e.Handled = true;
                SendKeys.Send("{TAB}");
                break;

                // A line feed character, which Ctrl+Enter produces, submits through
                // okButton_Click, so validation and the read-only check still apply.
                case '\n':
                e.Handled = true;
                okButton_Click(null, null);
                break;

                default:
                base.OnKeyPress(e);
                break;
            }
        }

        private void BasementForm_Layout(object sender, LayoutEventArgs e)
        {
            Switches.ForDialogs("BasementForm - BasementForm_Layout()");
            bool messages = false;

            // Layout can run before Load has called Initialize, when the models do not exist yet.
            if(null == _line1TagDataModel)
                return;

            if(!_messagesDisplayed)
            {
                // The ! applies to the nullable ParseSucceeded before ?? does, so only an explicit
                // false sets the flag, while a null result counts as no problem.
                if(!_line1TagDataModel.ParseSucceeded ?? false)
                {
                    messages = true;
                }
            }

            if(!_messagesDisplayed)
            {
                if(!_line2TagDataModel.ParseSucceeded ?? false)
                {
                    messages = true;
                }
            }

            _messagesDisplayed = messages;
            Switches.ForDialogs("BasementForm - Exiting BasementForm_Layout()");
        }

        private void exitTypeComboBox_TextChanged(object sender, EventArgs e)
        {
            // Passes the combo box to DialogUtilities on every text change, alongside the
            // designer's append-style autocompletion.
            DialogUtilities.SelectItemInComboBox((ComboBox)sender);
        }

        /// <summary>
        /// Sums all five room boxes, counting each bathroom as a room; for example 1 recreation
        /// room, 0 bedrooms, 1 full bath, 0 half baths and an empty "other" box give 2.
        /// </summary>
        int TotalBasementRoomCount
        {
            get
            {
                int roomCount = GetTextBoxInteger(recRoomCountTextBox);
                roomCount += GetTextBoxInteger(bedroomCountTextBox);
                roomCount += GetTextBoxInteger(fullBathroomCountTextBox);
                roomCount += GetTextBoxInteger(halfBathroomCountTextBox);
                roomCount += GetTextBoxInteger(otherRoomCountTextBox);

                return roomCount;
            }
        }

        /// <summary>
        /// Trims the text and returns 0 when it does not parse, so an empty or non-numeric box adds
        /// nothing to a sum or comparison.
        /// </summary>
        static int GetTextBoxInteger(Control textBox)
        {
            int result;
            return Int32.TryParse(textBox.Text.Trim(), out result) ? result : 0;
        }

        void ComboBoxKeyDown(object sender, KeyEventArgs e)
        {
            // Every key other than Return falls through to the combo box's normal handling.
            if(e.KeyValue != (int)Keys.Return)
            {
                return;
            }

            // Only Ctrl alone counts as the submit chord, so Ctrl+Shift+Return falls to the else
            // branch and just moves focus.
            if(e.KeyCode == Keys.Return && e.Modifiers == Keys.Control)
            {
                okButton_Click(null, null);
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Keeps OK and Cancel pinned to the right edge whenever the bottom panel resizes,
        /// including when the guidance panel is shown or hidden.
        /// </summary>
        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        void SetButtonLocations()
        {
            // With the designer's 746-pixel panel, OK sits at 746 - 77 - 8 = 661 and Cancel at 661
            // - 77 - 8 = 576, each 8 pixels from its neighbour.
            okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - cancelButton.Width - 8;
        }

        private void BasementForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            // A final validation once every field is loaded and the form is visible, so the error
            // icons match the stored data from the start.
            ValidateData();
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            // Toggles the panel first so AdjustHelperTextWindowSize sees the new Visible state and
            // resizes the form in the matching direction.
            guidancePanel.Visible = !guidancePanel.Visible;

            AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container, which owns the ErrorProvider, before
            // the base form cleans up its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BasementForm));
            this.errorProvider = new ErrorProvider(this.components);
            this.panel1 = new Panel();
            this.controlsPanel = new Panel();
            this.otherRoomCountTextBox = new TextBox();
            this.otherRoomCountLabel = new Label();
            this.halfBathroomCountLabel = new Label();
            this.fullBathroomCountLabel = new Label();
            this.halfBathroomCountTextBox = new TextBox();
            this.fullBathroomCountTextBox = new TextBox();
            this.bathroomCountLabel = new Label();
            this.bedroomCountTextBox = new TextBox();
            this.recRoomCountTextBox = new TextBox();
            this.bedroomCountLabel = new Label();
            this.recRoomCountLabel = new Label();
            this.exitTypeComboBox = new ComboBox();
            this.exitTypeLabel = new Label();
            this.finishedAreaTextBox = new TextBox();
            this.totalAreaTextBox = new TextBox();
            this.finishedAreaUnitsLabel = new Label();
            this.finishedAreaLabel = new Label();
            this.totalAreaUnitsLabel = new Label();
            this.totalAreaLabel = new Label();
            this.headerPanel = new Panel();
            this.buttonGuidance = new NORLETECOneButton();
            this.panelDivider = new Panel();
            this.headerLabel = new Label();
            this.controlButtonsPanel = new Panel();
            this.panelDividerButtons = new Panel();
            this.cancelButton = new NORLETECOneButton();
            this.okButton = new NORLETECOneButton();
            this.guidancePanel = new Panel();
            this.helperTextPanel = new Panel();
            this.helperTextWebBrowser = new WebBrowser();
            this.panelDividerGuidance = new Panel();
            this.guidanceTitleBar = new Label();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.controlsPanel.SuspendLayout();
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
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.controlsPanel);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 256);
            this.panel1.TabIndex = 1;
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.otherRoomCountTextBox);
            this.controlsPanel.Controls.Add(this.otherRoomCountLabel);
            this.controlsPanel.Controls.Add(this.halfBathroomCountLabel);
            this.controlsPanel.Controls.Add(this.fullBathroomCountLabel);
            this.controlsPanel.Controls.Add(this.halfBathroomCountTextBox);
            this.controlsPanel.Controls.Add(this.fullBathroomCountTextBox);
            this.controlsPanel.Controls.Add(this.bathroomCountLabel);
            this.controlsPanel.Controls.Add(this.bedroomCountTextBox);
            this.controlsPanel.Controls.Add(this.recRoomCountTextBox);
            this.controlsPanel.Controls.Add(this.bedroomCountLabel);
            this.controlsPanel.Controls.Add(this.recRoomCountLabel);
            this.controlsPanel.Controls.Add(this.exitTypeComboBox);
            this.controlsPanel.Controls.Add(this.exitTypeLabel);
            this.controlsPanel.Controls.Add(this.finishedAreaTextBox);
            this.controlsPanel.Controls.Add(this.totalAreaTextBox);
            this.controlsPanel.Controls.Add(this.finishedAreaUnitsLabel);
            this.controlsPanel.Controls.Add(this.finishedAreaLabel);
            this.controlsPanel.Controls.Add(this.totalAreaUnitsLabel);
            this.controlsPanel.Controls.Add(this.totalAreaLabel);
            this.controlsPanel.Dock = DockStyle.Fill;
            this.controlsPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlsPanel.Location = new System.Drawing.Point(0, 40);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(401, 216);
            this.controlsPanel.TabIndex = 2;
            // 
            // otherRoomCountTextBox
            // 
            this.otherRoomCountTextBox.BackColor = System.Drawing.Color.White;
            this.otherRoomCountTextBox.ForeColor = System.Drawing.Color.Black;
            this.otherRoomCountTextBox.Location = new System.Drawing.Point(129, 179);
            this.otherRoomCountTextBox.Name = "otherRoomCountTextBox";
            this.otherRoomCountTextBox.Size = new System.Drawing.Size(30, 23);
            this.otherRoomCountTextBox.TabIndex = 21;
            this.otherRoomCountTextBox.TextChanged += new EventHandler(this.otherRoomCountTextBox_TextChanged);
            // 
            // otherRoomCountLabel
            // 
            this.otherRoomCountLabel.AutoSize = true;
            this.otherRoomCountLabel.Location = new System.Drawing.Point(77, 182);
            this.otherRoomCountLabel.Name = "otherRoomCountLabel";
            this.otherRoomCountLabel.Size = new System.Drawing.Size(45, 16);
            this.otherRoomCountLabel.TabIndex = 20;
            this.otherRoomCountLabel.Text = "Other:";
            this.otherRoomCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // halfBathroomCountLabel
            // 
            this.halfBathroomCountLabel.AutoSize = true;
            this.halfBathroomCountLabel.Location = new System.Drawing.Point(239, 154);
            this.halfBathroomCountLabel.Name = "halfBathroomCountLabel";
            this.halfBathroomCountLabel.Size = new System.Drawing.Size(29, 16);
            this.halfBathroomCountLabel.TabIndex = 19;
            this.halfBathroomCountLabel.Text = "half";
            this.halfBathroomCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fullBathroomCountLabel
            // 
            this.fullBathroomCountLabel.AutoSize = true;
            this.fullBathroomCountLabel.Location = new System.Drawing.Point(163, 154);
            this.fullBathroomCountLabel.Name = "fullBathroomCountLabel";
            this.fullBathroomCountLabel.Size = new System.Drawing.Size(25, 16);
            this.fullBathroomCountLabel.TabIndex = 17;
            this.fullBathroomCountLabel.Text = "full";
            this.fullBathroomCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // halfBathroomCountTextBox
            // 
            this.halfBathroomCountTextBox.BackColor = System.Drawing.Color.White;
            this.halfBathroomCountTextBox.ForeColor = System.Drawing.Color.Black;
            this.halfBathroomCountTextBox.Location = new System.Drawing.Point(205, 151);
            this.halfBathroomCountTextBox.Name = "halfBathroomCountTextBox";
            this.halfBathroomCountTextBox.Size = new System.Drawing.Size(30, 23);
            this.halfBathroomCountTextBox.TabIndex = 18;
            this.halfBathroomCountTextBox.TextChanged += new EventHandler(this.halfBathroomCountTextBox_TextChanged);
            // 
            // fullBathroomCountTextBox
            // 
            this.fullBathroomCountTextBox.BackColor = System.Drawing.Color.White;
            this.fullBathroomCountTextBox.ForeColor = System.Drawing.Color.Black;
            this.fullBathroomCountTextBox.Location = new System.Drawing.Point(129, 151);
            this.fullBathroomCountTextBox.Name = "fullBathroomCountTextBox";
            this.fullBathroomCountTextBox.Size = new System.Drawing.Size(30, 23);
            this.fullBathroomCountTextBox.TabIndex = 16;
            this.fullBathroomCountTextBox.TextChanged += new EventHandler(this.fullBathroomCountTextBox_TextChanged);
            // 
            // bathroomCountLabel
            // 
            this.bathroomCountLabel.AutoSize = true;
            this.bathroomCountLabel.Location = new System.Drawing.Point(48, 154);
            this.bathroomCountLabel.Name = "bathroomCountLabel";
            this.bathroomCountLabel.Size = new System.Drawing.Size(74, 16);
            this.bathroomCountLabel.TabIndex = 15;
            this.bathroomCountLabel.Text = "Bathrooms:";
            this.bathroomCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // bedroomCountTextBox
            // 
            this.bedroomCountTextBox.BackColor = System.Drawing.Color.White;
            this.bedroomCountTextBox.ForeColor = System.Drawing.Color.Black;
            this.bedroomCountTextBox.Location = new System.Drawing.Point(129, 123);
            this.bedroomCountTextBox.Name = "bedroomCountTextBox";
            this.bedroomCountTextBox.Size = new System.Drawing.Size(30, 23);
            this.bedroomCountTextBox.TabIndex = 14;
            this.bedroomCountTextBox.TextChanged += new EventHandler(this.bedroomCountTextBox_TextChanged);
            // 
            // recRoomCountTextBox
            // 
            this.recRoomCountTextBox.BackColor = System.Drawing.Color.White;
            this.recRoomCountTextBox.ForeColor = System.Drawing.Color.Black;
            this.recRoomCountTextBox.Location = new System.Drawing.Point(129, 95);
            this.recRoomCountTextBox.Name = "recRoomCountTextBox";
            this.recRoomCountTextBox.Size = new System.Drawing.Size(30, 23);
            this.recRoomCountTextBox.TabIndex = 12;
            this.recRoomCountTextBox.TextChanged += new EventHandler(this.recRoomCountTextBox_TextChanged);
            // 
            // bedroomCountLabel
            // 
            this.bedroomCountLabel.AutoSize = true;
            this.bedroomCountLabel.Location = new System.Drawing.Point(52, 126);
            this.bedroomCountLabel.Name = "bedroomCountLabel";
            this.bedroomCountLabel.Size = new System.Drawing.Size(70, 16);
            this.bedroomCountLabel.TabIndex = 13;
            this.bedroomCountLabel.Text = "Bedrooms:";
            this.bedroomCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // recRoomCountLabel
            // 
            this.recRoomCountLabel.AutoSize = true;
            this.recRoomCountLabel.Location = new System.Drawing.Point(5, 98);
            this.recRoomCountLabel.Name = "recRoomCountLabel";
            this.recRoomCountLabel.Size = new System.Drawing.Size(117, 16);
            this.recRoomCountLabel.TabIndex = 11;
            this.recRoomCountLabel.Text = "Recreation Rooms:";
            this.recRoomCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // exitTypeComboBox
            // 
            this.exitTypeComboBox.AutoCompleteMode = AutoCompleteMode.Append;
            this.exitTypeComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.exitTypeComboBox.BackColor = System.Drawing.Color.White;
            this.exitTypeComboBox.ForeColor = System.Drawing.Color.Black;
            this.exitTypeComboBox.Location = new System.Drawing.Point(129, 66);
            this.exitTypeComboBox.Name = "exitTypeComboBox";
            this.exitTypeComboBox.Size = new System.Drawing.Size(81, 24);
            this.exitTypeComboBox.TabIndex = 10;
            this.exitTypeComboBox.Enter += new EventHandler(this.exitTypeComboBox_Enter);
            this.exitTypeComboBox.SelectedValueChanged += new EventHandler(this.exitTypeComboBox_SelectionChanged);
            this.exitTypeComboBox.TextChanged += new EventHandler(this.exitTypeComboBox_TextChanged);
            // 
            // exitTypeLabel
            // 
            this.exitTypeLabel.AutoSize = true;
            this.exitTypeLabel.Location = new System.Drawing.Point(57, 70);
            this.exitTypeLabel.Name = "exitTypeLabel";
            this.exitTypeLabel.Size = new System.Drawing.Size(65, 16);
            this.exitTypeLabel.TabIndex = 9;
            this.exitTypeLabel.Text = "Exit Type:";
            this.exitTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // finishedAreaTextBox
            // 
            this.finishedAreaTextBox.BackColor = System.Drawing.Color.White;
            this.finishedAreaTextBox.ForeColor = System.Drawing.Color.Black;
            this.finishedAreaTextBox.Location = new System.Drawing.Point(129, 37);
            this.finishedAreaTextBox.Name = "finishedAreaTextBox";
            this.finishedAreaTextBox.Size = new System.Drawing.Size(40, 23);
            this.finishedAreaTextBox.TabIndex = 7;
            this.finishedAreaTextBox.TextChanged += new EventHandler(this.finishedAreaTextBox_TextChanged);
            this.finishedAreaTextBox.Enter += new EventHandler(this.finishedAreaTextBox_Enter);
            // 
            // totalAreaTextBox
            // 
            this.totalAreaTextBox.BackColor = System.Drawing.Color.White;
            this.totalAreaTextBox.ForeColor = System.Drawing.Color.Black;
            this.totalAreaTextBox.Location = new System.Drawing.Point(129, 9);
            this.totalAreaTextBox.Name = "totalAreaTextBox";
            this.totalAreaTextBox.Size = new System.Drawing.Size(40, 23);
            this.totalAreaTextBox.TabIndex = 4;
            this.totalAreaTextBox.TextChanged += new EventHandler(this.totalAreaTextBox_TextChanged);
            this.totalAreaTextBox.Enter += new EventHandler(this.totalAreaTextBox_Enter);
            // 
            // finishedAreaUnitsLabel
            // 
            this.finishedAreaUnitsLabel.AutoSize = true;
            this.finishedAreaUnitsLabel.Location = new System.Drawing.Point(173, 40);
            this.finishedAreaUnitsLabel.Name = "finishedAreaUnitsLabel";
            this.finishedAreaUnitsLabel.Size = new System.Drawing.Size(41, 16);
            this.finishedAreaUnitsLabel.TabIndex = 8;
            this.finishedAreaUnitsLabel.Text = "sq. ft.";
            this.finishedAreaUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // finishedAreaLabel
            // 
            this.finishedAreaLabel.AutoSize = true;
            this.finishedAreaLabel.Location = new System.Drawing.Point(31, 40);
            this.finishedAreaLabel.Name = "finishedAreaLabel";
            this.finishedAreaLabel.Size = new System.Drawing.Size(91, 16);
            this.finishedAreaLabel.TabIndex = 6;
            this.finishedAreaLabel.Text = "Finished Area:";
            this.finishedAreaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // totalAreaUnitsLabel
            // 
            this.totalAreaUnitsLabel.AutoSize = true;
            this.totalAreaUnitsLabel.Location = new System.Drawing.Point(173, 12);
            this.totalAreaUnitsLabel.Name = "totalAreaUnitsLabel";
            this.totalAreaUnitsLabel.Size = new System.Drawing.Size(41, 16);
            this.totalAreaUnitsLabel.TabIndex = 5;
            this.totalAreaUnitsLabel.Text = "sq. ft.";
            this.totalAreaUnitsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // totalAreaLabel
            // 
            this.totalAreaLabel.AutoSize = true;
            this.totalAreaLabel.Location = new System.Drawing.Point(49, 12);
            this.totalAreaLabel.Name = "totalAreaLabel";
            this.totalAreaLabel.Size = new System.Drawing.Size(73, 16);
            this.totalAreaLabel.TabIndex = 3;
            this.totalAreaLabel.Text = "Total Area:";
            this.totalAreaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = DockStyle.Top;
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
            this.buttonGuidance.Click += new EventHandler(this.buttonGuidance_Click);
            // 
            // panelDivider
            // 
            this.panelDivider.BackColor = System.Drawing.Color.Gray;
            this.panelDivider.Dock = DockStyle.Bottom;
            this.panelDivider.ForeColor = System.Drawing.Color.Gray;
            this.panelDivider.Location = new System.Drawing.Point(0, 39);
            this.panelDivider.Name = "panelDivider";
            this.panelDivider.Size = new System.Drawing.Size(401, 1);
            this.panelDivider.TabIndex = 18;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(90, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Basement";
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = DockStyle.Bottom;
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 256);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
            this.controlButtonsPanel.TabIndex = 22;
            this.controlButtonsPanel.SizeChanged += new EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // panelDividerButtons
            // 
            this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Dock = DockStyle.Top;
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
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(578, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 34);
            this.cancelButton.TabIndex = 24;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(255, 121, 0);
            this.okButton.CornerRadius = 6;
            this.okButton.EdgeColor = System.Drawing.Color.FromArgb(238, 92, 5);
            this.okButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Location = new System.Drawing.Point(663, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 34);
            this.okButton.TabIndex = 23;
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
            this.guidancePanel.Location = new System.Drawing.Point(401, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new System.Drawing.Size(345, 256);
            this.guidancePanel.TabIndex = 4;
            // 
            // helperTextPanel
            // 
            this.helperTextPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
            this.helperTextPanel.Location = new System.Drawing.Point(13, 43);
            this.helperTextPanel.Name = "helperTextPanel";
            this.helperTextPanel.Size = new System.Drawing.Size(323, 211);
            this.helperTextPanel.TabIndex = 15;
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Dock = DockStyle.Fill;
            this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 211);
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
            this.guidanceTitleBar.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guidanceTitleBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.guidanceTitleBar.Location = new System.Drawing.Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Size = new System.Drawing.Size(113, 18);
            this.guidanceTitleBar.TabIndex = 13;
            this.guidanceTitleBar.Text = "UAD Guidance";
            // 
            // BasementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 304);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(328, 289);
            this.Name = "BasementForm";
            this.Text = "UAD Compliance";
            this.Load += new EventHandler(this.BasementForm_Load);
            this.Shown += new EventHandler(this.BasementForm_Shown);
            this.Layout += new LayoutEventHandler(this.BasementForm_Layout);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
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
