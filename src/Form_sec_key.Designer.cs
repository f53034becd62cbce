namespace DT_171H
{
    partial class Form_sec_key
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_sec_key
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_sec_key";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Security Key";
            this.ResumeLayout(false);

        }
    }
}
