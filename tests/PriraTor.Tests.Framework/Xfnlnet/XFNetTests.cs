/*
 * Unit tests of the XFNet client library: the port-range check in connect, the formatting of a
 * date for the wire, and the round trip of XFException through BinaryFormatter.
 */
namespace PriraTor.Tests.Framework.Xfnlnet
{
    using System;
    using System.IO;
    using System.Runtime.Serialization.Formatters.Binary;
    using Bribevik.xfnlnet;
    using Xunit;

    public class XFNetTests
    {
        [Fact]
        public void ConnectRefusesAPortRangeAtOrBelow1024BeforeOpeningASocket()
        {
            var net = new XFNet(this);

            // 80 and 90 are the min and max ports, and the check throws before any socket opens,
            // so nothing has to listen on 2356.
            var error = Assert.Throws<Exception>(() => net.connect("127.0.0.1", 2356, 80, 90));

            Assert.Equal("Min and max port must be greater than 1024", error.Message);
        }

        [Fact]
        public void FieldToWireSendsMillisecondsAsMicroseconds()
        {
            var attr = new XFAttr(XFAttr.xftype.DATE, XFAttr.xfformat.YYYYMMDDHHMISSUUUUUU, 20);

            var wire = XFProtocol.fieldToWire(new DateTime(2024, 1, 2, 3, 4, 5, 678), attr);

            // The 678 milliseconds of the DateTime appear as 678000 in the six microsecond digits
            // of YYYYMMDDHHMISSUUUUUU.
            Assert.Equal("^20%AL20#20240102030405678000;", wire);
        }

        [Fact]
        public void XFExceptionKeepsItsMessageThroughSerialization()
        {
            var formatter = new BinaryFormatter();
            using var stream = new MemoryStream();
            formatter.Serialize(stream, new XFException("parameter number mismatch", "requestMethodCall"));
            stream.Position = 0;

            // The round trip through the stream checks that both Message and the method field
            // survive deserialization.
            var copy = (XFException)formatter.Deserialize(stream);

            Assert.Equal("parameter number mismatch", copy.Message);
            Assert.Equal("requestMethodCall", copy.method);
        }
    }
}
