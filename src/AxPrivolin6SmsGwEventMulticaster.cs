namespace AxWelsaVio
{
    using WelsaVio;

    /// <summary>
    /// The event sink that CreateSink hands to the control's connection point. Each call from the
    /// control becomes the matching event of the parent host, with the host as sender.
    /// </summary>
    public class AxPrivolin6SmsGwEventMulticaster : WelsaVio._DPrivolin6SmsGwEvents
    {
        private AxPrivolin6SmsGw parent;

        public AxPrivolin6SmsGwEventMulticaster(AxPrivolin6SmsGw parent)
        {
            this.parent = parent;
        }

        public virtual void ConnectStatus(int nStatus)
        {
            _DPrivolin6SmsGwEvents_ConnectStatusEvent connectStatusEvent = new _DPrivolin6SmsGwEvents_ConnectStatusEvent(nStatus);
            this.parent.RaiseOnConnectStatus(this.parent, connectStatusEvent);
        }

        public virtual void Recvsms(string strPhoneNumber, string strSmsContent, short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond)
        {
            _DPrivolin6SmsGwEvents_RecvsmsEvent recvsmsEvent = new _DPrivolin6SmsGwEvents_RecvsmsEvent(strPhoneNumber, strSmsContent, nYear, nMonth, nDay, nHour, nMinute, nSecond);
            this.parent.RaiseOnRecvsms(this.parent, recvsmsEvent);
        }

        public virtual void SendReport(string strSendNumber, string strSendTime, string strRecvTime)
        {
            _DPrivolin6SmsGwEvents_SendReportEvent sendReportEvent = new _DPrivolin6SmsGwEvents_SendReportEvent(strSendNumber, strSendTime, strRecvTime);
            this.parent.RaiseOnSendReport(this.parent, sendReportEvent);
        }

        public virtual void SendSmsResult(short nResult, int nIndex, string strPhoneNumber, string strSmsContent)
        {
            _DPrivolin6SmsGwEvents_SendSmsResultEvent sendSmsResultEvent = new _DPrivolin6SmsGwEvents_SendSmsResultEvent(nResult, nIndex, strPhoneNumber, strSmsContent);
            this.parent.RaiseOnSendSmsResult(this.parent, sendSmsResultEvent);
        }
    }
}
