/*
 * Holds synchronization settings for the whole process as static members: fixed limits, retry and
 * batch sizes, the server address, the table names to upload and download, default sync start
 * times and the logged-in session identity. The Init overloads write the session and server
 * fields. SetUrl reads serverAddress at call time, so an Init that changes the server must run
 * before URLs are built. The table-name lists are filled on the first request and then shared by
 * every caller.
 */
namespace MELNOZO.DateSynchronization
{
   public class ClassDSParameters
    {
        public const int keyColumns = 2;//数据表主键列数
        /// <summary>
        /// N张表后释放网络资源
        /// </summary>
        public const int tableCountInterval = 3;
       /// <summary>
       /// 上传记录数
       /// </summary>
        public static int DSUploadRecordCountOneTime = 20;
        /// <summary>
        /// 网络遇到错误后连续重试N次
        /// </summary>
        public static int continueTryTimesWhenError = 3;
        /// <summary>
        /// This default stays in use until the five-argument or two-argument Init replaces it.
        /// </summary>
        public static string serverAddress = "203.0.113.10";//服务器地址

        /// <summary>
        /// Fills the shared list with 28 fixed names on the first call and returns the same
        /// instance every time. A caller that adds to or removes from the returned list changes
        /// what later callers get, and if the list is emptied, the next call appends the names
        /// again.
        /// </summary>
        public static System.Collections.Generic.List<string> GetUploadTableNameList()
        {
          if(uploadTableNameList.Count==0)
         {
             uploadTableNameList.Add("POS机");
             uploadTableNameList.Add("POS机交班表");
             uploadTableNameList.Add("尺码颜色码表");
             uploadTableNameList.Add("出库单");
             uploadTableNameList.Add("出库单详情");
             uploadTableNameList.Add("店铺");
             uploadTableNameList.Add("付款方式");
             uploadTableNameList.Add("付款详情");
             uploadTableNameList.Add("供货商");
             uploadTableNameList.Add("供货商还款单");
             uploadTableNameList.Add("客户");
             uploadTableNameList.Add("客户储值");
             uploadTableNameList.Add("客户等级");
             uploadTableNameList.Add("客户还款单");
             uploadTableNameList.Add("入库单");
             uploadTableNameList.Add("入库单详情");
             uploadTableNameList.Add("商品");
             uploadTableNameList.Add("商品串号表");
             uploadTableNameList.Add("商品单位");
             uploadTableNameList.Add("商品店铺价");
             uploadTableNameList.Add("商品分类");
             uploadTableNameList.Add("商品规格");
             uploadTableNameList.Add("商品配码表");
             uploadTableNameList.Add("提醒记事");
             uploadTableNameList.Add("系统参数");
             uploadTableNameList.Add("员工");
             uploadTableNameList.Add("员工POS权限");
             uploadTableNameList.Add("员工店铺权限");
         }
            return uploadTableNameList;
        }

        /// <summary>
        /// Works the same way as the upload list but holds 29 names: it has one extra
        /// system-parameter table, after 系统参数, that the upload list lacks.
        /// </summary>
        public static System.Collections.Generic.List<string> GetDownloadTableNameList()
        {
            if(downloadTableNameList.Count==0)
         {
                downloadTableNameList.Add("POS机");
                downloadTableNameList.Add("POS机交班表");
             downloadTableNameList.Add("尺码颜色码表");
             downloadTableNameList.Add("出库单");
             downloadTableNameList.Add("出库单详情");
             downloadTableNameList.Add("店铺");
             downloadTableNameList.Add("付款方式");
             downloadTableNameList.Add("付款详情");
             downloadTableNameList.Add("供货商");
             downloadTableNameList.Add("供货商还款单");
             downloadTableNameList.Add("客户");
             downloadTableNameList.Add("客户储值");
             downloadTableNameList.Add("客户等级");
             downloadTableNameList.Add("客户还款单");
             downloadTableNameList.Add("入库单");
             downloadTableNameList.Add("入库单详情");
             downloadTableNameList.Add("商品");
             downloadTableNameList.Add("商品串号表");
             downloadTableNameList.Add("商品单位");
             downloadTableNameList.Add("商品店铺价");
             downloadTableNameList.Add("商品分类");
             downloadTableNameList.Add("商品规格");
             downloadTableNameList.Add("商品配码表");
             downloadTableNameList.Add("提醒记事");
             downloadTableNameList.Add("系统参数");
                downloadTableNameList.Add("系统参数_浩莲");
             downloadTableNameList.Add("员工");
             downloadTableNameList.Add("员工POS权限");
             downloadTableNameList.Add("员工店铺权限");
         }
            return downloadTableNameList;
        }
        /// <summary>
        /// These are initialized when the type loads, before any static method runs, so the Get
        /// methods never see null even though the fields are declared after them.
        /// </summary>
        private static System.Collections.Generic.List<string> uploadTableNameList = new System.Collections.Generic.List<string>();
        private static System.Collections.Generic.List<string> downloadTableNameList = new System.Collections.Generic.List<string>();

