/*
 * Hosts a COM telnet control inside Windows Forms by deriving from AxHost and exposing the
 * control's interface as ordinary .NET properties, methods and events. AxHost creates the COM
 * object from the CLSID and calls AttachInterfaces, which caches the control's ITelnet interface
 * in ocx. CreateSink then advises an AxTelnetEventMulticaster on the control's _ITelnetEvents
 * connection point, and DetachSink later disconnects that advise. Every property and method checks
 * ocx first and throws InvalidActiveXStateException while it is null, so nothing may be used
 * before the control is created. Notifications leave through the internal RaiseOn methods, which
 * invoke delegate lists built by synchronized add and remove accessors.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxTELNETLib
{
    /// <summary>
    /// DefaultEvent makes the designer generate a CommandEvent handler when the control is
    /// double-clicked. The CLSID in this attribute and the string passed to the base constructor
    /// name the same COM class, so keep both identical when changing either one.
    /// </summary>
    [DefaultEvent("CommandEvent"), DesignTimeVisible(true), AxHost.ClsidAttribute("{53337190-f789-11ce-86f8-0020afd8c6db}")]
    public class AxTelnet : AxHost
    {
        /// <summary>
        /// Interface to the hosted COM control. It is assigned only in AttachInterfaces and stays
        /// null until then, or for good if the cast there fails. Every property and method in this
        /// class tests it before use.
        /// </summary>
        private TELNETLib.ITelnet ocx;
        /// <summary>
        /// Sink object created in CreateSink and passed to the connection point. Holding it in a
        /// field keeps it reachable for as long as this wrapper lives.
        /// </summary>
        private AxTelnetEventMulticaster eventMulticaster;
        /// <summary>
        /// Advise cookie returned when the sink is connected. DetachSink calls Disconnect on it to
        /// stop event delivery. It is null if CreateSink never ran or threw before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Private backing lists for the public events. Each holds the combined invocation list of
        /// its subscribers, or null when there are none, which is why every RaiseOn method tests
        /// for null before invoking.
        /// </summary>
        private _ITelnetEvents_WontEventHandler WontEvent;
        private _ITelnetEvents_WillEventHandler WillEvent;
        private _ITelnetEvents_SubOptionEventHandler SubOptionEvent;
        /// <summary>
        /// ReadyToSend carries no event data of its own. It therefore uses the plain EventHandler
        /// with EventArgs rather than a generated _ITelnetEvents_ delegate type.
        /// </summary>
        private EventHandler ReadyToSendEvent;
        private _ITelnetEvents_ErrorEventHandler ErrorEvent;
        private _ITelnetEvents_DontEventHandler DontEvent;
        private _ITelnetEvents_DoEventHandler DoEvent;
        private _ITelnetEvents_DisconnectedEventHandler DisconnectedEvent;
        private _ITelnetEvents_DataInEventHandler DataInEvent;
        /// <summary>
        /// These two fields end in Delegate rather than Event because the public events are
        /// themselves named ConnectedEvent and CommandEvent. A field called ConnectedEvent would
        /// collide with the event of that name.
        /// </summary>
        private _ITelnetEvents_ConnectedEventHandler ConnectedEventDelegate;
        private _ITelnetEvents_CommandEventHandler CommandEventDelegate;

        /// <summary>
        /// AxHost uses this GUID string, written here without braces, to create the COM object. It
        /// must stay in step with the ClsidAttribute value on the class.
        /// </summary>
        public AxTelnet() : base("53337190-f789-11ce-86f8-0020afd8c6db")
        {
            // Routes AxHost's about-box request to AboutBox. Because AboutBox forwards to ocx,
            // asking for the about box before the COM object exists throws
            // InvalidActiveXStateException.
            base.SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Every property below follows one pattern. DispId gives the dispatch ID of the matching
        /// member on the COM interface, and Hidden stops the designer from writing the value into
        /// generated code. Both accessors throw InvalidActiveXStateException, carrying the property
        /// name and PropertyGet or PropertySet, when ocx is null; otherwise they pass straight
        /// through.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AcceptData
        {
            // Each read asks the control for its current value and nothing is cached here, so two
            // reads can differ if the control's state changed between them.
            get
            {
                // Guard shared by every accessor and method. It turns use of a control whose COM
                // object was never obtained into a named InvalidActiveXStateException instead of a
                // NullReferenceException.
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AcceptData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AcceptData;
            }
            // Setters hand the value to the control unchanged. Any range or validity check, and
            // the decision whether a write is accepted at all, rests with the control.
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("AcceptData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AcceptData = value;
            }
        }

        /// <summary>
        /// BytesSent is an int at DispId 2. The wrapper offers a setter here as it does for every
        /// property; whether a write has any effect depends on the control.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int BytesSent
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BytesSent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BytesSent;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("BytesSent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BytesSent = value;
            }
        }

        /// <summary>
        /// Command is a 16-bit short, as are DontOption, DoOption, WillOption, WontOption and
        /// Timeout. Assigning an int needs an explicit cast, which wraps silently in an unchecked
        /// context: (short)40000 becomes -25536, and that wrapped value is what reaches the
        /// control.
        /// </summary>
        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short Command
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Command", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Command;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Command", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Command = value;
            }
        }

        /// <summary>
        /// The DispId and visibility attributes appear in either order across these properties;
        /// attribute order has no effect, and only the DispId number has to match the COM member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual bool Connected
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Connected", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Connected;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Connected", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Connected = value;
            }
        }

        /// <summary>
        /// String form of outgoing data. DataToSendB at DispId 0x21 is the object-typed counterpart
        /// of this property.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DataToSend
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataToSend", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DataToSend;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataToSend", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataToSend = value;
            }
        }

        /// <summary>
        /// DontOption and DoOption at DispIds 6 and 7 are short values passed to the control
        /// unchanged, with no range check in this wrapper.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DontOption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DontOption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DontOption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DontOption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DontOption = value;
            }
        }

        /// <summary>
        /// DispId 7 follows DontOption's 6; the wrapper does no conversion between these option
        /// values and any other representation.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short DoOption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoOption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoOption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoOption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoOption = value;
            }
        }

        /// <summary>
        /// String form of the sub-option value. DoSubOptionB at DispId 0x22 (34) is the
        /// object-typed form.
        /// </summary>
        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string DoSubOption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoSubOption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoSubOption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoSubOption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoSubOption = value;
            }
        }

        /// <summary>
        /// String form of firewall data. FirewallDataB at DispId 0x23 (35) is the object-typed form
        /// of the same setting.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual string FirewallData
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallData;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallData = value;
            }
        }

        /// <summary>
        /// Host name or address text for the firewall setting. It is passed through as given; an
        /// empty or null string reaches the control as is.
        /// </summary>
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FirewallHost
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallHost", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallHost;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallHost", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallHost = value;
            }
        }

        /// <summary>
        /// Read and written as a plain managed string. This wrapper neither stores nor alters the
        /// value; it only forwards it.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FirewallPassword
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallPassword", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallPassword;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallPassword", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallPassword = value;
            }
        }

        /// <summary>
        /// Port values are ints, so any 32-bit value compiles and reaches the control; the wrapper
        /// does not restrict the range.
        /// </summary>
        [DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FirewallPort
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallPort;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallPort = value;
            }
        }

        /// <summary>
        /// TFirewallType is an enum from the interop library and is passed through without
        /// validation. Casting an arbitrary integer to it compiles, and that value is forwarded to
        /// the control.
        /// </summary>
        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TELNETLib.TFirewallType FirewallType
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallType;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallType = value;
            }
        }

        /// <summary>
        /// DispId 14, the last of the firewall group that starts at FirewallData (9).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
        public virtual string FirewallUser
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallUser", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallUser;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallUser", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallUser = value;
            }
        }

        /// <summary>
        /// Boolean at DispId 15, forwarded unchanged in both directions.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15)]
        public virtual bool KeepAlive
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("KeepAlive", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeepAlive;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("KeepAlive", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeepAlive = value;
            }
        }

        /// <summary>
        /// 0x10 is 16. The hexadecimal IDs from here on continue the decimal run 1 to 15 with no
        /// gap.
        /// </summary>
        [DispId(0x10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Linger
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Linger", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Linger;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Linger", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Linger = value;
            }
        }

        /// <summary>
        /// 0x11 is 17. The string is passed through to the control exactly as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x11)]
        public virtual string LocalHost
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocalHost", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalHost;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocalHost", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocalHost = value;
            }
        }

        /// <summary>
        /// 0x12 is 18; the value is an int, like RemotePort.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x12)]
        public virtual int LocalPort
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocalPort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LocalPort;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LocalPort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LocalPort = value;
            }
        }

        /// <summary>
        /// 0x13 is 19. Connect also takes a host string, which is a separate argument from this
        /// property at this level.
        /// </summary>
        [DispId(0x13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string RemoteHost
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RemoteHost", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RemoteHost;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RemoteHost", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RemoteHost = value;
            }
        }

        /// <summary>
        /// 20 is written in decimal between 0x13 (19) and 0x15 (21), so the numbering still has no
        /// gap.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(20)]
        public virtual int RemotePort
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RemotePort", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RemotePort;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RemotePort", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RemotePort = value;
            }
        }

        /// <summary>
        /// 0x15 is 21. The socket handle is exposed as a 32-bit int and forwarded without change.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x15)]
        public virtual int SocketHandle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SocketHandle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SocketHandle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SocketHandle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SocketHandle = value;
            }
        }

        /// <summary>
        /// 0x16 is 22. Timeout is a short, so the cast rule given for Command applies here too.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x16)]
        public virtual short Timeout
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Timeout", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Timeout;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Timeout", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Timeout = value;
            }
        }

        /// <summary>
        /// 0x17 is 23, a boolean forwarded unchanged.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x17)]
        public virtual bool Transparent
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Transparent", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Transparent;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Transparent", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Transparent = value;
            }
        }

        /// <summary>
        /// 0x18 is 24, the string form of urgent data. UrgentDataB at 0x24 (36) is the object-typed
        /// form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x18)]
        public virtual string UrgentData
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UrgentData", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UrgentData;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UrgentData", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UrgentData = value;
            }
        }

        /// <summary>
        /// 0x19 is 25, a short option value like DoOption and DontOption.
        /// </summary>
        [DispId(0x19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short WillOption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WillOption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WillOption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WillOption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WillOption = value;
            }
        }

        /// <summary>
        /// 0x1a is 26. The Winsock group runs from here to WinsockStatus at 0x1f.
        /// </summary>
        [DispId(0x1a), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string WinsockInfo
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinsockInfo;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinsockInfo = value;
            }
        }

        /// <summary>
        /// 0x1b is 27. The value comes from the control; this wrapper performs no loading of its
        /// own.
        /// </summary>
        [DispId(0x1b), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool WinsockLoaded
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockLoaded", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinsockLoaded;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockLoaded", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinsockLoaded = value;
            }
        }

        /// <summary>
        /// 0x1c is 28, an int forwarded unchanged.
        /// </summary>
        [DispId(0x1c), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WinsockMaxDatagramSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockMaxDatagramSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinsockMaxDatagramSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockMaxDatagramSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinsockMaxDatagramSize = value;
            }
        }

        /// <summary>
        /// 0x1d is 29, an int forwarded unchanged.
        /// </summary>
        [DispId(0x1d), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int WinsockMaxSockets
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockMaxSockets", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinsockMaxSockets;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockMaxSockets", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinsockMaxSockets = value;
            }
        }

        /// <summary>
        /// 30 in decimal equals 0x1e, filling the slot between 0x1d and 0x1f.
        /// </summary>
        [DispId(30), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string WinsockPath
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockPath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinsockPath;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockPath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinsockPath = value;
            }
        }

        /// <summary>
        /// 0x1f is 31, the last of the Winsock group.
        /// </summary>
        [DispId(0x1f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string WinsockStatus
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockStatus", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WinsockStatus;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WinsockStatus", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WinsockStatus = value;
            }
        }

        /// <summary>
        /// 0x20 is 32, the last short option property before the object-typed members begin.
        /// </summary>
        [DispId(0x20), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short WontOption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WontOption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.WontOption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("WontOption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.WontOption = value;
            }
        }

        /// <summary>
        /// IDs 0x21 (33) to 0x26 (38) are object-typed properties whose names end in B. Most
        /// parallel a string property above, and values pass through as object with no cast or
        /// conversion here, so callers must know what type the control expects and returns.
        /// </summary>
        [DispId(0x21), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object DataToSendB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataToSendB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DataToSendB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataToSendB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataToSendB = value;
            }
        }

        /// <summary>
        /// 0x22 is 34, the object-typed partner of DoSubOption.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x22)]
        public virtual object DoSubOptionB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoSubOptionB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoSubOptionB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DoSubOptionB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoSubOptionB = value;
            }
        }

        /// <summary>
        /// 0x23 is 35, the object-typed partner of FirewallData.
        /// </summary>
        [DispId(0x23), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object FirewallDataB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallDataB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FirewallDataB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirewallDataB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FirewallDataB = value;
            }
        }

        /// <summary>
        /// 0x24 is 36, the object-typed partner of UrgentData.
        /// </summary>
        [DispId(0x24), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object UrgentDataB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UrgentDataB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UrgentDataB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("UrgentDataB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UrgentDataB = value;
            }
        }

        /// <summary>
        /// 0x25 is 37. Unlike the other B properties, it has no string counterpart in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x25)]
        public virtual object DataInTextB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataInTextB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DataInTextB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("DataInTextB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DataInTextB = value;
            }
        }

        /// <summary>
        /// 0x26 is 38, the last of the object-typed run.
        /// </summary>
        [DispId(0x26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object SubOptionSubOptionB
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SubOptionSubOptionB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubOptionSubOptionB;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("SubOptionSubOptionB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubOptionSubOptionB = value;
            }
        }

        /// <summary>
        /// 0x27 is 39, a string property that closes the contiguous 1 to 39 range.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x27)]
        public virtual string OK
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OK", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OK;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OK", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OK = value;
            }
        }

        /// <summary>
        /// 0xf2 is 242, far beyond the 1 to 39 run. The number must still equal the control's own
        /// dispatch ID for this member, so it cannot be renumbered to close the gap.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0xf2)]
        public virtual int CharsetMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharsetMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CharsetMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("CharsetMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CharsetMode = value;
            }
        }

        /// <summary>
        /// Each event uses explicit accessors over a private delegate field.
        /// MethodImplOptions.Synchronized on an instance accessor locks this object, so concurrent
        /// add and remove calls cannot interleave their read-combine-write steps and lose a
        /// subscriber.
        /// </summary>
        public event _ITelnetEvents_WontEventHandler Wont
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine on a null list returns the new handler itself. After adding h1
                // and then h2 the list is [h1, h2], and both run in that order. Adding the same
                // handler twice makes it run twice.
                this.WontEvent = (_ITelnetEvents_WontEventHandler) Delegate.Combine(this.WontEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last occurrence of the handler, so removing h1 from
                // [h1, h2, h1] leaves [h1, h2]. Removing the only handler yields null, and
                // removing one that is absent leaves the list unchanged.
                this.WontEvent = (_ITelnetEvents_WontEventHandler) Delegate.Remove(this.WontEvent, value);
            }
        }

        /// <summary>
        /// Same synchronized combine and remove pattern as Wont, over WillEvent.
        /// </summary>
        public event _ITelnetEvents_WillEventHandler Will
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.WillEvent = (_ITelnetEvents_WillEventHandler) Delegate.Combine(this.WillEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.WillEvent = (_ITelnetEvents_WillEventHandler) Delegate.Remove(this.WillEvent, value);
            }
        }

        /// <summary>
        /// Same pattern over SubOptionEvent; subscribers receive _ITelnetEvents_SubOptionEvent data
        /// through RaiseOnSubOption.
        /// </summary>
        public event _ITelnetEvents_SubOptionEventHandler SubOption
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.SubOptionEvent = (_ITelnetEvents_SubOptionEventHandler) Delegate.Combine(this.SubOptionEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.SubOptionEvent = (_ITelnetEvents_SubOptionEventHandler) Delegate.Remove(this.SubOptionEvent, value);
            }
        }

        /// <summary>
        /// Uses the standard EventHandler, so subscribers receive EventArgs rather than a
        /// control-specific argument object.
        /// </summary>
        public event EventHandler ReadyToSend
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ReadyToSendEvent = (EventHandler) Delegate.Combine(this.ReadyToSendEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ReadyToSendEvent = (EventHandler) Delegate.Remove(this.ReadyToSendEvent, value);
            }
        }

        /// <summary>
        /// Same pattern over ErrorEvent. Handlers run on whatever thread calls RaiseOnError; this
        /// class does no marshaling of its own.
        /// </summary>
        public event _ITelnetEvents_ErrorEventHandler Error
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorEvent = (_ITelnetEvents_ErrorEventHandler) Delegate.Combine(this.ErrorEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorEvent = (_ITelnetEvents_ErrorEventHandler) Delegate.Remove(this.ErrorEvent, value);
            }
        }

        /// <summary>
        /// Dont and Do pair with the DontOption and DoOption properties by name, and each keeps its
        /// own independent subscriber list.
        /// </summary>
        public event _ITelnetEvents_DontEventHandler Dont
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DontEvent = (_ITelnetEvents_DontEventHandler) Delegate.Combine(this.DontEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DontEvent = (_ITelnetEvents_DontEventHandler) Delegate.Remove(this.DontEvent, value);
            }
        }

        /// <summary>
        /// Same synchronized pattern over DoEvent.
        /// </summary>
        public event _ITelnetEvents_DoEventHandler Do
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DoEvent = (_ITelnetEvents_DoEventHandler) Delegate.Combine(this.DoEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DoEvent = (_ITelnetEvents_DoEventHandler) Delegate.Remove(this.DoEvent, value);
            }
        }

        /// <summary>
        /// Same pattern over DisconnectedEvent, raised through RaiseOnDisconnected.
        /// </summary>
        public event _ITelnetEvents_DisconnectedEventHandler Disconnected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DisconnectedEvent = (_ITelnetEvents_DisconnectedEventHandler) Delegate.Combine(this.DisconnectedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DisconnectedEvent = (_ITelnetEvents_DisconnectedEventHandler) Delegate.Remove(this.DisconnectedEvent, value);
            }
        }

        /// <summary>
        /// Same pattern over DataInEvent. Incoming data arrives only through this event's argument
        /// object; nothing in this wrapper buffers it.
        /// </summary>
        public event _ITelnetEvents_DataInEventHandler DataIn
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DataInEvent = (_ITelnetEvents_DataInEventHandler) Delegate.Combine(this.DataInEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DataInEvent = (_ITelnetEvents_DataInEventHandler) Delegate.Remove(this.DataInEvent, value);
            }
        }

        /// <summary>
        /// The public name ends in Event, so its backing field is ConnectedEventDelegate; the
        /// locking and combine rules match the other events.
        /// </summary>
        public event _ITelnetEvents_ConnectedEventHandler ConnectedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ConnectedEventDelegate = (_ITelnetEvents_ConnectedEventHandler) Delegate.Combine(this.ConnectedEventDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ConnectedEventDelegate = (_ITelnetEvents_ConnectedEventHandler) Delegate.Remove(this.ConnectedEventDelegate, value);
            }
        }

        /// <summary>
        /// The default event named in the class attribute, backed by CommandEventDelegate.
        /// </summary>
        public event _ITelnetEvents_CommandEventHandler CommandEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.CommandEventDelegate = (_ITelnetEvents_CommandEventHandler) Delegate.Combine(this.CommandEventDelegate, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.CommandEventDelegate = (_ITelnetEvents_CommandEventHandler) Delegate.Remove(this.CommandEventDelegate, value);
            }
        }

        /// <summary>
        /// Methods forward to ocx behind the same null guard as the properties and report
        /// MethodInvoke as the invocation kind.
        /// </summary>
        public virtual void OnEndPage()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OnEndPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OnEndPage();
        }

        /// <summary>
        /// The piUnk argument is passed to the control as an untyped object, without inspection or
        /// conversion.
        /// </summary>
        public virtual void OnStartPage(object piUnk)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("OnStartPage", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OnStartPage(piUnk);
        }

        /// <summary>
        /// Sends the given text through the control in a single call; DataToSend and DataToSendB
        /// are the property-based alternatives.
        /// </summary>
        public virtual void Send(string text)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Send", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Send(text);
        }

        /// <summary>
        /// Forwards directly to the control's own DoEvents. It is a separate member from
        /// Application.DoEvents in Windows Forms.
        /// </summary>
        public virtual void DoEvents()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("DoEvents", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DoEvents();
        }

        /// <summary>
        /// Forwarded as is. Whether Disconnected then fires depends on the control and on
        /// CreateSink having advised the sink.
        /// </summary>
        public virtual void Disconnect()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Disconnect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Disconnect();
        }

        /// <summary>
        /// The host string goes to the control unchanged; the wrapper does no parsing or validation
        /// of it.
        /// </summary>
        public virtual void Connect(string host)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Connect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Connect(host);
        }

        /// <summary>
        /// Reached both by direct calls and through the delegate registered in the constructor;
        /// either path throws while ocx is null.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// Builds the event sink and advises it on the control's _ITelnetEvents connection point.
        /// It reads ocx, so it depends on AttachInterfaces having run first. If construction or the
        /// advise throws, the exception is discarded, cookie keeps its previous value and no COM
        /// events reach the RaiseOn methods.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The sink is constructed with a reference back to this wrapper.
                this.eventMulticaster = new AxTelnetEventMulticaster(this);
                // The type argument selects which connection point on ocx receives the sink. The
                // returned cookie is what DetachSink needs to undo the advise.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(TELNETLib._ITelnetEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Undoes the advise made in CreateSink. Any exception is discarded, including the one
        /// raised when cookie was never assigned, so detaching cannot fail outward.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // After Disconnect the control no longer calls into the sink, and the RaiseOn
                // methods receive nothing further from it.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once it has created the COM object. GetOcx returns that object, and
        /// the cast queries it for ITelnet. If the cast throws, the exception is discarded and ocx
        /// stays null, so every member then throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast result is stored only on success, so a failed attach never leaves ocx
                // pointing at a non-ITelnet object.
                this.ocx = (TELNETLib.ITelnet) base.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each RaiseOn method invokes every subscriber of one event with the given sender and
        /// data, in subscription order. Being internal, only code in this assembly can call it. The
        /// null test skips the call when no one has subscribed, and an exception from a handler
        /// stops the remaining handlers and propagates to the caller.
        /// </summary>
        internal void RaiseOnWont(object sender, _ITelnetEvents_WontEvent e)
        {
            if (this.WontEvent != null)
            {
                this.WontEvent(sender, e);
            }
        }

        /// <summary>
        /// Same as RaiseOnWont, for WillEvent.
        /// </summary>
        internal void RaiseOnWill(object sender, _ITelnetEvents_WillEvent e)
        {
            if (this.WillEvent != null)
            {
                this.WillEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for SubOptionEvent.
        /// </summary>
        internal void RaiseOnSubOption(object sender, _ITelnetEvents_SubOptionEvent e)
        {
            if (this.SubOptionEvent != null)
            {
                this.SubOptionEvent(sender, e);
            }
        }

        /// <summary>
        /// Passes on whatever EventArgs the caller supplies; nothing here creates or substitutes
        /// one.
        /// </summary>
        internal void RaiseOnReadyToSend(object sender, EventArgs e)
        {
            if (this.ReadyToSendEvent != null)
            {
                this.ReadyToSendEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for ErrorEvent.
        /// </summary>
        internal void RaiseOnError(object sender, _ITelnetEvents_ErrorEvent e)
        {
            if (this.ErrorEvent != null)
            {
                this.ErrorEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for DontEvent.
        /// </summary>
        internal void RaiseOnDont(object sender, _ITelnetEvents_DontEvent e)
        {
            if (this.DontEvent != null)
            {
                this.DontEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for DoEvent.
        /// </summary>
        internal void RaiseOnDo(object sender, _ITelnetEvents_DoEvent e)
        {
            if (this.DoEvent != null)
            {
                this.DoEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for DisconnectedEvent.
        /// </summary>
        internal void RaiseOnDisconnected(object sender, _ITelnetEvents_DisconnectedEvent e)
        {
            if (this.DisconnectedEvent != null)
            {
                this.DisconnectedEvent(sender, e);
            }
        }

        /// <summary>
        /// Same pattern, for DataInEvent; the argument object reaches every handler unchanged.
        /// </summary>
        internal void RaiseOnDataIn(object sender, _ITelnetEvents_DataInEvent e)
        {
            if (this.DataInEvent != null)
            {
                this.DataInEvent(sender, e);
            }
        }

        /// <summary>
        /// Reads ConnectedEventDelegate, the field behind the ConnectedEvent event.
        /// </summary>
        internal void RaiseOnConnectedEvent(object sender, _ITelnetEvents_ConnectedEvent e)
        {
            if (this.ConnectedEventDelegate != null)
            {
                this.ConnectedEventDelegate(sender, e);
            }
        }

        /// <summary>
        /// Reads CommandEventDelegate, the field behind the default CommandEvent event.
        /// </summary>
        internal void RaiseOnCommandEvent(object sender, _ITelnetEvents_CommandEvent e)
        {
            if (this.CommandEventDelegate != null)
            {
                this.CommandEventDelegate(sender, e);
            }
        }
    }
}
