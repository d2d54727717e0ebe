/*
 * Wraps one MySQL connection: connector opens it and returns any error as text, select fills a
 * caller's DataTable over it, and close shuts it. select and close use the connection field that
 * connector sets, so connector must run first.
 */
namespace _Library
{
    using System.Data;
    using System.Diagnostics;
    using MySql.Data.MySqlClient;

    internal class mysqlDB
    {
        /// <summary>
        /// Closes the connection if close was never called; runs only when the garbage collector
        /// finalizes the object.
        /// </summary>
        ~mysqlDB()
        {
            conn?.Close();
        }

        #region フィールド

        private MySqlConnection conn;

        #endregion

        #region メソッド

        public string connector(string user, string password, string host, string db)
        {
            string connectDB = new MySqlConnectionStringBuilder { UserID = user, Password = password, Server = host, Database = db }.ConnectionString;
            conn = new MySqlConnection(connectDB);

            try
            {
                conn.Open();
            }
            catch (MySqlException err)
            {
                return err.Message;
            }
            return "";
        }

        public bool select(string sqlStr, DataTable data)
        {
            MySqlDataAdapter adapter = new MySqlDataAdapter(sqlStr, conn);
            try
            {
                adapter.Fill(data);
            }
            catch (MySqlException err)
            {
                Trace.WriteLine(err.Message);
                return false;
            }
            return true;
        }

        public bool close()
        {
            conn.Close();
            return true;
        }
        #endregion
    } 
} 
