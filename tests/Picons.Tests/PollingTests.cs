/*
 * Calls frmPopAdmin's MyClock by hand against the database and checks what each tick leaves
 * behind. It looks at the row chosen into frmPopAdmin.ht, whether the shared pop-up is visible,
 * and the form's private timer interval. Each test changes the data, calls MyClock once per case,
 * and puts the data back in finally.
 */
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
            try
            {
                // Rows of another tool, and of this tool but not for today, at the same display_date
                StandIns.Sql("CREATE TEMPORARY TABLE picons.other SELECT * FROM picons.pop_info; " +
                             "UPDATE picons.other SET tools_id = 2, title = 'Other tool'; INSERT INTO picons.pop_info SELECT * FROM picons.other; " +
                             "UPDATE picons.other SET tools_id = 1, title = 'Not today', " + StandIns.TodaysFlag + " = 0; " +
                             "INSERT INTO picons.pop_info SELECT * FROM picons.other;");

                // The tick is called directly instead of waiting for the form's timer, so a null
                // sender is enough.
                form.MyClock(null, EventArgs.Empty);

                // Only the sample row may win. Every inserted row has to be passed over.
                Assert.Equal("Picons sample pop-up", frmPopAdmin.ht["title"]);
                Assert.True(frmPopAdmin.taskbarNotifier1.Visible);
                Assert.Equal(60000, StandIns.TimerInterval(form));
            }
            finally
            {
                // Removes both kinds of inserted rows. The temporary table ends with the mysql
                // process's session.
                StandIns.Sql("DELETE FROM picons.pop_info WHERE title <> 'Picons sample pop-up';");
            }
        }

        [Fact]
        public void FailedTicksSetRetryIntervalsAndNoRowsKeepsIt()
        {
            var form = new frmPopAdmin();
            try
            {
                StandIns.Sql("ALTER USER 'admin'@'%' ACCOUNT LOCK;");
                // Clearing the pools stops a pooled connection from getting past the lock, so this
                // tick really fails to connect.
                MySqlConnection.ClearAllPools();
                form.MyClock(null, EventArgs.Empty);
                // A failed connection leaves an interval of 1200000.
                Assert.Equal(1200000, StandIns.TimerInterval(form));

                // The login works again but the table is gone, so the query fails instead, which
                // gives 7200000.
                StandIns.Sql("ALTER USER 'admin'@'%' ACCOUNT UNLOCK; RENAME TABLE picons.pop_info TO picons.pop_info_off;");
                form.MyClock(null, EventArgs.Empty);
                Assert.Equal(7200000, StandIns.TimerInterval(form));

                // With today's flag cleared no row is due. The interval stays as it was and
                // nothing is shown.
                StandIns.Sql("RENAME TABLE picons.pop_info_off TO picons.pop_info; UPDATE picons.pop_info SET " + StandIns.TodaysFlag + " = 0;");
                form.MyClock(null, EventArgs.Empty);
                Assert.Equal(7200000, StandIns.TimerInterval(form));
                Assert.False(frmPopAdmin.taskbarNotifier1.Visible);
            }
            finally
            {
                // IF EXISTS covers a failure before the second rename. Today's flag is set back to
                // 1 on every row.
                StandIns.Sql("ALTER USER 'admin'@'%' ACCOUNT UNLOCK; RENAME TABLE IF EXISTS picons.pop_info_off TO picons.pop_info; " +
                             "UPDATE picons.pop_info SET " + StandIns.TodaysFlag + " = 1;");
            }
        }
    }
}
