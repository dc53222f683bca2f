using System.Data.SqlClient;

using MyDBTools;

namespace DB.Cash.DAT
{
    /// <summary>
    /// 現金差異更新DAT
    /// </summary>
    public class DiffUpdate
    {
        /// <summary>
        /// 埋合入金伝添データ作成
        /// </summary>
        public static void InsertCashAddData(int csmYear, int csmNo, string cnPhase,
                                             ref SqlCommand cmd, ref SqlConnection conn, ref SqlTransaction tran)
        {
            Execute(@"INSERT INTO cashAdd (csmYear, csmNo, cnPhase) VALUES (@csmYear, @csmNo, @cnPhase)",
                    csmYear, csmNo, cnPhase, ref cmd, ref conn, ref tran);
        }

        /// <summary>
        /// 埋合入金伝指示データ削除
        /// </summary>
        public static void DeleteCashReduceData(int csmYear, int csmNo, string cnPhase,
                                                ref SqlCommand cmd, ref SqlConnection conn, ref SqlTransaction tran)
        {
            Execute(@"DELETE FROM cashReduce WHERE csmYear=@csmYear AND csmNo=@csmNo AND cnPhase=@cnPhase",
                    csmYear, csmNo, cnPhase, ref cmd, ref conn, ref tran);
        }

        /// <summary>
        /// 埋合入金伝添データ作成（Cash1）
        /// </summary>
        public static void InsertCash1AddData(int csmYear, int csmNo, string cnPhase,
                                              ref SqlCommand cmd, ref SqlConnection conn, ref SqlTransaction tran)
        {
            Execute(@"INSERT INTO cash1Add (csmYear, csmNo, cnPhase) VALUES (@csmYear, @csmNo, @cnPhase)",
                    csmYear, csmNo, cnPhase, ref cmd, ref conn, ref tran);
        }

        /// <summary>
        /// 埋合入金伝指示データ削除（Cash1）
        /// </summary>
        public static void DeleteCash1ReduceData(int csmYear, int csmNo, string cnPhase,
                                                 ref SqlCommand cmd, ref SqlConnection conn, ref SqlTransaction tran)
        {
            Execute(@"DELETE FROM cash1Reduce WHERE csmYear=@csmYear AND csmNo=@csmNo AND cnPhase=@cnPhase",
                    csmYear, csmNo, cnPhase, ref cmd, ref conn, ref tran);
        }

        /// <summary>
        /// 自前の接続とトランザクションで1文を実行し、コミットして閉じる
        /// エラー時はコミットせず、例外を呼出し元へ返す
        /// </summary>
        private static void Execute(string sql, int csmYear, int csmNo, string cnPhase,
                                    ref SqlCommand cmd, ref SqlConnection conn, ref SqlTransaction tran)
        {
            conn = new SqlConnection(DBSQLTool.ConnectionString);
            conn.Open();

            try
            {
                tran = conn.BeginTransaction();

                cmd = new SqlCommand();
                cmd.CommandText = sql;
                cmd.Connection = conn;
                cmd.Transaction = tran;
                cmd.Parameters.AddWithValue("@csmYear", csmYear);
                cmd.Parameters.AddWithValue("@csmNo", csmNo);
                cmd.Parameters.AddWithValue("@cnPhase", cnPhase);
                cmd.ExecuteNonQuery();

                tran.Commit();
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
