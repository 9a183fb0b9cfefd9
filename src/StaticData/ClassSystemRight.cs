/*
 * Holds the six-digit permission codes for every module and action, and a check that tells whether
 * a user's stored permission list grants a given code. Callers pass the user's list string and one
 * of these constants to Authentication. The check has no state: an administrator marker grants
 * everything, and any other list is searched for the code as a substring.
 */
using System;

namespace MELNOZO.StaticData
{
    /// <summary>
    /// Has only constants and one static method, so nothing here needs an instance.
    /// </summary>
    class ClassSystemRight
    {
        /// <summary>
        /// The first three digits name a module and the last three are 000 for the module itself or
        /// a nonzero action within it, so 002003 is an action in the 002 module.
        /// </summary>
        public const string SYSTEM_LOGIN = "001000";
        public const string SYSTEM_ENTERING = "001001";
        public const string SYSTEM_DELIVERING = "001002";
        public const string SYSTEM_DAILYREPORT = "001003";
        public const string SYSTEM_MANAGEMENT = "001004";
        public const string SYSTEM_STAFF = "002000";
        public const string SYSTEM_STAFF_LIST = "002001";
        public const string SYSTEM_STAFF_ADD = "002002";
        public const string SYSTEM_STAFF_EDIT = "002003";
        public const string SYSTEM_STAFF_DELETE = "002004";
        public const string SYSTEM_STAFF_EDITRIGHT = "002005";
        public const string SYSTEM_WAREHOUSE = "003000";
        public const string SYSTEM_WAREHOUSE_LIST = "003001";
        public const string SYSTEM_WAREHOUSE_ADD = "003002";
        public const string SYSTEM_WAREHOUSE_EDIT = "003003";
        public const string SYSTEM_WAREHOUSE_DELETE = "003004";
        public const string SYSTEM_MERCHANDISE = "004000";
        public const string SYSTEM_MERCHANDISE_LIST = "004001";
        public const string SYSTEM_MERCHANDISE_ADD = "004002";
        public const string SYSTEM_MERCHANDISE_EDIT = "004003";
        public const string SYSTEM_MERCHANDISE_DELETE = "004004";
        public const string SYSTEM_MERCHANDISE_VIEWCOST = "004005";
        public const string SYSTEM_MERCHANDISE_EDITCATEGORY = "004006";
        public const string SYSTEM_CUSTOMER = "005000";
        public const string SYSTEM_CUSTOMER_LIST = "005001";
        public const string SYSTEM_CUSTOMER_ADD = "005002";
        public const string SYSTEM_CUSTOMER_EDIT = "005003";
        public const string SYSTEM_CUSTOMER_DELETE = "005004";
        public const string SYSTEM_CUSTOMER_VIEWHISTORY = "005005";
        public const string SYSTEM_CUSTOMER_SMS = "005006";
        /// <summary>
        /// The receivable group uses module 011 although it sits between the 005 and 006 groups;
        /// only the string value matters to the check, not the order of declaration.
        /// </summary>
        public const string SYSTEM_RECEIVABLEMONEY = "011000";
        public const string SYSTEM_RECEIVABLEMONEY_LIST = "011001";
        public const string SYSTEM_RECEIVABLEMONEY_ADD = "011002";
        public const string SYSTEM_RECEIVABLEMONEY_EDIT = "011003";
        public const string SYSTEM_RECEIVABLEMONEY_DELETE = "011004";
        public const string SYSTEM_VENDOR = "006000";
        public const string SYSTEM_VENDOR_LIST = "006001";
        public const string SYSTEM_VENDOR_ADD = "006002";
        public const string SYSTEM_VENDOR_EDIT = "006003";
        public const string SYSTEM_VENDOR_DELETE = "006004";
        public const string SYSTEM_VENDOR_VIEWHISTORY = "006005";
        public const string SYSTEM_VENDOR_SMS = "006006";
        public const string SYSTEM_PAYABLEMONEY = "012000";
        public const string SYSTEM_PAYABLEMONEY_LIST = "012001";
        public const string SYSTEM_PAYABLEMONEY_ADD = "012002";
        public const string SYSTEM_PAYABLEMONEY_EDIT = "012003";
        public const string SYSTEM_PAYABLEMONEY_DELETE = "012004";
        public const string SYSTEM_BILL = "007000";
        public const string SYSTEM_BILL_EDITBILLDATE = "007001";
        public const string SYSTEM_BILL_VIEWOTHERBILL = "007002";
        public const string SYSTEM_BILL_EDITOTHERBILL = "007003";
        public const string SYSTEM_BILL_DELETEOTHERBILL = "007004";
        /// <summary>
        /// Report codes use the middle digit for the report and the last digit for its sub-rights,
        /// so 008010 is a report and 008011 and 008012 are rights under that same report.
        /// </summary>
        public const string SYSTEM_REPORT = "008000";
        public const string SYSTEM_REPORT_ENTERINGSUMMARY = "008010";
        public const string SYSTEM_REPORT_ENTERINGSUMMARY_VIEWPRICE = "008011";
        public const string SYSTEM_REPORT_ENTERINGSUMMARY_VIEWALLWAREHOUSE = "008012";
        public const string SYSTEM_REPORT_DELIVERINGSUMMARY = "008020";
        public const string SYSTEM_REPORT_DELIVERINGSUMMARY_VIEWCOST = "008021";
        public const string SYSTEM_REPORT_DELIVERINGSUMMARY_VIEWALLWAREHOUSE = "008022";
        public const string SYSTEM_REPORT_MERCHANDISEBALANCE = "008030";
        public const string SYSTEM_REPORT_MERCHANDISEBALANCE_VIEWCOST = "008031";
        public const string SYSTEM_REPORT_MERCHANDISEBALANCE_VIEWALLWAREHOUSE = "008032";
        /// <summary>
        /// This code is 008080 even though it is declared before 008040; every code must stay
        /// distinct, because an overlapping value would grant both rights at once.
        /// </summary>
        public const string SYSTEM_REPORT_ARREARAGESUMMARY = "008080";
        public const string SYSTEM_REPORT_BUSINESSSUMMARY = "008040";
        public const string SYSTEM_REPORT_BUSINESSSUMMARY_VIEWALLWAREHOUSE = "008041";
        public const string SYSTEM_REPORT_WASTEBOOK = "008050";
        public const string SYSTEM_REPORT_WASTEBOOK_VIEWCOST = "008051";
        public const string SYSTEM_REPORT_WASTEBOOK_VIEWALLWAREHOUSE = "008052";
        public const string SYSTEM_REPORT_MARGIN = "008060";
        public const string SYSTEM_REPORT_MARGIN_VIEWALLWAREHOUSE = "008061";
        public const string SYSTEM_REPORT_STAFFACHIEVEMENT = "008070";
        public const string SYSTEM_DATAMAINTAIN = "009000";
        public const string SYSTEM_DATAMAINTAIN_BACKUP = "009001";
        public const string SYSTEM_DATAMAINTAIN_RESTORE = "009002";
        /// <summary>
        /// The system option module defines no action codes under it.
        /// </summary>
        public const string SYSTEM_SYSTEMOPTION = "010000";

        /// <summary>
        /// 权限验证
        /// </summary>
        /// <param name="systemRightString">用户的权限清单</param>
        /// <param name="systemRight">查询到的权限</param>
        public static bool Authentication(string systemRightString, string systemRight)
        {
            bool temp = false;
            // The list must equal this exact marker string, compared with ordinal case-sensitive
            // equality, for every right to be granted without looking at systemRight.
            if (systemRightString == "管理员")
            {
                temp = true;
            }
            else
            {
                // Any occurrence of the code anywhere in the list counts. For example, list
                // "001001,002003" with code "002003" gives IndexOf 7, so the result is true. A
                // null list throws here, a null code throws ArgumentNullException, and an empty
                // code returns 0, so the result is true.
                temp = (systemRightString.IndexOf(systemRight) >= 0);
            }
            return temp;
        }
    }
}
