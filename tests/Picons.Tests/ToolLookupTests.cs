/*
 * Checks what constructing frmPopAdmin sets up from the registry's session key and the database:
 * load, bid, tid and the shared pop-up's size. It also checks that both connection paths accept a
 * password containing connection-string separators, and that finalizing an unconnected mysqlDB
 * does not throw.
 */
namespace Picons.Tests
{
    using System;
    using System.Drawing;
    using _Library;
    using Xunit;

    public class ToolLookupTests
    {
        [Fact]
        public void StartFindsTheSampleToolAndLoadsItsBanner()
        {
            var form = new frmPopAdmin();

            Assert.True(form.load);
            Assert.Equal("30", form.bid);
            Assert.Equal("40", form.tid);
            Assert.Equal(new Size(300, 120), frmPopAdmin.taskbarNotifier1.ClientSize);
        }

        [Fact]
        public void LookupFailsWithoutKeyMatchingRowOrSingleBanner()
        {
            try
            {
                // Three failing cases in turn: no key, a key with no matching row, and a second
                // advertisement row under id 30.
                StandIns.SetSessionKey(null);
                Assert.False(new frmPopAdmin().load);

                StandIns.SetSessionKey("NO-SUCH-SESSION-KEY");
                Assert.False(new frmPopAdmin().load);

                StandIns.SetSessionKey(StandIns.SampleSessionKey);
                StandIns.Sql("INSERT INTO landera_db.dtb_advertisement VALUES (30, 'second_banner.bmp', '0');");
                Assert.False(new frmPopAdmin().load);
            }
            finally
            {
                // Puts back the sample key and removes the extra banner row even when an assert
                // failed.
                StandIns.SetSessionKey(StandIns.SampleSessionKey);
                StandIns.Sql("DELETE FROM landera_db.dtb_advertisement WHERE file_name = 'second_banner.bmp';");
            }
        }

        [Fact]
        public void PasswordsWithSeparatorsConnectAndAnUnconnectedWrapperIsCollected()
        {
            // ';' and '=' separate the parts of a connection string, so both connection paths must
            // carry them through.
            const string password = "pass;word=1";
            try
            {
                StandIns.Sql("ALTER USER 'landera_user'@'%' IDENTIFIED BY '" + password + "'; " +
                             "ALTER USER 'admin'@'%' IDENTIFIED BY '" + password + "';");
                // With this password connector returns an empty string and Connect returns true.
                Assert.Equal("", new mysqlDB().connector("landera_user", password, "adserver.example", "landera_db"));
                Assert.True(Connector.Connect("admin", password));
            }
            finally
            {
                StandIns.Sql("ALTER USER 'landera_user'@'%' IDENTIFIED BY '<DB_PASSWORD>'; " +
                             "ALTER USER 'admin'@'%' IDENTIFIED BY '<PICONS_DB_PASSWORD>';");
            }

            // An exception in a finalizer ends the process.
            new Action(() => new mysqlDB())();
            // The wrapper is built inside a delegate, so this frame keeps no reference and the
            // collection can finalize it. The run ends if that finalizer throws on a
            // never-connected instance.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
