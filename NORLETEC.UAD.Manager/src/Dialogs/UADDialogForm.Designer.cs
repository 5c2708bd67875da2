namespace NORLETEC.UAD.Manager.Dialogs
{
	partial class UADDialogForm
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UADDialogForm));
			this.SuspendLayout();
			// 
			// UADDialogForm
			// 
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "UADDialogForm";
			this.ResumeLayout(false);
		}
	}
}
