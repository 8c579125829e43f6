/*
 * Runs a SQL query against the SQLite file in the program's base directory and returns the rows as
 * a DataTable. Each call opens its own connection and disposes it before returning.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace CommonDB
{
    /// <summary>
    /// 读取程序目录下的资料库（CommonClass.DllFileCheck 中的 DALRIVIKAxNzConfig.db）
    /// </summary>
    public class CommonDBDao
    {
        private const string DBFileName = "DALRIVIKAxNzConfig.db";

        /// <summary>
        /// 执行查询，返回结果表
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DBFileName);
            DataTable dt = new DataTable();
            // FailIfMissing makes a missing database file an error instead of creating an empty
            // one.
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True"))
            using (SqliteDataAdapter da = new SqliteDataAdapter(sql, conn))
            {
                da.Fill(dt);
            }
            return dt;
        }
    }
}
