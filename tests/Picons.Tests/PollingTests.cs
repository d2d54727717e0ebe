namespace Picons.Tests
{
    using System;
    using MySql.Data.MySqlClient;
    using Xunit;

    public class PollingTests
    {
        [Fact]
        public void TickShowsTheDueRowAndTakesItsInterval()
        {
            var form = new frmPopAdmin();

            form.MyClock(null, EventArgs.Empty);

            Assert.Equal("Picons sample pop-up", frmPopAdmin.ht["title"]);
            Assert.True(frmPopAdmin.taskbarNotifier1.Visible);
            Assert.Equal(60000, StandIns.TimerInterval(form));
        }

        [Fact]
        public void FailedTicksSetRetryIntervalsAndNoRowsKeepsIt()
        {
            var form = new frmPopAdmin();
            string todaysFlag = "disp_flg_" + new[] { "sun", "mon", "tues", "wed", "thur", "fri", "sat" }[(int)DateTime.Now.DayOfWeek];
            try
            {
                StandIns.Sql("ALTER USER 'admin'@'%' ACCOUNT LOCK;");
                MySqlConnection.ClearAllPools();
                form.MyClock(null, EventArgs.Empty);
                Assert.Equal(1200000, StandIns.TimerInterval(form));

                StandIns.Sql("ALTER USER 'admin'@'%' ACCOUNT UNLOCK; RENAME TABLE picons.pop_info TO picons.pop_info_off;");
                form.MyClock(null, EventArgs.Empty);
                Assert.Equal(7200000, StandIns.TimerInterval(form));

                StandIns.Sql("RENAME TABLE picons.pop_info_off TO picons.pop_info; UPDATE picons.pop_info SET " + todaysFlag + " = 0;");
                form.MyClock(null, EventArgs.Empty);
                Assert.Equal(7200000, StandIns.TimerInterval(form));
                Assert.False(frmPopAdmin.taskbarNotifier1.Visible);
            }
            finally
            {
                StandIns.Sql("ALTER USER 'admin'@'%' ACCOUNT UNLOCK; RENAME TABLE IF EXISTS picons.pop_info_off TO picons.pop_info; " +
                             "UPDATE picons.pop_info SET " + todaysFlag + " = 1;");
            }
        }
    }
}
