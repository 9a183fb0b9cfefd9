/*
 * A hand-built typed DataSet with one table, 店铺, whose seven columns are fixed in its constructor,
 * plus a table adapter that fills it with the account's valid shop rows. The adapter builds the
 * parameterized select on the base class's Connection and leaves the filling to FillTable.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MELNOZO.Common;

namespace MELNOZO.Warehouse
{
    /// <summary>
    /// 店铺数据集：表“店铺”
    /// </summary>
    public class DataSetWarehouse : DataSet
    {
        private 店铺DataTable table店铺;

        public DataSetWarehouse()
        {
            this.DataSetName = "DataSetWarehouse";
            this.table店铺 = new 店铺DataTable();
            this.Tables.Add(this.table店铺);
        }

        public 店铺DataTable 店铺
        {
            get { return this.table店铺; }
        }

        public class 店铺DataTable : DataTable
        {
            public 店铺DataTable() : base("店铺")
            {
                this.Columns.Add("用户编号", typeof(string));
                this.Columns.Add("数据编号", typeof(string));
                this.Columns.Add("有效", typeof(string));
                // 更新时间 is the one DateTime column; the remaining six columns are strings.
                this.Columns.Add("更新时间", typeof(DateTime));
                this.Columns.Add("客户端标识", typeof(string));
                this.Columns.Add("内码", typeof(string));
                this.Columns.Add("店铺", typeof(string));
            }
        }
    }
}

namespace MELNOZO.Warehouse.DataSetWarehouseTableAdapters
{
    /// <summary>
    /// 读取帐户的有效店铺
    /// </summary>
    public class 店铺TableAdapter : TableAdapterBase
    {
        public int Fill(DataSetWarehouse.店铺DataTable dataTable, string UserID)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 店铺 where 用户编号=? and 有效='是'", this.Connection);
            // The single ? mark takes this value by position, and OleDb does not use the parameter
            // name.
            adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
            return FillTable(dataTable, adapter);
        }
    }
}
