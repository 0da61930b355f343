namespace PelteVik
{
    partial class DeviceSelectorForm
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
            this.saveLogDialog = new System.Windows.Forms.SaveFileDialog();
            this.listViewSelector = new System.Windows.Forms.ListView();
            this.labelInfos = new System.Windows.Forms.Label();
            this.pictureBoxWait = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).BeginInit();
            this.SuspendLayout();
            // 
            // saveLogDialog
            // 
            this.saveLogDialog.DefaultExt = "txt";
            this.saveLogDialog.FileName = "log";
            // 
            // listViewSelector
            // 
            this.listViewSelector.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewSelector.Location = new System.Drawing.Point(12, 12);
            this.listViewSelector.MultiSelect = false;
            this.listViewSelector.Name = "listViewSelector";
            this.listViewSelector.Size = new System.Drawing.Size(435, 185);
            this.listViewSelector.TabIndex = 0;
            this.listViewSelector.UseCompatibleStateImageBehavior = false;
            this.listViewSelector.View = System.Windows.Forms.View.Tile;
            this.listViewSelector.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewSelector_MouseDoubleClick);
            // 
            // labelInfos
            // 
            this.labelInfos.AutoSize = true;
            this.labelInfos.Location = new System.Drawing.Point(12, 200);
            this.labelInfos.Name = "labelInfos";
            this.labelInfos.Size = new System.Drawing.Size(131, 13);
            this.labelInfos.TabIndex = 2;
            this.labelInfos.Text = "Cliquez sur le boitier désiré";
            // 
            // pictureBoxWait
            // 
            this.pictureBoxWait.Image = global::PelteVik.Properties.Resources.wait_animated;
            this.pictureBoxWait.Location = new System.Drawing.Point(216, 203);
            this.pictureBoxWait.Name = "pictureBoxWait";
            this.pictureBoxWait.Size = new System.Drawing.Size(35, 34);
            this.pictureBoxWait.TabIndex = 3;
            this.pictureBoxWait.TabStop = false;
            this.pictureBoxWait.Visible = false;
            // 
            // DeviceSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 259);
            this.Controls.Add(this.pictureBoxWait);
            this.Controls.Add(this.labelInfos);
            this.Controls.Add(this.listViewSelector);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceSelectorForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choix boitier Lumi-Box";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWait)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.SaveFileDialog saveLogDialog;
        private System.Windows.Forms.ListView listViewSelector;
        private System.Windows.Forms.Label labelInfos;
        private System.Windows.Forms.PictureBox pictureBoxWait;
    }
}
