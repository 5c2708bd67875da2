namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class DesignStyleCondoForm
    {
        private void InitializeComponent()
        {
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // typeLabel
            // 
            this.typeLabel.Text = "Building Type:";
            // 
            // DesignStyleCondoForm
            // 
            this.Name = "DesignStyleCondoForm";
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
