/*
 * Shows a borderless pop-up list of choices parsed from one tilde-separated string and reports the
 * user's pick. The caller assigns Items, shows the form, then reads SelectedItem. A click or Enter
 * on the list sets DialogResult to OK, and Escape or the X button sets it to Cancel; on a modal
 * form either value closes it. Typing a letter jumps to the next item whose label starts with that
 * letter.
 */
using System;
using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    public partial class PicklistSelectionForm : Form
    {
        public PicklistSelectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the whole list. Each piece between tildes is trimmed and blank pieces are
        /// dropped, so " A-Apple~ ~B-Banana" yields two items. The value must not be null, since
        /// Split is called on it.
        /// </summary>
        public string Items
        {
            set
            {
                string[] items = value.Split('~');

                this.listBoxPicklistItems.Items.Clear();

                foreach (string item in items)
                {
                    string i = item.Trim();
                    if (0 < i.Length)
                    {
                        this.listBoxPicklistItems.Items.Add(i);
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string rather than null when nothing is selected.
        /// </summary>
        public string SelectedItem
        {
            get
            {
                string result = string.Empty;
                if (-1 < this.listBoxPicklistItems.SelectedIndex)
                {
                    result = this.listBoxPicklistItems.SelectedItem as string;
                }
                return result;
            }
        }

        /// <summary>
        /// A single click both selects an item and accepts it.
        /// </summary>
        private void listBoxPicklistItems_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Only Return and Escape are handled; other keys keep the list box's normal behaviour.
        /// </summary>
        private void listBoxPicklistItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Return == e.KeyCode)
            {
                this.DialogResult = DialogResult.OK;
            }
            else if ( Keys.Escape == e.KeyCode )
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Cycles through items by first letter, ignoring case. Items with a dash after position 0
        /// are matched on the trimmed text after it. For example, with "01 - Apple", "02 - Avocado"
        /// and "01 - Apple" selected, pressing 'a' selects Avocado, and pressing it again wraps
        /// back to Apple.
        /// </summary>
        private void listBoxPicklistItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            char kc = Char.ToUpper(e.KeyChar);
            int i;
            string itemText;
            int dashIndex;

            // if an item is already selected then try to find first matching item after it
            if ( -1 < this.listBoxPicklistItems.SelectedIndex )
            {
                for ( i = ( this.listBoxPicklistItems.SelectedIndex + 1 ); i < this.listBoxPicklistItems.Items.Count; i++ )
                {
                    itemText = this.listBoxPicklistItems.Items[i] as string;
                    dashIndex = itemText.IndexOf('-');
                    if (0 < dashIndex) itemText = itemText.Substring(dashIndex + 1).Trim(); // chop off code if there is one
                    if ( 0 < itemText.Length && kc == Char.ToUpper(itemText[0]) )
                    {
                        // unselect and reselect to get it to scroll
                        this.listBoxPicklistItems.SelectedIndex = -1;
                        this.listBoxPicklistItems.SelectedIndex = i;

                        e.Handled = true;
                        return;
                    }
                }
            }

            // didn't find a matching item below, or nothing was selected, search from top until current selection
            for (i = 0; i < (-1 < this.listBoxPicklistItems.SelectedIndex ? this.listBoxPicklistItems.SelectedIndex : this.listBoxPicklistItems.Items.Count); i++)
            {
                itemText = this.listBoxPicklistItems.Items[i] as string;
                dashIndex = itemText.IndexOf('-');
                if (0 < dashIndex) itemText = itemText.Substring(dashIndex + 1).Trim(); // chop off code if there is one
                if (0 < itemText.Length && kc == Char.ToUpper(itemText[0]))
                {
                    // unselect and reselect to get it to scroll
                    this.listBoxPicklistItems.SelectedIndex = -1;
                    this.listBoxPicklistItems.SelectedIndex = i;

                    e.Handled = true;
                    return;
                }
            }
        }

        private void PicklistSelectionForm_Shown(object sender, EventArgs e)
        {
            // Gives the list keyboard focus at once, so typing and Enter work without a click.
            this.listBoxPicklistItems.Focus();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            // Clearing the selection makes SelectedItem return an empty string after a cancel.
            this.listBoxPicklistItems.SelectedIndex = -1;
        }
    }
}
