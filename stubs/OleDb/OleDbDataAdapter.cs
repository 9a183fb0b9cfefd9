// 替代品（stub）：Jet OLE DB 的数据读取器与数据适配器，见 OleDbConnection.cs 的说明。
// 金额（DECIMAL 列与 sum() 等表达式）以 decimal 返回，日期列以 DateTime 返回。
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public int FieldCount
        {
            get { return inner.FieldCount; }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public object this[string name]
        {
            get { return GetValue(inner.GetOrdinal(name)); }
        }

        public bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public string GetName(int i)
        {
            return inner.GetName(i);
        }

        /// <summary>
        /// 列的类型：表达式列（无声明类型）的数值为 decimal，其余为字符串，不随第一行的值而变
        /// </summary>
        public Type GetFieldType(int i)
        {
            Type type = inner.GetFieldType(i);
            if (inner.GetDataTypeName(i) == "")
            {
                return (type == typeof(long) || type == typeof(double)) ? typeof(decimal) : typeof(string);
            }
            return type == typeof(double) ? typeof(decimal) : type;
        }

        public object GetValue(int i)
        {
            object value = inner.GetValue(i);
            return value is double ? (object)Convert.ToDecimal((double)value) : value;
        }

        public bool IsDBNull(int i)
        {
            return inner.IsDBNull(i);
        }

        public string GetString(int i)
        {
            // In this stub any value goes through Convert.ToString, so a number gives its text and
            // DBNull gives an empty string; the real OleDbDataReader.GetString throws
            // InvalidCastException for both.
            return Convert.ToString(GetValue(i));
        }

        public decimal GetDecimal(int i)
        {
            // This stub likewise converts the value instead of requiring a decimal, whereas the
            // real reader throws InvalidCastException.
            return Convert.ToDecimal(GetValue(i));
        }

        public double GetDouble(int i)
        {
            return Convert.ToDouble(GetValue(i));
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class OleDbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, connection);
        }

        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public OleDbCommand DeleteCommand { get; set; }

        /// <summary>
        /// 与 DbDataAdapter 相同：结果放入名为“Table”的表，没有时新建
        /// </summary>
        public int Fill(DataSet dataSet)
        {
            DataTable table = dataSet.Tables["Table"];
            if (table == null)
            {
                table = dataSet.Tables.Add("Table");
            }
            return Fill(table);
        }

        public int Fill(DataTable table)
        {
            bool opened = SelectCommand.Connection.State != ConnectionState.Open;
            if (opened)
            {
                SelectCommand.Connection.Open();
            }
            int count = 0;
            try
            {
                using (OleDbDataReader reader = SelectCommand.ExecuteReader())
                {
                    int[] columns = new int[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        if (!table.Columns.Contains(name))
                        {
                            table.Columns.Add(name, reader.GetFieldType(i));
                        }
                        columns[i] = table.Columns.IndexOf(name);
                    }
                    table.BeginLoadData();
                    while (reader.Read())
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < columns.Length; i++)
                        {
                            row[columns[i]] = reader.GetValue(i);
                        }
                        table.Rows.Add(row);
                        count++;
                    }
                    table.EndLoadData();
                    table.AcceptChanges();
                }
            }
            finally
            {
                if (opened)
                {
                    SelectCommand.Connection.Close();
                }
            }
            return count;
        }

        /// <summary>
        /// 把表中新增、修改、删除的行用对应的命令写回数据库，参数取 SourceColumn 列的值
        /// </summary>
        public int Update(DataTable table)
        {
            int count = 0;
            foreach (DataRow row in table.Select("", "", DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted))
            {
                // In this stub a missing command ends in a NullReferenceException, where
                // DbDataAdapter.Update throws InvalidOperationException.
                OleDbCommand command = row.RowState == DataRowState.Added ? InsertCommand
                    : row.RowState == DataRowState.Modified ? UpdateCommand : DeleteCommand;
                foreach (OleDbParameter parameter in command.Parameters)
                {
                    DataRowVersion version = row.RowState == DataRowState.Deleted ? DataRowVersion.Original : parameter.SourceVersion;
                    parameter.Value = row[parameter.SourceColumn, version];
                }
                bool opened = command.Connection.State != ConnectionState.Open;
                if (opened)
                {
                    command.Connection.Open();
                }
                try
                {
                    // In this stub, zero affected rows are only added to the count;
                    // DbDataAdapter.Update throws DBConcurrencyException when an update or delete
                    // affects no row.
                    count += command.ExecuteNonQuery();
                }
                finally
                {
                    if (opened)
                    {
                        command.Connection.Close();
                    }
                }
            }
            table.AcceptChanges();
            return count;
        }
    }
}
