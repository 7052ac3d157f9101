using Xunit;

namespace LDProgrammer.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void LicenceOrder()
        {
            Assert.True(LicenceType.NA < LicenceType.Lite && LicenceType.Lite < LicenceType.Pro && LicenceType.Pro < LicenceType.Custom);
        }
    }
}
