/*
 * Holds one received message: the sender's number, the text, and a timestamp split into six short
 * fields that are stored exactly as given.
 */
namespace AxWelsaVio
{
    public class _DPrivolin6SmsGwEvents_RecvsmsEvent
    {
        public short nDay;
        public short nHour;
        public short nMinute;
        public short nMonth;
        public short nSecond;
        public short nYear;
        public string strPhoneNumber;
        public string strSmsContent;

        /// <summary>
        /// The arguments come in the order number, content, then year down to second. All six time
        /// parts are shorts, so swapped arguments would still compile.
        /// </summary>
        public _DPrivolin6SmsGwEvents_RecvsmsEvent(string strPhoneNumber, string strSmsContent, short nYear, short nMonth, short nDay, short nHour, short nMinute, short nSecond)
        {
            this.nYear = nYear;
            this.nMonth = nMonth;
            this.nDay = nDay;
            this.nHour = nHour;
            this.nMinute = nMinute;
            this.nSecond = nSecond;
            this.strPhoneNumber = strPhoneNumber;
            this.strSmsContent = strSmsContent;
        }
    }
}
