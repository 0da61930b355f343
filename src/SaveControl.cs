/*
 * User control with a fixed 887×282 size that calls Program.ApplyUICulture after its layout is
 * built.
 */
using System.Windows.Forms;

namespace PelteVik
{
    public class SaveControl : UserControl
    {
        private System.ComponentModel.IContainer components;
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
            // 
            // SaveControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "SaveControl";
            this.Size = new System.Drawing.Size(887, 282);
            this.ResumeLayout(false);

        }
        public SaveControl()
        {
            InitializeComponent();
            // Runs only after InitializeComponent, so the layout already exists when this call is
            // made.
            Program.ApplyUICulture();
        }
    }
}
