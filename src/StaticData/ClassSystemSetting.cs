/*
 * Empty until Program.Start sets it; the staff-right and system-option loads open their
 * connections with it.
 */
namespace MELNOZO.StaticData
{
    /// <summary>
    /// 系统设置：数据库连接字符串
    /// </summary>
    public class ClassSystemSetting
    {
        public static string ConnectionString = "";
    }
}
