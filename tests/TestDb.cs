using System;
using System.Data.SqlClient;
using System.IO;

using MyDBTools;
using Xunit;

// DBSQLTool.ConnectionString is one setting for the whole program, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BIZ.Cash.DAT.Tests
{
    /// <summary>
    /// テスト用の新しいSQLiteファイル
    /// </summary>
    public class TestDb
    {
        /// <summary>
        /// schema.sql から新しいDBを作り、接続文字列をそこへ向ける
        /// </summary>
        public static void Create()
        {
            DBSQLTool.ConnectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        }

        /// <summary>
        /// 値を @p0, @p1 ... として1文を実行する
        /// </summary>
        public static void Execute(string sql, params object[] values)
        {
            SqlConnection conn = new SqlConnection(DBSQLTool.ConnectionString);
            conn.Open();
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            cmd.Connection = conn;
            for (int i = 0; i < values.Length; i++)
            {
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            cmd.ExecuteNonQuery();
            conn.Close();
        }

        /// <summary>
        /// テーブルの行数
        /// </summary>
        public static int Count(string table)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = "SELECT * FROM " + table;
            return DBSQLTool.GetDBTable(ref cmd).Rows.Count;
        }
    }
}
