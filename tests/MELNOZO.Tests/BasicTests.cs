using MELNOZO.StaticData;
using Xunit;

namespace MELNOZO.Tests
{
    public class BasicTests
    {
        [Fact]
        public void SystemRight_Authentication()
        {
            Assert.True(ClassSystemRight.Authentication("管理员", "001001"));
        }
    }
}
