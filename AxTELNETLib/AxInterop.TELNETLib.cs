/*
 * Turns callbacks from a TELNETLib._ITelnetEvents source into .NET events on an AxTelnet parent.
 * Each callback copies its ref arguments into a small argument object and passes it to the
 * matching parent raise method. It then copies the fields back, so a handler that changes a field
 * changes the value the caller sees through its ref parameter. The delegate types at the end pair
 * each argument class with an (object sender, args) handler signature.
 */
namespace AxTELNETLib 
{
    /// <summary>
    /// Carries the option code of a Wont callback; the field is public and writable because the
    /// multicaster reads it back after handlers run, as it does for every argument class here.
    /// </summary>
    public class _ITelnetEvents_WontEvent {
        public short optionCode;
        public _ITelnetEvents_WontEvent(short optionCode) {
            this.optionCode = optionCode;
        }
    }

    public class _ITelnetEvents_WillEvent {
        public short optionCode;
        public _ITelnetEvents_WillEvent(short optionCode) {
            this.optionCode = optionCode;
        }
    }

    public class _ITelnetEvents_SubOptionEvent {
        public string subOption;
        public _ITelnetEvents_SubOptionEvent(string subOption) {
            this.subOption = subOption;
        }
    }

    /// <summary>
    /// Both errorCode and description are read back after handlers run, so a handler may replace
    /// either one.
    /// </summary>
    public class _ITelnetEvents_ErrorEvent {
        public short errorCode;
        public string description;
        public _ITelnetEvents_ErrorEvent(short errorCode, string description) {
            this.errorCode = errorCode;
            this.description = description;
        }
    }

    public class _ITelnetEvents_DontEvent {
        public short optionCode;
        public _ITelnetEvents_DontEvent(short optionCode) {
            this.optionCode = optionCode;
        }
    }


    public class _ITelnetEvents_DoEvent {
        public short optionCode;
        public _ITelnetEvents_DoEvent(short optionCode) {
            this.optionCode = optionCode;
        }
    }


    /// <summary>
    /// statusCode and description flow back to the caller once handlers finish, as with the
    /// Connected arguments.
    /// </summary>
    public class _ITelnetEvents_DisconnectedEvent {
        public short statusCode;
        public string description;
        public _ITelnetEvents_DisconnectedEvent(short statusCode, string description) {
            this.statusCode = statusCode;
            this.description = description;
        }
    }


    /// <summary>
    /// text is read back after handlers run, so a handler may replace the incoming text before the
    /// caller continues.
    /// </summary>
    public class _ITelnetEvents_DataInEvent {
        public string text;
        public _ITelnetEvents_DataInEvent(string text) {
            this.text = text;
        }
    }


    public class _ITelnetEvents_ConnectedEvent {
        public short statusCode;
        public string description;
        public _ITelnetEvents_ConnectedEvent(short statusCode, string description) {
            this.statusCode = statusCode;
            this.description = description;
        }
    }


    public class _ITelnetEvents_CommandEvent {
        public short commandCode;
        public _ITelnetEvents_CommandEvent(short commandCode) {
            this.commandCode = commandCode;
        }
    }

    /// <summary>
    /// Implements the event sink interface and forwards each callback to the AxTelnet that owns the
    /// public events.
    /// </summary>
    public class AxTelnetEventMulticaster : TELNETLib._ITelnetEvents {
        /// <summary>
        /// Set once by the constructor; every callback raises through it and also passes it as the
        /// sender.
        /// </summary>
        AxTelnet parent;

        public AxTelnetEventMulticaster(AxTelnet parent) {
            this.parent = parent;
        }
        /// <summary>
        /// Pattern shared by the ref callbacks: wrap, raise, copy back. For example, optionCode 24
        /// arrives, a handler sets e.optionCode to 31, and the caller's variable holds 31 on
        /// return.
        /// </summary>
        public virtual void Wont(ref short optionCode) {
            _ITelnetEvents_WontEvent e = new _ITelnetEvents_WontEvent(optionCode);
            parent.RaiseOnWont(parent, e);
            // The copy back must come after the raise call; reading e before the handlers run
            // would discard their changes.
            optionCode = e.optionCode;
        }

        public virtual void Will(ref short optionCode) {
            _ITelnetEvents_WillEvent e = new _ITelnetEvents_WillEvent(optionCode);
            parent.RaiseOnWill(parent, e);
            optionCode = e.optionCode;
        }

