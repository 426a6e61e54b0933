/*
 * Reports a send outcome: a short result code, an int index, and the phone number and text it
 * refers to.
 */
namespace AxWelsaVio
{
    public class _DPrivolin6SmsGwEvents_SendSmsResultEvent
    {
        public int nIndex;
        public short nResult;
        public string strPhoneNumber;
        public string strSmsContent;

        /// <summary>
        /// The constructor takes the result before the index, the reverse of the field declaration
        /// order. The two have different types, so a swap would not compile.
        /// </summary>
        public _DPrivolin6SmsGwEvents_SendSmsResultEvent(short nResult, int nIndex, string strPhoneNumber, string strSmsContent)
        {
            this.nResult = nResult;
            this.nIndex = nIndex;
            this.strPhoneNumber = strPhoneNumber;
            this.strSmsContent = strSmsContent;
        }
    }
}
