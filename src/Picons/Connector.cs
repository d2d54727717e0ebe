namespace Picons
{
    using System;
    using System.Data;
    using MySql.Data.MySqlClient;

    /// <summary>
    /// Static holder with one shared connection and one shared DataSet for every caller.
    /// </summary>
    internal class Connector
    {
        #region フィールド

        private static MySqlConnection conn;

        public static DataSet ds = new DataSet();
        #endregion

        #region メソッド

        public static bool Connect(String user, String password)
        {
            String connectionString = new MySqlConnectionStringBuilder { UserID = user, Password = password, Database = "picons", Server = "tool.popserver.example" }.ConnectionString;
            conn = new MySqlConnection(connectionString);
            try
            {
                conn.Open();
            }
            catch (MySqlException e)
            {
                Console.WriteLine("接続に失敗しました\n" + e.Message);
                return false;
            }
            Console.WriteLine("接続に成功しました");
            return true;
        }

        /// <summary>
        /// The fill, successful or not, closes the shared connection, so Connect has to run again
        /// before the next read. Rows go into the table named dtName inside ds, in place of its last rows.
        /// </summary>
        public static bool TableReader(string select_sql, string dtName)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter(select_sql, conn);
            try
            {
                ds.Tables[dtName]?.Clear();
                adapter.Fill(ds, dtName);
                conn.Close();
            }
            catch (MySqlException e)
            {
                Console.WriteLine("データ取得に失敗しました\n" + e.Message);
                conn.Close();
                return false;
            }
            return true;
        }
        #endregion

    } 
} 