        public virtual void SubOption(ref string subOption) {
            _ITelnetEvents_SubOptionEvent e = new _ITelnetEvents_SubOptionEvent(subOption);
            parent.RaiseOnSubOption(parent, e);
            subOption = e.subOption;
        }

        /// <summary>
        /// This callback has no arguments, so a plain EventArgs is raised and nothing is copied
        /// back.
        /// </summary>
        public virtual void ReadyToSend() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnReadyToSend(parent, e);
        }

        /// <summary>
        /// Both values are wrapped together and written back separately, so a change to one field
        /// leaves the other as the handlers left it.
        /// </summary>
        public virtual void Error(ref short errorCode, ref string description) {
            _ITelnetEvents_ErrorEvent e = new _ITelnetEvents_ErrorEvent(errorCode, description);
            parent.RaiseOnError(parent, e);
            errorCode = e.errorCode;
            description = e.description;
        }

        public virtual void Dont(ref short optionCode) {
            _ITelnetEvents_DontEvent e = new _ITelnetEvents_DontEvent(optionCode);
            parent.RaiseOnDont(parent, e);
            optionCode = e.optionCode;
        }

        public virtual void Do(ref short optionCode) {
            _ITelnetEvents_DoEvent e = new _ITelnetEvents_DoEvent(optionCode);
            parent.RaiseOnDo(parent, e);
            optionCode = e.optionCode;
        }

        public virtual void Disconnected(ref short statusCode, ref string description) {
            _ITelnetEvents_DisconnectedEvent e = new _ITelnetEvents_DisconnectedEvent(statusCode, description);
            parent.RaiseOnDisconnected(parent, e);
            statusCode = e.statusCode;
            description = e.description;
        }

        /// <summary>
        /// Whatever e.text holds after the raise becomes the caller's text, whether the original or
        /// a handler's replacement.
        /// </summary>
        public virtual void DataIn(ref string text) {
            _ITelnetEvents_DataInEvent e = new _ITelnetEvents_DataInEvent(text);
            parent.RaiseOnDataIn(parent, e);
            text = e.text;
        }

        /// <summary>
        /// The status code and description go out together, and both return to the caller as the
        /// handlers left them.
        /// </summary>
        public virtual void Connected(ref short statusCode, ref string description) {
            _ITelnetEvents_ConnectedEvent e = new _ITelnetEvents_ConnectedEvent(statusCode, description);
            parent.RaiseOnConnectedEvent(parent, e);
            statusCode = e.statusCode;
            description = e.description;
        }

        /// <summary>
        /// The command code is written back like the option codes, so a handler may substitute a
        /// different code.
        /// </summary>
        public virtual void Command(ref short commandCode) {
            _ITelnetEvents_CommandEvent e = new _ITelnetEvents_CommandEvent(commandCode);
            parent.RaiseOnCommandEvent(parent, e);
            commandCode = e.commandCode;
        }
    }

    /// <summary>
    /// Each handler receives the AxTelnet passed by the multicaster as sender, plus the argument
    /// class for one callback; ReadyToSend has no delegate here and is raised with EventArgs.
    /// </summary>
    public delegate void _ITelnetEvents_CommandEventHandler(object sender, _ITelnetEvents_CommandEvent e);
    public delegate void _ITelnetEvents_ConnectedEventHandler(object sender, _ITelnetEvents_ConnectedEvent e);
    public delegate void _ITelnetEvents_DataInEventHandler(object sender, _ITelnetEvents_DataInEvent e);
    public delegate void _ITelnetEvents_DisconnectedEventHandler(object sender, _ITelnetEvents_DisconnectedEvent e);
    public delegate void _ITelnetEvents_DoEventHandler(object sender, _ITelnetEvents_DoEvent e);
    public delegate void _ITelnetEvents_DontEventHandler(object sender, _ITelnetEvents_DontEvent e);
    public delegate void _ITelnetEvents_ErrorEventHandler(object sender, _ITelnetEvents_ErrorEvent e);
    public delegate void _ITelnetEvents_SubOptionEventHandler(object sender, _ITelnetEvents_SubOptionEvent e);
    public delegate void _ITelnetEvents_WillEventHandler(object sender, _ITelnetEvents_WillEvent e);
    public delegate void _ITelnetEvents_WontEventHandler(object sender, _ITelnetEvents_WontEvent e);
}
