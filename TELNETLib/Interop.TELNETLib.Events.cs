/*
 * Declares the dispatch-only event source of the Telnet component, with eleven callbacks from
 * Command to Wont, each bound to a fixed DispId. It also declares one delegate per callback and
 * the hidden _ITelnetEvents_Event interface through which managed code subscribes with += and -=.
 * Telnet combines ITelnet with those events, and CoClass makes new Telnet() create TelnetClass.
 * _ITelnetEvents_EventProvider implements each event explicitly by forwarding to its add_ and
 * remove_ methods. When finalized, it unadvises every listed sink helper before releasing the
 * connection point.
 */
namespace TELNETLib {
    
    
    /// <summary>
    ///_ITelnetEvents
    /// </summary>
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("53337192-F789-11CE-86F8-0020AFD8C6DB")]
    [System.Runtime.InteropServices.ComImport()]
    public interface _ITelnetEvents {
        
        /// <summary>
        /// DispIds run from 1 to 11 in declaration order, and each must match the component's type
        /// library, because dispatch calls are resolved by number, not by position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Command(ref short CommandCode);
        
        /// <summary>
        /// Connected and Disconnected share one shape: a 16-bit status code plus a description
        /// string, both passed by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void Connected(ref short StatusCode, ref string Description);
        
        /// <summary>
        /// A ref parameter with no In or Out attribute defaults to in-and-out, so a handler can
        /// replace Text before control returns to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void DataIn(ref string Text);
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Disconnected(ref short StatusCode, ref string Description);
        
        /// <summary>
        /// Do, Dont, Will and Wont all carry a single 16-bit option code by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void Do(ref short OptionCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Dont(ref short OptionCode);
        
        /// <summary>
        /// Error has the same signature as Connected and Disconnected, but it arrives under DispId
        /// 7.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void Error(ref short ErrorCode, ref string Description);
        
        /// <summary>
        /// ReadyToSend is the only callback here without parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void ReadyToSend();
        
        /// <summary>
        /// The parameter has the same name as the method, which C# allows because the two are in
        /// different scopes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void SubOption(ref string SubOption);
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void Will(ref short OptionCode);
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void Wont(ref short OptionCode);
        
    }
    
    /// <summary>
    /// Each delegate copies its callback's parameter list exactly, including ref, so a handler
    /// receives the values the component passes. ComVisible(false) keeps these delegates out of
    /// COM.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_CommandEventHandler(ref short CommandCode);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_ConnectedEventHandler(ref short StatusCode, ref string Description);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_DataInEventHandler(ref string Text);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_DisconnectedEventHandler(ref short StatusCode, ref string Description);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_DoEventHandler(ref short OptionCode);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_DontEventHandler(ref short OptionCode);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_ErrorEventHandler(ref short ErrorCode, ref string Description);
    
    /// <summary>
    /// This delegate is parameterless to match ReadyToSend.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_ReadyToSendEventHandler();
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_SubOptionEventHandler(ref string SubOption);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_WillEventHandler(ref short OptionCode);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _ITelnetEvents_WontEventHandler(ref short OptionCode);
    
    /// <summary>
    ///_ITelnetEvents_Event
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(TELNETLib._ITelnetEvents), typeof(TELNETLib._ITelnetEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _ITelnetEvents_Event {
        
        /// <summary>
        /// Each event is typed by the delegate declared above for the same callback, so a handler
        /// with a mismatched signature fails to compile.
        /// </summary>
        event TELNETLib._ITelnetEvents_CommandEventHandler Command;
        
        event TELNETLib._ITelnetEvents_ConnectedEventHandler Connected;
        
        event TELNETLib._ITelnetEvents_DataInEventHandler DataIn;
        
        event TELNETLib._ITelnetEvents_DisconnectedEventHandler Disconnected;
        
        event TELNETLib._ITelnetEvents_DoEventHandler Do;
        
        event TELNETLib._ITelnetEvents_DontEventHandler Dont;
        
        event TELNETLib._ITelnetEvents_ErrorEventHandler Error;
        
        event TELNETLib._ITelnetEvents_ReadyToSendEventHandler ReadyToSend;
        
        event TELNETLib._ITelnetEvents_SubOptionEventHandler SubOption;
        
        event TELNETLib._ITelnetEvents_WillEventHandler Will;
        
        event TELNETLib._ITelnetEvents_WontEventHandler Wont;
        
    }
    
    /// <summary>
    ///Telnet
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("53337191-F789-11CE-86F8-0020AFD8C6DB")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(TELNETLib.TelnetClass))]
    [System.Runtime.InteropServices.ComImport()]
    public interface Telnet : TELNETLib.ITelnet, TELNETLib._ITelnetEvents_Event {
    }
    
    internal sealed partial class _ITelnetEvents_EventProvider {
        
        /// <summary>
        /// An explicit interface implementation makes Command reachable only through
        /// _ITelnetEvents_Event. Both accessors forward to add_Command and remove_Command on this
        /// partial class.
        /// </summary>
        event TELNETLib._ITelnetEvents_CommandEventHandler TELNETLib._ITelnetEvents_Event.Command {
            add { this.add_Command(value); }
            remove { this.remove_Command(value); }
        }
        
        /// <summary>
        /// The other ten events follow the same forwarding pattern, each calling the add_ and
        /// remove_ methods that carry its own name.
        /// </summary>
        event TELNETLib._ITelnetEvents_ConnectedEventHandler TELNETLib._ITelnetEvents_Event.Connected {
            add { this.add_Connected(value); }
            remove { this.remove_Connected(value); }
        }
        
        event TELNETLib._ITelnetEvents_DataInEventHandler TELNETLib._ITelnetEvents_Event.DataIn {
            add { this.add_DataIn(value); }
            remove { this.remove_DataIn(value); }
        }
        
        event TELNETLib._ITelnetEvents_DisconnectedEventHandler TELNETLib._ITelnetEvents_Event.Disconnected {
            add { this.add_Disconnected(value); }
            remove { this.remove_Disconnected(value); }
        }
        
        event TELNETLib._ITelnetEvents_DoEventHandler TELNETLib._ITelnetEvents_Event.Do {
            add { this.add_Do(value); }
            remove { this.remove_Do(value); }
        }
        
        event TELNETLib._ITelnetEvents_DontEventHandler TELNETLib._ITelnetEvents_Event.Dont {
            add { this.add_Dont(value); }
            remove { this.remove_Dont(value); }
        }
        
        event TELNETLib._ITelnetEvents_ErrorEventHandler TELNETLib._ITelnetEvents_Event.Error {
            add { this.add_Error(value); }
            remove { this.remove_Error(value); }
        }
        
        event TELNETLib._ITelnetEvents_ReadyToSendEventHandler TELNETLib._ITelnetEvents_Event.ReadyToSend {
            add { this.add_ReadyToSend(value); }
            remove { this.remove_ReadyToSend(value); }
        }
        
        event TELNETLib._ITelnetEvents_SubOptionEventHandler TELNETLib._ITelnetEvents_Event.SubOption {
            add { this.add_SubOption(value); }
            remove { this.remove_SubOption(value); }
        }
        
        event TELNETLib._ITelnetEvents_WillEventHandler TELNETLib._ITelnetEvents_Event.Will {
            add { this.add_Will(value); }
            remove { this.remove_Will(value); }
        }
        
        event TELNETLib._ITelnetEvents_WontEventHandler TELNETLib._ITelnetEvents_Event.Wont {
            add { this.add_Wont(value); }
            remove { this.remove_Wont(value); }
        }
        
        /// <summary>
        /// Unadvises every helper still listed and releases the connection point. A failure here
        /// is ignored, as the provider is going away.
        /// </summary>
        private void Finalize() {
            // Monitor.Enter on this has the same effect as lock(this), so subscription changes
            // that also lock this instance cannot overlap the teardown.
            System.Threading.Monitor.Enter(this);
            try {
                // When no connection point was ever obtained there is nothing to unadvise, and the
                // method only takes and releases the lock.
                if ((this.m_ConnectionPoint != null)) {
                    // Each list element is cast to _ITelnetEvents_SinkHelper. A failed cast or
                    // Unadvise jumps to the empty catch, skipping the remaining helpers and the
                    // release.
                    for (int i = 0; (i < this.m_aEventSinkHelpers.Count); i = (i + 1)) {
                        TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The cookie stored in each helper identifies that helper's advise
                        // connection to Unadvise.
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                    }
                    // The connection point is released only after the loop has unadvised every
                    // helper.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            catch (System.Exception) {
            }
            finally {
                // Exit sits in finally, so the lock is released even when the loop throws.
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
