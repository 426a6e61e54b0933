/*
 * Handler signature for the SendReport event: a sender and the report payload.
 */
namespace AxWelsaVio
{
    public delegate void _DPrivolin6SmsGwEvents_SendReportEventHandler(object sender, _DPrivolin6SmsGwEvents_SendReportEvent e);
}
