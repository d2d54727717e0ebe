/*
 * Shows a borderless pop-up that a 10 ms timer slides up from below the primary screen's working
 * area, holds there, and slides back down before hiding it. Show stores the text and delays,
 * places the window and starts the timer. OnTimer then moves the window by the time spent in the
 * current PopState, and ChangeState resets that clock at each step. The mouse handlers test the
 * close, title and content areas in that order, and OnPaint outlines the one under the cursor when
 * enabled. SetBackgroundBitmap resizes the window and Show places it by its width, so the bitmap
 * should be set before Show.
 */
namespace CustomUIControls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Timer = System.Windows.Forms.Timer;

    /// <summary>
    /// Borderless, top-most pop-up window. Show slides it up from the bottom-right corner of the
    /// primary screen's working area, keeps it there, then slides it back down and hides it.
    /// </summary>
    public class TaskPop : Form
    {
        #region フィールド

        /// <summary>
        /// Hidden and Visible are resting states. Appearing and Disappearing are the two slides,
        /// each timed from stateStart.
        /// </summary>
        private enum PopState
        {
            Hidden,
            Appearing,
            Visible,
            Disappearing
        }

        private readonly Timer timer = new Timer();
        private PopState state = PopState.Hidden;
        /// <summary>
        /// Time of the last ChangeState. OnTimer measures every phase from it, so each state change
        /// restarts the clock.
        /// </summary>
        private DateTime stateStart;
        /// <summary>
        /// Phase lengths in milliseconds from the last Show. With zero, that slide finishes on its
        /// first tick, because the elapsed check comes before any division by it.
        /// </summary>
        private int delayShowing;
        private int delayStaying;
        private int delayHiding;
        private string titleText = "";
        private string contentText = "";
        private Bitmap backgroundBitmap;
        private Bitmap closeBitmap;
        private Point closeLocation;
        /// <summary>
        /// Clickable area under the mouse, or Empty. OnMouseMove repaints only when it changes, and
        /// OnPaint outlines it.
        /// </summary>
        private Rectangle hoverArea = Rectangle.Empty;
        #endregion

        #region コンストラクタ

        public TaskPop()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            ShowInTaskbar = false;
            // Default size, until SetBackgroundBitmap replaces it with the image's size.
            Size = new Size(250, 120);

            // A Windows Forms timer ticks through the message loop, so the window only moves while
            // messages are pumped.
            timer.Interval = 10;
            timer.Tick += OnTimer;
        }
        #endregion

        #region イベント

        public event EventHandler TitleClick;

        public event EventHandler ContentClick;

        public event EventHandler CloseClick;
        #endregion

        #region プロパティ

        public bool TitleClickable { get; set; }

        public bool ContentClickable { get; set; }

        public bool CloseClickable { get; set; }

        public bool EnableSelectionRectangle { get; set; }

        /// <summary>
        /// Keeps the pop-up Visible past delayStaying while the cursor is over it. Elapsed time
        /// keeps running, so hiding starts on the first tick after the cursor leaves.
        /// </summary>
        public bool KeepVisibleOnMousOver { get; set; }

        /// <summary>
        /// While the pop-up slides down, a cursor over it snaps the window fully up and restarts
        /// the whole delayStaying.
        /// </summary>
        public bool ReShowOnMouseOver { get; set; }

        public Rectangle TitleRectangle { get; set; }

        public Rectangle ContentRectangle { get; set; }

        /// <summary>
        /// Until TitleRectangle is set, the title takes one line across the top.
        /// </summary>
        private Rectangle TitleArea
        {
            // Example: with a client width of 250 and Font.Height 13, the default spans x 4 to 246
            // and y 4 to 21.
            get { return TitleRectangle.IsEmpty ? new Rectangle(4, 4, ClientSize.Width - 8, Font.Height + 4) : TitleRectangle; }
        }

        /// <summary>
        /// Until ContentRectangle is set, the content takes what the title leaves.
        /// </summary>
        private Rectangle ContentArea
        {
            get
            {
                // The default starts at Font.Height + 12, four pixels below the default title's
                // bottom at Font.Height + 8. With Font.Height 13 it spans y 25 to
                // ClientSize.Height - 4.
                return ContentRectangle.IsEmpty
                    ? Rectangle.FromLTRB(4, Font.Height + 12, ClientSize.Width - 4, ClientSize.Height - 4)
                    : ContentRectangle;
            }
        }

        private Rectangle CloseArea
        {
            // Stays Empty until SetCloseBitmap is called, so nothing can hit the close area before
            // it has an image.
            get { return closeBitmap == null ? Rectangle.Empty : new Rectangle(closeLocation, closeBitmap.Size); }
        }

        private bool MouseIsOver
        {
            // Bounds and Cursor.Position are both screen coordinates for this top-level window, so
            // parts cut out of its Region still count as over it.
            get { return Bounds.Contains(Cursor.Position); }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// The image becomes the background and sets the window's size. Pixels of
        /// transparencyColor are cut out of the window's shape.
        /// </summary>
        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            // Works on a copy of the image and sizes the client area to it.
            backgroundBitmap = new Bitmap(image);
            ClientSize = backgroundBitmap.Size;

            // Starts empty and adds each row's runs of non-key pixels as rectangles one pixel
            // high.
            var region = new Region(Rectangle.Empty);
            int key = transparencyColor.ToArgb();
            for (int y = 0; y < backgroundBitmap.Height; y++)
            {
                int x = 0;
                while (x < backgroundBitmap.Width)
                {
                    // Skips key-colored pixels. The loop after it then takes the run that follows
                    // them.
                    while (x < backgroundBitmap.Width && backgroundBitmap.GetPixel(x, y).ToArgb() == key)
                    {
                        x++;
                    }
                    int start = x;
                    while (x < backgroundBitmap.Width && backgroundBitmap.GetPixel(x, y).ToArgb() != key)
                    {
                        x++;
                    }
                    // Example: the row K K X X X K gives start 2 and x 5, so the rectangle is (2,
                    // y, 3, 1). Key pixels at the end of a row give an empty run, which is
                    // skipped.
                    if (x > start)
                    {
                        region.Union(new Rectangle(start, y, x - start, 1));
                    }
                }
            }
            // Pixels outside the region are neither drawn nor reached by the mouse.
            Region = region;
        }

        /// <summary>
        /// The close button is drawn at position with transparencyColor left out, and its bounds
        /// are the close area.
        /// </summary>
        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            closeBitmap = new Bitmap(image);
            // Pixels of that color become transparent, so the background shows through them. The
            // close area is still the whole bitmap rectangle.
            closeBitmap.MakeTransparent(transparencyColor);
            closeLocation = position;
            Invalidate();
        }

        /// <summary>
        /// Delays are in milliseconds. A call while the window is up shows the new text and
        /// starts over from the bottom.
        /// </summary>
        public void Show(string title, string content, int delayShowing, int delayStaying, int delayHiding)
        {
            titleText = title;
            contentText = content;
            this.delayShowing = delayShowing;
            this.delayStaying = delayStaying;
            this.delayHiding = delayHiding;

            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            // The top edge sits on the working area's bottom, so the window starts just out of
            // view. Left is fixed here and the timer never changes it.
            Location = new Point(workingArea.Right - Width, workingArea.Bottom);
            // Clears a hover left over from an earlier showing.
            hoverArea = Rectangle.Empty;
            // The state is set before Show and Start, so the first tick already measures from this
            // call.
            ChangeState(PopState.Appearing);
            Show();
            Invalidate();
            timer.Start();
        }

        private void ChangeState(PopState newState)
        {
            state = newState;
            stateStart = DateTime.Now;
        }

        private void OnTimer(object sender, EventArgs e)
        {
            // Read again on every tick, so each move follows the working area as it is now.
            int bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
            double elapsed = (DateTime.Now - stateStart).TotalMilliseconds;
            switch (state)
            {
                case PopState.Appearing:
                    if (elapsed >= delayShowing)
                    {
                        // Snaps to the exact end position, because the last tick seldom lands on
                        // elapsed equal to delayShowing.
                        Top = bottom - Height;
                        ChangeState(PopState.Visible);
                    }
                    else
                    {
                        // Example: Height 120, delayShowing 100 and elapsed 50 give Top = bottom -
                        // 60, so half the window shows.
                        Top = bottom - (int)(Height * elapsed / delayShowing);
                    }
                    break;
                case PopState.Visible:
                    if (elapsed >= delayStaying && !(KeepVisibleOnMousOver && MouseIsOver))
                    {
                        ChangeState(PopState.Disappearing);
                    }
                    break;
                case PopState.Disappearing:
                    // Checked before the timeout, so a cursor over the window even on the last
                    // tick still brings it back.
                    if (ReShowOnMouseOver && MouseIsOver)
                    {
                        Top = bottom - Height;
                        ChangeState(PopState.Visible);
                    }
                    else if (elapsed >= delayHiding)
                    {
                        HidePop();
                    }
                    else
                    {
                        // Example: Height 120, delayHiding 100 and elapsed 25 give Top = bottom -
                        // 90.
                        Top = bottom - Height + (int)(Height * elapsed / delayHiding);
                    }
                    break;
            }
        }

        /// <summary>
        /// Stops the timer first so no tick moves the window once hidden. The state is set without
        /// ChangeState, and the next Show restarts the timing.
        /// </summary>
        private void HidePop()
        {
            timer.Stop();
            state = PopState.Hidden;
            Hide();
        }

        /// <summary>
        /// Checks close, then title, then content, so where areas overlap the earlier one wins.
        /// OnMouseUp uses the same order.
        /// </summary>
        private Rectangle ClickableAreaAt(Point point)
        {
            if (CloseClickable && CloseArea.Contains(point))
            {
                return CloseArea;
            }
            if (TitleClickable && TitleArea.Contains(point))
            {
                return TitleArea;
            }
            if (ContentClickable && ContentArea.Contains(point))
            {
                return ContentArea;
            }
            return Rectangle.Empty;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Rectangle area = ClickableAreaAt(e.Location);
            Cursor = area.IsEmpty ? Cursors.Default : Cursors.Hand;
            if (area != hoverArea)
            {
                hoverArea = area;
                Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The cursor can leave without a last move inside the window, so the outline is
            // cleared here.
            hoverArea = Rectangle.Empty;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only a left-button release acts. Other buttons do nothing.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            if (CloseClickable && CloseArea.Contains(e.Location))
            {
                // Hides before raising CloseClick, so handlers see Visible as false and may call
                // Show again.
                HidePop();
                if (CloseClick != null)
                {
                    CloseClick(this, EventArgs.Empty);
                }
            }
            else if (TitleClickable && TitleArea.Contains(e.Location))
            {
                if (TitleClick != null)
                {
                    TitleClick(this, EventArgs.Empty);
                }
            }
            else if (ContentClickable && ContentArea.Contains(e.Location))
            {
                if (ContentClick != null)
                {
                    ContentClick(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Each drawing covers the ones before it: background, close image, bold title, content,
        /// then the hover outline.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (backgroundBitmap != null)
            {
                e.Graphics.DrawImage(backgroundBitmap, 0, 0, backgroundBitmap.Width, backgroundBitmap.Height);
            }
            if (closeBitmap != null)
            {
                e.Graphics.DrawImage(closeBitmap, closeLocation.X, closeLocation.Y, closeBitmap.Width, closeBitmap.Height);
            }
            // A bold copy of the form's font, disposed of after the title is drawn. The text wraps
            // inside its area and is clipped at the area's edges.
            using (var titleFont = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(titleText, titleFont, Brushes.Black, TitleArea);
            }
            e.Graphics.DrawString(contentText, Font, Brushes.Black, ContentArea);
            if (EnableSelectionRectangle && !hoverArea.IsEmpty)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, hoverArea);
            }
        }
        #endregion
    }
}
