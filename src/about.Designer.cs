using Microsoft.VisualBasic.CompilerServices;

namespace BraneVex
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class about : System.Windows.Forms.Form
    {
        // Form overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        #region Désigner Windows Form
        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(about));
            CheckForIllegalCrossThreadCalls = false;
            RichTextBox1 = new System.Windows.Forms.RichTextBox();
            Button1 = new System.Windows.Forms.Button();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // RichTextBox1
            // 
            RichTextBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            RichTextBox1.Location = new System.Drawing.Point(0, 247);
            RichTextBox1.Name = "RichTextBox1";
            RichTextBox1.ReadOnly = true;
            RichTextBox1.Size = new System.Drawing.Size(481, 227);
            RichTextBox1.TabIndex = 0;
            RichTextBox1.Text = "";
            // 
            // Button1
            // 
            Button1.Location = new System.Drawing.Point(411, 480);
            Button1.Name = "Button1";
            Button1.Size = new System.Drawing.Size(70, 24);
            Button1.TabIndex = 1;
            Button1.Tag = "fermer";
            Button1.Text = "Fermer";
            Button1.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            PictureBox1.Image = Properties.Resources.branevex;
            PictureBox1.Location = new System.Drawing.Point(0, 13);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(481, 194);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            PictureBox1.TabIndex = 8;
            PictureBox1.TabStop = false;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label3.Location = new System.Drawing.Point(5, 211);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(388, 13);
            Label3.TabIndex = 10;
            Label3.Text = "Apache 2.0 © 2019-2023 — Alex Exemple, Sam Exemple, Chris Exemple";
            // 
            // about
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(481, 505);
            Controls.Add(Label3);
            Controls.Add(PictureBox1);
            Controls.Add(Button1);
            Controls.Add(RichTextBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "about";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "À propos";
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.RichTextBox RichTextBox1;
        internal System.Windows.Forms.Button Button1;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.Label Label3;
        #endregion
    }
}
