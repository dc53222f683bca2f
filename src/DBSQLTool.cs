using System.Data;
using System.Data.SqlClient;

namespace MyDBTools
{
    /// <summary>
    /// DB共通ツール
    /// </summary>
    public class DBSQLTool
    {
        /// <summary>
        /// 接続文字列（呼出し側のプログラムが設定する）
        /// </summary>
        public static string ConnectionString;

        /// <summary>
        /// コマンドを実行し、結果をテーブルで返す
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static DataTable GetDBTable(ref SqlCommand cmd)
        {
            DataTable selectDT = new DataTable();
            SqlConnection conn = new SqlConnection(ConnectionString);

            try
            {
                conn.Open();
                cmd.Connection = conn;
                selectDT.Load(cmd.ExecuteReader());
            }
            finally
            {
                conn.Close();
            }

            return selectDT;
        }
    }
}
