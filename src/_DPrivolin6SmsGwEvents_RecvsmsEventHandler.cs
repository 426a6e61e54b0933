/*
 * Handler signature for the Recvsms event: a sender and the received-message payload.
 */
namespace AxWelsaVio
{
    public delegate void _DPrivolin6SmsGwEvents_RecvsmsEventHandler(object sender, _DPrivolin6SmsGwEvents_RecvsmsEvent e);
}
