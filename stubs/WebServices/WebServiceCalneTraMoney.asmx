<%@ WebService Language="C#" Class="WebServiceCalneTraMoney" %>
// 替代品（stand-in）：计费服务 WebServiceCalneTraMoney 的替代，原服务无法获得。它只回答“未付费”：
// 余额为 0，服务列表与资金明细账为空表，拒绝购买服务和用充值卡延长有效期（理由写在提示与错误信息中），
// 没有有效期，没有会员卡。服务商参数取自 web.config 的 appSettings（“参数:”开头的键）。它不延长有效期，也不让任何授权检查通过。
using System;
using System.Configuration;
using System.Data;
using System.Web.Services;

[WebService(Namespace = "http://tempuri.org/")]
public class WebServiceCalneTraMoney : WebService
{
    private const string refusal = "本机替代计费服务不收款，帐户未付费：不能购买服务，也不能用充值卡延长有效期。";

    [WebMethod]
    public bool getTotalAccountBanlance(string userID, ref decimal Banlance, ref string ErrorMessage)
    {
        Banlance = 0;
        return true;
    }

    [WebMethod]
    public bool getAccountBanlance(string userID, string AccountName, ref decimal Banlance, ref string ErrorMessage)
    {
        Banlance = 0;
        return true;
    }

    [WebMethod]
    public DataSet getCalneTraServiceList(string userID, ref string ErrorMessage)
    {
        DataTable table = new DataTable("服务列表");
        table.Columns.Add("服务编号");
        table.Columns.Add("服务名称");
        table.Columns.Add("价格", typeof(decimal));
        table.Columns.Add("说明");
        return Result(table);
    }

    [WebMethod]
    public DataSet getAccountMoneyBook(string userID, string AccountName, DateTime StartDate, DateTime EndDate, ref string ErrorMessage)
    {
        DataTable table = new DataTable("资金明细账");
        table.Columns.Add("日期", typeof(DateTime));
        table.Columns.Add("摘要");
        table.Columns.Add("收入", typeof(decimal));
        table.Columns.Add("支出", typeof(decimal));
        table.Columns.Add("余额", typeof(decimal));
        return Result(table);
    }

    [WebMethod]
    public bool ProcessPayoutMoney(string userID, string StaffName, string ServiceID, decimal FKMoney, ref string showMessage, ref string ErrorMessage)
    {
        showMessage = refusal;
        ErrorMessage += refusal;
        return false;
    }

    [WebMethod]
    public bool ProcessExtendDeadlineWithCard(string userID, string CardID, string CardPass, ref string showMessage, ref string ErrorMessage)
    {
        showMessage = refusal;
        ErrorMessage += refusal;
        return false;
    }

    //没有有效期
    [WebMethod]
    public bool checkDeadlineInfo(string userID, ref string deadlineString, ref string ErrorMessage)
    {
        deadlineString = "";
        return true;
    }

    //没有会员卡
    [WebMethod]
    public bool checkMemberCardInfo(string userID, ref string memberCardInfoString, ref string ErrorMessage)
    {
        memberCardInfoString = "";
        return true;
    }

    [WebMethod]
    public bool checkParameterInfo(string userID, string paraName, ref string parameterInfoString, ref string ErrorMessage)
    {
        parameterInfoString = ConfigurationManager.AppSettings["参数:" + paraName];
        if (parameterInfoString == null)
        {
            parameterInfoString = "";
            ErrorMessage += "没有名为“" + paraName + "”的参数。";
            return false;
        }
        return true;
    }

    private static DataSet Result(DataTable table)
    {
        DataSet ds = new DataSet();
        ds.Tables.Add(table);
        return ds;
    }
}
