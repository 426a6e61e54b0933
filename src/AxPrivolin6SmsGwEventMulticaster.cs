namespace AxWelsaVio
{
    using WelsaVio;

    /// <summary>
    /// The event sink that CreateSink hands to the control's connection point. Each call from the
    /// control becomes the matching event of the parent host, with the host as sender.
    /// </summary>
    public class AxPrivolin6SmsGwEventMulticaster : _DPrivolin6SmsGwEvents
    {
        private AxPrivolin6SmsGw parent;

        public AxPrivolin6SmsGwEventMulticaster(AxPrivolin6SmsGw parent)
        {
            this.parent = parent;
        }

        public virtual void ConnectStatus(int nStatus)
        {
            this.parent.RaiseOnConnectStatus(this.parent, new _DPrivolin6SmsGwEvents_ConnectStatusEvent(nStatus));
        }

        public virtual void Recvsms(string strPhoneNumber, string strSmsContent, short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond)
        {
            this.parent.RaiseOnRecvsms(this.parent, new _DPrivolin6SmsGwEvents_RecvsmsEvent(strPhoneNumber, strSmsContent, nYear, nMonth, nDay, nHour, nMinute, nSecond));
        }

        public virtual void SendReport(string strSendNumber, string strSendTime, string strRecvTime)
        {
            this.parent.RaiseOnSendReport(this.parent, new _DPrivolin6SmsGwEvents_SendReportEvent(strSendNumber, strSendTime, strRecvTime));
        }

        public virtual void SendSmsResult(short nResult, int nIndex, string strPhoneNumber, string strSmsContent)
        {
            this.parent.RaiseOnSendSmsResult(this.parent, new _DPrivolin6SmsGwEvents_SendSmsResultEvent(nResult, nIndex, strPhoneNumber, strSmsContent));
        }
    }
}
