/*
 * Wraps a money web service so that each public method makes one remote call and reports the
 * outcome as a bool. Every method follows the same order: it builds a new proxy, replaces the
 * proxy's default URL with one derived from ServerAddress through ClassData.SetUrl, attaches the
 * process's default credentials, and calls the remote method with the encoded user ID set in the
 * constructor. Failure text is appended to the caller's ErrorMessage, never assigned, so callers
 * should pass an empty string. Each method adds one error code when the service refuses the call
 * and another when an exception is caught.
 */
using System;
using System.Data;
using System.Web.Services.Protocols;
using System.Net;
using MELNOZO.WebServiceMoney;
using MELNOZO.Message;
using MELNOZO.Common;

namespace MELNOZO.CalneTraMoney
{
    public class ClassCalneTraCapital
    {
        /// <summary>
        /// Read afresh by every method when it builds its proxy, so a change made through
        /// SetServerAddress takes effect on the next call.
        /// </summary>
        private string ServerAddress = "";
        private string UserID = "";
        /// <summary>
        /// Derived once in the constructor and sent in place of the raw UserID on every remote
        /// call; no setter recomputes it.
        /// </summary>
        private string EncodeUserID = "";
        /// <summary>
        /// Only ProcessPayoutMoney sends this to the service.
        /// </summary>
        private string StaffName = "";

        private string UserInfoString = "";
        public ClassCalneTraCapital(string saddr, string uid, string staffname)
        {
            ServerAddress = saddr;
            UserID = uid;
            EncodeUserID = ClassCommon.DataEncode(UserID);
            StaffName = staffname;
        }

