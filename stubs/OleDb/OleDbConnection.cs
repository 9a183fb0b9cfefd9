// 替代品（stub）：Microsoft Jet OLE DB 提供程序的替代。
// Mono 未实现 System.Data.OleDb，这里也没有 Jet 引擎；这些类只提供程序调用到的成员，
// 以 Jet 的规则（按位置绑定参数、#日期#、字符串的 + 连接）把语句交给 Mono.Data.Sqlite 执行，
// 连接字符串中的 Data Source 指向 SQLite 数据库文件。
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        private string connectionString = "";
        internal SqliteConnection Inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        public ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        /// <summary>
        /// Only the Data Source keyword is read, and a missing Provider is not rejected, unlike
        /// OleDb, which throws when none is given.
        /// </summary>
        public void Open()
        {
            string file = null;
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    file = part.Substring(eq + 1).Trim();
                }
            }
            if (string.IsNullOrEmpty(file) || !IO.File.Exists(file))
            {
                throw new OleDbException("找不到数据库文件“" + file + "”。", null);
            }
            try
            {
                Inner = new SqliteConnection("Data Source=" + file + ";Version=3");
                Inner.Open();
                using (SqliteCommand pragma = new SqliteCommand("PRAGMA busy_timeout=10000", Inner))
                {
                    pragma.ExecuteNonQuery();
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public void Close()
        {
            if (Inner != null)
            {
                Inner.Close();
                Inner = null;
            }
        }

        public OleDbCommand CreateCommand()
        {
            return new OleDbCommand("", this);
        }

        public OleDbTransaction BeginTransaction()
        {
            // On a closed connection Inner is null, so this throws NullReferenceException, unlike
            // OleDb, which throws InvalidOperationException.
            return new OleDbTransaction(Inner.BeginTransaction());
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>
    /// 连接上的事务：未提交的改动在连接关闭时撤销
    /// </summary>
    public sealed class OleDbTransaction
    {
        internal SqliteTransaction Inner;

        internal OleDbTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }
    }

    public class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
