/*
 * Dataset holding one untyped table, 入库单详情, for the item lines of a new inbound bill. No typed
 * property exposes the table, so callers reach it through Tables by name or index. Each line
 * stores a unit price, a quantity and an amount as decimals, plus text flags 修改 and 删除. No code
 * here computes the amount or sets those flags.
 */
using System;
using System.Data;

namespace MELNOZO.Entering
{
    /// <summary>
    /// 入库单详情数据集：新单据的明细行（商品名称列由窗口添加）
    /// </summary>
    public class DataSetEnterBillDetail : DataSet
    {
        public DataSetEnterBillDetail()
        {
            this.DataSetName = "DataSetEnterBillDetail";
            DataTable table = new DataTable("入库单详情");
            table.Columns.Add("用户编号", typeof(string));
            table.Columns.Add("数据编号", typeof(string));
            table.Columns.Add("商品", typeof(string));
            table.Columns.Add("单价", typeof(decimal));
            table.Columns.Add("数量", typeof(decimal));
            table.Columns.Add("金额", typeof(decimal));
            table.Columns.Add("有效", typeof(string));
            table.Columns.Add("更新时间", typeof(DateTime));
            table.Columns.Add("图片", typeof(string));
            table.Columns.Add("修改", typeof(string));
            table.Columns.Add("删除", typeof(string));
            this.Tables.Add(table);
        }
    }
}
