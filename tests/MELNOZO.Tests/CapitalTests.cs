using System;
using System.Data;
using MELNOZO.CalneTraMoney;
using Xunit;

namespace MELNOZO.Tests
{
    //计费替代服务只回答“未付费”
    public class CapitalTests
    {
        private readonly ClassCalneTraCapital capital = new ClassCalneTraCapital(Servers.Shipped(), "10001", "我的员工");
        private string error = "";
        private string show = "";

        [Fact]
        public void Balances_AreZero()
        {
            decimal total = -1;
            decimal balance = -1;
            Assert.True(capital.LoadAllLotuTotalAccountBanlance(ref total, ref error), error);
            Assert.True(capital.LoadAccountBanlance("现金帐户", ref balance, ref error), error);
            Assert.Equal(0m, total);
            Assert.Equal(0m, balance);
        }

        [Fact]
        public void ServiceListAndMoneyBook_AreEmpty()
        {
            DataSet services = new DataSet();
            DataSet book = new DataSet();
            Assert.True(capital.LoadCalneTraServiceList(ref services, ref error), error);
            Assert.True(capital.LoadAccountMoneyBook("现金帐户", DateTime.Today.AddMonths(-1), DateTime.Today, ref book, ref error), error);
            Assert.Empty(services.Tables[0].Rows);
            Assert.Empty(book.Tables[0].Rows);
        }

        [Fact]
        public void PayoutAndCardExtension_AreRefused()
        {
            Assert.False(capital.ProcessPayoutMoney("S1", 100m, ref show, ref error));
            Assert.Contains("不收款", show);
            Assert.Contains("不收款", error);
            Assert.Contains("错误代码：0807261044", error);
            error = "";
            Assert.False(capital.ProcessExtendDeadlineWithCard("C1", "P1", ref show, ref error));
            Assert.Contains("不能用充值卡延长有效期", error);
        }

        [Fact]
        public void DeadlineMemberCardAndParameters()
        {
            string deadline = null;
            string card = null;
            string agent = "";
            Assert.True(capital.checkDeadlineInfo(ref deadline, ref error), error);
            Assert.True(capital.checkMemberCardInfo(ref card, ref error), error);
            Assert.True(capital.checkParameterInfo("AgentName", ref agent, ref error), error);
            Assert.Equal("", deadline);
            Assert.Equal("", card);
            Assert.Contains("替代", agent);
            Assert.False(capital.checkParameterInfo("NoSuchName", ref agent, ref error));
            Assert.Contains("没有名为“NoSuchName”的参数", error);
        }

        [Fact]
        public void Unreachable_FailsWithOwnErrorText()
        {
            ClassCalneTraCapital dead = new ClassCalneTraCapital(Servers.Dead(), "10001", "我的员工");
            decimal balance = 0;
            Assert.False(dead.LoadAllLotuTotalAccountBanlance(ref balance, ref error));
            Assert.Contains("错误代码：0807231331", error);
            Assert.False(dead.ProcessPayoutMoney("S1", 1m, ref show, ref error));
            Assert.Contains("操作未成功，可能是由于网络故障", error);
        }
    }
}
