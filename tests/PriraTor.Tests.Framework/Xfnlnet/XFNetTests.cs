namespace PriraTor.Tests.Framework.Xfnlnet
{
    using System;
    using Bribevik.xfnlnet;
    using Xunit;

    public class XFNetTests
    {
        [Fact]
        public void ConnectRefusesAPortRangeAtOrBelow1024BeforeOpeningASocket()
        {
            var net = new XFNet(this);

            var error = Assert.Throws<Exception>(() => net.connect("127.0.0.1", 2356, 80, 90));

            Assert.Equal("Min and max port must be greater than 1024", error.Message);
        }
    }
}
