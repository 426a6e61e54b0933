// Stand-in for the control's event interface from the interop assembly generated from its type
// library, which is not available here. Each method takes the arguments of the matching event class.
namespace WelsaVio
{
    public interface _DPrivolin6SmsGwEvents
    {
        void ConnectStatus(int nStatus);

        void SendSmsResult(short nResult, int nIndex, string strPhoneNumber, string strSmsContent);

        void Recvsms(string strPhoneNumber, string strSmsContent, short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond);

        void SendReport(string strSendNumber, string strSendTime, string strRecvTime);
    }
}
