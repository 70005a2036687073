// Stand-in for the DevExpress WinForms controls that Form1 and about are built on, which no
// registry here serves. Written on Windows Forms from those two forms' calls: only the types
// and members they use, each doing its work on screen.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.TableLayout;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        /// <summary>The font every form of the stand-in takes when it loads.</summary>
        public static Font DefaultFont { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        internal void Apply(Control control)
        {
            if (Options.UseForeColor) control.ForeColor = ForeColor;
            if (Options.UseBackColor) control.BackColor = BackColor;
            if (!Options.UseTextOptions || TextOptions.HAlignment != HorzAlignment.Center) return;
            if (control is TextBox box) box.TextAlign = HorizontalAlignment.Center;
            else if (control is UpDownBase upDown) upDown.TextAlign = HorizontalAlignment.Center;
            else if (control is Label label) label.TextAlign = ContentAlignment.TopCenter;
        }
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Contents { get; } = new ToolTipItem();
    }

    public class SuperToolTip
    {
        public string Text { get; private set; }

        public void Setup(SuperToolTipSetupArgs args)
        {
            Text = args.Contents.Text;
        }
    }

    internal static class Tips
    {
        internal static readonly ToolTip Shared = new ToolTip();
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; private set; }

        /// <summary>Keeps the name; the stand-in knows no skin, so the plain look stays.</summary>
        public void SetSkinStyle(string skinName)
        {
            SkinName = skinName;
        }
    }
}

