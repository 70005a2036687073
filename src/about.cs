/*
 * Shows a small about dialog on a DevExpress form. The constructor first hooks the Load handler
 * and then builds five controls in InitializeComponent. When the form loads, the top label's
 * design-time text is replaced with Module1.Mtitle. The form has a fixed border, no minimize or
 * maximize box and no taskbar entry, and it opens centered on its parent.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace BraneVex
{
	[DesignerGenerated]
	public class about : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("LabelControl1")]
		private DevExpress.XtraEditors.LabelControl _LabelControl1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("HyperLinkEdit2")]
		private DevExpress.XtraEditors.HyperLinkEdit _HyperLinkEdit2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("LabelControl2")]
		private DevExpress.XtraEditors.LabelControl _LabelControl2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("LabelControl3")]
		private DevExpress.XtraEditors.LabelControl _LabelControl3;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[AccessedThroughProperty("LabelControl4")]
		private DevExpress.XtraEditors.LabelControl _LabelControl4;

		public about()
			: base()
		{
			// Subscribing before InitializeComponent is harmless because Load is raised only when
			// the form is first shown, after construction has finished.
			Load += this.About_Load;
			InitializeComponent();
		}

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure the base form still disposes itself even if disposing
			// the container throws.
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally {
				base.Dispose(disposing);
			}
		}

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.LabelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.HyperLinkEdit2 = new DevExpress.XtraEditors.HyperLinkEdit();
			this.LabelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.LabelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.LabelControl4 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)this.HyperLinkEdit2.Properties).BeginInit();
			this.SuspendLayout();
			//
			//LabelControl1
			//
			this.LabelControl1.Appearance.Options.UseTextOptions = true;
			this.LabelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.LabelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.LabelControl1.Location = new System.Drawing.Point(48, 46);
			this.LabelControl1.Name = "LabelControl1";
			this.LabelControl1.Size = new System.Drawing.Size(298, 42);
			this.LabelControl1.TabIndex = 0;
			this.LabelControl1.Text = "LabelControl1";

			//
			//HyperLinkEdit2
			//
			this.HyperLinkEdit2.EditValue = "https://imagetools.example";
			this.HyperLinkEdit2.Location = new System.Drawing.Point(111, 153);
			this.HyperLinkEdit2.Name = "HyperLinkEdit2";
			this.HyperLinkEdit2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(88, 88, 88);
			this.HyperLinkEdit2.Properties.Appearance.Options.UseBackColor = true;
			this.HyperLinkEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.HyperLinkEdit2.Size = new System.Drawing.Size(174, 22);
			this.HyperLinkEdit2.TabIndex = 2;
			this.HyperLinkEdit2.TabStop = false;
			//
			//LabelControl2
			//
			this.LabelControl2.Location = new System.Drawing.Point(78, 156);
			this.LabelControl2.Name = "LabelControl2";
			this.LabelControl2.Size = new System.Drawing.Size(27, 17);
			this.LabelControl2.TabIndex = 3;
			this.LabelControl2.Text = "Link:";
			//
			//LabelControl3
			//
			this.LabelControl3.Location = new System.Drawing.Point(78, 126);
			this.LabelControl3.Name = "LabelControl3";
			this.LabelControl3.Size = new System.Drawing.Size(27, 17);
			this.LabelControl3.TabIndex = 5;
			this.LabelControl3.Text = "Tác giả:";

			//
			//LabelControl4
			//
			this.LabelControl4.Location = new System.Drawing.Point(113, 126);
			this.LabelControl4.Name = "LabelControl4";
			this.LabelControl4.Size = new System.Drawing.Size(152, 17);
			this.LabelControl4.TabIndex = 6;
			this.LabelControl4.Text = "Lan Pham";

			//
			//about
			//
			AutoScaleDimensions = new System.Drawing.SizeF(7.0F, 17.0F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(398, 241);
			this.Controls.Add(LabelControl4);
			this.Controls.Add(LabelControl3);
			this.Controls.Add(LabelControl2);
			this.Controls.Add(HyperLinkEdit2);
			this.Controls.Add(LabelControl1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "about";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "quản lý map toulouse";
			((System.ComponentModel.ISupportInitialize)this.HyperLinkEdit2.Properties).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		/// <summary>
		/// The designer code assigns each control through these properties, so each backing field
		/// stays null until InitializeComponent runs.
		/// </summary>
		internal virtual DevExpress.XtraEditors.LabelControl LabelControl1
		{
			get { return _LabelControl1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelControl1 = value; }
		}
		internal virtual DevExpress.XtraEditors.HyperLinkEdit HyperLinkEdit2
		{
			get { return _HyperLinkEdit2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _HyperLinkEdit2 = value; }
		}
		internal virtual DevExpress.XtraEditors.LabelControl LabelControl2
		{
			get { return _LabelControl2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelControl2 = value; }
		}
		internal virtual DevExpress.XtraEditors.LabelControl LabelControl3
		{
			get { return _LabelControl3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelControl3 = value; }
		}
		internal virtual DevExpress.XtraEditors.LabelControl LabelControl4
		{
			get { return _LabelControl4; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _LabelControl4 = value; }
		}

		/// <summary>
		/// Runs after InitializeComponent, so it replaces the placeholder text. The label
		/// auto-sizes vertically, so a long title wraps within its 298-pixel width and grows
		/// downward.
		/// </summary>
		private void About_Load(object sender, EventArgs e)
		{
			LabelControl1.Text = Module1.Mtitle;
		}
	}
}
