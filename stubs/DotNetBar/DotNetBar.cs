// Stand-in for DevComponents DotNetBar (commercial WinForms controls that no registry serves): the types
// and members the program's forms use, each a thin subclass of the WinForms control it extends.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { StyleManagerControlled }
    public enum eButtonColor { OrangeWithBackground }
    public enum eCornerType { Square }
    public enum eAmbientSettings { None }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
    }

    public class ShapeDescriptor
    {
    }

    public class RoundRectangleShapeDescriptor : ShapeDescriptor
    {
        public RoundRectangleShapeDescriptor(int cornerSize)
        {
            CornerSize = cornerSize;
        }

        public int CornerSize { get; }
    }

    public class ButtonX : Button
    {
        public ButtonX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        private eButtonColor colorTable;

        // OrangeWithBackground: the button's face is orange
        public eButtonColor ColorTable
        {
            get { return colorTable; }
            set { colorTable = value; BackColor = Color.DarkOrange; }
        }

        /// <summary>
        /// Shape is only stored: OnPaint below always fills the whole client rectangle, so a
        /// RoundRectangleShapeDescriptor gives square corners here, whereas DotNetBar's ButtonX
        /// draws the button in the rounded shape it describes.
        /// </summary>
        public ShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        // ButtonX paints its own face and text: the face in its colour, the text centred in its
        // text colour and drawn whole, also where a line of it is taller than the button
        protected override void OnPaint(PaintEventArgs e)
        {
            bool pressed = Capture && ClientRectangle.Contains(PointToClient(MousePosition));
            using (Brush face = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(face, ClientRectangle);
            ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, pressed ? Border3DStyle.Sunken : Border3DStyle.Raised);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
            SizeF size = e.Graphics.MeasureString(Text, Font);
            using (Brush text = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.DrawString(Text, Font, text, (Width - size.Width) / 2, (Height - size.Height) / 2);
        }
    }

    public class LabelX : Label
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
    }

    public class PanelEx : Panel
    {
    }

    public class Separator : Control
    {
    }

    public class StyleManager : Component
    {
    }

    public class StyleManagerAmbient : Component
    {
        public StyleManagerAmbient(IContainer container)
        {
            container.Add(this);
        }

        public Control ManagedControl { get; set; }

        /// <summary>
        /// The body is empty, so this call changes nothing in this stub, whereas DotNetBar's
        /// StyleManagerAmbient turns the style manager's ambient settings on or off for the given
        /// control.
        /// </summary>
        public void SetEnableAmbientSettings(Control control, eAmbientSettings settings)
        {
        }
    }

    public static class MessageBoxEx
    {
        /// <summary>
        /// Shows the standard WinForms MessageBox, not DotNetBar's own styled dialog; text, caption
        /// and buttons pass straight through and its DialogResult is returned unchanged.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}

namespace DevComponents.DotNetBar.Metro
{
    public class MetroForm : Form
    {
        /// <summary>
        /// Only stored: this Form keeps the system title bar, so the font never reaches the
        /// caption, while DotNetBar's MetroForm paints its own caption in this font.
        /// </summary>
        public Font CaptionFont { get; set; }
    }
}

namespace DevComponents.DotNetBar.Ribbon
{
    public class RibbonClientPanel : Panel
    {
    }
}

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public class BaseRenderer
    {
    }

    public static class GlobalManager
    {
        public static BaseRenderer Renderer { get; set; } = new Office2007Renderer();
    }

    public class Office2007Renderer : BaseRenderer
    {
        public Office2007ColorTable ColorTable { get; } = new Office2007ColorTable();
    }

    public class Office2007ColorTable
    {
        public SideNavColorTable SideNav { get; } = new SideNavColorTable();
    }

    public class SideNavColorTable
    {
        public Color ItemsBackColor { get; set; } = SystemColors.ControlDark;
        public Color TitleBackColor { get; set; } = SystemColors.Control;
        public Color[] TitleBorderColors { get; set; } = new Color[0];
        public Color[] BorderColors { get; set; } = new Color[0];
        public Color PanelBackColor { get; set; } = SystemColors.Control;
        public SideNavItemColorTable SideNavItem { get; } = new SideNavItemColorTable();
    }

    public class SideNavItemColorTable
    {
        public SideNavItemStateColorTable Default { get; } = new SideNavItemStateColorTable();
        public SideNavItemStateColorTable MouseOver { get; } = new SideNavItemStateColorTable();
        public SideNavItemStateColorTable Selected { get; } = new SideNavItemStateColorTable();
    }

    public class SideNavItemStateColorTable
    {
        public Color[] BackColors { get; set; } = new Color[0];
        public Color[] BorderColors { get; set; } = new Color[0];
        public Color TextColor { get; set; } = SystemColors.ControlText;
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private Color disabledBackColor = SystemColors.Control;

        public Color DisabledBackColor
        {
            get { return disabledBackColor; }
            set { disabledBackColor = value; OnEnabledChanged(EventArgs.Empty); }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            BackColor = Enabled ? SystemColors.Window : disabledBackColor;
            base.OnEnabledChanged(e);
        }
    }

    // a drop-down list that draws its own items (by their text: a ComboItem shows its Text), and its box in
    // DisabledBackColor when disabled
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Color DisabledBackColor { get; set; } = SystemColors.Control;
        public eDotNetBarStyle Style { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(!Enabled ? DisabledBackColor : selected ? SystemColors.Highlight : BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), Font, e.Bounds,
                    selected && Enabled ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            base.OnDrawItem(e);
        }
    }

    public class Line : Control
    {
        public Line()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public bool VerticalLine { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(ForeColor))
            {
                if (VerticalLine)
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    public class GroupPanel : Panel
    {
    }

    public class DataGridViewLabelXColumn : DataGridViewTextBoxColumn
    {
    }

    public class SideNavPanel : Panel
    {
    }

    // an item of the SideNav: a click checks it, shows its Panel, then raises Click
    public class SideNavItem : Label
    {
        private bool isChecked;
        private bool hover;

        public SideNavItem()
        {
            AutoSize = false;
            Height = 36;
            TextAlign = ContentAlignment.MiddleLeft;
            Margin = Padding.Empty;
        }

        public SideNavPanel Panel { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                SideNav nav = Parent == null ? null : Parent.Parent as SideNav;
                if (value && nav != null)
                    nav.Show(this);
                Invalidate();
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = true;
            base.OnClick(e);
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            SideNavItemColorTable colors = SideNav.Colors.SideNavItem;
            SideNavItemStateColorTable state = isChecked ? colors.Selected : hover ? colors.MouseOver : colors.Default;
            e.Graphics.Clear(state.BackColors.Length > 0 ? state.BackColors[0] : SideNav.Colors.ItemsBackColor);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(8, 0, Width - 8, Height),
                Enabled ? state.TextColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    // a strip of SideNavItems down its left side beside the panel of the checked item, under a title bar
    public class SideNav : Panel
    {
        private readonly Panel titleBar = new Panel { Name = "titleBar", Dock = DockStyle.Top, Height = 24 };
        private readonly ItemStrip strip = new ItemStrip();

        public SideNav()
        {
            Controls.Add(strip);
            Controls.Add(titleBar);
        }

        internal static SideNavColorTable Colors
        {
            get { return ((Office2007Renderer)GlobalManager.Renderer).ColorTable.SideNav; }
        }

        public ControlCollection Items
        {
            get { return strip.Controls; }
        }

        // the focused control inside the SideNav, or null
        public new Control ActiveControl
        {
            get { return FindFocused(this); }
        }

        private static Control FindFocused(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Focused)
                    return child;
                Control focused = FindFocused(child);
                if (focused != null)
                    return focused;
            }
            return null;
        }

        internal void Show(SideNavItem item)
        {
            foreach (Control c in strip.Controls)
            {
                SideNavItem other = c as SideNavItem;
                if (other != null && other != item && other.Checked)
                    other.Checked = false;
            }
            foreach (Control c in Controls)
            {
                if (c is SideNavPanel)
                    c.Visible = c == item.Panel;
            }
            if (item.Panel != null)
                item.Panel.BringToFront();
        }

        private class ItemStrip : FlowLayoutPanel
        {
            public ItemStrip()
            {
                Dock = DockStyle.Left;
                Width = 120;
                FlowDirection = FlowDirection.TopDown;
                WrapContents = false;
            }

            protected override void OnControlAdded(ControlEventArgs e)
            {
                e.Control.Width = Width;
                base.OnControlAdded(e);
            }

            protected override void OnPaintBackground(PaintEventArgs e)
            {
                e.Graphics.Clear(Colors.ItemsBackColor);
            }
        }
    }
}