        /// <summary>
        /// Both defaults are parsed once when the class is first used and hold the same instant.
        /// They are public fields, so code may replace them at runtime.
        /// </summary>
        public static System.DateTime defaultDSUploadTime = System.DateTime.Parse("2010-6-30 00:00:00");
        public static System.DateTime defaultDSDownloadTime = System.DateTime.Parse("2010-6-30 00:00:00");
       
           public static double acceptNetworkDelayMilliseconds = 500;
           /// <summary>
           /// Url is passed by ref so the common helper can rewrite the caller's string using
           /// serverAddress as it is at this moment. URLs built before a later Init keep the old
           /// address.
           /// </summary>
           public static void SetUrl(ref string Url)
           {
               MELNOZO.Common.ClassCommon.SetUrl(ref Url, serverAddress);
           }

           #region 公共变量
           /// <summary>
           /// These session fields start empty and stay empty until an Init overload sets them.
           /// Each overload writes only its own subset, so the fields it omits keep their earlier
           /// values.
           /// </summary>
           public static string userID = "";
           public static string loginedStaffIncode = "";//登录员工编码
            public static string loginedStaffName = "";//登录员工姓名
            public static string clientCode = "";//客户端编号
           public static string DBNullValueStr = "lxdMarkDBNullValue";

        /// <summary>
        /// 唯一名的分隔符
        /// </summary>
        public static string splitChar_DataIDListString="^";

        /// <summary>
        /// 表名与日期的分隔符
        /// </summary>
        public static string splitChar_TableNameAndDTAndCount="^";

        /// <summary>
        /// 表名与列名分隔符
        /// </summary>
        public static string splitChar_TableStringAndTableString="|";
        #endregion

           #region 初始化
           /// <summary>
           /// Sets all session fields and the server address at once; clientCode takes the machine
           /// ID parameter.
           /// </summary>
           public static void Init(string paraUserID,string paraLoginedStaffIncode,string paraLoginedStaffName,string paraLocalMachineID,string paraServerAddress)
           {
               userID = paraUserID;
               loginedStaffIncode = paraLoginedStaffIncode;
               loginedStaffName = paraLoginedStaffName;
               clientCode = paraLocalMachineID;
               serverAddress = paraServerAddress;
           }
            /// <summary>
            /// 初始化
            /// </summary>
            /// <param name="paraUserID"></param>
            public static void Init(string paraUserID)
            {
                // Changes only userID; the staff fields, clientCode and serverAddress keep their
                // previous values.
                userID = paraUserID;
            }
            /// <summary>
            /// 初始化POS机编号与服务器地址
            /// </summary>
            /// <param name="paraLocalMachineID"></param>
            /// <param name="paraServerAddress"></param>
            public static void Init(string paraLocalMachineID, string paraServerAddress)
            {
                // Replaces the default serverAddress, so SetUrl calls from here on use the new
                // address.
                clientCode = paraLocalMachineID;
                serverAddress = paraServerAddress;
            }
        #endregion
    }
}
