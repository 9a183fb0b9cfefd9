/*
 * Answers whether a staff member holds a right at one shop by scanning the first table of a rights
 * DataSet, such as the one Program.Start stores.
 */
using System.Data;

namespace MELNOZO.StaticData
{
    /// <summary>
    /// 店铺权限验证
    /// </summary>
    public class ClassWarehouseRight
    {
        /// <summary>
        /// 员工在指定店铺是否拥有某项权限（权限数据集为表“员工店铺权限”的行）
        /// </summary>
        public static bool Authentication(string staffID, DataSet rightDS, string warehouseInnerID, string rightCode)
        {
            if (rightDS == null || rightDS.Tables.Count == 0)
            {
                return false;
            }
            foreach (DataRow row in rightDS.Tables[0].Rows)
            {
                // rightCode may appear anywhere inside 权限, so code B matches ABC and an empty code
                // matches every row. The first matching row decides.
                if (row["员工"].ToString() == staffID && row["店铺"].ToString() == warehouseInnerID
                    && row["有效"].ToString() == "是" && row["权限"].ToString().IndexOf(rightCode) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
