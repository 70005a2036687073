/*
 * Runs a batch image cropper. The user fills a templated list through a drop-down menu of three
 * add commands, sets four margins that are two-way bound to My.Settings, picks a save folder and
 * presses start. Each list item is a string array { name without extension, full path, state code,
 * error text }, and the state code picks the row template: 0 added, 1 done, 2 failed, 3 working.
 * Start queues one CropImage call per item on the thread pool. Each call reports back through
 * Invoke to UpdateItemState, which counts _remaining down and, at zero, re-enables the controls
 * and offers the error log.
 */
using System.IO;
using System.Text;
using DevExpress.Utils;
using System.Threading;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using BraneVex.My;
using BraneVex.My.Resources;
using BrireTo;
using DevExpress.LookAndFeel;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic.CompilerServices;
using DevExpress.XtraEditors.TableLayout;
using System.ComponentModel;
using System;
using System.Drawing;
namespace BraneVex
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : XtraForm
    {
        /// <summary>
        /// Progress report signature passed to Invoke by CropImage. State 0 means started, 1 done
        /// and 2 failed with error text; index is the item's position in ListView1.
        /// </summary>
        public delegate void Message(int state, int index, string error);
        /// <summary>
        /// Items of the current list not yet reported done or failed. Each add and each start set
        /// it to the full list size, and only states 1 and 2 in UpdateItemState lower it.
        /// </summary>
        private int _remaining;
        /// <summary>
        /// Save folder read once in Start_Click, so pool threads use a fixed value instead of
        /// reading the text box control.
        /// </summary>
        private string _saveFolder;
        /// <summary>
        /// CheckEdit1's state read once in Start_Click; when true, CropImage writes each result
        /// over its source file instead of into the save folder.
        /// </summary>
        private bool _checkOption;
        /// <summary>
        /// Failure text gathered during one run and reset by Start_Click; UpdateItemState checks it
        /// for blankness when the last item ends.
        /// </summary>
        private string _errorLog;
        /// <summary>
        /// Designer container holding the context menu's components; Dispose releases it with the
        /// form.
        /// </summary>
        private IContainer components;
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally makes sure the base form is disposed even if disposing the container
            // throws.
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Every caption, control name, dialog filter, message and path fragment in this form is
        /// fetched by number through this call, so a changed number changes the text shown or used.
        /// </summary>
        private static string Str(int id)
        {
            return vJiGl01UUJfXfNWas3.DyyVDbaRvM1YfIq9il.KX0HrYNeb(id);
        }

        /// <summary>
        /// Load is hooked before the controls exist, and the run state is reset before
        /// InitializeComponent.
        /// </summary>
        public Form1()
        {
            base.Load += Form1_Load;
            _remaining = 0;
            _saveFolder = "";
            _checkOption = false;
            _errorLog = "";
            InitializeComponent();
            // Skin style and default font are process-wide DevExpress settings, so they also apply
            // to any other form of the program created afterwards.
            UserLookAndFeel.Default.SetSkinStyle(Str(1426));
            AppearanceObject.DefaultFont = new Font(Str(1472), 9f);
        }

        /// <summary>
        /// Builds the window: the add menu with three commands, four margin spin editors bound to
        /// the Top, buttom, left and Right settings with OnPropertyChanged updates, the save path
        /// box, the list with four row templates and the buttons along the right edge. The
        /// templates are added in the order waiting, done, failed, working, and
        /// ListView1_CustomItemTemplate picks them by that position. Click handlers are not
        /// attached here; the property setters at the end of the class attach them when each
        /// control is assigned.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Form1));
            ContextMenuStrip1 = new ContextMenuStrip(components);
            文件ToolStripMenuItem = new ToolStripMenuItem();
            文件夹ToolStripMenuItem = new ToolStripMenuItem();
            文件夹包含所有子文件夹ToolStripMenuItem = new ToolStripMenuItem();
            FormAssistant1 = new FormAssistant();
            SimpleButton3 = new SimpleButton();
            TextBox1_left = new SpinEdit();
            TextBox_Right = new SpinEdit();
            TextBox_Top = new SpinEdit();
            TextBox_Buttom = new SpinEdit();
            LabelControl1 = new LabelControl();
            LabelControl2 = new LabelControl();
            LabelControl3 = new LabelControl();
            LabelControl4 = new LabelControl();
            LabelControl5 = new LabelControl();
            TextBox1_Save = new TextEdit();
            ListView1 = new ListBoxControl();
            CheckEdit1 = new CheckEdit();
            SimpleButton6 = new SimpleButton();
            SimpleButton5 = new SimpleButton();
            SimpleButton4 = new SimpleButton();
            SimpleButton1 = new SimpleButton();
            Button1 = new SimpleButton();
            SimpleButton2 = new SimpleButton();
            Button3 = new SimpleButton();
            ContextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)TextBox1_left.Properties).BeginInit();
            ((ISupportInitialize)TextBox_Right.Properties).BeginInit();
            ((ISupportInitialize)TextBox_Top.Properties).BeginInit();
            ((ISupportInitialize)TextBox_Buttom.Properties).BeginInit();
            ((ISupportInitialize)TextBox1_Save.Properties).BeginInit();
            ((ISupportInitialize)ListView1).BeginInit();
            ((ISupportInitialize)CheckEdit1.Properties).BeginInit();
            SuspendLayout();
            ContextMenuStrip1.ImageScalingSize = new Size(20, 20);
            ContextMenuStrip1.Items.AddRange(new ToolStripItem[] { 文件ToolStripMenuItem, 文件夹ToolStripMenuItem, 文件夹包含所有子文件夹ToolStripMenuItem });
            ContextMenuStrip1.Name = Str(2066);
            ContextMenuStrip1.Size = new Size(201, 82);
            文件ToolStripMenuItem.Image = Resources.insertimage_32x323;
            文件ToolStripMenuItem.Name = Str(2104);
            文件ToolStripMenuItem.Size = new Size(200, 26);
            文件ToolStripMenuItem.Text = Str(2146);
            文件夹ToolStripMenuItem.Image = Resources.insertimage_32x323;
            文件夹ToolStripMenuItem.Name = Str(2154);
            文件夹ToolStripMenuItem.Size = new Size(200, 26);
            文件夹ToolStripMenuItem.Text = Str(2198);
            文件夹包含所有子文件夹ToolStripMenuItem.Image = Resources.insertimage_32x323;
            文件夹包含所有子文件夹ToolStripMenuItem.Name = Str(2226);
            文件夹包含所有子文件夹ToolStripMenuItem.Size = new Size(200, 26);
            文件夹包含所有子文件夹ToolStripMenuItem.Text = Str(2286);
            SimpleButton3.Location = new Point(481, 423);
            SimpleButton3.Margin = new Padding(3, 4, 3, 4);
            SimpleButton3.Name = Str(2314);
            SimpleButton3.Size = new Size(39, 25);
            SimpleButton3.TabIndex = 20;
            SimpleButton3.Text = Str(2344);
            TextBox1_left.EditValue = 0m;
            TextBox1_left.Location = new Point(331, 13);
            TextBox1_left.Margin = new Padding(3, 4, 3, 4);
            TextBox1_left.Name = Str(2350);
            TextBox1_left.Properties.Appearance.Options.UseTextOptions = true;
            TextBox1_left.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            TextBox1_left.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TextBox1_left.Properties.IsFloatValue = false;
            TextBox1_left.Properties.Mask.EditMask = Str(2380);
            TextBox1_left.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            TextBox1_left.Size = new Size(64, 24);
            TextBox1_left.TabIndex = 22;
            TextBox1_left.DataBindings.Add(new Binding("EditValue", MySettingsProperty.Settings, "left", true, DataSourceUpdateMode.OnPropertyChanged));
            TextBox_Right.EditValue = 0m;
            TextBox_Right.Location = new Point(457, 13);
            TextBox_Right.Margin = new Padding(3, 4, 3, 4);
            TextBox_Right.Name = Str(2390);
            TextBox_Right.Properties.Appearance.Options.UseTextOptions = true;
            TextBox_Right.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            TextBox_Right.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TextBox_Right.Properties.IsFloatValue = false;
            TextBox_Right.Properties.Mask.EditMask = Str(2380);
            TextBox_Right.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            TextBox_Right.Size = new Size(64, 24);
            TextBox_Right.TabIndex = 23;
            TextBox_Right.DataBindings.Add(new Binding("EditValue", MySettingsProperty.Settings, "Right", true, DataSourceUpdateMode.OnPropertyChanged));
            TextBox_Top.EditValue = 0m;
            TextBox_Top.Location = new Point(71, 13);
            TextBox_Top.Margin = new Padding(3, 4, 3, 4);
            TextBox_Top.Name = Str(2420);
            TextBox_Top.Properties.Appearance.Options.UseTextOptions = true;
            TextBox_Top.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            TextBox_Top.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TextBox_Top.Properties.IsFloatValue = false;
            TextBox_Top.Properties.Mask.EditMask = Str(2380);
            TextBox_Top.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            TextBox_Top.Size = new Size(64, 24);
            TextBox_Top.TabIndex = 24;
            TextBox_Top.DataBindings.Add(new Binding("EditValue", MySettingsProperty.Settings, "Top", true, DataSourceUpdateMode.OnPropertyChanged));
            TextBox_Buttom.EditValue = 0m;
            TextBox_Buttom.Location = new Point(198, 12);
            TextBox_Buttom.Margin = new Padding(3, 4, 3, 4);
            TextBox_Buttom.Name = Str(2446);
            TextBox_Buttom.Properties.Appearance.Options.UseTextOptions = true;
            TextBox_Buttom.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            TextBox_Buttom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            TextBox_Buttom.Properties.IsFloatValue = false;
            TextBox_Buttom.Properties.Mask.EditMask = Str(2380);
            TextBox_Buttom.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            TextBox_Buttom.Size = new Size(64, 24);
            TextBox_Buttom.TabIndex = 25;
            TextBox_Buttom.DataBindings.Add(new Binding("EditValue", MySettingsProperty.Settings, "buttom", true, DataSourceUpdateMode.OnPropertyChanged));
            LabelControl1.Appearance.ForeColor = Color.Gray;
            LabelControl1.Appearance.Options.UseForeColor = true;
            LabelControl1.Location = new Point(13, 426);
            LabelControl1.Margin = new Padding(3, 4, 3, 4);
            LabelControl1.Name = Str(1122);
            LabelControl1.Size = new Size(51, 17);
            LabelControl1.TabIndex = 26;
            LabelControl1.Text = Str(2478);
            LabelControl2.Appearance.ForeColor = Color.Gray;
            LabelControl2.Appearance.Options.UseForeColor = true;
            LabelControl2.Location = new Point(272, 16);
            LabelControl2.Margin = new Padding(3, 4, 3, 4);
            LabelControl2.Name = Str(1240);
            LabelControl2.Size = new Size(51, 17);
            LabelControl2.TabIndex = 27;
            LabelControl2.Text = Str(2492);
            LabelControl3.Appearance.ForeColor = Color.Gray;
            LabelControl3.Appearance.Options.UseForeColor = true;
            LabelControl3.Location = new Point(400, 16);
            LabelControl3.Margin = new Padding(3, 4, 3, 4);
            LabelControl3.Name = Str(1280);
            LabelControl3.Size = new Size(51, 17);
            LabelControl3.TabIndex = 28;
            LabelControl3.Text = Str(2506);
            LabelControl4.Appearance.ForeColor = Color.Gray;
            LabelControl4.Appearance.Options.UseForeColor = true;
            LabelControl4.Location = new Point(14, 16);
            LabelControl4.Margin = new Padding(3, 4, 3, 4);
            LabelControl4.Name = Str(1320);
            LabelControl4.Size = new Size(51, 17);
            LabelControl4.TabIndex = 29;
            LabelControl4.Text = Str(2520);
            LabelControl5.Appearance.ForeColor = Color.Gray;
            LabelControl5.Appearance.Options.UseForeColor = true;
            LabelControl5.Location = new Point(141, 16);
            LabelControl5.Margin = new Padding(3, 4, 3, 4);
            LabelControl5.Name = Str(2534);
            LabelControl5.Size = new Size(51, 17);
            LabelControl5.TabIndex = 30;
            LabelControl5.Text = Str(2564);
            TextBox1_Save.Location = new Point(71, 424);
            TextBox1_Save.Name = Str(2578);
            TextBox1_Save.Properties.Appearance.ForeColor = Color.Gray;
            TextBox1_Save.Properties.Appearance.Options.UseForeColor = true;
            TextBox1_Save.Size = new Size(405, 24);
            TextBox1_Save.TabIndex = 32;
            ListView1.ItemHeight = 50;
            ListView1.Location = new Point(14, 44);
            ListView1.Name = Str(2608);
            ListView1.Size = new Size(507, 371);
            ListView1.TabIndex = 37;
            var waitingTemplate = new ItemTemplateBase();
            var waitingIconColumn = new TableColumnDefinition();
            waitingIconColumn.Length.Value = 46d;
            var waitingTextColumn = new TableColumnDefinition();
            waitingTextColumn.Length.Value = 457d;
            var waitingIcon = new TemplatedItemElement();
            var waitingText = new TemplatedItemElement();
            var waitingRow = new TableRowDefinition();
            waitingTemplate.Columns.Add(waitingIconColumn);
            waitingTemplate.Columns.Add(waitingTextColumn);
            waitingIcon.FieldName = null;
            waitingIcon.ImageOptions.Image = Resources.insertimage_32x321;
            waitingIcon.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            waitingIcon.ImageOptions.ImageScaleMode = TileItemImageScaleMode.NoScale;
            waitingIcon.Text = "";
            waitingIcon.TextAlignment = TileItemContentAlignment.MiddleCenter;
            waitingText.Appearance.Normal.ForeColor = Color.White;
            waitingText.Appearance.Normal.Options.UseForeColor = true;
            waitingText.ColumnIndex = 1;
            waitingText.FieldName = null;
            waitingText.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            waitingText.ImageOptions.ImageScaleMode = TileItemImageScaleMode.Squeeze;
            waitingText.Text = Str(2630);
            waitingText.TextAlignment = TileItemContentAlignment.MiddleLeft;
            waitingTemplate.Elements.Add(waitingIcon);
            waitingTemplate.Elements.Add(waitingText);
            waitingTemplate.Name = Str(2650);
            waitingTemplate.Rows.Add(waitingRow);
            var doneTemplate = new ItemTemplateBase();
            var doneIconColumn = new TableColumnDefinition();
            doneIconColumn.Length.Value = 46d;
            var doneTextColumn = new TableColumnDefinition();
            doneTextColumn.Length.Value = 457d;
            var doneIcon = new TemplatedItemElement();
            var doneText = new TemplatedItemElement();
            var doneRow = new TableRowDefinition();
            doneTemplate.Columns.Add(doneIconColumn);
            doneTemplate.Columns.Add(doneTextColumn);
            doneIcon.FieldName = null;
            doneIcon.ImageOptions.Image = Resources.apply_32x321;
            doneIcon.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            doneIcon.ImageOptions.ImageScaleMode = TileItemImageScaleMode.NoScale;
            doneIcon.Text = "";
            doneIcon.TextAlignment = TileItemContentAlignment.MiddleCenter;
            doneText.Appearance.Normal.ForeColor = Color.DarkSeaGreen;
            doneText.Appearance.Normal.Options.UseForeColor = true;
            doneText.ColumnIndex = 1;
            doneText.FieldName = null;
            doneText.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            doneText.ImageOptions.ImageScaleMode = TileItemImageScaleMode.Squeeze;
            doneText.Text = Str(2630);
            doneText.TextAlignment = TileItemContentAlignment.MiddleLeft;
            doneTemplate.Elements.Add(doneIcon);
            doneTemplate.Elements.Add(doneText);
            doneTemplate.Name = Str(2672);
            doneTemplate.Rows.Add(doneRow);
            var failedTemplate = new ItemTemplateBase();
            var failedIconColumn = new TableColumnDefinition();
            failedIconColumn.Length.Value = 46d;
            var failedTextColumn = new TableColumnDefinition();
            failedTextColumn.Length.Value = 457d;
            var failedIcon = new TemplatedItemElement();
            var failedText = new TemplatedItemElement();
            var failedRow = new TableRowDefinition();
            failedTemplate.Columns.Add(failedIconColumn);
            failedTemplate.Columns.Add(failedTextColumn);
            failedIcon.FieldName = null;
            failedIcon.ImageOptions.Image = Resources.close_32x32;
            failedIcon.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            failedIcon.ImageOptions.ImageScaleMode = TileItemImageScaleMode.NoScale;
            failedIcon.Text = "";
            failedIcon.TextAlignment = TileItemContentAlignment.MiddleCenter;
            failedText.Appearance.Normal.ForeColor = Color.Red;
            failedText.Appearance.Normal.Options.UseForeColor = true;
            failedText.ColumnIndex = 1;
            failedText.FieldName = null;
            failedText.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            failedText.ImageOptions.ImageScaleMode = TileItemImageScaleMode.Squeeze;
            failedText.Text = Str(2630);
            failedText.TextAlignment = TileItemContentAlignment.MiddleLeft;
            failedTemplate.Elements.Add(failedIcon);
            failedTemplate.Elements.Add(failedText);
            failedTemplate.Name = Str(2694);
            failedTemplate.Rows.Add(failedRow);
            var workingTemplate = new ItemTemplateBase();
            var workingIconColumn = new TableColumnDefinition();
            workingIconColumn.Length.Value = 46d;
            var workingTextColumn = new TableColumnDefinition();
            workingTextColumn.Length.Value = 457d;
            var workingIcon = new TemplatedItemElement();
            var workingText = new TemplatedItemElement();
            var workingRow = new TableRowDefinition();
            workingTemplate.Columns.Add(workingIconColumn);
            workingTemplate.Columns.Add(workingTextColumn);
            workingIcon.FieldName = null;
            workingIcon.ImageOptions.Image = Resources.group_32x32;
            workingIcon.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            workingIcon.ImageOptions.ImageScaleMode = TileItemImageScaleMode.NoScale;
            workingIcon.Text = "";
            workingIcon.TextAlignment = TileItemContentAlignment.MiddleCenter;
            workingText.Appearance.Normal.ForeColor = Color.FromArgb(77, 130, 184);
            workingText.Appearance.Normal.Options.UseForeColor = true;
            workingText.ColumnIndex = 1;
            workingText.FieldName = null;
            workingText.ImageOptions.ImageAlignment = TileItemContentAlignment.MiddleCenter;
            workingText.ImageOptions.ImageScaleMode = TileItemImageScaleMode.Squeeze;
            workingText.Text = Str(2630);
            workingText.TextAlignment = TileItemContentAlignment.MiddleLeft;
            workingTemplate.Elements.Add(workingIcon);
            workingTemplate.Elements.Add(workingText);
            workingTemplate.Name = Str(2716);
            workingTemplate.Rows.Add(workingRow);
            ListView1.Templates.Add(waitingTemplate);
            ListView1.Templates.Add(doneTemplate);
            ListView1.Templates.Add(failedTemplate);
            ListView1.Templates.Add(workingTemplate);
            CheckEdit1.Location = new Point(527, 218);
            CheckEdit1.Name = Str(2738);
            CheckEdit1.Properties.Appearance.ForeColor = Color.Gray;
            CheckEdit1.Properties.Appearance.Options.UseForeColor = true;
            CheckEdit1.Properties.Caption = Str(2762);
            CheckEdit1.Size = new Size(95, 21);
            CheckEdit1.TabIndex = 38;
            CheckEdit1.ToolTip = Str(2778);
            SimpleButton6.ImageOptions.Image = Resources.info_16x16;
            SimpleButton6.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            SimpleButton6.Location = new Point(527, 423);
            SimpleButton6.Margin = new Padding(3, 4, 3, 4);
            SimpleButton6.Name = Str(2830);
            SimpleButton6.Size = new Size(95, 25);
            SimpleButton6.TabIndex = 36;
            SimpleButton6.Text = Str(1418);
            SimpleButton5.ImageOptions.Image = Resources.tag_16x16;
            SimpleButton5.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            SimpleButton5.Location = new Point(527, 373);
            SimpleButton5.Margin = new Padding(3, 4, 3, 4);
            SimpleButton5.Name = Str(2860);
            SimpleButton5.Size = new Size(95, 42);
            SimpleButton5.TabIndex = 35;
            SimpleButton5.Text = Str(2890);
            SimpleButton5.ToolTip = Str(2898);
            SimpleButton4.ImageOptions.Image = Resources.alignhorizontaltop_16x16;
            SimpleButton4.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            SimpleButton4.Location = new Point(527, 323);
            SimpleButton4.Margin = new Padding(3, 4, 3, 4);
            SimpleButton4.Name = Str(2926);
            SimpleButton4.Size = new Size(95, 42);
            SimpleButton4.TabIndex = 34;
            SimpleButton4.Text = Str(2956);
            SimpleButton4.ToolTip = Str(2964);
            SimpleButton1.ImageOptions.Image = Resources.country_16x16;
            SimpleButton1.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            SimpleButton1.Location = new Point(527, 273);
            SimpleButton1.Margin = new Padding(3, 4, 3, 4);
            SimpleButton1.Name = Str(2988);
            SimpleButton1.Size = new Size(95, 42);
            SimpleButton1.TabIndex = 33;
            SimpleButton1.Text = Str(3018);
            SimpleButton1.ToolTip = Str(3026);
            Button1.ImageOptions.Image = Resources.example_16x16;
            Button1.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            Button1.Location = new Point(527, 169);
            Button1.Margin = new Padding(3, 4, 3, 4);
            Button1.Name = Str(3042);
            Button1.Size = new Size(95, 42);
            Button1.TabIndex = 21;
            Button1.Text = Str(3060);
            SimpleButton2.ImageOptions.Image = Resources.clear_16x16;
            SimpleButton2.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            SimpleButton2.Location = new Point(527, 94);
            SimpleButton2.Margin = new Padding(3, 4, 3, 4);
            SimpleButton2.Name = Str(3068);
            SimpleButton2.Size = new Size(95, 42);
            SimpleButton2.TabIndex = 19;
            SimpleButton2.Text = Str(3098);
            Button3.ImageOptions.Image = Resources.additem_16x16;
            Button3.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            Button3.Location = new Point(527, 44);
            Button3.Margin = new Padding(3, 4, 3, 4);
            Button3.Name = Str(3106);
            Button3.Size = new Size(95, 42);
            Button3.TabIndex = 18;
            Button3.Text = Str(3124);
            base.AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(628, 459);
            Controls.Add(CheckEdit1);
            Controls.Add(ListView1);
            Controls.Add(SimpleButton6);
            Controls.Add(SimpleButton5);
            Controls.Add(SimpleButton4);
            Controls.Add(SimpleButton1);
            Controls.Add(TextBox1_Save);
            Controls.Add(LabelControl5);
            Controls.Add(LabelControl4);
            Controls.Add(LabelControl3);
            Controls.Add(LabelControl2);
            Controls.Add(LabelControl1);
            Controls.Add(TextBox_Buttom);
            Controls.Add(TextBox_Top);
            Controls.Add(TextBox_Right);
            Controls.Add(TextBox1_left);
            Controls.Add(Button1);
            Controls.Add(SimpleButton3);
            Controls.Add(SimpleButton2);
            Controls.Add(Button3);
            FormBorderEffect = FormBorderEffect.Shadow;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject(Str(3132));
            Margin = new Padding(2);
            MaximizeBox = false;
            Name = Str(3156);
            StartPosition = FormStartPosition.CenterScreen;
            Text = Str(3170);
            ContextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)TextBox1_left.Properties).EndInit();
            ((ISupportInitialize)TextBox_Right.Properties).EndInit();
            ((ISupportInitialize)TextBox_Top.Properties).EndInit();
            ((ISupportInitialize)TextBox_Buttom.Properties).EndInit();
            ((ISupportInitialize)TextBox1_Save.Properties).EndInit();
            ((ISupportInitialize)ListView1).EndInit();
            ((ISupportInitialize)CheckEdit1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Runs on the window's thread, called through Invoke by CropImage. State 0 sets the item's
        /// code to "3" (working), 1 sets "1" (done), and 2 sets "2" (failed) and stores the message
        /// in slot 3. Each branch writes the array back into the same Items slot so the list
        /// re-reads the item and picks the template for its new code, then selects that row.
        /// </summary>
        private void UpdateItemState(int state, int index, string error)
        {
            // Only states 1 and 2 end an item; state 0 leaves the remaining count alone.
            bool finished = false;
            if (state == 0)
            {
                var item = (string[])ListView1.Items[index];
                item[2] = "3";
                ListView1.Items[index] = item;
                ListView1.SelectedIndex = index;
            }
            else if (state == 1)
            {
                var item = (string[])ListView1.Items[index];
                item[2] = "1";
                ListView1.Items[index] = item;
                ListView1.SelectedIndex = index;
                finished = true;
            }
            else if (state == 2)
            {
                // Each failure adds the item's full path, a fixed separator text, the exception
                // message and a fixed ending text to the log.
                _errorLog = _errorLog + ((string[])ListView1.Items[index])[1] + Str(1780) + error + Str(1786);
                var item = (string[])ListView1.Items[index];
                item[2] = "2";
                item[3] = error;
                ListView1.Items[index] = item;
                ListView1.SelectedIndex = index;
                finished = true;
            }

            if (finished)
            {
                // checked makes the subtraction throw instead of wrapping. For example, with three
                // queued items the count goes 3, 2, 1 and reaches 0 on the third done or failed
                // report.
                _remaining = checked(_remaining - 1);
                // Title shows the fixed program title followed by the remaining count between two
                // fixed texts.
                Text = Module1.Mtitle2 + Str(1602) + _remaining.ToString() + Str(1630);
                // Scrolls so the row that just finished is at the top of the visible list.
                ListView1.TopIndex = index;
                // The run is over, so the start, clear and add buttons and the overwrite box,
                // which Start_Click disabled, are enabled again.
                if (_remaining == 0)
                {
                    Button1.Enabled = true;
                    SimpleButton2.Enabled = true;
                    Button3.Enabled = true;
                    CheckEdit1.Enabled = true;
                    // A blank log means every item succeeded and only a notice is shown; otherwise
                    // the user is asked whether to save and open the log.
                    if (string.IsNullOrWhiteSpace(_errorLog))
                    {
                        Interaction.MsgBox(Str(1638), MsgBoxStyle.OkOnly, Str(1644));
                    }
                    else if (Interaction.MsgBox(Str(1652), MsgBoxStyle.YesNo, Str(1658)) == MsgBoxResult.Yes)
                    {
                        // Any error while writing or opening the log is swallowed, because the run
                        // has already finished and the controls are already enabled.
                        try
                        {
                            // Log path is the program's startup folder plus a fixed fragment, the
                            // current time formatted with a fixed pattern and a fixed ending. Runs
                            // at different times therefore get different file names, to the
                            // resolution that pattern gives.
                            string logPath = Application.StartupPath + Str(1700) + DateAndTime.Now.ToString(Str(1726)) + Str(1768);
                            // File.WriteAllText does not create missing folders, so the log's
                            // folder is created first.
                            if (!Directory.Exists(Path.GetDirectoryName(logPath)))
                            {
                                Directory.CreateDirectory(Path.GetDirectoryName(logPath));
                            }

                            File.WriteAllText(logPath, _errorLog, Encoding.UTF8);
                            // Starting a document path opens the log in whatever program the shell
                            // associates with its type.
                            Process.Start(logPath);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }

            // Pumps pending window messages so the list and title repaint between reports.
            Application.DoEvents();
        }

        /// <summary>
        /// The default save folder is the desktop plus a fixed fragment. Module1's update check and
        /// client set-up run after the title is set, and any exception from the client creation or
        /// its call is swallowed so the window still opens.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            TextBox1_Save.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + Str(1794);
            Text = Module1.Mtitle2;
            Module1.VerificationUpdate();
            try
            {
                Module1.MQTWeb = new Client(Module1.MQTWebToke, Module1.MQTWebVerion, this);
                Module1.MQTWeb.AddProductCount();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds image files from a chosen folder and all of its subfolders. Add, clear and start
        /// stay disabled while the tree is walked, and nothing changes if the dialog is cancelled.
        /// </summary>
        private void AddFolderWithSubfolders_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Button3.Enabled = false;
            SimpleButton2.Enabled = false;
            Button1.Enabled = false;
            AddFilesRecursive(dialog.SelectedPath, dialog.SelectedPath);
            // Title shows the total number of items now in the list.
            Text = Module1.Mtitle2 + Str(1810) + ListView1.Items.Count.ToString();
            // Counts every item now in the list, including items from earlier adds, not just the
            // ones added here.
            _remaining = ListView1.Items.Count;
            Button3.Enabled = true;
            SimpleButton2.Enabled = true;
            Button1.Enabled = true;
        }

        /// <summary>
        /// Depth first: a folder's own image files are added before any subfolder is entered, so
        /// items appear grouped folder by folder in the order GetFiles and GetDirectories return
        /// them.
        /// </summary>
        private void AddFilesRecursive(string folder, string root)
        {
            foreach (string file in Directory.GetFiles(folder))
            {
                if (IsImageFile(file))
                {
                    // New item layout: display name, full path, state code "0" and an empty error;
                    // other methods read these four slots by position.
                    ListView1.Items.Add(new string[] { Path.GetFileNameWithoutExtension(file), file, "0", "" });
                    // Lets the window repaint and stay responsive while a large folder is scanned.
                    Application.DoEvents();
                    // Scrolls the list to the item just added.
                    ListView1.TopIndex = checked(ListView1.Items.Count - 1);
                    // Title shows the running item count and the name of the file just added.
                    Text = Module1.Mtitle2 + Str(1810) + ListView1.Items.Count.ToString() + Str(1832) + Path.GetFileNameWithoutExtension(file);
                }
            }

            foreach (string subFolder in Directory.GetDirectories(folder))
            {
                AddFilesRecursive(subFolder, root);
            }
        }

        /// <summary>
        /// Adds the image files picked in a multi-select file dialog. Each picked file is still
        /// filtered by IsImageFile, so the dialog filter alone does not decide what enters the
        /// list.
        /// </summary>
        private void AddFiles_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = Str(1870);
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Button3.Enabled = false;
            SimpleButton2.Enabled = false;
            Button1.Enabled = false;
            foreach (string file in dialog.FileNames)
            {
                if (IsImageFile(file))
                {
                    ListView1.Items.Add(new string[] { Path.GetFileNameWithoutExtension(file), file, "0", "" });
                    Application.DoEvents();
                    ListView1.TopIndex = checked(ListView1.Items.Count - 1);
                    Text = Module1.Mtitle2 + Str(1810) + ListView1.Items.Count.ToString() + Str(1832) + Path.GetFileNameWithoutExtension(file);
                }
            }

            Text = Module1.Mtitle2 + Str(1810) + ListView1.Items.Count.ToString();
            // Set to the whole list size, counting items from earlier adds as well as the new
            // ones.
            _remaining = ListView1.Items.Count;
            Button3.Enabled = true;
            SimpleButton2.Enabled = true;
            Button1.Enabled = true;
        }

        /// <summary>
        /// Adds image files from one chosen folder only; subfolders are not entered.
        /// </summary>
        private void AddFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Button3.Enabled = false;
            SimpleButton2.Enabled = false;
            Button1.Enabled = false;
            foreach (string file in Directory.GetFiles(dialog.SelectedPath))
            {
                if (IsImageFile(file))
                {
                    ListView1.Items.Add(new string[] { Path.GetFileNameWithoutExtension(file), file, "0", "" });
                    Application.DoEvents();
                    ListView1.TopIndex = checked(ListView1.Items.Count - 1);
                    Text = Module1.Mtitle2 + Str(1810) + ListView1.Items.Count.ToString() + Str(1832) + Path.GetFileNameWithoutExtension(file);
                }
            }

            Text = Module1.Mtitle2 + Str(1810) + ListView1.Items.Count.ToString();
            _remaining = ListView1.Items.Count;
            Button3.Enabled = true;
            SimpleButton2.Enabled = true;
            Button1.Enabled = true;
        }

        /// <summary>
        /// Lowercases the extension and compares it by binary comparison (textCompare false) with
        /// four fixed texts; any match counts as an image. Case-insensitivity comes only from the
        /// ToLower call.
        /// </summary>
        private bool IsImageFile(string path)
        {
            string extension = Path.GetExtension(path).ToLower();
            return Operators.CompareString(extension, Str(1554), false) == 0
                || Operators.CompareString(extension, Str(1566), false) == 0
                || Operators.CompareString(extension, Str(1578), false) == 0
                || Operators.CompareString(extension, Str(1590), false) == 0;
        }

        /// <summary>
        /// Opens the add menu with its top-left corner at the bottom-left corner of Button3.
        /// </summary>
        private void AddMenu_Click(object sender, EventArgs e)
        {
            ContextMenuStrip1.Show(Button3, 0, Button3.Size.Height);
        }

        /// <summary>
        /// Empties the list; _remaining keeps its old value until the next add or start sets it
        /// again.
        /// </summary>
        private void Clear_Click(object sender, EventArgs e)
        {
            ListView1.Items.Clear();
        }

        private void BrowseSaveFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                TextBox1_Save.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Starts a crop run. The save folder, overwrite option and an empty log are captured
        /// before the empty-list check, so they are set even when nothing runs.
        /// </summary>
        private void Start_Click(object sender, EventArgs e)
        {
            _saveFolder = TextBox1_Save.Text;
            _checkOption = CheckEdit1.Checked;
            _errorLog = "";
            // With no items there is nothing to queue and no control is disabled.
            if (ListView1.Items.Count <= 0)
            {
                return;
            }

            Button1.Enabled = false;
            SimpleButton2.Enabled = false;
            Button3.Enabled = false;
            CheckEdit1.Enabled = false;
            // Lets the disabled controls repaint before the folder check, which may take time on a
            // slow drive.
            Application.DoEvents();
            // CreateDirectory throws on an empty or malformed path; then nothing is queued, so the
            // controls are enabled again and the error is shown.
            try
            {
                if (!Directory.Exists(TextBox1_Save.Text))
                {
                    Directory.CreateDirectory(TextBox1_Save.Text);
                }
            }
            catch (Exception ex)
            {
                Button1.Enabled = true;
                SimpleButton2.Enabled = true;
                Button3.Enabled = true;
                CheckEdit1.Enabled = true;
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, Module1.Mtitle2);
                return;
            }

            // Each worker gets a new array holding the item's path, its position as text and its
            // current code, so it never reads ListView1 from a pool thread. The position is turned
            // into text when the work is queued, not inside the lambda, so every worker gets its
            // own index. Items with code "1" from an earlier run are queued too, and CropImage
            // reports them done without cutting again.
            int index = 0;
            foreach (string[] item in ListView1.Items)
            {
                ThreadPool.QueueUserWorkItem(state => CropImage((string[])state), new string[] { item[1], index.ToString(), item[2] });
                index = checked(index + 1);
            }

            // Workers block in Invoke until the window's thread is free, and this handler runs on
            // that thread. No report can therefore be handled before this count is set.
            _remaining = ListView1.Items.Count;
        }

        /// <summary>
        /// Runs on a pool thread for one item of { full path, list index, previous state code }:
        /// cuts the margins kept in My.Settings off the image and saves it in its own format under
        /// its own name in the save folder, or over the source when the option box is checked.
        /// Reports 0 as it starts, then 1 when done or 2 with the error, to UpdateItemState on the
        /// window's thread. An item already done is reported done again without a second cut.
        /// </summary>
        private void CropImage(string[] state)
        {
            string path = state[0];
            int index = Conversions.ToInteger(state[1]);
            Message report = UpdateItemState;
            // Invoke waits until UpdateItemState has marked the row as working, so that mark
            // appears before the cut starts.
            Invoke(report, 0, index, "");
            // Code "1" means the item was done in an earlier run; it is counted as done again
            // without touching the file.
            if (state[2] == "1")
            {
                Invoke(report, 1, index, "");
                return;
            }

            try
            {
                // Margins are read from the settings that the four spin editors update as they
                // change, converted to integers in Visual Basic fashion.
                int top = Conversions.ToInteger(MySettingsProperty.Settings.Top);
                int bottom = Conversions.ToInteger(MySettingsProperty.Settings.buttom);
                int left = Conversions.ToInteger(MySettingsProperty.Settings.left);
                int right = Conversions.ToInteger(MySettingsProperty.Settings.Right);
                // Read from memory so that the source file is free to be replaced.
                using (var source = Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
                using (var cut = new Bitmap(source.Width - left - right, source.Height - top - bottom))
                {
                    // The cut bitmap is the source size minus the margins. For example, an 800 by
                    // 600 image with left 10, right 20, top 5 and bottom 15 gives 770 by 580.
                    // Margins that leave no width or height make the Bitmap constructor throw, and
                    // the item is reported as failed.
                    using (var graphics = Graphics.FromImage(cut))
                    {
                        // Copies the source rectangle starting at (left, top) with the cut's size
                        // onto the cut at its origin. In the example above that is the rectangle
                        // (10, 5, 770, 580), covering x 10 to 779 and y 5 to 584.
                        graphics.DrawImage(source, new Rectangle(0, 0, cut.Width, cut.Height), new Rectangle(left, top, cut.Width, cut.Height), GraphicsUnit.Pixel);
                    }

                    // Saving with source.RawFormat keeps the file in the encoding it was loaded
                    // from. The target is the source path itself when overwriting; otherwise it is
                    // the save folder plus the source's file name.
                    cut.Save(_checkOption ? path : Path.Combine(_saveFolder, Path.GetFileName(path)), source.RawFormat);
                }

                Invoke(report, 1, index, "");
            }
            catch (Exception ex)
            {
                // Any exception from reading, cutting or saving becomes a failed report carrying
                // the exception's message.
                Invoke(report, 2, index, ex.Message);
            }
        }

        private void About_Click(object sender, EventArgs e)
        {
            // Opens the about form modally through the project's default form instance.
            MyProject.Forms.about.ShowDialog();
        }

        /// <summary>
        /// Fills each row before it is drawn. The text element shows the display name, plus a fixed
        /// separator and the error when slot 3 is not blank. The row's Tag is the item array, and
        /// its tooltip shows the full path.
        /// </summary>
        private void ListView1_CustomizeItem(object sender, CustomizeTemplatedItemEventArgs e)
        {
            e.TemplatedItem.Elements[1].Text = ((string[])e.DataItem)[0];
            if (!string.IsNullOrWhiteSpace(((string[])e.DataItem)[3]))
            {
                TileItemElement element = e.TemplatedItem.Elements[1];
                element.Text = element.Text + Str(1930) + ((string[])e.DataItem)[3];
            }

            // Every item gets the same dark back colour, on which the template colours set in the
            // designer for the element text (white, green, red, blue) stay readable.
            e.TemplatedItem.AppearanceItem.Normal.BackColor = Color.FromArgb(38, 38, 42);
            e.TemplatedItem.Tag = e.DataItem;
            var tipArgs = new SuperToolTipSetupArgs();
            tipArgs.Contents.Text = ((string[])e.DataItem)[1];
            e.TemplatedItem.SuperTip = new SuperToolTip();
            e.TemplatedItem.SuperTip.Setup(tipArgs);
        }

        private void SimpleButton4_Click(object sender, EventArgs e)
        {
            // Shows a fixed notice in a message box.
            Interaction.MsgBox(Str(1944), MsgBoxStyle.OkOnly, Str(1950));
        }

        private void SimpleButton1_Click(object sender, EventArgs e)
        {
            // Starts a fixed target through the shell; any exception is swallowed so the click has
            // no other effect.
            try
            {
                Process.Start(Str(1152));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Chooses the row template from item slot 2. The slot holds a string, but Visual Basic
        /// object comparison converts it to a number, so "1" equals 1. Codes 0 to 3 select the
        /// template at that position in the Templates list; any other value leaves the template
        /// unchanged.
        /// </summary>
        private void ListView1_CustomItemTemplate(object sender, CustomItemTemplateEventArgs e)
        {
            var state = NewLateBinding.LateIndexGet(e.Value, new object[] { 2 }, null);
            if (Operators.ConditionalCompareObjectEqual(state, 0, false))
            {
                e.Template = e.Templates[0];
                return;
            }

            if (Operators.ConditionalCompareObjectEqual(state, 1, false))
            {
                e.Template = e.Templates[1];
            }
            else
            {
                if (Operators.ConditionalCompareObjectEqual(state, 2, false))
                {
                    e.Template = e.Templates[2];
                }
                else
                {
                    if (Operators.ConditionalCompareObjectEqual(state, 3, false))
                    {
                        e.Template = e.Templates[3];
                    }
                }
            }
        }

        private void SimpleButton5_Click(object sender, EventArgs e)
        {
            try
            {
                // Starts a fixed target through the shell; any exception is swallowed so the click
                // has no other effect.
                Process.Start(Str(1980));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Plain wrapper for the add menu; its setter holds the form's lock like every setter in
        /// this group, and no handler is attached.
        /// </summary>
        internal virtual ContextMenuStrip ContextMenuStrip1
        {
            get
            {
                return _ContextMenuStrip1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _ContextMenuStrip1 = value;
            }
        }

        /// <summary>
        /// Backing field for ContextMenuStrip1, hidden from the debugger; the attribute links it to
        /// the property name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("ContextMenuStrip1")]
        private System.Windows.Forms.ContextMenuStrip _ContextMenuStrip1;
        /// <summary>
        /// Setter moves AddFiles_Click from the old menu item to the new one. Assigning this
        /// property in InitializeComponent is therefore what connects the "add files" command.
        /// </summary>
        internal virtual ToolStripMenuItem 文件ToolStripMenuItem
        {
            get
            {
                return _文件ToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = AddFiles_Click;
                var item = _文件ToolStripMenuItem;
                if (item is object)
                {
                    item.Click -= handler;
                }

                _文件ToolStripMenuItem = value;
                item = _文件ToolStripMenuItem;
                if (item is object)
                {
                    item.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("文件ToolStripMenuItem")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.ToolStripMenuItem _文件ToolStripMenuItem;
        /// <summary>
        /// Setter moves AddFolder_Click from the old menu item to the new one, connecting the
        /// single-folder add command.
        /// </summary>
        internal virtual ToolStripMenuItem 文件夹ToolStripMenuItem
        {
            get
            {
                return _文件夹ToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = AddFolder_Click;
                var item = _文件夹ToolStripMenuItem;
                if (item is object)
                {
                    item.Click -= handler;
                }

                _文件夹ToolStripMenuItem = value;
                item = _文件夹ToolStripMenuItem;
                if (item is object)
                {
                    item.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("文件夹ToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _文件夹ToolStripMenuItem;
        /// <summary>
        /// Setter moves AddFolderWithSubfolders_Click from the old menu item to the new one,
        /// connecting the recursive add command.
        /// </summary>
        internal virtual ToolStripMenuItem 文件夹包含所有子文件夹ToolStripMenuItem
        {
            get
            {
                return _文件夹包含所有子文件夹ToolStripMenuItem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = AddFolderWithSubfolders_Click;
                var item = _文件夹包含所有子文件夹ToolStripMenuItem;
                if (item is object)
                {
                    item.Click -= handler;
                }

                _文件夹包含所有子文件夹ToolStripMenuItem = value;
                item = _文件夹包含所有子文件夹ToolStripMenuItem;
                if (item is object)
                {
                    item.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("文件夹包含所有子文件夹ToolStripMenuItem")]
        private System.Windows.Forms.ToolStripMenuItem _文件夹包含所有子文件夹ToolStripMenuItem;
        /// <summary>
        /// Plain wrapper; no handler is attached to the form assistant.
        /// </summary>
        internal virtual FormAssistant FormAssistant1
        {
            get
            {
                return _FormAssistant1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _FormAssistant1 = value;
            }
        }

        [AccessedThroughProperty("FormAssistant1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraBars.FormAssistant _FormAssistant1;
        /// <summary>
        /// Setter attaches AddMenu_Click, so this button opens the add menu. It is disabled during
        /// adds and runs.
        /// </summary>
        internal virtual SimpleButton Button3
        {
            get
            {
                return _Button3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = AddMenu_Click;
                var button = _Button3;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _Button3 = value;
                button = _Button3;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("Button3")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton _Button3;
        /// <summary>
        /// Setter attaches Clear_Click, so this button empties the list. It is disabled during adds
        /// and runs.
        /// </summary>
        internal virtual SimpleButton SimpleButton2
        {
            get
            {
                return _SimpleButton2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Clear_Click;
                var button = _SimpleButton2;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _SimpleButton2 = value;
                button = _SimpleButton2;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SimpleButton2")]
        private DevExpress.XtraEditors.SimpleButton _SimpleButton2;
        /// <summary>
        /// Setter attaches BrowseSaveFolder_Click, which copies a chosen folder into the save path
        /// box.
        /// </summary>
        internal virtual SimpleButton SimpleButton3
        {
            get
            {
                return _SimpleButton3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = BrowseSaveFolder_Click;
                var button = _SimpleButton3;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _SimpleButton3 = value;
                button = _SimpleButton3;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SimpleButton3")]
        private DevExpress.XtraEditors.SimpleButton _SimpleButton3;
        /// <summary>
        /// Setter attaches Start_Click, so this button starts a run. It stays disabled until
        /// UpdateItemState sees the last item end.
        /// </summary>
        internal virtual SimpleButton Button1
        {
            get
            {
                return _Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = Start_Click;
                var button = _Button1;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _Button1 = value;
                button = _Button1;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("Button1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton _Button1;
        /// <summary>
        /// Plain wrapper; the value reaches the left setting through the data binding set in
        /// InitializeComponent, not through a handler.
        /// </summary>
        internal virtual SpinEdit TextBox1_left
        {
            get
            {
                return _TextBox1_left;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1_left = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox1_left")]
        private DevExpress.XtraEditors.SpinEdit _TextBox1_left;
        internal virtual SpinEdit TextBox_Right
        {
            get
            {
                return _TextBox_Right;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_Right = value;
            }
        }

        [AccessedThroughProperty("TextBox_Right")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SpinEdit _TextBox_Right;
        internal virtual SpinEdit TextBox_Top
        {
            get
            {
                return _TextBox_Top;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_Top = value;
            }
        }

        [AccessedThroughProperty("TextBox_Top")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SpinEdit _TextBox_Top;
        internal virtual SpinEdit TextBox_Buttom
        {
            get
            {
                return _TextBox_Buttom;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox_Buttom = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("TextBox_Buttom")]
        private DevExpress.XtraEditors.SpinEdit _TextBox_Buttom;
        internal virtual LabelControl LabelControl1
        {
            get
            {
                return _LabelControl1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelControl1 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LabelControl1")]
        private DevExpress.XtraEditors.LabelControl _LabelControl1;
        internal virtual LabelControl LabelControl2
        {
            get
            {
                return _LabelControl2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelControl2 = value;
            }
        }

        [AccessedThroughProperty("LabelControl2")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.LabelControl _LabelControl2;
        internal virtual LabelControl LabelControl3
        {
            get
            {
                return _LabelControl3;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelControl3 = value;
            }
        }

        [AccessedThroughProperty("LabelControl3")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.LabelControl _LabelControl3;
        internal virtual LabelControl LabelControl4
        {
            get
            {
                return _LabelControl4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelControl4 = value;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("LabelControl4")]
        private DevExpress.XtraEditors.LabelControl _LabelControl4;
        internal virtual LabelControl LabelControl5
        {
            get
            {
                return _LabelControl5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _LabelControl5 = value;
            }
        }

        [AccessedThroughProperty("LabelControl5")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.LabelControl _LabelControl5;
        /// <summary>
        /// Plain wrapper; Start_Click reads its text as the save folder and creates that folder if
        /// it is missing.
        /// </summary>
        internal virtual TextEdit TextBox1_Save
        {
            get
            {
                return _TextBox1_Save;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _TextBox1_Save = value;
            }
        }

        [AccessedThroughProperty("TextBox1_Save")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.TextEdit _TextBox1_Save;
        /// <summary>
        /// Setter attaches SimpleButton1_Click, which starts a fixed target.
        /// </summary>
        internal virtual SimpleButton SimpleButton1
        {
            get
            {
                return _SimpleButton1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SimpleButton1_Click;
                var button = _SimpleButton1;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _SimpleButton1 = value;
                button = _SimpleButton1;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("SimpleButton1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton _SimpleButton1;
        /// <summary>
        /// Setter attaches SimpleButton4_Click, which shows a fixed notice.
        /// </summary>
        internal virtual SimpleButton SimpleButton4
        {
            get
            {
                return _SimpleButton4;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SimpleButton4_Click;
                var button = _SimpleButton4;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _SimpleButton4 = value;
                button = _SimpleButton4;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("SimpleButton4")]
        private DevExpress.XtraEditors.SimpleButton _SimpleButton4;
        /// <summary>
        /// Setter attaches SimpleButton5_Click, which starts a fixed target.
        /// </summary>
        internal virtual SimpleButton SimpleButton5
        {
            get
            {
                return _SimpleButton5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = SimpleButton5_Click;
                var button = _SimpleButton5;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _SimpleButton5 = value;
                button = _SimpleButton5;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("SimpleButton5")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton _SimpleButton5;
        /// <summary>
        /// Setter attaches About_Click, which opens the about form.
        /// </summary>
        internal virtual SimpleButton SimpleButton6
        {
            get
            {
                return _SimpleButton6;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = About_Click;
                var button = _SimpleButton6;
                if (button is object)
                {
                    button.Click -= handler;
                }

                _SimpleButton6 = value;
                button = _SimpleButton6;
                if (button is object)
                {
                    button.Click += handler;
                }
            }
        }

        [AccessedThroughProperty("SimpleButton6")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.SimpleButton _SimpleButton6;
        /// <summary>
        /// Setter moves both list handlers, row filling and template choice, from the old list to
        /// the new one. Without them every row would keep the default template and text.
        /// </summary>
        internal virtual ListBoxControl ListView1
        {
            get
            {
                return _ListView1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var customizeHandler = new CustomizeTemplatedItemEventHandler(ListView1_CustomizeItem);
                var templateHandler = new CustomItemTemplateEventHandler(ListView1_CustomItemTemplate);
                var list = _ListView1;
                if (list is object)
                {
                    list.CustomizeItem -= customizeHandler;
                    list.CustomItemTemplate -= templateHandler;
                }

                _ListView1 = value;
                list = _ListView1;
                if (list is object)
                {
                    list.CustomizeItem += customizeHandler;
                    list.CustomItemTemplate += templateHandler;
                }
            }
        }

        [AccessedThroughProperty("ListView1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.ListBoxControl _ListView1;
        /// <summary>
        /// Plain wrapper; Start_Click reads Checked once per run, and the box is disabled while a
        /// run is in progress.
        /// </summary>
        internal virtual CheckEdit CheckEdit1
        {
            get
            {
                return _CheckEdit1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _CheckEdit1 = value;
            }
        }

        [AccessedThroughProperty("CheckEdit1")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DevExpress.XtraEditors.CheckEdit _CheckEdit1;
    }
}
