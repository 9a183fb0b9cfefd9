/*
 * Checks that ClassCalneTraCapital refuses payouts and card extensions with its own texts and
 * error codes, and that a capital object built on Servers.Dead() fails both balance loading and
 * payouts with separate error texts. The show and error fields take the ref outputs of consecutive
 * calls within a fact.
 */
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
        public void PayoutAndCardExtension_AreRefused()
        {
            Assert.False(capital.ProcessPayoutMoney("S1", 100m, ref show, ref error));
            Assert.Contains("不收款", show);
            Assert.Contains("不收款", error);
            Assert.Contains("错误代码：0807261044", error);
            // Cleared so the next Contains check cannot pass on text left over from the payout
            // call.
            error = "";
            Assert.False(capital.ProcessExtendDeadlineWithCard("C1", "P1", ref show, ref error));
            Assert.Contains("不能用充值卡延长有效期", error);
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
