/*
 * Checks TaskPop in two ways. One goes through the admin form's show button and pumps messages
 * until the pop-up has slid up and hidden again. The other clicks a subclass that calls the
 * protected OnMouseUp and records which events are raised.
 */
namespace Picons.Tests
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CustomUIControls;
    using Xunit;

    public class PopupTests
    {
        [Fact]
        public void PopupShownByHandSlidesUpThenHides()
        {
            var form = new frmPopAdmin();
            form.Show();
            form.Controls["textBoxTitle"].Text = "By hand";
            form.Controls["textBoxContent"].Text = "Shown from the admin form";
            // Delays of 100, 200 and 100 ms add up to 400 ms, well inside each 3000 ms wait.
            form.Controls["textBoxDelayShowing"].Text = "100";
            form.Controls["textBoxDelayStaying"].Text = "200";
            form.Controls["textBoxDelayHiding"].Text = "100";

            ((Button)form.Controls["ButtonShowPopup1"]).PerformClick();

            TaskPop pop = frmPopAdmin.taskbarNotifier1;
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            // PopupTests has to pump messages because the timer only ticks then. A bottom equal to
            // the working area's bottom means the slide up has finished.
            Assert.True(StandIns.PumpUntil(() => pop.Visible && pop.Bottom == workingArea.Bottom, 3000));
            Assert.Equal(workingArea.Right, pop.Right);
            Assert.True(StandIns.PumpUntil(() => !pop.Visible, 3000));
            form.Close();
        }

        [Fact]
        public void ClicksRaiseEventsOnlyInClickableAreasAndCloseHides()
        {
            var pop = new ClickablePop();
            var raised = new List<string>();
            pop.TitleClick += (sender, e) => raised.Add("title");
            pop.ContentClick += (sender, e) => raised.Add("content");
            pop.CloseClick += (sender, e) => raised.Add("close");
            pop.SetBackgroundBitmap(new Bitmap(300, 120), Color.FromArgb(255, 0, 255));
            pop.SetCloseBitmap(new Bitmap(16, 16), Color.FromArgb(255, 0, 255), new Point(276, 7));
            pop.TitleRectangle = new Rectangle(12, 8, 260, 18);
            pop.ContentRectangle = new Rectangle(12, 38, 276, 72);
            // Zero slide delays and a long stay. No messages are pumped, so no tick runs and the
            // window stays shown through every click.
            pop.Show("title", "content", 0, 60000, 0);

            // The three clicks land on title, content and close. None raises anything while the
            // Clickable flags are false.
            pop.ClickAt(20, 15);
            pop.ClickAt(20, 50);
            pop.ClickAt(280, 10);
            Assert.Empty(raised);
            Assert.True(pop.Visible);

            pop.TitleClickable = true;
            pop.ContentClickable = true;
            pop.CloseClickable = true;
            pop.ClickAt(20, 15);
            // (5, 115) lies left of the content area, which starts at x 12, and outside the title
            // and close areas, so nothing is raised.
            pop.ClickAt(5, 115);
            pop.ClickAt(20, 50);
            Assert.True(pop.Visible);
            // (280, 10) is inside the close area, x 276 to 292 and y 7 to 23, so it hides the
            // pop-up and raises close last.
            pop.ClickAt(280, 10);

            Assert.Equal(new[] { "title", "content", "close" }, raised);
            Assert.False(pop.Visible);
        }

        private class ClickablePop : TaskPop
        {
            public void ClickAt(int x, int y)
            {
                // Left button with one click, since OnMouseUp acts only on the left button.
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            }
        }
    }
}
