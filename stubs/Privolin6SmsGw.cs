// Stand-in for the SMS-gateway ActiveX control, a driver for a GSM modem on a serial port, which is
// not available here. No port is opened: the modem connects at once, sends what it queues as soon as
// it is connected and its send flag is on, and raises the control's events on the caller's thread.
namespace WelsaVio
{
    using System;
    using System.Collections.Generic;

    public class Privolin6SmsGw : _DTERRY6SmsGw
    {
        private readonly List<_DPrivolin6SmsGwEvents> sinks = new List<_DPrivolin6SmsGwEvents>();
        private readonly Queue<Sms> outbox = new Queue<Sms>();
        private readonly Queue<Sms> inbox = new Queue<Sms>();
        private string commName = "";
        private int commRate;
        private string connectComName = "";
        private int modemType;
        private int sendRate;
        private bool sendFlag = true;
        private bool recvFlag = true;
        private string smsServerNumber = "";

        /// <summary>
        /// What the control's connection point does: every event goes to each advised sink.
        /// </summary>
        public void Advise(_DPrivolin6SmsGwEvents sink)
        {
            this.sinks.Add(sink);
        }

        /// <summary>
        /// The network handing the modem an SMS. It is held until the modem is connected and its
        /// receive flag is on.
        /// </summary>
        public void Deliver(string strPhoneNumber, string strSmsContent, DateTime received)
        {
            this.inbox.Enqueue(new Sms(strPhoneNumber, strSmsContent, 0, received));
            this.Flush();
        }

        public void AboutBox()
        {
            Console.WriteLine("Privolin6SmsGw stand-in: an in-memory GSM modem, no serial port (service centre {0})", this.smsServerNumber);
        }

        public int ConnectModem(string strComName, int nComRate, int nSoftID)
        {
            this.commName = strComName;
            this.commRate = nComRate;
            if (string.IsNullOrEmpty(strComName) || nComRate <= 0)
            {
                this.Raise(sink => sink.ConnectStatus(0));
                return 0;
            }
            this.connectComName = strComName;
            this.Raise(sink => sink.ConnectStatus(1));
            this.Flush();
            return 1;
        }

        public int DisconnectModem()
        {
            if (!this.IsConnected())
            {
                return 0;
            }
            this.connectComName = "";
            this.Raise(sink => sink.ConnectStatus(0));
            return 1;
        }

        public string GetCommName()
        {
            return this.commName;
        }

        public int GetCommRate()
        {
            return this.commRate;
        }

        public string GetConnectComName()
        {
            return this.connectComName;
        }

        public int GetModemType()
        {
            return this.modemType;
        }

        public bool GetRecvFlag()
        {
            return this.recvFlag;
        }

        public bool GetSendFlag()
        {
            return this.sendFlag;
        }

        public int GetSendRate()
        {
            return this.sendRate;
        }

        public int GetTaskCount()
        {
            return this.outbox.Count;
        }

        public bool IsConnected()
        {
            return this.connectComName.Length != 0;
        }

        public int IsConnecting()
        {
            return 0;
        }

        public bool IsFreeStatus()
        {
            return this.outbox.Count == 0;
        }

        public int SendSms(string strPhoneNumber, string strSmsContent, int nSmsIndex)
        {
            if (string.IsNullOrEmpty(strPhoneNumber))
            {
                return 0;
            }
            this.outbox.Enqueue(new Sms(strPhoneNumber, strSmsContent, nSmsIndex, DateTime.MinValue));
            this.Flush();
            return 1;
        }

        public int SendSignifySms(string strPhoneNumber, string strSmsContent, int nSmsIndex)
        {
            return this.SendSms(strPhoneNumber, strSmsContent, nSmsIndex);
        }

        public int SetModemType(short nType)
        {
            this.modemType = nType;
            return 1;
        }

        public int SetRecvFlag(bool bRecvFlag)
        {
            this.recvFlag = bRecvFlag;
            this.Flush();
            return 1;
        }

        public int SetSendFlag(bool bSendFlag)
        {
            this.sendFlag = bSendFlag;
            this.Flush();
            return 1;
        }

        public void SetSendRate(short nSendFreeTime)
        {
            this.sendRate = nSendFreeTime;
        }

        public void SetSmsServerNumber(string strNumber)
        {
            this.smsServerNumber = strNumber;
        }

        /// <summary>
        /// Sends what is queued and hands on what was delivered, each as far as the connection and
        /// its flag allow. A message leaves its queue before its events are raised.
        /// </summary>
        private void Flush()
        {
            while (this.IsConnected() && this.sendFlag && this.outbox.Count > 0)
            {
                Sms sms = this.outbox.Dequeue();
                string sent = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                this.Raise(sink => sink.SendSmsResult(1, sms.Index, sms.Number, sms.Content));
                this.Raise(sink => sink.SendReport(sms.Number, sent, sent));
            }
            while (this.IsConnected() && this.recvFlag && this.inbox.Count > 0)
            {
                Sms sms = this.inbox.Dequeue();
                DateTime t = sms.Time;
                this.Raise(sink => sink.Recvsms(sms.Number, sms.Content, (short) t.Year, (short) t.Month, (short) t.Day, (short) t.Hour, (short) t.Minute, (short) t.Second));
            }
        }

        private void Raise(Action<_DPrivolin6SmsGwEvents> call)
        {
            foreach (_DPrivolin6SmsGwEvents sink in this.sinks)
            {
                call(sink);
            }
        }

        private class Sms
        {
            public readonly string Number;
            public readonly string Content;
            public readonly int Index;
            public readonly DateTime Time;

            public Sms(string number, string content, int index, DateTime time)
            {
                this.Number = number;
                this.Content = content;
                this.Index = index;
                this.Time = time;
            }
        }
    }
}
