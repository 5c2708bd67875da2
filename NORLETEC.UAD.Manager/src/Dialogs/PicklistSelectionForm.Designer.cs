namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class PicklistSelectionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PicklistSelectionForm));
            this.listBoxPicklistItems = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxPicklistItems
            // 
            this.listBoxPicklistItems.BackColor = System.Drawing.Color.White;
            this.listBoxPicklistItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxPicklistItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.listBoxPicklistItems.ForeColor = System.Drawing.Color.Black;
            this.listBoxPicklistItems.FormattingEnabled = true;
            this.listBoxPicklistItems.ItemHeight = 15;
            this.listBoxPicklistItems.Location = new System.Drawing.Point(0, 0);
            this.listBoxPicklistItems.Name = "listBoxPicklistItems";
            this.listBoxPicklistItems.Size = new System.Drawing.Size(292, 259);
            this.listBoxPicklistItems.TabIndex = 0;
            this.listBoxPicklistItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listBoxPicklistItems_KeyPress);
            this.listBoxPicklistItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxPicklistItems_KeyDown);
            this.listBoxPicklistItems.Click += new System.EventHandler(this.listBoxPicklistItems_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCancel.Location = new System.Drawing.Point(264, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(23, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "X";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // PicklistSelectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.listBoxPicklistItems);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PicklistSelectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Shown += new System.EventHandler(this.PicklistSelectionForm_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxPicklistItems;
        private System.Windows.Forms.Button buttonCancel;
    }
}
