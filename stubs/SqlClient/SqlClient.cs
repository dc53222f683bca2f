// SQL Server の代わり（スタブ）: SQL Server はこのマシンで使えないため、System.Data.SqlClient の
// 呼ばれるメンバーだけを持ち、SQL を Microsoft.Data.Sqlite で SQLite に渡す。
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// DB接続
    /// </summary>
    public class SqlConnection
    {
        internal readonly SqliteConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(Inner.BeginTransaction());
        }
    }

    /// <summary>
    /// トランザクション
    /// </summary>
    public class SqlTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal SqlTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }
    }

    /// <summary>
    /// SQLコマンド
    /// </summary>
    public class SqlCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();

        public string CommandText
        {
            get { return inner.CommandText; }
            set { inner.CommandText = value; }
        }

        public SqliteParameterCollection Parameters
        {
            get { return inner.Parameters; }
        }

        public SqlConnection Connection
        {
            set { inner.Connection = value.Inner; }
        }

        public SqlTransaction Transaction
        {
            set { inner.Transaction = value.Inner; }
        }

        public int ExecuteNonQuery()
        {
            return inner.ExecuteNonQuery();
        }

        public DbDataReader ExecuteReader()
        {
            return inner.ExecuteReader();
        }
    }
}
