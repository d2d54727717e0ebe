using Xunit;

// 全テストが同じ MariaDB・レジストリ・X ディスプレイを使うので、順に走らせる
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Picons.Tests
{
    using System;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Timer = System.Windows.Forms.Timer;
    using Win32 = Microsoft.Win32;

    /// <summary>
    /// What the tests change in the stand-ins that picons.sh brings up, and the message pump
    /// that the forms' timers need.
    /// </summary>
    internal static class StandIns
    {
        public const string SampleSessionKey = "SAMPLE-SESSION-KEY";

        private const string InstallKey = @"SOFTWARE\ELRIVIK.TOOL\.INSTALL";

        /// <summary>
        /// pop_info's column that flags a row for today's day of the week.
        /// </summary>
        public static string TodaysFlag
        {
            get { return "disp_flg_" + new[] { "sun", "mon", "tues", "wed", "thur", "fri", "sat" }[(int)DateTime.Now.DayOfWeek]; }
        }

        /// <summary>
        /// Runs statements as the database's root through the mysql client.
        /// </summary>
        public static void Sql(string statements)
        {
            var info = new ProcessStartInfo("mysql") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process mysql = Process.Start(info))
            {
                mysql.StandardInput.Write(statements);
                mysql.StandardInput.Close();
                mysql.WaitForExit();
                Assert.Equal(0, mysql.ExitCode);
            }
        }

        public static void SetSessionKey(string sessionKey)
        {
            if (sessionKey == null)
            {
                Win32.Registry.CurrentUser.DeleteSubKeyTree(InstallKey, false);
            }
            else
            {
                Win32.Registry.CurrentUser.CreateSubKey(InstallKey).SetValue("SessionKey", sessionKey);
            }
        }

        public static int TimerInterval(frmPopAdmin form)
        {
            FieldInfo timer = typeof(frmPopAdmin).GetField("timer", BindingFlags.NonPublic | BindingFlags.Instance);
            return ((Timer)timer.GetValue(form)).Interval;
        }

        public static bool PumpUntil(Func<bool> condition, int timeoutMilliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }
    }
}
