// Stand-in for the part COM plays on Windows, which Mono does not: CoCreateInstance creating the
// control, AxHost.CreateHandle attaching it, and ConnectionPointCookie advising it of the event sink.
// The host's CreateSink is not invoked: under Mono it builds a ConnectionPointCookie whose finalizer
// throws NotImplementedException and ends the process, so the sink is advised here instead.
namespace WelsaVio
{
    using System.Reflection;
    using System.Windows.Forms;

    public static class ComActivation
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Puts the control where GetOcx finds it, lets the host attach its interfaces, and advises the
        /// control of the given sink.
        /// </summary>
        public static void Activate(AxHost host, Privolin6SmsGw control, _DPrivolin6SmsGwEvents sink)
        {
            typeof(AxHost).GetField("instance", Private).SetValue(host, control);
            typeof(AxHost).GetMethod("AttachInterfaces", Private).Invoke(host, null);
            control.Advise(sink);
        }
    }
}
