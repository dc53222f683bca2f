using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using BIZ.Cash.DAT;
using MyDBTools;

namespace Example
{
    /// <summary>
    /// 3つの処理を新しいSQLiteファイル上で動かす例
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            string path = Path.Combine(Path.GetTempPath(), "cash-example.db");
            File.Delete(path);
            DBSQLTool.ConnectionString = "Data Source=" + path;

            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            Execute(@"INSERT INTO cashSort (csCode, csName) VALUES (@p0, @p1)", "01", "売上");
            Execute(@"INSERT INTO cashSort (csCode, csName) VALUES (@p0, @p1)", "02", "経費");
            Execute(@"INSERT INTO cashKindUser (cskKind, cskUser, csCode) VALUES (@p0, @p1, @p2)", "0", "tanaka", "02");
            Execute(@"INSERT INTO cashReduce (csmYear, csmNo, cnPhase) VALUES (@p0, @p1, @p2)", 2024, 7, "0");

            Print("GetSortForUser tanaka", cashSortFun.GetSortForUser("0", "tanaka", "0"));
            Print("GetSortForUser supervisor", cashSortFun.GetSortForUser("0", "suzuki", "1"));

            DataTable keys = CachChange.SaveData(2024, 1, 1, 2, 1, 3, 1, 2024, 10, 1, 11, 1, 0);
            CachChange.SaveData(2024, 2, 1, 4, 1, 5, 1, 2024, 12, 1, 13, 1, 1, keys);
            Print("SaveData", keys);

            CachChange.CheckDiffrenceData("0", 2024, 7, "0");
            Print("cashAdd", Select(@"SELECT * FROM cashAdd"));
            Print("cashReduce", Select(@"SELECT * FROM cashReduce"));
        }

        private static void Execute(string sql, params object[] values)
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

        private static DataTable Select(string sql)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = sql;
            return DBSQLTool.GetDBTable(ref cmd);
        }

        private static void Print(string title, DataTable dt)
        {
            Console.WriteLine(title + ": " + dt.Rows.Count + " row(s)");
            foreach (DataRow row in dt.Rows)
            {
                Console.WriteLine("  " + string.Join(", ", row.ItemArray));
            }
        }
    }
}
