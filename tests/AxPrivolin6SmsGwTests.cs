/*
 * Checks that each gateway call made through an AxPrivolin6SmsGw reaches Privolin6SmsGw, and that
 * the modem's callbacks come back as host events. xUnit builds a new instance of the class for
 * each test, so every test gets a fresh, activated pair with empty queues and both flags on.
 * Handlers are attached before the call that raises them, because events fire synchronously inside
 * that call.
 */
namespace AxWelsaVio.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using WelsaVio;
    using Xunit;

    /// <summary>
    /// Each job runs through an AxPrivolin6SmsGw joined to the control's stand-in, as the example joins it.
    /// </summary>
    public class AxPrivolin6SmsGwTests
    {
        private readonly AxPrivolin6SmsGw gateway = new AxPrivolin6SmsGw();
        private readonly Privolin6SmsGw modem = new Privolin6SmsGw();

        /// <summary>
        /// Runs before each test. Without Activate, the gateway would have no control attached,
        /// which the first test relies on.
        /// </summary>
        public AxPrivolin6SmsGwTests()
        {
            ComActivation.Activate(this.gateway, this.modem, new AxPrivolin6SmsGwEventMulticaster(this.gateway));
        }

        [Fact]
        public void MethodsThrowWhileNoControlIsAttached()
        {
            // Built without Activate, so no control is attached to this host.
            AxPrivolin6SmsGw detached = new AxPrivolin6SmsGw();

            Assert.Throws<AxHost.InvalidActiveXStateException>(() => detached.ConnectModem("COM1", 9600, 0));
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            List<int> statuses = new List<int>();
            this.gateway.ConnectStatus += (sender, e) => { Assert.Same(this.gateway, sender); statuses.Add(e.nStatus); };

            // An empty port name fails: ConnectModem returns 0 and raises ConnectStatus 0, which
            // becomes the first entry of statuses.
            Assert.Equal(0, this.gateway.ConnectModem("", 9600, 0));
            Assert.False(this.gateway.IsConnected());
            // The nSoftID of 7 is ignored. On success the port is stored in both commName and
            // connectComName, and ConnectStatus 1 is raised.
            Assert.Equal(1, this.gateway.ConnectModem("COM3", 115200, 7));
            Assert.True(this.gateway.IsConnected());
            Assert.Equal("COM3", this.gateway.GetConnectComName());
            Assert.Equal("COM3", this.gateway.GetCommName());
            Assert.Equal(115200, this.gateway.GetCommRate());
            Assert.Equal(1, this.gateway.DisconnectModem());
            Assert.False(this.gateway.IsConnected());
            // The sequence 0, 1, 0 comes from the failed connect, the successful connect and the
            // disconnect, in that order.
            Assert.Equal(new[] { 0, 1, 0 }, statuses);
        }

        [Fact]
        public void SendSmsRaisesResultThenReport()
        {
            List<string> seen = new List<string>();
            this.gateway.SendSmsResult += (sender, e) => seen.Add(string.Join("|", e.nResult, e.nIndex, e.strPhoneNumber, e.strSmsContent));
            this.gateway.SendReport += (sender, e) => seen.Add(e.strSendNumber);
            this.gateway.ConnectModem("COM3", 115200, 0);

            Assert.Equal(1, this.gateway.SendSms("13900000001", "hello", 42));
            // Flush raises SendSmsResult with result 1 before SendReport, and both are raised
            // inside SendSms, so the list is already filled when it returns.
            Assert.Equal(new[] { "1|42|13900000001|hello", "13900000001" }, seen);
        }

        [Fact]
        public void SendSignifySmsReachesSendSmsResult()
        {
            _DPrivolin6SmsGwEvents_SendSmsResultEvent result = null;
            this.gateway.SendSmsResult += (sender, e) => result = e;
            this.gateway.ConnectModem("COM3", 115200, 0);

            // SendSignifySms forwards to SendSms, so index 5 and its content come back through the
            // same SendSmsResult event.
            this.gateway.SendSignifySms("13900000002", "flash", 5);
            Assert.Equal(5, result.nIndex);
            Assert.Equal("flash", result.strSmsContent);
        }

        [Fact]
        public void SendsWaitWhileTheSendFlagIsOff()
        {
            List<int> sent = new List<int>();
            this.gateway.SendSmsResult += (sender, e) => sent.Add(e.nIndex);
            this.gateway.ConnectModem("COM3", 115200, 0);
            // The modem is connected but its send flag is off, so Flush leaves both messages in
            // the outbox.
            this.gateway.SetSendFlag(false);

            this.gateway.SendSms("13900000001", "one", 1);
            this.gateway.SendSms("13900000002", "two", 2);
            Assert.False(this.gateway.GetSendFlag());
            // GetTaskCount is the outbox length, here 2. IsFreeStatus stays false while that count
            // is nonzero.
            Assert.Equal(2, this.gateway.GetTaskCount());
            Assert.False(this.gateway.IsFreeStatus());
            Assert.Empty(sent);

            // Turning the flag on calls Flush, which sends in queue order and gives indexes 1 then
            // 2.
            this.gateway.SetSendFlag(true);
            Assert.Equal(new[] { 1, 2 }, sent);
            Assert.True(this.gateway.IsFreeStatus());
        }

        [Fact]
        public void ReceivedSmsIsHeldWhileTheReceiveFlagIsOff()
        {
            _DPrivolin6SmsGwEvents_RecvsmsEvent received = null;
            this.gateway.Recvsms += (sender, e) => received = e;
            this.gateway.ConnectModem("COM3", 115200, 0);
            // With the receive flag off, Deliver only queues the message in the inbox.
            this.gateway.SetRecvFlag(false);

            this.modem.Deliver("13900000004", "hi", new DateTime(2026, 12, 13, 9, 30, 15));
            Assert.Null(received);
            this.gateway.SetRecvFlag(true);
            // Recvsms splits the delivered DateTime into short fields. string.Join prints them
            // unpadded, so the hour appears as 9.
            Assert.Equal("13900000004|hi|2026|12|13|9|30|15", string.Join("|", received.strPhoneNumber, received.strSmsContent, received.nYear, received.nMonth, received.nDay, received.nHour, received.nMinute, received.nSecond));
        }

        [Fact]
        public void SettingsReadBack()
        {
            // SetModemType always returns 1, while SetSendRate returns nothing.
            Assert.Equal(1, this.gateway.SetModemType(3));
            this.gateway.SetSendRate(12);

            Assert.Equal(3, this.gateway.GetModemType());
            Assert.Equal(12, this.gateway.GetSendRate());
        }

        [Fact]
        public void ShowAboutBoxReachesTheControl()
        {
            // AboutBox writes with Console.WriteLine, so the output is redirected. The finally
            // block restores the original writer even if the call throws, so later tests keep the
            // real console.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                this.gateway.ShowAboutBox();
            }
            finally
            {
                Console.SetOut(console);
            }
            // The modem's AboutBox text begins with the class name, which is what reaches the
            // captured writer.
            Assert.Contains("Privolin6SmsGw", output.ToString());
        }
    }
}
