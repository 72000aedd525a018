#pragma warning disable 1591

namespace MIMELib
{
    /// <summary>
    /// COM event source interface; InterfaceIsIDispatch makes it dispatch-only, so calls arrive through
    /// IDispatch by DispId rather than vtable order.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibTypeAttribute((System.Int16)(4224))]
    [System.Runtime.InteropServices.GuidAttribute("53337282-F789-11CE-86F8-0020AFD8C6DB")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IMIMEEvents
    {

        /// <summary>
        /// DispId 1 must match the component's Progress event; PercentDone arrives by reference as
        /// a 16-bit percentage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Progress([System.Runtime.InteropServices.InAttribute()] ref short PercentDone);
    }

    /// <summary>
    /// Delegate mirrors Progress's signature so managed handlers can subscribe to that event.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IMIMEEvents_ProgressEventHandler([System.Runtime.InteropServices.InAttribute()] ref short PercentDone);
}
