/*
 * Handler signature for the SendSmsResult event: a sender and the result payload.
 */
namespace AxWelsaVio
{
    public delegate void _DPrivolin6SmsGwEvents_SendSmsResultEventHandler(object sender, _DPrivolin6SmsGwEvents_SendSmsResultEvent e);
}
