/*
 * Process-wide static state for the signed-in session and the account's system parameters.
 * Program.Start sets the IDs from the setting file, loads the staff right and shop-right set, then
 * calls SystemOption.Load, which opens ClassSystemSetting.ConnectionString and so must come after
 * that is set.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace MELNOZO.StaticData
{
    /// <summary>
    /// 本机的登录信息与授权状态
    /// </summary>
    public class ClassLocalSetting
    {
        public static string UserID = "";//用户编号（帐户）
        public static string LocalMachineID = "";//客户端标识
        public static string LoginnedStaffID = "";//登录员工内码
        public static string LoginnedStaffSystemRight = "";//登录员工的系统权限
        /// <summary>
        /// Starts with no tables, so ClassWarehouseRight.Authentication denies every right until
        /// the real rows are loaded.
        /// </summary>
        public static DataSet LoginnedStaffWarehouseRightDS = new DataSet();//登录员工的店铺权限

        public static bool Authorize_NetworkLoginned = false;//网络帐户已验证
        public static bool Authorize_PastDue = false;//帐户已过期
        public static bool Authorize_ForceLogout = false;//被强制登出
        public static bool USBKeyFound = false;//找到USB加密狗

        public static ClassSystemOption SystemOption = new ClassSystemOption();
    }

    /// <summary>
    /// 帐户的系统参数（表“系统参数”）
    /// </summary>
    public class ClassSystemOption
    {
        public string DefaultWarehouse = "";//默认店铺内码
        public string MerchandiseURLRoot = "";//商品图片地址的根

        /// <summary>
        /// Read on each access, so Load uses whatever account ID is current when it runs.
        /// </summary>
        public string UserID
        {
            get { return ClassLocalSetting.UserID; }
        }

        public void Load()
        {
            // Cleared first, so a reload drops a value whose row was removed or marked invalid.
            DefaultWarehouse = "";
            MerchandiseURLRoot = "";
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("select 参数名称,参数值 from 系统参数 where 用户编号=? and 有效='是'", conn);
                cmd.Parameters.AddWithValue("@UserID", UserID);
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Names match exactly; other parameters are ignored, and a name found twice
                    // keeps the last row's value.
                    if (reader.GetString(0) == "DefaultWarehouse")
                    {
                        DefaultWarehouse = reader.GetString(1);
                    }
                    else if (reader.GetString(0) == "MerchandiseURLRoot")
                    {
                        MerchandiseURLRoot = reader.GetString(1);
                    }
                }
                reader.Close();
            }
            finally
            {
                conn.Close();
            }
        }
    }
}
