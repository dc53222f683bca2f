using System.Data;
using System.Data.SqlClient;

using MyDBTools;

namespace DB.Cash.DAT
{
    /// <summary>
    /// 現金研伝区分DAT
    /// </summary>
    public class cashSort
    {
        /// <summary>
        /// 現金研伝区分を全件返す
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectCashSortDT()
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = @"SELECT * FROM cashSort ORDER BY csCode";

            return DBSQLTool.GetDBTable(ref cmd);
        }
    }
}
