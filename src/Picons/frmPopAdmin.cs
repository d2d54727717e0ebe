/*
 * Shows database-driven popup notifications on a timer, plus a small form for showing a test popup
 * by hand. Main builds the form. The constructor wires the popup's click events, reads a session
 * key from the current user's registry and chains three database lookups to find bid, tid and a
 * banner file, then downloads the banner as the popup background. Only when those lookups succeed
 * does Main call Run, whose timer calls MyClock; MyClock reads rows through Connector with the SQL
 * from getSqlPiconInfo, and PopDisp copies the last row into the shared ht table to configure and
 * show the popup. Title and content clicks open the link built during the lookups.
 */
namespace Picons
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using CustomUIControls;
    using MySql.Data.MySqlClient;
    using Picons.Properties;
    using _Library;
    using Timer = System.Windows.Forms.Timer;
    using Win32 = Microsoft.Win32;

    public class frmPopAdmin : Form
    {
        #region フィールド

        /// <summary>
        /// Main compares the MsiQueryProductState result with this; only results of 5 or more print
        /// the runtime version.
        /// </summary>
        private const int INSTALLSTATE_DEFAULT = 5;

        /// <summary>
        /// The constructor replaces this instance, so only the instance made there has the click
        /// handlers attached.
        /// </summary>
        public static TaskPop taskbarNotifier1 = new TaskPop();
        /// <summary>
        /// PopDisp fills this with the current row's values as strings, keyed by column name, then
        /// reads its popup settings back from it.
        /// </summary>
        public static Hashtable ht = new Hashtable();
        /// <summary>
        /// Drives MyClock. PopDisp sets its Interval from time_interval, and MyClock lengthens it
        /// after failures.
        /// </summary>
        private readonly Timer timer = new Timer();
        private byte[] btImageData = new byte[32767];
        /// <summary>
        /// Opened by title and content clicks; set only at the last step of InitializeToolInfo.
        /// </summary>
        private string _linkURL = "";
        /// <summary>
        /// getSqlPiconInfo inserts this unquoted as the tools_id value in both parts of its query.
        /// </summary>
        private string _tool_id = Resources._ToolID_Default;
        /// <summary>
        /// _bid and _tid come from the second lookup and go into the click link; _imageURL comes
        /// from the third and stays empty unless that lookup succeeds, which makes LoadImage do
        /// nothing.
        /// </summary>
        private string _bid = "";
        private string _tid = "";
        private string _imageURL = "";
        private IContainer components;
        private GroupBox groupBox3;
        private CheckBox checkBoxReShowOnMouseOver;
        private CheckBox checkBoxKeepVisibleOnMouseOver;
        private CheckBox checkBoxCloseClickable;
        private CheckBox checkBoxContentClickable;
        private CheckBox checkBoxTitleClickable;
        private CheckBox checkBoxSelectionRectangle;
        private Label label4;
        private Label label3;
        private Label label5;
        private TextBox textBoxDelayShowing;
        private TextBox textBoxDelayHiding;
        private TextBox textBoxDelayStaying;
        private Label label2;
        private Label label1;
        private TextBox textBoxContent;
        private TextBox textBoxTitle;
        private Button ButtonShowPopup1;
        private GroupBox groupBox1;
        private GroupBox groupBox2;

        /// <summary>
        /// Result of InitializeToolInfo; Main starts the timer loop only when it is true.
        /// </summary>
        private bool _loadParam;
        #endregion

        #region プロパティ

        public string bid { get { return _bid; } }

        public string tid { get { return _tid; } }

        public bool load { get { return _loadParam; } }
        #endregion

        #region コンストラクタ

        public frmPopAdmin()
        {
            InitializeComponent();

            // The popup is created before the lookups because LoadImage sets its background on
            // this instance.
            taskbarNotifier1 = new TaskPop();
            taskbarNotifier1.TitleClick += TitleClick;
            taskbarNotifier1.ContentClick += ContentClick;
            taskbarNotifier1.CloseClick += CloseClick;

            // LoadImage runs even if this is false, but then _imageURL is still empty and no
            // download happens.
            _loadParam = InitializeToolInfo();
            LoadImage();
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Returns true only when every step finds rows: session key to link_id, link_id to bid and
        /// tid, and bid to exactly one file_name. In the first two steps only the first row is used
        /// when several match.
        /// </summary>
        private bool InitializeToolInfo()
        {
            string sessionKey = "";
            Win32.RegistryKey riSubKey;

            // OpenSubKey returns null for a missing key, and the NullReferenceException from
            // GetValue on it ends the method with false. A key without the value leaves sessionKey
            // null, which the query turns into an empty string.
            try
            {
                riSubKey = Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\ELRIVIK.TOOL\.INSTALL");
                sessionKey = (string)riSubKey.GetValue("SessionKey");
            }
            catch (NullReferenceException)
            {
                return false;
            }

            var db = new mysqlDB();
            // connector returns the error message on failure and an empty string once the
            // connection is open.
            string err = db.connector(ConfigurationManager.AppSettings["LanderaDbUser"],
                                      ConfigurationManager.AppSettings["LanderaDbPassword"], "adserver.example", "landera_db");

            if (err == "")
            {
                var dt = new DataTable();

                //--------------------------------------------------
                // SQL実行
                //--------------------------------------------------
                string sql = "select link_id, affiliate_id from dtb_ad_toollink where session_key ='" +
                             MySqlHelper.EscapeString(sessionKey ?? "") + "' and del_flg='0'";

                // select returns false only on a MySQL error; an empty result still returns true,
                // so rows are checked separately.
                if (!db.select(sql, dt))
                {
                    return false;
                }

                if (dt.Rows.Count <= 0)
                {
                    return false;
                }

                string linkId = dt.Rows[0]["link_id"].ToString();

                // dt is reused for each query; Fill appends rows, so without Clear Rows[0] would
                // still be the previous query's row.
                dt.Clear();

                //--------------------------------------------------
                // SQL実行
                //--------------------------------------------------
                sql = "select bid,tid from dtb_ad_tool where link_id ='" + MySqlHelper.EscapeString(linkId) +
                      "' and text='PICONS' and del_flg='0'";

                if (!db.select(sql, dt))
                {
                    return false;
                }

                if (dt.Rows.Count <= 0)
                {
                    return false;
                }

                _bid = dt.Rows[0]["bid"].ToString();
                _tid = dt.Rows[0]["tid"].ToString();

                dt.Clear();

                //--------------------------------------------------
                // SQL実行
                //--------------------------------------------------
                sql = "select file_name from dtb_advertisement where advertisement_id ='" + MySqlHelper.EscapeString(_bid) + "' and del_flg='0'";

                if (!db.select(sql, dt))
                {
                    return false;
                }

                // Unlike the two earlier steps, more than one match also fails here.
                if (dt.Rows.Count != 1)
                {
                    return false;
                }

                _imageURL = "http://data.adserver.example/banner/" + dt.Rows[0]["file_name"];
                _linkURL = "http://www.adserver.example/aclk?bid=" + bid + "&tid=" + tid;

                db.close();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false only when opening the download fails; an empty _imageURL counts as
        /// success. The constructor ignores the result.
        /// </summary>
        private bool LoadImage()
        {
            if (_imageURL != "")
            {
                var wcImage = new WebClient();

                Stream stream;

                try
                {
                    stream = wcImage.OpenRead(_imageURL);
                }
                catch (WebException)
                {
                    return false;
                }

                // Only opening the stream is inside the try; decoding the image runs outside it.
                var backgroundImage = new Bitmap(stream);

                taskbarNotifier1.SetBackgroundBitmap(backgroundImage, Color.Magenta);
                // A Bitmap may read its stream as long as it lives: the stream closes only after
                // SetBackgroundBitmap has made its own copy.
                stream.Close();
            }
            return true;
        }
        
        /// <summary>
        /// Windows Forms needs STAThread. The MSI query only decides whether the runtime version is
        /// printed; the form is created either way, and if its lookups failed Main returns without
        /// a message loop, ending the process.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Microsoft .NET Framework 4.0
            var productCode4 = "{CE2CDD62-0124-36CA-84D3-9F4DCF5C5BD9}";

            int result = MsiQueryProductState(productCode4);

            if (result >= INSTALLSTATE_DEFAULT)
            {
                Console.WriteLine("共通言語ランタイムのバージョン: {0}", Environment.Version.ToString());
            }
            var popAdmin = new frmPopAdmin();
            if (popAdmin.load)
            {
                popAdmin.Run();
            }
        }

        /// <summary>
        /// Windows Installer call that returns the install state of the given product code as an
        /// integer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("msi.dll")]
        public static extern int MsiQueryProductState(String szProduct);

        /// <summary>
        /// Shows this form, then Application.Run with no form keeps a message loop alive so the
        /// Forms timer ticks even after the form is closed. The first tick comes after the timer's
        /// default 100 ms.
        /// </summary>
        public void Run()
        {
            timer.Tick += MyClock;
            timer.Enabled = true;
            Show();
            Application.Run();
        }

        /// <summary>
        /// Each tick reconnects because TableReader closes the shared connection. A failed read
        /// sets 7200000 ms (two hours) until the next tick. After a successful read PopDisp sets
        /// the interval from the row, and with no rows it stays as it was.
        /// </summary>
        public void MyClock(Object sender, EventArgs e)
        {
            if (Connector.Connect(ConfigurationManager.AppSettings["PiconsDbUser"],
                                  ConfigurationManager.AppSettings["PiconsDbPassword"])) // 接続
            {
                if (Connector.TableReader(getSqlPiconInfo(), "dtPopInfo")) // 取得SQLを実行
                {
                    if (Connector.ds.Tables["dtPopInfo"].Rows.Count != 0)
                    {
                        PopDisp();
                    }
                }
                else
                {
                    timer.Interval = 7200000;
                }
            }
            else
            {
                //20分毎再試行
                timer.Interval = 1200000;
            }
        }

        /// <summary>
        /// Each row overwrites the same keys in ht, so after the loop ht and timer.Interval hold
        /// the last row's values and one popup is shown.
        /// </summary>
        private void PopDisp()
        {
            //dataTableに取得してきたSQLを入れて表示する
            foreach (DataRow dr in Connector.ds.Tables["dtPopInfo"].Rows)
            {
                ht["tools_id"] = dr["tools_id"].ToString();
                ht["title"] = dr["title"].ToString();
                ht["comment"] = dr["comment"].ToString();
                ht["delay_showing"] = dr["delay_showing"].ToString();
                ht["delay_staying"] = dr["delay_staying"].ToString();
                ht["delay_hiding"] = dr["delay_hiding"].ToString();

                ht["close_click_flg"] = dr["close_click_flg"].ToString();
                ht["close_btn_display_flg"] = dr["close_btn_display_flg"].ToString();
                ht["title_click_flg"] = dr["title_click_flg"].ToString();
                ht["cmnt_click_flg"] = dr["cmnt_click_flg"].ToString();
                ht["sel_renge_flg"] = dr["sel_renge_flg"].ToString();
                ht["keep_flg"] = dr["keep_flg"].ToString();
                ht["reshow_flg"] = dr["reshow_flg"].ToString();
                ht["display_date"] = dr["display_date"].ToString();

                ht["title_x"] = dr["title_x"].ToString();
                ht["title_y"] = dr["title_y"].ToString();
                ht["title_width"] = dr["title_width"].ToString();
                ht["title_height"] = dr["title_height"].ToString();
                ht["content_x"] = dr["content_x"].ToString();
                ht["content_y"] = dr["content_y"].ToString();
                ht["content_width"] = dr["content_width"].ToString();
                ht["content_height"] = dr["content_height"].ToString();
                ht["btn_close_x"] = dr["btn_close_x"].ToString();
                ht["btn_close_y"] = dr["btn_close_y"].ToString();

                // time_interval is taken as milliseconds until the next tick; a Forms Timer throws
                // on an interval of zero or less.
                timer.Interval = int.Parse(dr["time_interval"].ToString());
            }

            // Flags are stored as 1 or 0, and the replacements turn them into text
            // Convert.ToBoolean parses, e.g. "1" becomes "true" and then true. Other text fails:
            // "10" becomes "truefalse" and throws FormatException.
            taskbarNotifier1.CloseClickable = Convert.ToBoolean(ht["close_click_flg"].ToString().Replace("1", "true").Replace("0", "false"));
            taskbarNotifier1.TitleClickable = Convert.ToBoolean(ht["title_click_flg"].ToString().Replace("1", "true").Replace("0", "false"));
            taskbarNotifier1.ContentClickable = Convert.ToBoolean(ht["cmnt_click_flg"].ToString().Replace("1", "true").Replace("0", "false"));
            taskbarNotifier1.EnableSelectionRectangle = Convert.ToBoolean(
                ht["sel_renge_flg"].ToString().Replace("1", "true").Replace("0", "false"));
            taskbarNotifier1.KeepVisibleOnMousOver = Convert.ToBoolean(ht["keep_flg"].ToString().Replace("1", "true").Replace("0", "false"));
            taskbarNotifier1.ReShowOnMouseOver = Convert.ToBoolean(ht["reshow_flg"].ToString().Replace("1", "true").Replace("0", "false"));

            String imagepath;
            // A flag of "0" picks close_disp.bmp and any other value close_nodisp.bmp; the
            // Bitmap(Type, string) constructor loads the file as an embedded resource under this
            // class's namespace.
            if (ht["close_btn_display_flg"].ToString() == "0")
            {
                imagepath = @"close_disp.bmp";
            }
            else
            {
                imagepath = @"close_nodisp.bmp";
            }
            taskbarNotifier1.SetCloseBitmap(new Bitmap(GetType(), imagepath),
                Color.Magenta,
                new Point(int.Parse(ht["btn_close_x"].ToString()), int.Parse(ht["btn_close_y"].ToString())));

            // Rectangle values arrive as text; int.Parse throws FormatException on an empty or
            // non-numeric column.
            taskbarNotifier1.TitleRectangle = new Rectangle(int.Parse(ht["title_x"].ToString()), int.Parse(ht["title_y"].ToString()),

                int.Parse(ht["title_width"].ToString()), int.Parse(ht["title_height"].ToString()));

            taskbarNotifier1.ContentRectangle = new Rectangle(int.Parse(ht["content_x"].ToString()), int.Parse(ht["content_y"].ToString()),

                int.Parse(ht["content_width"].ToString()), int.Parse(ht["content_height"].ToString()));
            // Delays go in the order showing, staying, hiding.
            taskbarNotifier1.Show(ht["title"].ToString(), ht["comment"].ToString(),
                                            int.Parse(ht["delay_showing"].ToString()),
                                            int.Parse(ht["delay_staying"].ToString()),
                                            int.Parse(ht["delay_hiding"].ToString()));
        }

        /// <summary>
        /// Process.Start on a URL opens it with the program the shell associates with it. A
        /// Win32Exception is shown only when its ErrorCode is -2147467259, other Win32 errors pass
        /// silently, and any other exception is shown.
        /// </summary>
        public void urlTransition(string strUrl)
        {
            try
            {
                Process.Start(strUrl);
            }
            catch (Win32Exception ee)
            {
                if (ee.ErrorCode == -2147467259)
                {
                    MessageBox.Show(ee.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// DayOfWeek is 0 for Sunday through 6 for Saturday, which indexes a string that starts
        /// with Sunday. For example, Wednesday gives 3, which maps to 水 and
        /// disp_flg_wed.
        /// </summary>
        public string getSqlPiconInfo()
        {
            string Wdays = "日月火水木金土";
            string dayOfWeek = Wdays.Substring((int)DateTime.Now.DayOfWeek, 1);

            string sql = "";
            sql += " SELECT * ";
            sql += " FROM pop_info ";
            // This tool's rows flagged for today, at the latest display_date before now among them.
            // If none matches, MAX is NULL and no rows come back.
            sql += " WHERE display_date = ( ";
            sql += "                         SELECT ";
            sql += "                                 MAX(display_date) ";
            sql += "                         FROM pop_info ";
            sql += "                         WHERE tools_id = ";
            sql += _tool_id + " ";
            sql += "                         AND display_date < now() ";
            string dayFlag = "";
            // dayFlag is appended twice: inside the subquery, so MAX looks only at rows flagged
            // for today, and in the outer WHERE, so rows sharing that display_date but not flagged
            // for today drop out. If _tool_id were 3, on a Wednesday the query would end with AND
            // tools_id = 3 AND disp_flg_wed = 1.
            switch (dayOfWeek)
            {
                //曜日フラグ判定
                case "日":
                    dayFlag = "                 AND disp_flg_sun = 1 ";
                    break;
                case "月":
                    dayFlag = "                 AND disp_flg_mon = 1 ";
                    break;
                case "火":
                    dayFlag = "                 AND disp_flg_tues = 1 ";
                    break;
                case "水":
                    dayFlag = "                 AND disp_flg_wed = 1 ";
                    break;
                case "木":
                    dayFlag = "                 AND disp_flg_thur = 1 ";
                    break;
                case "金":
                    dayFlag = "                 AND disp_flg_fri = 1 ";
                    break;
                case "土":
                    dayFlag = "                 AND disp_flg_sat = 1 ";
                    break;
            }
            sql += dayFlag;
            sql += "                      ) ";
            sql += " AND tools_id = " + _tool_id + " " + dayFlag;
            Console.WriteLine("今日は、" + dayOfWeek + "曜日です。");
            Console.WriteLine("SQl:ポップアップウインドウ表示情報の取得 [" + sql + "]");
            return sql;
        }

        /// <summary>
        /// Shows a popup from the form's own fields without the database. The delay boxes start out
        /// holding their control names, which fail IsNumeric, so they must be edited before this
        /// shows anything.
        /// </summary>
        private void ButtonShowPopup1_Click(object sender, EventArgs e)
        {
            if ((textBoxTitle.Text.Length == 0) || (textBoxContent.Text.Length == 0))
            {
                MessageBox.Show("Enter a title and a content Text");
                return;
            }

            // Make sure we only have integers
            if (!IsNumeric(textBoxDelayShowing.Text) || !IsNumeric(textBoxDelayStaying.Text) ||
                !IsNumeric(textBoxDelayHiding.Text))
            {
                MessageBox.Show("Enter valid Delays (integers)");
                return;
            }

            taskbarNotifier1.CloseClickable = checkBoxCloseClickable.Checked;
            taskbarNotifier1.TitleClickable = checkBoxTitleClickable.Checked;
            taskbarNotifier1.ContentClickable = checkBoxContentClickable.Checked;
            taskbarNotifier1.EnableSelectionRectangle = checkBoxSelectionRectangle.Checked;
            taskbarNotifier1.KeepVisibleOnMousOver = checkBoxKeepVisibleOnMouseOver.Checked;
            taskbarNotifier1.ReShowOnMouseOver = checkBoxReShowOnMouseOver.Checked;

            // Display the popup
            taskbarNotifier1.Show(textBoxTitle.Text, textBoxContent.Text, int.Parse(textBoxDelayShowing.Text),
                            int.Parse(textBoxDelayStaying.Text), int.Parse(textBoxDelayHiding.Text));
        }

        private void CloseClick(object obj, EventArgs ea)
        {
        }

        /// <summary>
        /// Reached only after Run, which Main calls only when InitializeToolInfo succeeded, so
        /// _linkURL is set by then.
        /// </summary>
        private void TitleClick(object obj, EventArgs ea)
        {
            urlTransition(_linkURL);
        }

        private void ContentClick(object obj, EventArgs ea)
        {
            urlTransition(_linkURL);
        }

        /// <summary>
        /// Rejects null and empty text, and any text with a char that fails Char.IsNumber: "250"
        /// passes, while "-5" and "2.5" fail.
        /// </summary>
        private static bool IsNumeric(string str)
        {
            if (str == null || str.Length == 0)
            {
                return false;
            }

            foreach (char c in str)
            {
                if (!Char.IsNumber(c))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }     

        /// <summary>
        /// Builds the test panel: title and content boxes, three delay boxes and six option
        /// checkboxes, which ButtonShowPopup1_Click copies to the popup. groupBox1 and groupBox2
        /// only frame controls added to the form itself; groupBox3 is the one that holds its
        /// checkboxes.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBoxReShowOnMouseOver = new System.Windows.Forms.CheckBox();
            this.checkBoxKeepVisibleOnMouseOver = new System.Windows.Forms.CheckBox();
            this.checkBoxCloseClickable = new System.Windows.Forms.CheckBox();
            this.checkBoxContentClickable = new System.Windows.Forms.CheckBox();
            this.checkBoxTitleClickable = new System.Windows.Forms.CheckBox();
            this.checkBoxSelectionRectangle = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxDelayShowing = new System.Windows.Forms.TextBox();
            this.textBoxDelayHiding = new System.Windows.Forms.TextBox();
            this.textBoxDelayStaying = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxContent = new System.Windows.Forms.TextBox();
            this.textBoxTitle = new System.Windows.Forms.TextBox();
            this.ButtonShowPopup1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            this.groupBox3.Controls.Add(this.checkBoxReShowOnMouseOver);
            this.groupBox3.Controls.Add(this.checkBoxKeepVisibleOnMouseOver);
            this.groupBox3.Controls.Add(this.checkBoxCloseClickable);
            this.groupBox3.Controls.Add(this.checkBoxContentClickable);
            this.groupBox3.Controls.Add(this.checkBoxTitleClickable);
            this.groupBox3.Controls.Add(this.checkBoxSelectionRectangle);
            this.groupBox3.Location = new System.Drawing.Point(12, 190);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 110);
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Options";
            this.checkBoxReShowOnMouseOver.Location = new System.Drawing.Point(16, 85);
            this.checkBoxReShowOnMouseOver.Name = "checkBoxReShowOnMouseOver";
            this.checkBoxReShowOnMouseOver.Size = new System.Drawing.Size(268, 15);
            this.checkBoxReShowOnMouseOver.TabIndex = 7;
            this.checkBoxReShowOnMouseOver.Text = "Re-show when Mouse over window when hiding";
            this.checkBoxKeepVisibleOnMouseOver.Location = new System.Drawing.Point(16, 66);
            this.checkBoxKeepVisibleOnMouseOver.Name = "checkBoxKeepVisibleOnMouseOver";
            this.checkBoxKeepVisibleOnMouseOver.Size = new System.Drawing.Size(268, 15);
            this.checkBoxKeepVisibleOnMouseOver.TabIndex = 6;
            this.checkBoxKeepVisibleOnMouseOver.Text = "Keep Visible when Mouse over window";
            this.checkBoxCloseClickable.Location = new System.Drawing.Point(16, 44);
            this.checkBoxCloseClickable.Name = "checkBoxCloseClickable";
            this.checkBoxCloseClickable.Size = new System.Drawing.Size(104, 15);
            this.checkBoxCloseClickable.TabIndex = 3;
            this.checkBoxCloseClickable.Text = "Close Clickable";
            this.checkBoxContentClickable.Location = new System.Drawing.Point(128, 22);
            this.checkBoxContentClickable.Name = "checkBoxContentClickable";
            this.checkBoxContentClickable.Size = new System.Drawing.Size(112, 15);
            this.checkBoxContentClickable.TabIndex = 1;
            this.checkBoxContentClickable.Text = "Content Clickable";
            this.checkBoxTitleClickable.Location = new System.Drawing.Point(16, 22);
            this.checkBoxTitleClickable.Name = "checkBoxTitleClickable";
            this.checkBoxTitleClickable.Size = new System.Drawing.Size(96, 15);
            this.checkBoxTitleClickable.TabIndex = 0;
            this.checkBoxTitleClickable.Text = "Title Clickable";
            this.checkBoxSelectionRectangle.Location = new System.Drawing.Point(128, 44);
            this.checkBoxSelectionRectangle.Name = "checkBoxSelectionRectangle";
            this.checkBoxSelectionRectangle.Size = new System.Drawing.Size(160, 15);
            this.checkBoxSelectionRectangle.TabIndex = 2;
            this.checkBoxSelectionRectangle.Text = "Show Selection Rectangle";
            this.label4.Location = new System.Drawing.Point(124, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 15);
            this.label4.TabIndex = 26;
            this.label4.Text = "Delay Staying";
            this.label3.Location = new System.Drawing.Point(28, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 15);
            this.label3.TabIndex = 25;
            this.label3.Text = "Delay Showing";
            this.label5.Location = new System.Drawing.Point(212, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 15);
            this.label5.TabIndex = 27;
            this.label5.Text = "Delay Hiding";
            this.textBoxDelayShowing.Location = new System.Drawing.Point(36, 145);
            this.textBoxDelayShowing.Name = "textBoxDelayShowing";
            this.textBoxDelayShowing.Size = new System.Drawing.Size(56, 19);
            this.textBoxDelayShowing.TabIndex = 24;
            this.textBoxDelayShowing.Text = "textBoxDelayShowing";
            this.textBoxDelayHiding.Location = new System.Drawing.Point(220, 145);
            this.textBoxDelayHiding.Name = "textBoxDelayHiding";
            this.textBoxDelayHiding.Size = new System.Drawing.Size(56, 19);
            this.textBoxDelayHiding.TabIndex = 22;
            this.textBoxDelayHiding.Text = "textBoxDelayHiding";
            this.textBoxDelayStaying.Location = new System.Drawing.Point(132, 145);
            this.textBoxDelayStaying.Name = "textBoxDelayStaying";
            this.textBoxDelayStaying.Size = new System.Drawing.Size(56, 19);
            this.textBoxDelayStaying.TabIndex = 23;
            this.textBoxDelayStaying.Text = "textBoxDelayStaying";
            this.label2.Location = new System.Drawing.Point(20, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 20;
            this.label2.Text = "Content";
            this.label1.Location = new System.Drawing.Point(20, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 14);
            this.label1.TabIndex = 19;
            this.label1.Text = "Title";
            this.textBoxContent.Location = new System.Drawing.Point(68, 64);
            this.textBoxContent.Name = "textBoxContent";
            this.textBoxContent.Size = new System.Drawing.Size(224, 19);
            this.textBoxContent.TabIndex = 18;
            this.textBoxContent.Text = "textBoxContent";
            this.textBoxTitle.Location = new System.Drawing.Point(68, 35);
            this.textBoxTitle.Name = "textBoxTitle";
            this.textBoxTitle.Size = new System.Drawing.Size(224, 19);
            this.textBoxTitle.TabIndex = 17;
            this.textBoxTitle.Text = "textBoxTitle";
            this.ButtonShowPopup1.Location = new System.Drawing.Point(12, 308);
            this.ButtonShowPopup1.Name = "ButtonShowPopup1";
            this.ButtonShowPopup1.Size = new System.Drawing.Size(88, 21);
            this.ButtonShowPopup1.TabIndex = 16;
            this.ButtonShowPopup1.Text = "Show popup 1";
            this.ButtonShowPopup1.Click += new System.EventHandler(this.ButtonShowPopup1_Click);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 82);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Text";
            this.groupBox2.Location = new System.Drawing.Point(12, 101);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 81);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Animation Delays (ms)";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(321, 343);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxDelayShowing);
            this.Controls.Add(this.textBoxDelayHiding);
            this.Controls.Add(this.textBoxDelayStaying);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxContent);
            this.Controls.Add(this.textBoxTitle);
            this.Controls.Add(this.ButtonShowPopup1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "frmPopAdmin";
            this.Text = "frmPopAdmin";
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
