using Microsoft.VisualBasic.CompilerServices;

namespace BraneVex
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : System.Windows.Forms.Form
    {
        // Form remplace la méthode Dispose pour nettoyer la liste des composants.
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

        // Requise par le Concepteur Windows Form
        private System.ComponentModel.IContainer components;

        // REMARQUE : la procédure suivante est requise par le Concepteur Windows Form
        // Elle peut être modifiée en utilisant le Concepteur Windws Form.  
        // Ne la modifiez pas en utilisant l'éditeur de code.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            Button3 = new System.Windows.Forms.Button();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            Label1 = new System.Windows.Forms.Label();
            Label5 = new System.Windows.Forms.Label();
            Panel6 = new System.Windows.Forms.Panel();
            Label4 = new System.Windows.Forms.Label();
            Label3 = new System.Windows.Forms.Label();
            Panel3 = new System.Windows.Forms.Panel();
            Panel5 = new System.Windows.Forms.Panel();
            Panel4 = new System.Windows.Forms.Panel();
            Panel6.SuspendLayout();
            SuspendLayout();
            // 
            // OpenFileDialog1
            // 
            OpenFileDialog1.Filter = "Toutes les images|*.png;*.jpg;*.jpeg;*.gif;*.tiff;*.webp;*.bmp;*.apng;*.avif;*.svg;*.ico|*.*";
            OpenFileDialog1.RestoreDirectory = true;
            OpenFileDialog1.RestoreDirectory = true;
            OpenFileDialog1.FileOk += OpenFileDialog1_FileOk;
            // 
            // Button3
            // 
            Button3.BackColor = System.Drawing.SystemColors.Control;
            Button3.FlatAppearance.BorderSize = 0;
            Button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            Button3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            Button3.Location = new System.Drawing.Point(69, 16);
            Button3.Name = "Button3";
            Button3.Size = new System.Drawing.Size(156, 30);
            Button3.TabIndex = 3;
            Button3.Tag = "parcourir";
            Button3.Text = "Parcourir...";
            Button3.UseVisualStyleBackColor = false;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            Label1.Location = new System.Drawing.Point(12, 2);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(381, 15);
            Label1.TabIndex = 4;
            Label1.Tag = "label1";
            Label1.Text = "Veuillez choisir un fichier image à transformer (png, jpg, jpeg, gif, tiff, webp, bmp, avif, svg et ico):";
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            Label5.Location = new System.Drawing.Point(48, 3);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(153, 15);
            Label5.TabIndex = 7;
            Label5.Tag = "label2";
            Label5.Text = "Résolutions recommandées";
            // 
            // Panel6
            // 
            Panel6.Controls.Add(Label4);
            Panel6.Controls.Add(Label3);
            Panel6.Location = new System.Drawing.Point(334, 63);
            Panel6.Name = "Panel6";
            Panel6.Size = new System.Drawing.Size(163, 147);
            Panel6.TabIndex = 9;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            Label4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            Label4.Location = new System.Drawing.Point(5, 30);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(157, 15);
            Label4.TabIndex = 1;
            Label4.Text = "House Sigil - 512x896 pixels";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            Label3.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            Label3.Location = new System.Drawing.Point(5, 11);
            Label3.Name = "Label3";
            Label3.Size = new System.Drawing.Size(156, 15);
            Label3.TabIndex = 0;
            Label3.Text = "Kingslanding - 108x107 pixels";
            // 
            // Panel3
            // 
            Panel3.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            Panel3.Location = new System.Drawing.Point(-7, 16);
            Panel3.Name = "Panel3";
            Panel3.Size = new System.Drawing.Size(57, 30);
            Panel3.TabIndex = 10;
            // 
            // Panel5
            // 
            Panel5.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            Panel5.Location = new System.Drawing.Point(17, -9);
            Panel5.Name = "Panel5";
            Panel5.Size = new System.Drawing.Size(26, 31);
            Panel5.TabIndex = 10;
            // 
            // Panel4
            // 
            Panel4.BackColor = System.Drawing.Color.FromArgb(38, 38, 42);
            Panel4.Location = new System.Drawing.Point(-7, 19);
            Panel4.Name = "Panel4";
            Panel4.Size = new System.Drawing.Size(38, 31);
            Panel4.TabIndex = 10;
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(509, 57);
            Controls.Add(Panel5);
            Controls.Add(Label1);
            Controls.Add(Button3);
            Controls.Add(Panel3);
            Controls.Add(Panel4);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "QtImageCut";
            Panel6.ResumeLayout(false);
            Panel6.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        internal System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        internal System.Windows.Forms.Button Button3;
        internal System.Windows.Forms.ToolTip ToolTip1;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label Label5;
        internal System.Windows.Forms.Panel Panel6;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.Label Label3;
        internal System.Windows.Forms.Panel Panel3;
        internal System.Windows.Forms.Panel Panel5;
        internal System.Windows.Forms.Panel Panel4;
    }
}