        public bool LoadAllLotuTotalAccountBanlance(ref decimal Banlance, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                // The proxy's own Url is the starting point; SetUrl rewrites it in place and the
                // result must be written back, or the call goes to the proxy's built-in address.
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                // Uses the current process's Windows identity to authenticate against the service.
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                // Success here comes from the service's bool return; Banlance is filled through
                // the ref argument.
                if (moneyWS.getTotalAccountBanlance(EncodeUserID, ref Banlance, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0807231330。获得总账户余额失败。\n";
                }
            }
            catch (Exception err)
            {
                // The exception text comes first, then a code that differs from the refusal
                // branch, so the two failure paths can be told apart.
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807231331。获得总账户余额失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Same sequence as the total-balance call, narrowed to one named account.
        /// </summary>
        public bool LoadAccountBanlance(string AccountName, ref decimal Banlance, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                if (moneyWS.getAccountBanlance(EncodeUserID, AccountName, ref Banlance, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903201200。获得账户余额失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0903201201。获得账户余额失败。\n";
            }
            return result;
        }

        /// <summary>
        /// Results are merged into the caller's DataSet rather than replacing it, so existing
        /// tables stay and repeated calls accumulate rows; DS must not be null.
        /// </summary>
        public bool LoadCalneTraServiceList(ref DataSet DS, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                DS.Merge(moneyWS.getCalneTraServiceList(EncodeUserID, ref ErrorMessage));
                // Success depends only on ErrorMessage being empty after the call, so a caller
                // that passes in leftover text gets false even when the service succeeded.
                if (ErrorMessage == "")
                {
                    result = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0807231332。获得服务列表失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807231333。获得服务列表失败。\n";
            }
            return result;
        }

        /// <summary>
        /// StartDate and EndDate are forwarded unchanged; no check that StartDate is not after
        /// EndDate is made here.
        /// </summary>
        public bool LoadAccountMoneyBook(string AccountName, DateTime StartDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                DS.Merge(moneyWS.getAccountMoneyBook(EncodeUserID, AccountName, StartDate, EndDate, ref ErrorMessage));
                if (ErrorMessage == "")
                {
                    result = true;
                }
                else
                {
                    // The account name is embedded in the message, e.g. AccountName "现金" yields
                    // "…加载现金资金明细账失败。".
                    ErrorMessage = ErrorMessage + "错误代码：0807241250。加载" + AccountName + "资金明细账失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0807241251。加载" + AccountName + "资金明细账失败。\n";
            }
            return result;
        }

        //处理用户购买服务
        public bool ProcessPayoutMoney(string ServiceID, decimal FKMoney, ref string showMessage, ref string ErrorMessage)
        {
            // The service fills showMessage for display; FKMoney and ServiceID are forwarded
            // without validation.
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                if (moneyWS.ProcessPayoutMoney(EncodeUserID, StaffName, ServiceID, FKMoney, ref showMessage, ref ErrorMessage))
                {
                    result = true;
                }
                else
                {
                    // On refusal, the user is also told to check the account statement and to
                    // contact support through the online chat.
                    ErrorMessage = ErrorMessage + "错误代码：0807261044。处理用户购买服务失败。\n" +
                        "请查看相应账户的对账单，如有问题，您可以通过客服在线聊功能给我们的客服留言。\n";
                }
            }
            catch (Exception err)
            {
                // Unlike the other methods, this puts the network hint before err.Message and adds
                // no error code.
                ErrorMessage = ErrorMessage + "操作未成功，可能是由于网络故障，请稍候再试。\n" +
                    err.Message;
            }
            return result;
        }

        //提交序列号充值的请求
        public bool ProcessExtendDeadlineWithCard(string CardID, string CardPass, ref string showMessage, ref string ErrorMessage)
        {
            // There is no else branch, so a false return from the service adds nothing here and
            // ErrorMessage holds only what the service left in it.
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                if (moneyWS.ProcessExtendDeadlineWithCard(EncodeUserID, CardID, CardPass, ref showMessage, ref ErrorMessage))
                {
                    result = true;
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "操作未成功，可能是由于网络故障，请稍候再试。\n";
            }
            return result;
        }

        //检查系统有效期
        public bool checkDeadlineInfo(ref string deadlineString, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                // Any return value of this call is ignored; only the state of ErrorMessage
                // afterwards decides the result.
                moneyWS.checkDeadlineInfo(EncodeUserID, ref deadlineString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    result = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808181428。检查用户有效期失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808181429。检查用户有效期失败。\n";
            }
            return result;
        }

        //检查用户会员卡信息
        public bool checkMemberCardInfo(ref string memberCardInfoString, ref string ErrorMessage)
        {
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                // As with the deadline check, success is judged solely by ErrorMessage being
                // empty.
                moneyWS.checkMemberCardInfo(EncodeUserID, ref memberCardInfoString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    result = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808181438。检查用户会员号失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0808181439。检查用户会员号失败。\n";
            }
            return result;
        }

        //检查用户有效参数
        //需要检查的选项
        //AgentName：代理服务商名称
        //AgentTelephone：代理服务商联系电话
        //AgentTelephoneWhenError：代理服务商遇到问题联系电话
        //AgentAddress：代理服务商地址
        //AgentZipCode：代理服务商邮编
        //AgentMail：代理服务商电子邮箱
        //ProviderTelephone：服务商联系电话
        //ProviderTelephoneWhenError：服务商遇到问题服务电话
        //ProviderURL：服务商官方网站网址
        //ProviderSelfQueryWebSite：服务商自助查询网址
        public bool checkParameterInfo(string paraName, ref string parameterInfoString, ref string ErrorMessage)
        {
            // paraName selects one setting from the list above and is echoed in both error
            // messages, e.g. "AgentMail" gives "检查用户AgentMail失败。".
            bool result = false;
            try
            {
                WebServiceCalneTraMoney moneyWS = new WebServiceCalneTraMoney();
                string url = moneyWS.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                moneyWS.Url = url;
                moneyWS.Credentials = CredentialCache.DefaultCredentials;
                moneyWS.checkParameterInfo(EncodeUserID, paraName, ref parameterInfoString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    result = true;
                }
                else
                {
                    // The refusal and exception branches use different codes but share the same
                    // wording.
                    ErrorMessage = ErrorMessage + "错误代码：0901031707。检查用户" + paraName + "失败。\n";
                }
            }
            catch (Exception err)
            {
                ErrorMessage = ErrorMessage + err.Message;
                ErrorMessage = ErrorMessage + "错误代码：0901031708。检查用户" + paraName + "失败。\n";
            }
            return result;
        }

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        /// <summary>
        /// Affects only later calls, because each method reads ServerAddress when it builds its
        /// proxy.
        /// </summary>
        public void SetServerAddress(string SA)
        {
            ServerAddress = SA;
        }
    }
}
