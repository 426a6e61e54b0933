/*
 * Hosts an ActiveX control in Windows Forms by deriving from AxHost and forwarding modem and
 * message calls to its COM interface. AxHost creates the control from its CLSID. AttachInterfaces
 * then stores the control, cast to _DTERRY6SmsGw, in ocx, and CreateSink connects an event sink to
 * the control's _DPrivolin6SmsGwEvents connection point. Every public wrapper method checks ocx
 * first and throws InvalidActiveXStateException while it is null, so calls work only after the
 * control has been created and attached. The internal RaiseOn methods pass notifications on to the
 * four public .NET events, and DetachSink disconnects the sink again.
 */
namespace AxWelsaVio
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using WelsaVio;

    /// <summary>
    /// DefaultEvent makes the designer generate a ConnectStatus handler when the control is
    /// double-clicked. The CLSID in this attribute must stay identical to the string passed to the
    /// base constructor, or the designer and the runtime would refer to different COM classes.
    /// </summary>
    [DefaultEvent("ConnectStatus"), DesignTimeVisible(true), ClsidAttribute("{9b73be22-7265-4f7e-8330-e09149049ef5}")]
    public class AxPrivolin6SmsGw : AxHost
    {
        /// <summary>
        /// Built in CreateSink and handed to the connection point as the object that receives the
        /// control's events.
        /// </summary>
        private AxPrivolin6SmsGwEventMulticaster eventMulticaster;
        /// <summary>
        /// Kept so that DetachSink can disconnect the same connection that CreateSink opened; it
        /// stays null if connecting failed.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Null until AttachInterfaces succeeds. Every wrapper method tests this field before
        /// making its call.
        /// </summary>
        private _DTERRY6SmsGw ocx;
        /// <summary>
        /// These four events fire only through the matching RaiseOn methods below; a null event
        /// means nobody has subscribed.
        /// </summary>
        public event _DPrivolin6SmsGwEvents_ConnectStatusEventHandler ConnectStatus;
        public event _DPrivolin6SmsGwEvents_SendSmsResultEventHandler SendSmsResult;
        public event _DPrivolin6SmsGwEvents_RecvsmsEventHandler Recvsms;
        public event _DPrivolin6SmsGwEvents_SendReportEventHandler SendReport;

        /// <summary>
        /// The CLSID is passed without braces. AxHost uses it to create the COM control later, when
        /// the control is actually created, not during this constructor.
        /// </summary>
        public AxPrivolin6SmsGw() : base("9b73be22-7265-4f7e-8330-e09149049ef5")
        {
            // Registers AboutBox as the handler AxHost calls when an About box is requested, for
            // example from the designer.
            base.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Shows the control's own About box; it throws InvalidActiveXStateException if the control
        /// is not attached yet.
        /// </summary>
        public virtual void AboutBox()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                this.ocx.AboutBox();
            }
            finally
            {
            }
        }

        /// <summary>
        /// AxHost calls this after creating the control. If the object does not implement
        /// _DTERRY6SmsGw, the InvalidCastException is caught and ocx stays null, so later calls
        /// fail with InvalidActiveXStateException rather than at this point.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (_DTERRY6SmsGw) this.GetOcx();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the port name, rate and numeric ID through unchanged and returns the control's
        /// integer result as is; this class gives that value no meaning.
        /// </summary>
        public virtual int ConnectModem(string strComName, int nComRate, int nSoftID)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ConnectModem", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.ConnectModem(strComName, nComRate, nSoftID);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The multicaster must exist before the cookie is created, because it is the sink object
        /// being connected. Any failure, including a null ocx, is caught, which leaves cookie null
        /// and means no events arrive.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxPrivolin6SmsGwEventMulticaster(this);
                // ConnectionPointCookie finds the control's connection point for the
                // _DPrivolin6SmsGwEvents interface and advises the multicaster on it.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_DPrivolin6SmsGwEvents));
            }
            catch
            {
            }
        }

        /// <summary>
        /// If CreateSink never set cookie, the NullReferenceException from Disconnect is caught
        /// here, so detaching without a connection has no effect.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like the other wrappers, this checks ocx and then returns the control's integer result
        /// without changing it.
        /// </summary>
        public virtual int DisconnectModem()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DisconnectModem", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.DisconnectModem();
            }
            finally
            {
            }
        }

        /// <summary>
        /// The getters from here through IsFreeStatus all follow the same pattern: check ocx, then
        /// return the control's value directly, with no caching, so each call goes to the COM
        /// object.
        /// </summary>
        public virtual string GetCommName()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetCommName", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetCommName();
            }
            finally
            {
            }
        }

        public virtual int GetCommRate()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetCommRate", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetCommRate();
            }
            finally
            {
            }
        }

        public virtual string GetConnectComName()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetConnectComName", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetConnectComName();
            }
            finally
            {
            }
        }

        public virtual int GetModemType()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetModemType", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetModemType();
            }
            finally
            {
            }
        }

        public virtual bool GetRecvFlag()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetRecvFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetRecvFlag();
            }
            finally
            {
            }
        }

        public virtual bool GetSendFlag()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetSendFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetSendFlag();
            }
            finally
            {
            }
        }

        public virtual int GetSendRate()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetSendRate", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetSendRate();
            }
            finally
            {
            }
        }

        public virtual int GetTaskCount()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("GetTaskCount", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.GetTaskCount();
            }
            finally
            {
            }
        }

        public virtual bool IsConnected()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsConnected", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.IsConnected();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Unlike IsConnected, this returns an int, not a bool; the value comes straight from the
        /// control.
        /// </summary>
        public virtual int IsConnecting()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsConnecting", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.IsConnecting();
            }
            finally
            {
            }
        }

        public virtual bool IsFreeStatus()
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("IsFreeStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.IsFreeStatus();
            }
            finally
            {
            }
        }

        /// <summary>
        /// Passes on the sender it receives rather than this. With no subscribers the null check
        /// turns the call into a no-op.
        /// </summary>
        internal void RaiseOnConnectStatus(object sender, _DPrivolin6SmsGwEvents_ConnectStatusEvent e)
        {
            if (this.ConnectStatus != null)
            {
                this.ConnectStatus(sender, e);
            }
        }

        internal void RaiseOnRecvsms(object sender, _DPrivolin6SmsGwEvents_RecvsmsEvent e)
        {
            if (this.Recvsms != null)
            {
                this.Recvsms(sender, e);
            }
        }

        internal void RaiseOnSendReport(object sender, _DPrivolin6SmsGwEvents_SendReportEvent e)
        {
            if (this.SendReport != null)
            {
                this.SendReport(sender, e);
            }
        }

        internal void RaiseOnSendSmsResult(object sender, _DPrivolin6SmsGwEvents_SendSmsResultEvent e)
        {
            if (this.SendSmsResult != null)
            {
                this.SendSmsResult(sender, e);
            }
        }

        /// <summary>
        /// The phone number, text and caller-chosen index go to the control unchanged, and the int
        /// return value comes back immediately.
        /// </summary>
        public virtual int SendSms(string strPhoneNumber, string strSmsContent, int nSmsIndex)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SendSms", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.SendSms(strPhoneNumber, strSmsContent, nSmsIndex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Has the same signature and checks as SendSms but calls a separate method on the control.
        /// </summary>
        public virtual int SendSignifySms(string strPhoneNumber, string strSmsContent, int nSmsIndex)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SendSignifySms", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.SendSignifySms(strPhoneNumber, strSmsContent, nSmsIndex);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Takes a short, while GetModemType returns an int; the value is passed through without a
        /// range check.
        /// </summary>
        public virtual int SetModemType(short nType)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SetModemType", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.SetModemType(nType);
            }
            finally
            {
            }
        }

        public virtual int SetRecvFlag(bool bRecvFlag)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SetRecvFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.SetRecvFlag(bRecvFlag);
            }
            finally
            {
            }
        }

        public virtual int SetSendFlag(bool bSendFlag)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SetSendFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                return this.ocx.SetSendFlag(bSendFlag);
            }
            finally
            {
            }
        }

        /// <summary>
        /// The parameter is a short, while GetSendRate returns an int. Nothing is returned, so any
        /// rejection by the control is not visible here.
        /// </summary>
        public virtual void SetSendRate(short nSendFreeTime)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SetSendRate", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                this.ocx.SetSendRate(nSendFreeTime);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Nothing is returned, so the caller gets no result back from the control.
        /// </summary>
        public virtual void SetSmsServerNumber(string strNumber)
        {
            try
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SetSmsServerNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
                }
                this.ocx.SetSmsServerNumber(strNumber);
            }
            finally
            {
            }
        }
    }
}
