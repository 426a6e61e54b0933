/*
 * Carries a send report's number, send time and receive time, all kept as strings with no parsing.
 */
namespace AxWelsaVio
{
    public class _DPrivolin6SmsGwEvents_SendReportEvent
    {
        public string strRecvTime;
        public string strSendNumber;
        public string strSendTime;

        /// <summary>
        /// The order is number, send time, receive time. The two times are both strings, so
        /// swapping them would compile silently.
        /// </summary>
        public _DPrivolin6SmsGwEvents_SendReportEvent(string strSendNumber, string strSendTime, string strRecvTime)
        {
            this.strSendNumber = strSendNumber;
            this.strSendTime = strSendTime;
            this.strRecvTime = strRecvTime;
        }
    }
}
