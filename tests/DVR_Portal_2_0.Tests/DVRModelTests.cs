using DVR_Portal_2_0.Models;
using Xunit;

namespace DVR_Portal_2_0.Tests
{
    public class DVRModelTests
    {
        [Fact]
        public void Smoke()
        {
            var dvr = new DVR2500();
            dvr.CFG_AVR_SP = 480.5;
            Assert.Equal(480.5, dvr.CFG_AVR_SP, 3);
        }
    }
}
