/*
 * Joins an AxPrivolin6SmsGw host to a Privolin6SmsGw modem through ComActivation, attaches console
 * printers to the four events, then makes each gateway call once and prints the settings it reads
 * back. The order matters: Activate has to come before any gateway call. The handlers have to be
 * attached before ConnectModem, because the modem raises its events synchronously inside each
 * call.
 */
namespace AxWelsaVio.Example
{
    using System;
    using WelsaVio;

    /// <summary>
    /// Drives every job of the gateway through the control's stand-in and prints each event.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            AxPrivolin6SmsGw gateway = new AxPrivolin6SmsGw();
            Privolin6SmsGw modem = new Privolin6SmsGw();
            // The multicaster gets the gateway as its parent, so events arrive with the gateway as
            // sender. Deliver is not part of _DTERRY6SmsGw, so the example keeps its own reference
            // to the modem in order to call it.
            ComActivation.Activate(gateway, modem, new AxPrivolin6SmsGwEventMulticaster(gateway));

            gateway.ConnectStatus += (sender, e) => Console.WriteLine("ConnectStatus: {0}", e.nStatus);
            gateway.SendSmsResult += (sender, e) => Console.WriteLine("SendSmsResult: result {0}, index {1}, to {2}: {3}", e.nResult, e.nIndex, e.strPhoneNumber, e.strSmsContent);
            gateway.SendReport += (sender, e) => Console.WriteLine("SendReport: {0}, sent {1}, received {2}", e.strSendNumber, e.strSendTime, e.strRecvTime);
            gateway.Recvsms += (sender, e) => Console.WriteLine("Recvsms: from {0}: {1} at {2}-{3:00}-{4:00} {5:00}:{6:00}:{7:00}", e.strPhoneNumber, e.strSmsContent, e.nYear, e.nMonth, e.nDay, e.nHour, e.nMinute, e.nSecond);

            // Both queues are still empty, so connecting sends nothing yet. Privolin6SmsGw ignores
            // the nSoftID argument.
            gateway.ConnectModem("COM3", 115200, 0);
            gateway.SetModemType(2);
            gateway.SetSendRate(5);
            gateway.SetSmsServerNumber("+8613800100500");
            // The modem is connected and its send flag starts on, so each send is dequeued and
            // reported, SendSmsResult then SendReport, before SendSms returns.
            gateway.SendSms("13900000001", "Meeting at ten", 1);
            gateway.SendSms("13900000002", "Order shipped", 2);
            gateway.SendSignifySms("13900000003", "Flash: server down", 3);
            // The connection is up and the receive flag starts on, so the delivered message is
            // handed on as Recvsms at once.
            modem.Deliver("13900000004", "Received, thanks", new DateTime(2026, 12, 13, 9, 30, 15));

            Console.WriteLine("Port {0} at {1}, connected {2} on {3}, connecting {4}", gateway.GetCommName(), gateway.GetCommRate(), gateway.IsConnected(), gateway.GetConnectComName(), gateway.IsConnecting());
            Console.WriteLine("Modem type {0}, send rate {1}, send flag {2}, receive flag {3}", gateway.GetModemType(), gateway.GetSendRate(), gateway.GetSendFlag(), gateway.GetRecvFlag());
            // All three sends were already flushed, so this prints zero tasks and free as True.
            Console.WriteLine("Tasks {0}, free {1}", gateway.GetTaskCount(), gateway.IsFreeStatus());
            gateway.ShowAboutBox();
            // The modem's DisconnectModem clears the connected port name and raises ConnectStatus
            // 0.
            gateway.DisconnectModem();
        }
    }
}
