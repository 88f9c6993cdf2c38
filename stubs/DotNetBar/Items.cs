// Stand-in for the DevComponents DotNetBar library: the item panel of the welcome pages and its button, label and container items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// An entry of an ItemPanel. It is shown by a WinForms control (View) that its properties write
    /// through to; the sub-items of a container are laid out in its view, those of a button are
    /// offered as a drop-down when it is clicked.
    /// </summary>
    public abstract class BaseItem : Component
    {
        internal readonly Control View;
        private string text;
        private bool visible = true;

        protected BaseItem(Control view)
        {
            View = view;
            SubItems = new ItemList(view as FlowLayoutPanel);
        }

        public string Name
        {
            get { return View.Name; }
            set { View.Name = value; }
        }

        /// <summary>The text; a "&lt;br /&gt;" in it is shown as a line break.</summary>
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                View.Text = value == null ? null : value.Replace("<br />", "\n");
            }
        }

        public bool Enabled
        {
            get { return View.Enabled; }
            set { View.Enabled = value; }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; View.Visible = value; }
        }

        public object Tag { get; set; }
        public ItemList SubItems { get; private set; }

        private ItemPanel Panel
        {
            get
            {
                Control c = View.Parent;
                while (c != null && !(c is ItemPanel)) c = c.Parent;
                return c as ItemPanel;
            }
        }

        /// <summary>Raises the panel's ItemClick for this item, then drops down the sub-items to pick from.</summary>
        protected void OnClick()
        {
            ItemPanel panel = Panel;
            if (panel == null) return;
            panel.RaiseItemClick(this);
            if (SubItems.Count == 0) return;

            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (BaseItem item in SubItems)
            {
                BaseItem picked = item;
                ButtonItem button = item as ButtonItem;
                ToolStripMenuItem entry = new ToolStripMenuItem(item.Text, button == null ? null : button.Image);
                entry.Enabled = item.Enabled;
                entry.Available = item.Visible;
                entry.Click += delegate { panel.RaiseItemClick(picked); };
                menu.Items.Add(entry);
            }
            menu.Show(View, 0, View.Height);
        }
    }

    public class ButtonItem : BaseItem
    {
        public ButtonItem()
            : base(new System.Windows.Forms.Button { AutoSize = true, FlatStyle = FlatStyle.Flat, BackColor = Color.Transparent, TextImageRelation = TextImageRelation.ImageAboveText })
        {
            ((System.Windows.Forms.Button)View).FlatAppearance.BorderSize = 0;
            View.Click += delegate { OnClick(); };
        }

        public Image Image
        {
            get { return ((System.Windows.Forms.Button)View).Image; }
            set { ((System.Windows.Forms.Button)View).Image = value; }
        }

        public bool AutoExpandOnClick { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public int PulseSpeed { get; set; }
        public string Tooltip { get; set; }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() : base(new Label { AutoSize = true }) { }

        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public int PaddingBottom { get; set; }
    }

    /// <summary>Lays out its sub-items in a row, wrapping at the panel's width when MultiLine.</summary>
    public class ItemContainer : BaseItem
    {
        public ItemContainer() : base(new FlowLayoutPanel { AutoSize = true, WrapContents = false, BackColor = Color.Transparent }) { }

        public int ItemSpacing
        {
            get { return SubItems.Spacing; }
            set { SubItems.Spacing = value; }
        }

        public bool MultiLine
        {
            get { return ((FlowLayoutPanel)View).WrapContents; }
            set { ((FlowLayoutPanel)View).WrapContents = value; }
        }
    }

    /// <summary>The items of a panel or an item, found by index or by name.</summary>
    public class ItemList : Collection<BaseItem>
    {
        private readonly FlowLayoutPanel owner;
        private int spacing;

        internal ItemList(FlowLayoutPanel owner)
        {
            this.owner = owner;
        }

        public BaseItem this[string name]
        {
            get
            {
                foreach (BaseItem item in this)
                    if (item.Name == name) return item;
                return null;
            }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
                if (owner == null) continue;
                Place(item);
                owner.Controls.Add(item.View);
            }
        }

        /// <summary>Space between neighbouring shown items, along the direction they flow in.</summary>
        internal int Spacing
        {
            get { return spacing; }
            set
            {
                spacing = value;
                if (owner != null) foreach (BaseItem item in this) Place(item);
            }
        }

        private void Place(BaseItem item)
        {
            int gap = IndexOf(item) == 0 ? 0 : spacing;
            item.View.Margin = owner.FlowDirection == FlowDirection.TopDown ? new Padding(0, gap, 0, 0) : new Padding(gap, 0, 0, 0);
        }
    }

    /// <summary>Shows its items in a row (or a column when LayoutOrientation is Vertical) and raises ItemClick with the clicked item as sender.</summary>
    public class ItemPanel : FlowLayoutPanel
    {
        private eOrientation layoutOrientation;

        public ItemPanel()
        {
            Items = new ItemList(this);
            WrapContents = false;
        }

        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public ItemList Items { get; private set; }
        public event EventHandler ItemClick;

        public int ItemSpacing
        {
            get { return Items.Spacing; }
            set { Items.Spacing = value; }
        }

        public bool MultiLine
        {
            get { return WrapContents; }
            set { WrapContents = value; }
        }

        public eOrientation LayoutOrientation
        {
            get { return layoutOrientation; }
            set
            {
                layoutOrientation = value;
                FlowDirection = value == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
                Items.Spacing = Items.Spacing;
            }
        }

        internal void RaiseItemClick(BaseItem item)
        {
            if (ItemClick != null) ItemClick(item, EventArgs.Empty);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Containers may grow no wider than the panel, so that multi-line ones wrap.
            foreach (BaseItem item in Items)
                if (item is ItemContainer) item.View.MaximumSize = new Size(ClientSize.Width - Padding.Horizontal, 0);
            base.OnLayout(levent);
        }
    }
}
