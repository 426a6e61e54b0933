/*
 * Payload for ConnectStatus: a single public, mutable integer status set by the constructor.
 */
namespace AxWelsaVio
{
    public class _DPrivolin6SmsGwEvents_ConnectStatusEvent
    {
        public int nStatus;

        public _DPrivolin6SmsGwEvents_ConnectStatusEvent(int nStatus)
        {
            this.nStatus = nStatus;
        }
    }
}
