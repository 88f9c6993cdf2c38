/*
 * Draws a user control as a button by swapping its BackgroundImage among four caller-supplied
 * images: normal, hover, pressed and focused. The mouse, focus and keyboard overrides each pick
 * the image for the new state, and when that image is null they leave the current one in place.
 * Click is raised only for a left mouse click, a Space release or an Enter press. Every background
 * swap runs OnBackgroundImageChanged, which pushes a fixed key color through ImageTransparentColor
 * so that color is made transparent in the shown bitmap. A private tooltip component holds the
 * ToolTip text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace DALRETIX.InvoiceMgr.Controls
{
    /// <summary>
    /// Click is the default event, so double-clicking the control in the designer wires a Click
    /// handler.
    /// </summary>
    [DefaultEvent("Click")]
    public class CommandButton : UserControl
    {
        private Image _mouseMoveImage;
        private Image _mouseDownImage;
        /// <summary>
        /// Resting image, and also the image restored on focus loss and on mouse leave when the
        /// control is not focused.
        /// </summary>
        private Image _normalImage;
        private Image _focusImage;
        private ToolTip toolTip;
        private System.ComponentModel.IContainer components;
        private string _toolTip;
        /// <summary>
        /// Stays Color.Empty until assigned; while it is Empty the transparency pass is skipped.
        /// </summary>
        private Color imageTransparentColor = Color.Empty;

        /// <summary>
        /// Creates the tooltip inside the components container and sets the default 150 by 45 size;
        /// the ToolTip property depends on this having run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // CommandButton
            // 
            this.Name = "CommandButton";
            this.Size = new System.Drawing.Size(150, 45);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        public CommandButton()
        {
            // User painting, all painting in WM_PAINT and double buffering keep image swaps from
            // flickering; ResizeRedraw repaints the background on size changes, and
            // SupportsTransparentBackColor permits a Transparent BackColor.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.InitializeComponent();
        }
        /// <summary>
        /// 鼠标移动时的图片
        /// </summary>
        public Image MouseMoveImage
        {
            get { return _mouseMoveImage; }
            set
            {
                _mouseMoveImage = value;
            }
        }
        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>       
        public Image MouseDownImage
        {
            get { return _mouseDownImage; }
            set
            {
                _mouseDownImage = value;
            }
        }
        /// <summary>
        /// 正常时的图片
        /// </summary>
        public Image NormalImage
        {
            get { return _normalImage; }
            set
            {
                _normalImage = value;
                // Unlike the other image setters, this one shows its image at once, so the button
                // shows its resting look as soon as it is configured.
                this.BackgroundImage = _normalImage;
            }
        }
        /// <summary>
        /// 获得焦点时的图片
        /// </summary>
        public Image FocusImage
        {
            get { return _focusImage; }
            set
            {
                _focusImage = value;
            }
        }

        /// <summary>
        /// 图片中透明颜色的值
        /// </summary>
        /// <example> 如果某sample.jpg图片的背景是(255,0,255),则使用如下代码即可,相当与通常见的将图片转换成ICON制作透明图片
        /// <code>
        /// [sample.Designer.cs]
        /// this.sample.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 0, 255);
        /// [sample.cs]
        /// sample.ImageTransparentColor = Color.FromArgb(255, 0, 255);
        /// </code>
        /// </example>		
        public Color ImageTransparentColor
        {
            set
            {
                this.imageTransparentColor = value;

                // Only a non-animated Bitmap background is processed; MakeTransparent alters that
                // Bitmap object itself, so the state image it came from stays transparent when
                // shown again, and any exception is ignored.
                Bitmap bmp = BackgroundImage as Bitmap;

                if (bmp != null && value != Color.Empty && !System.Drawing.ImageAnimator.CanAnimate(bmp))
                {
                    try
                    {
                        bmp.MakeTransparent(imageTransparentColor);
                    }
                    catch { }
                }
            }
            get
            {
                return imageTransparentColor;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Reapplies the normal image once the handle exists, so the control starts from its
            // resting look.
            if (NormalImage != null)
            {
                this.BackgroundImage = NormalImage;
            }
        }
        /// <summary>
        /// 鼠标进入时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (MouseMoveImage != null)
            {
                this.BackgroundImage = MouseMoveImage;
            }

            this.Invalidate();
        }
        /// <summary>
        /// 当焦点获得时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (FocusImage != null)
            {
                this.BackgroundImage = FocusImage;
            }
        }
        /// <summary>
        /// 焦点失去时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (NormalImage != null)
            {
                this.BackgroundImage = NormalImage;
            }
        }

        /// <summary>
        /// 鼠标离开时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // If the control still has focus when the pointer leaves, the focus image takes
            // priority; otherwise the normal image returns.
            if (this.Focused && FocusImage != null)
            {
                this.BackgroundImage = FocusImage;
                return;
            }
            else
            {
                if (NormalImage != null)
                {
                    this.BackgroundImage = NormalImage;
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// 鼠标按下时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Non-left buttons return before base.OnMouseDown, so MouseDown subscribers never see
            // right or middle presses and the pressed image is not shown.
            if (e.Button != MouseButtons.Left) return;

            base.OnMouseDown(e);
            if (MouseDownImage != null)
            {
                this.BackgroundImage = MouseDownImage;
            }
            this.Invalidate();
        }

        /// <summary>
        /// 释放鼠标时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only left releases reach MouseUp; no image changes here, because the click handler
            // sets the focus image afterwards.
            if (e.Button != MouseButtons.Left) return;

            base.OnMouseUp(e);
        }

        /// <summary>
        /// 单击
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            try
            {
                // The cast expects mouse-raised clicks; EventArgs of any other type throw here and
                // the catch drops the click. The keyboard paths below call base.OnClick
                // directly, so they never pass through this check.
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;

                base.OnClick(e);

                if (FocusImage != null)
                {
                    this.BackgroundImage = FocusImage;
                }
            }
            catch { if (e is MouseEventArgs) throw; }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                // Same left-button filter as OnClick; a double-click also ends on the focus image.
                if (((MouseEventArgs)e).Button != MouseButtons.Left) return;

                base.OnDoubleClick(e);
                if (FocusImage != null)
                {
                    this.BackgroundImage = FocusImage;
                }
            }
            catch { if (e is MouseEventArgs) throw; }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            //判断是否是空格
            if (e.KeyCode == Keys.Space)
            {
                // Space raises Click on key release after restoring the focus image, and KeyUp
                // itself is not raised for Space.
                if (FocusImage != null)
                {
                    this.BackgroundImage = FocusImage;
                }
                base.OnClick(new EventArgs());
            }
            else
            {
                base.OnKeyUp(e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            //判断是否是空格
            if (e.KeyCode == Keys.Space)
            {
                // Space only shows the pressed image on key down and waits for OnKeyUp to click,
                // while Enter raises Click at once on key down; neither key reaches KeyDown
                // subscribers.
                if (MouseDownImage != null)
                {
                    this.BackgroundImage = MouseDownImage;
                }
            }
            else
            {
                //判断是否是回车
                if (e.KeyCode == Keys.Return)
                {
                    base.OnClick(new EventArgs());
                }
                else
                {
                    base.OnKeyDown(e);
                }
            }
        }

        protected override void OnBackgroundImageChanged(EventArgs e)
        {
            // Runs after every BackgroundImage change, including the state swaps above, and resets
            // ImageTransparentColor to the (255, 0, 255) key from the property's example, so any
            // other color a caller sets is replaced at the next swap.
            base.OnBackgroundImageChanged(e);
            //可以加入特殊颜色
            this.ImageTransparentColor = Color.FromArgb(255, 0, 255);
        }
        /// <summary>
        /// Tooltip提示文本
        /// </summary>
        public string ToolTip
        {
            get { return _toolTip; }
            set
            {
                _toolTip = value;
                // Registers the text for this control with the tooltip created in
                // InitializeComponent, so the constructor must have run first.
                toolTip.SetToolTip(this, _toolTip);
            }
        }
    }
}
