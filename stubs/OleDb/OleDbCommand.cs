// 替代品（stub）：Jet OLE DB 的命令与参数，见 OleDbConnection.cs 的说明。
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Char,
        VarChar,
        VarWChar,
        Date,
        Decimal,
        Integer,
        Double
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public string ParameterName { get; set; }
        /// <summary>
        /// The type set here is never read when the statement runs, unlike OleDb, which uses it to
        /// convert Value.
        /// </summary>
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
    }

    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string name, OleDbType type)
        {
            OleDbParameter parameter = new OleDbParameter(name, null);
            parameter.OleDbType = type;
            Add(parameter);
            return parameter;
        }

        public OleDbParameter Add(string name, OleDbType type, int size, string sourceColumn)
        {
            OleDbParameter parameter = Add(name, type);
            parameter.SourceColumn = sourceColumn;
            return parameter;
        }

        public OleDbParameter AddWithValue(string name, object value)
        {
            OleDbParameter parameter = new OleDbParameter(name, value);
            Add(parameter);
            return parameter;
        }

        public OleDbParameter this[string name]
        {
            get { return Find(p => p.ParameterName == name); }
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand()
        {
            CommandText = "";
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = Prepare())
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex.Message, ex);
                }
            }
        }

        public object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            SqliteCommand command = Prepare();
            try
            {
                return new OleDbDataReader(command.ExecuteReader());
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            finally
            {
                //读取器打开时，命令在读取器关闭时才释放；语句不留给终结线程（连接关闭后在那里释放会使进程崩溃）
                command.Dispose();
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// 把 Jet 语句改写为 SQLite 语句：参数按出现的先后位置绑定（同名参数为同一个），
        /// #日期# 改为日期文本，字符串常量旁的 + 改为 ||。
        /// </summary>
        private SqliteCommand Prepare()
        {
            if (Connection == null || Connection.Inner == null)
            {
                throw new InvalidOperationException("连接尚未打开。");
            }
            StringBuilder sql = new StringBuilder();
            List<string> names = new List<string>();
            string text = CommandText;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'')
                {
                    int end = i + 1;
                    while (end < text.Length && (text[end] != '\'' || (end + 1 < text.Length && text[end + 1] == '\'')))
                    {
                        end += (text[end] == '\'') ? 2 : 1;
                    }
                    end = Math.Min(end, text.Length - 1);
                    sql.Append(text, i, end - i + 1);
                    i = end;
                }
                else if (c == '#')
                {
                    int end = text.IndexOf('#', i + 1);
                    if (end < 0)
                    {
                        throw new OleDbException("日期常量缺少结尾的 #。", null);
                    }
                    sql.Append('\'').Append(ToDbText(ParseDate(text.Substring(i + 1, end - i - 1)))).Append('\'');
                    i = end;
                }
                else if (c == '?')
                {
                    names.Add(null);
                    sql.Append("@p").Append(names.Count - 1);
                }
                else if (c == '@')
                {
                    int end = i + 1;
                    while (end < text.Length && (char.IsLetterOrDigit(text[end]) || text[end] == '_'))
                    {
                        end++;
                    }
                    string name = text.Substring(i, end - i);
                    int index = names.IndexOf(name);
                    if (index < 0)
                    {
                        names.Add(name);
                        index = names.Count - 1;
                    }
                    sql.Append("@p").Append(index);
                    i = end - 1;
                }
                else if (c == '+' && (sql.ToString().TrimEnd().EndsWith("'") || text.Substring(i + 1).TrimStart().StartsWith("'")))
                {
                    sql.Append("||");
                }
                else
                {
                    sql.Append(c);
                }
            }

            SqliteCommand command = new SqliteCommand(sql.ToString(), Connection.Inner);
            if (Transaction != null)
            {
                command.Transaction = Transaction.Inner;
            }
            for (int i = 0; i < names.Count; i++)
            {
                if (i >= Parameters.Count)
                {
                    throw new OleDbException("至少一个参数没有被指定值。", null);
                }
                command.Parameters.AddWithValue("@p" + i, ToDbValue(Parameters[i].Value));
            }
            return command;
        }

        private static DateTime ParseDate(string text)
        {
            DateTime value;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value)
                || DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                return value;
            }
            throw new OleDbException("日期格式无效：#" + text + "#", null);
        }

        internal static string ToDbText(DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        internal static object ToDbValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            // A DateTime is stored as text to the second, so fractions of a second are dropped;
            // Jet stores dates as numbers.
            if (value is DateTime)
            {
                return ToDbText((DateTime)value);
            }
            // A decimal goes to SQLite as a double, unlike OleDb, which passes it as a decimal, so
            // values with more than about 15 significant digits can lose precision.
            if (value is decimal)
            {
                return (double)(decimal)value;
            }
            return value;
        }
    }
}
