namespace AxWelsaVio.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class AxPrivolin6SmsGwTests
    {
        [Fact]
        public void MethodsThrowWhileNoControlIsAttached()
        {
            AxPrivolin6SmsGw gateway = new AxPrivolin6SmsGw();

            Assert.Throws<AxHost.InvalidActiveXStateException>(() => gateway.ConnectModem("COM1", 9600, 0));
        }
    }
}
