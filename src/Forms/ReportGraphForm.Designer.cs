namespace DT_Virtual_Accounts.Forms
{
    partial class ReportGraphForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Name = "ReportGraphForm";
            this.Text = "ReportGraphForm";
            this.Load += new System.EventHandler(this.ReportGraphForm_Load);
            this.ResumeLayout(false);
        }
    }
}
