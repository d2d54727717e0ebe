namespace Picons.Tests
{
    using System.Drawing;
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
                StandIns.SetSessionKey(StandIns.SampleSessionKey);
                StandIns.Sql("DELETE FROM landera_db.dtb_advertisement WHERE file_name = 'second_banner.bmp';");
            }
        }
    }
}
