/*
 * Builds a captioned button on the image-state button by filling it with a docked, transparent
 * Label. The label's text, image and enabled state follow the button's Caption, Image and Enabled
 * members. Because the label covers the whole surface, its mouse events are forwarded to the
 * inherited handlers so the hover, press and focus images still change, and label clicks go
 * through PerformClick to raise Click. On handle creation the four state images are loaded from
 * the project resources.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DALRETIX.InvoiceMgr.Controls.Properties;
using System.ComponentModel;
using System.Drawing.Design;

namespace DALRETIX.InvoiceMgr.Controls
{
    /// <summary>
    /// 按扭
    /// </summary>
    public class Button : CommandButton
    {        
        /// <summary>
        /// 标签
        /// </summary>
        public Label lblText;
        private DialogResult _dialogResult;

        /// <summary>
        /// 设定命令结果
        /// </summary>
        public virtual DialogResult DialogResult
        {
            get { return _dialogResult; }
            set { _dialogResult = value; }
        }

        /// <summary>
        /// 设置是否可用
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // Declared with new, so this runs only when the control is used through a Button
                // reference; through a CommandButton or Control reference the label's enabled
                // state is not updated.
                base.Enabled = value;
                this.lblText.Enabled = value;
            }
        }

        /// <summary>
        /// Hides the inherited image member and routes it to the label, so the icon is drawn by the
        /// label beside its text and placed by ImageAlign.
        /// </summary>
        public new System.Drawing.Image Image
        {
            get
            {
                return this.lblText.Image;
            }
            set
            {
                this.lblText.Image = value;
            }
        }

        public new System.Drawing.ContentAlignment ImageAlign
        {
            get
            {
                return this.lblText.ImageAlign;
            }
            set
            {
                this.lblText.ImageAlign = value;
            }
        }

        private string _text = string.Empty;
        public Button()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The base constructor has already run its own private InitializeComponent; this one
            // runs after it, so the size ends at 86 by 30 rather than 150 by 45.
            this.InitializeComponent();
        }

        public void PerformClick()
        {
            // Builds a single left-button MouseEventArgs at (0, 0) so the cast and the left-button
            // check in CommandButton.OnClick pass and Click is raised.
            this.OnClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        public void PerformClick(MouseEventArgs e)
        {
            this.OnClick(e);
        }

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(61)))), ((int)(((byte)(101)))));
            this.lblText.Location = new System.Drawing.Point(0, 0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(86, 30);
            this.lblText.TabIndex = 0;
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblText.TextChanged += new System.EventHandler(this.lblText_TextChanged);
            this.lblText.MouseLeave += new System.EventHandler(this.lblText_MouseLeave);
            this.lblText.DoubleClick += new System.EventHandler(this.lblText_DoubleClick);
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            this.lblText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseDown);
            this.lblText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblText_MouseUp);
            this.lblText.MouseEnter += new System.EventHandler(this.lblText_MouseEnter);
            // 
            // Button
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblText);
            this.Name = "Button";
            this.Size = new System.Drawing.Size(86, 30);
            this.ResumeLayout(false);

        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Runs each time the handle is created and overwrites any images assigned earlier,
            // including from the designer; setting NormalImage also makes it the background at
            // once.
            this.NormalImage = Resources.btn_normal;
            this.FocusImage = Resources.btn_focus;
            this.MouseDownImage = Resources.btn_down;
            this.MouseMoveImage = Resources.btn_highlight;
        }
        /// <summary>
        /// 按扭标题
        /// </summary>
        [Browsable(true)]
        public string Caption
        {
            get { return _text; }
            set
            {
                // Caption keeps its own copy and pushes it to the label only when the text
                // differs; the label's TextChanged then copies it into Text.
                _text = value;
                if (lblText.Text != value)
                {
                    lblText.Text = value;
                }
            }
        }
        #region lblText事件

        private void lblText_TextChanged(object sender, EventArgs e)
        {
            this.Text = this.lblText.Text;
        }
        private void lblText_MouseEnter(object sender, EventArgs e)
        {
            // The label fills the control, so without these forwards a pointer over it would never
            // trigger the hover, leave or press images.
            this.OnMouseEnter(e);
        }
        private void lblText_MouseLeave(object sender, EventArgs e)
        {
            this.OnMouseLeave(e);
        }
        private void lblText_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            this.OnMouseUp(e);
        }
        private void lblText_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            this.OnMouseDown(e);
        }
        private void lblText_Click(object sender, EventArgs e)
        {
            try
            {
                // Mouse clicks on the label carry MouseEventArgs; only left-button ones are
                // forwarded, and other argument types end in the catch. A Click handler's own
                // exception is passed on.
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;
                this.PerformClick((MouseEventArgs)e);
            }
            catch { if (e is MouseEventArgs) throw; }
        }
        private void lblText_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;
                // A double-click on the label becomes a click through PerformClick, so it raises
                // Click rather than DoubleClick.
                this.PerformClick((MouseEventArgs)e);
            }
            catch { if (e is MouseEventArgs) throw; }
        }

        #endregion
    }
}
