/*
 * Returns the cash sort entries available to a user as a DataTable. With SuperLimitFlag "1" it
 * copies the whole master table; otherwise it queries the user's assigned entries and adds each
 * entry's name. If the master table is empty, the result is null.
 */
using System.Data;
using System.Data.SqlClient;

using MyDBTools;

namespace BIZ.Cash.DAT
{
    /// <summary>
    /// 入出金現金研伝区分ロジック　クラス
    /// </summary>
    public class cashSortFun
    {
        public cashSortFun()
        {
        }


        /// <summary>
        /// ユーザーの現金研伝区分を返す
        /// </summary>
        /// <param name="cskKind"></param>
        /// <param name="cskUser"></param>
        /// <returns></returns>
        public static DataTable GetSortForUser(string cskKind, string cskUser,
                                               string SuperLimitFlag)
        {
            // Fetched first in both branches; when it has no rows, null is returned whatever the
            // flag is.
            DataTable basicDT = DB.Cash.DAT.cashSort.SelectCashSortDT();
            DataTable selectDT = null;

            if (basicDT.Rows.Count > 0)
            {
                if (SuperLimitFlag == "1")        //全入力エリア
                {
                    // Copy gives the caller a separate table with both schema and rows.
                    selectDT = basicDT.Copy();
                }
                else
                {
                    // Here basicDT only decides whether to query at all; its rows are not used.
                    selectDT = SelectCashKindUser(cskKind, cskUser);
                }
            }

            return selectDT;

        }


        /// <summary>
        ///  ユーザーの現金研伝区分を返す
        /// </summary>
        /// <param name="cskKind"></param>
        /// <param name="cskUser"></param>
        /// <returns></returns>
        private static DataTable SelectCashKindUser(string cskKind,string cskUser )
        {
            // The correlated subquery fills csName from cashSort by code; a code with no match
            // there gives a NULL csName.
            string sql = 
@"SELECT K.* 
      ,(SELECT csName FROM cashSort S WHERE S.csCode=K.csCode) AS csName 
FROM cashKindUser K 
WHERE cskKind=@cskKind AND cskUser=@cskUser 
";

            SqlCommand cmd = new SqlCommand();

            cmd.CommandText = sql;
            // Values are bound as parameters rather than put into the SQL text.
            cmd.Parameters.AddWithValue("@cskKind", cskKind);
            cmd.Parameters.AddWithValue("@cskUser", cskUser);

            // The command has no connection set here; it is passed by ref to GetDBTable, which
            // runs it and returns the table.
            DataTable selectDT = MyDBTools.DBSQLTool.GetDBTable(ref cmd);

            return selectDT; 
        }

    }
}
