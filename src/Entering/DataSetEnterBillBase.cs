/*
 * Dataset with a single 入库单 table, one row per inbound bill, and an adapter that loads bills by
 * account, time range and operator pattern and writes edited rows back. Loading mirrors the
 * outbound bill adapter. The update command matches each row by the original 用户编号 and 数据编号, and it
 * also sets 有效, so marking a bill invalid is an ordinary update. Once updated, a bill marked
 * invalid drops out of the next fill, which reads only rows with 有效='是'.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MELNOZO.Common;

namespace MELNOZO.Entering
{
    /// <summary>
    /// 入库单数据集：表“入库单”（欠款由窗口按供货商还款单计算后填入）
    /// </summary>
    public class DataSetEnterBillBase : DataSet
    {
        private 入库单DataTable table入库单;

        public DataSetEnterBillBase()
        {
            this.DataSetName = "DataSetEnterBillBase";
            this.table入库单 = new 入库单DataTable();
            this.Tables.Add(this.table入库单);
        }

        public 入库单DataTable 入库单
        {
            get { return this.table入库单; }
        }

        public class 入库单DataTable : DataTable
        {
            public 入库单DataTable() : base("入库单")
            {
                this.Columns.Add("用户编号", typeof(string));
                this.Columns.Add("数据编号", typeof(string));
                this.Columns.Add("有效", typeof(string));
                this.Columns.Add("更新时间", typeof(DateTime));
                this.Columns.Add("客户端标识", typeof(string));
                this.Columns.Add("单据内码", typeof(string));
                this.Columns.Add("单据编号", typeof(string));
                this.Columns.Add("单据时间", typeof(DateTime));
                this.Columns.Add("店铺", typeof(string));
                this.Columns.Add("入库分类", typeof(string));
                // Holds the supplier value as text, in the same position that 客户 holds in the
                // outbound bill.
                this.Columns.Add("供货商", typeof(string));
                this.Columns.Add("商品总价", typeof(decimal));
                this.Columns.Add("初次付款金额", typeof(decimal));
                this.Columns.Add("欠款", typeof(decimal));
                this.Columns.Add("备注", typeof(string));
                this.Columns.Add("经手人", typeof(string));
                this.Columns.Add("操作员", typeof(string));
                this.Columns.Add("审核", typeof(string));
            }
        }
    }
}

namespace MELNOZO.Entering.DataSetEnterBillBaseTableAdapters
{
    /// <summary>
    /// 读取帐户在日期范围内、指定操作员（可用 % 通配）的有效入库单，并把修改过的行写回
    /// </summary>
    public class 入库单TableAdapter : TableAdapterBase
    {
        public int Fill(DataSetEnterBillBase.入库单DataTable dataTable, string UserID, DateTime DateFrom, DateTime DateTo, string Operator)
        {
            // Both time bounds are inclusive, and the operator parameter goes to LIKE, so "%"
            // selects every operator.
            OleDbDataAdapter adapter = new OleDbDataAdapter("select * from 入库单 where 用户编号=? and 单据时间>=? and 单据时间<=? and 操作员 like ? and 有效='是'", this.Connection);
            adapter.SelectCommand.Parameters.AddWithValue("@UserID", UserID);
            adapter.SelectCommand.Parameters.AddWithValue("@DateFrom", DateFrom);
            adapter.SelectCommand.Parameters.AddWithValue("@DateTo", DateTo);
            adapter.SelectCommand.Parameters.AddWithValue("@Operator", Operator);
            return FillTable(dataTable, adapter);
        }

        public int Update(DataSetEnterBillBase dataSet)
        {
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            // The SET order differs from the table's column order. The parameter list below
            // follows this SQL, not the table.
            adapter.UpdateCommand = new OleDbCommand("update 入库单 set 单据编号=?,单据时间=?,店铺=?,入库分类=?,供货商=?,商品总价=?,初次付款金额=?,欠款=?,"
                + "备注=?,经手人=?,操作员=?,有效=?,更新时间=?,客户端标识=? where 用户编号=? and 数据编号=?", this.Connection);
            // Every value is bound as VarWChar, including the decimal and DateTime columns. Keep
            // this list in the same order as the "?" in the SET clause.
            foreach (string column in new string[] { "单据编号", "单据时间", "店铺", "入库分类", "供货商", "商品总价", "初次付款金额", "欠款", "备注", "经手人", "操作员", "有效", "更新时间", "客户端标识" })
            {
                adapter.UpdateCommand.Parameters.Add("@" + column, OleDbType.VarWChar, 0, column);
            }
            // These two original-key parameters must stay last, after the SET values, to line up
            // with the WHERE clause.
            adapter.UpdateCommand.Parameters.Add("@Original_用户编号", OleDbType.VarWChar, 0, "用户编号").SourceVersion = DataRowVersion.Original;
            adapter.UpdateCommand.Parameters.Add("@Original_数据编号", OleDbType.VarWChar, 0, "数据编号").SourceVersion = DataRowVersion.Original;
            // Only an update command exists, so the table passed in must hold no added or deleted
            // rows. Returns the number of rows updated.
            return adapter.Update(dataSet.入库单);
        }
    }
}