namespace DevExpress.XtraBars
{
    public class FormAssistant : Component
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum BorderStyles { Default, NoBorder }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, RegEx }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.TableLayout
{
    public class TableDefinitionLength
    {
        public double Value { get; set; }
    }

    public class TableColumnDefinition
    {
        public TableDefinitionLength Length { get; } = new TableDefinitionLength();
    }

    public class TableRowDefinition
    {
    }

    public class TemplatedItemElement : TileItemElement
    {
        public string FieldName { get; set; }

        internal TemplatedItemElement Copy()
        {
            return (TemplatedItemElement)MemberwiseClone();
        }
    }

    public class ItemTemplateBase
    {
        public string Name { get; set; }
        public List<TableColumnDefinition> Columns { get; } = new List<TableColumnDefinition>();
        public List<TableRowDefinition> Rows { get; } = new List<TableRowDefinition>();
        public List<TemplatedItemElement> Elements { get; } = new List<TemplatedItemElement>();
    }

    /// <summary>One list item as drawn: a fresh copy of its template's elements.</summary>
    public class TemplatedItem
    {
        internal TemplatedItem(ItemTemplateBase template)
        {
            Template = template;
            Elements = template.Elements.Select(element => element.Copy()).ToList();
        }

        internal ItemTemplateBase Template { get; }
        public List<TemplatedItemElement> Elements { get; }
        public StateAppearances AppearanceItem { get; } = new StateAppearances();
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }
    public enum ImageAlignToText { None, LeftCenter }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum TileItemContentAlignment { Default, MiddleLeft, MiddleCenter }
    public enum TileItemImageScaleMode { Default, NoScale, Squeeze }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemImageScaleMode ImageScaleMode { get; set; }
    }

    /// <summary>The Properties of an editor: its look and its input rules.</summary>
    public class RepositoryItem : ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public bool IsFloatValue { get; set; } = true;
        public MaskProperties Mask { get; } = new MaskProperties();
        public string Caption { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraForm : Form
    {
        public FormBorderEffect FormBorderEffect { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            if (AppearanceObject.DefaultFont != null) Font = AppearanceObject.DefaultFont;
            base.OnLoad(e);
        }
    }

    public class SimpleButton : Button
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        public string ToolTip
        {
            get { return Tips.Shared.GetToolTip(this); }
            set { Tips.Shared.SetToolTip(this, value); }
        }

        protected override void OnCreateControl()
        {
            Image = ImageOptions.Image;
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
            base.OnCreateControl();
        }
    }

    public class TextEdit : TextBox
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();

        protected override void OnCreateControl()
        {
            Properties.Appearance.Apply(this);
            base.OnCreateControl();
        }
    }

    /// <summary>A number box; with Properties.IsFloatValue false it keeps whole numbers only.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public RepositoryItem Properties { get; } = new RepositoryItem();
        public event EventHandler EditValueChanged;

        public decimal EditValue
        {
            get { return Value; }
            set { Value = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            if (!Properties.IsFloatValue && Value != decimal.Round(Value))
            {
                Value = decimal.Round(Value);
                return;
            }
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnCreateControl()
        {
            Properties.Appearance.Apply(this);
            base.OnCreateControl();
        }
    }

    /// <summary>A label that sizes itself to its text: in width by default, in height (wrapping) with AutoSizeMode Vertical.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return _autoSizeMode; }
            set
            {
                _autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
            }
        }

        protected override void OnCreateControl()
        {
            Appearance.Apply(this);
            base.OnCreateControl();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (AutoSizeMode == LabelAutoSizeMode.Vertical)
            {
                Height = TextRenderer.MeasureText(Text, Font, new Size(Width, 0), TextFormatFlags.WordBreak).Height;
            }
        }
    }

    public class CheckEdit : CheckBox
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();

        public string ToolTip
        {
            get { return Tips.Shared.GetToolTip(this); }
            set { Tips.Shared.SetToolTip(this, value); }
        }

        protected override void OnCreateControl()
        {
            Text = Properties.Caption;
            Properties.Appearance.Apply(this);
            base.OnCreateControl();
        }
    }

    /// <summary>Shows its EditValue as a link and starts it on click.</summary>
    public class HyperLinkEdit : LinkLabel
    {
        public RepositoryItem Properties { get; } = new RepositoryItem();

        public object EditValue
        {
            get { return Text; }
            set { Text = Convert.ToString(value); }
        }

        protected override void OnCreateControl()
        {
            Properties.Appearance.Apply(this);
            base.OnCreateControl();
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            try
            {
                Process.Start(Text);
            }
            catch (Exception)
            {
                // Dropped like Form1's own web buttons do: the windows stay up when nothing can open the address.
            }
        }
    }

    public class TileItemElement
    {
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public ImageOptions ImageOptions { get; private set; } = new ImageOptions();
        public StateAppearances Appearance { get; private set; } = new StateAppearances();
        public int ColumnIndex { get; set; }
    }

    public class CustomItemTemplateEventArgs : EventArgs
    {
        internal CustomItemTemplateEventArgs(object value, List<ItemTemplateBase> templates)
        {
            Value = value;
            Templates = templates;
        }

        public object Value { get; }
        public List<ItemTemplateBase> Templates { get; }
        public ItemTemplateBase Template { get; set; }
    }

    public class CustomizeTemplatedItemEventArgs : EventArgs
    {
        internal CustomizeTemplatedItemEventArgs(object dataItem, TemplatedItem templatedItem)
        {
            DataItem = dataItem;
            TemplatedItem = templatedItem;
        }

        public object DataItem { get; }
        public TemplatedItem TemplatedItem { get; }
    }

    public delegate void CustomItemTemplateEventHandler(object sender, CustomItemTemplateEventArgs e);
    public delegate void CustomizeTemplatedItemEventHandler(object sender, CustomizeTemplatedItemEventArgs e);

    /// <summary>
    /// A list whose items are drawn through templates: for each item it asks CustomItemTemplate
    /// which template to use (the first when none is picked), lets CustomizeItem fill a fresh
    /// copy of it, then draws each element in its template column. The item's SuperTip is its
    /// tooltip.
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private int _tipIndex = -1;

        public ListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        public List<ItemTemplateBase> Templates { get; } = new List<ItemTemplateBase>();
        public event CustomItemTemplateEventHandler CustomItemTemplate;
        public event CustomizeTemplatedItemEventHandler CustomizeItem;
        public void BeginInit() { }
        public void EndInit() { }

        internal TemplatedItem MakeItem(int index)
        {
            var pick = new CustomItemTemplateEventArgs(Items[index], Templates);
            CustomItemTemplate?.Invoke(this, pick);
            var item = new TemplatedItem(pick.Template ?? Templates[0]);
            CustomizeItem?.Invoke(this, new CustomizeTemplatedItemEventArgs(Items[index], item));
            return item;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count || Templates.Count == 0) return;
            TemplatedItem item = MakeItem(e.Index);
            Color back = item.AppearanceItem.Normal.BackColor;
            using (var brush = new SolidBrush(back.IsEmpty ? BackColor : back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            foreach (TemplatedItemElement element in item.Elements)
            {
                int left = (int)item.Template.Columns.Take(element.ColumnIndex).Sum(column => column.Length.Value);
                int width = (int)item.Template.Columns[element.ColumnIndex].Length.Value;
                var cell = new Rectangle(e.Bounds.X + left, e.Bounds.Y, width, e.Bounds.Height);
                Image image = element.ImageOptions.Image;
                if (image != null)
                {
                    e.Graphics.DrawImage(image, cell.X + (cell.Width - image.Width) / 2, cell.Y + (cell.Height - image.Height) / 2, image.Width, image.Height);
                }
                AppearanceObject look = element.Appearance.Normal;
                TextFormatFlags align = element.TextAlignment == TileItemContentAlignment.MiddleCenter ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                TextRenderer.DrawText(e.Graphics, element.Text, Font, cell, look.Options.UseForeColor ? look.ForeColor : ForeColor, align | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            if ((e.State & DrawItemState.Selected) != 0) e.DrawFocusRectangle();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            int index = IndexFromPoint(e.Location);
            if (index != _tipIndex)
            {
                _tipIndex = index;
                Tips.Shared.SetToolTip(this, index < 0 ? null : MakeItem(index).SuperTip?.Text);
            }
            base.OnMouseMove(e);
        }
    }
}
