namespace MELNOZO.WebServiceMoney {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceCalneTraMoneySoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceCalneTraMoney : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public WebServiceCalneTraMoney() {
            this.Url = "http://203.0.113.10/WebServiceCalneTraMoney.asmx";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getTotalAccountBanlance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getTotalAccountBanlance(string userID, ref decimal Banlance, ref string ErrorMessage) {
            object[] results = this.Invoke("getTotalAccountBanlance", new object[] {
                        userID,
                        Banlance,
                        ErrorMessage});
            Banlance = ((decimal)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getAccountBanlance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getAccountBanlance(string userID, string AccountName, ref decimal Banlance, ref string ErrorMessage) {
            object[] results = this.Invoke("getAccountBanlance", new object[] {
                        userID,
                        AccountName,
                        Banlance,
                        ErrorMessage});
            Banlance = ((decimal)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCalneTraServiceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getCalneTraServiceList(string userID, ref string ErrorMessage) {
            object[] results = this.Invoke("getCalneTraServiceList", new object[] {
                        userID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getAccountMoneyBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getAccountMoneyBook(string userID, string AccountName, System.DateTime StartDate, System.DateTime EndDate, ref string ErrorMessage) {
            object[] results = this.Invoke("getAccountMoneyBook", new object[] {
                        userID,
                        AccountName,
                        StartDate,
                        EndDate,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessPayoutMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessPayoutMoney(string userID, string StaffName, string ServiceID, decimal FKMoney, ref string showMessage, ref string ErrorMessage) {
            object[] results = this.Invoke("ProcessPayoutMoney", new object[] {
                        userID,
                        StaffName,
                        ServiceID,
                        FKMoney,
                        showMessage,
                        ErrorMessage});
            showMessage = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ProcessExtendDeadlineWithCard", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ProcessExtendDeadlineWithCard(string userID, string CardID, string CardPass, ref string showMessage, ref string ErrorMessage) {
            object[] results = this.Invoke("ProcessExtendDeadlineWithCard", new object[] {
                        userID,
                        CardID,
                        CardPass,
                        showMessage,
                        ErrorMessage});
            showMessage = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkDeadlineInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkDeadlineInfo(string userID, ref string deadlineString, ref string ErrorMessage) {
            object[] results = this.Invoke("checkDeadlineInfo", new object[] {
                        userID,
                        deadlineString,
                        ErrorMessage});
            deadlineString = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkMemberCardInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkMemberCardInfo(string userID, ref string memberCardInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("checkMemberCardInfo", new object[] {
                        userID,
                        memberCardInfoString,
                        ErrorMessage});
            memberCardInfoString = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkParameterInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkParameterInfo(string userID, string paraName, ref string parameterInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("checkParameterInfo", new object[] {
                        userID,
                        paraName,
                        parameterInfoString,
                        ErrorMessage});
            parameterInfoString = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
    }
}
