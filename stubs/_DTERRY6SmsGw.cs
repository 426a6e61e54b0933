// Stand-in for the control's interface from the interop assembly generated from its type library,
// which is not available here: only the members that AxPrivolin6SmsGw calls.
namespace WelsaVio
{
    public interface _DTERRY6SmsGw
    {
        void AboutBox();

        int ConnectModem(string strComName, int nComRate, int nSoftID);

        int DisconnectModem();

        string GetCommName();

        int GetCommRate();

        string GetConnectComName();

        int GetModemType();

        bool GetRecvFlag();

        bool GetSendFlag();

        int GetSendRate();

        int GetTaskCount();

        bool IsConnected();

        int IsConnecting();

        bool IsFreeStatus();

        int SendSms(string strPhoneNumber, string strSmsContent, int nSmsIndex);

        int SendSignifySms(string strPhoneNumber, string strSmsContent, int nSmsIndex);

        int SetModemType(short nType);

        int SetRecvFlag(bool bRecvFlag);

        int SetSendFlag(bool bSendFlag);

        void SetSendRate(short nSendFreeTime);

        void SetSmsServerNumber(string strNumber);
    }
}
