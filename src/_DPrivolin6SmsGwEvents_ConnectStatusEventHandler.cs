/*
 * Handler signature for the ConnectStatus event: a sender and a status payload.
 */
namespace AxWelsaVio
{
    public delegate void _DPrivolin6SmsGwEvents_ConnectStatusEventHandler(object sender, _DPrivolin6SmsGwEvents_ConnectStatusEvent e);
}
