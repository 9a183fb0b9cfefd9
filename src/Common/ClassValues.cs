/*
 * Plain value holders that the selection forms hand back to the caller, each pairing an identifier
 * with a display name, or, for bills, two codes. Every constructor sets both fields to empty
 * strings, so a newly created holder never yields null. The fields are public and may be set
 * directly.
 */
namespace MELNOZO.Common
{
    /// <summary>
    /// 选择窗体返回的供货商
    /// </summary>
    public class ClassVendor
    {
        public string ID;
        public string Name;
        public ClassVendor()
        {
            ID = "";
            Name = "";
        }
    }

    /// <summary>
    /// 选择窗体返回的员工
    /// </summary>
    public class ClassStaff
    {
        public string ID;
        public string Name;
        public ClassStaff()
        {
            ID = "";
            Name = "";
        }
    }

    /// <summary>
    /// 选择窗体返回的商品
    /// </summary>
    public class ClassMerchandise
    {
        public string ID;
        public string Name;
        public ClassMerchandise()
        {
            ID = "";
            Name = "";
        }
    }

    /// <summary>
    /// 选择窗体返回的客户
    /// </summary>
    public class ClassCustomer
    {
        public string ID;
        public string Name;
        public ClassCustomer()
        {
            ID = "";
            Name = "";
        }
    }

    /// <summary>
    /// 选择窗体返回的单据
    /// </summary>
    public class ClassBill
    {
        public string BillIncode;
        public string BillID;
        public ClassBill()
        {
            BillIncode = "";
            BillID = "";
        }
    }
}
