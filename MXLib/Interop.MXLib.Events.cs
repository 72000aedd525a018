/*
 * Declares the dispatch event source of the MX component (Error and Response callbacks), one
 * delegate for each, and the hidden _IMXEvents_Event interface that routes += and -= to
 * _IMXEvents_EventProvider. MX joins IMX with those events, and CoClass lets new MX() create
 * MXClass.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MXLib
{
    /// <summary>
    /// Being dispatch-only, calls arrive by DispId, so DispIds 1 and 2 must match the component's
    /// event source.
    /// </summary>
    [ComImport, Guid("53337292-F789-11CE-86F8-0020AFD8C6DB"), TypeLibType(TypeLibTypeFlags.FDispatchable),
     InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IMXEvents
    {
        /// <summary>
        /// Both parameters are [In, Out] by reference, so a handler's changes travel back to the
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Error([In, Out] ref short ErrorCode, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Description);

        /// <summary>
        /// TimeToLive is the only 32-bit number; the other numeric values are 16-bit shorts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Response([In, Out] ref short RequestId, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Domain,
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string MailServer, [In, Out] ref short Precedence,
            [In, Out] ref int TimeToLive, [In, Out] ref short StatusCode,
            [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Description);
    }

    /// <summary>
    /// Parameter order and ref-ness must mirror Response exactly.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IMXEvents_ResponseEventHandler(ref short RequestId, ref string Domain, ref string MailServer,
        ref short Precedence, ref int TimeToLive, ref short StatusCode, ref string Description);

    [ComVisible(false)]
    public delegate void _IMXEvents_ErrorEventHandler(ref short ErrorCode, ref string Description);

    [ComEventInterface(typeof(_IMXEvents), typeof(_IMXEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IMXEvents_Event
    {
        event _IMXEvents_ResponseEventHandler Response;

        event _IMXEvents_ErrorEventHandler Error;
    }

    [ComImport, Guid("53337291-F789-11CE-86F8-0020AFD8C6DB"), CoClass(typeof(MXClass))]
    public interface MX : IMX, _IMXEvents_Event
    {
    }

    public partial class MXClass
    {
        public virtual extern event _IMXEvents_ResponseEventHandler Response;

        public virtual extern event _IMXEvents_ErrorEventHandler Error;
    }
}
