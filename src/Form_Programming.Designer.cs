namespace DT_171H
{
    partial class Form_Programming
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Programming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_Programming";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Programming Part Number";
            this.ResumeLayout(false);

        }
    }
}
