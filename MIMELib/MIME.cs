namespace MIMELib
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: what `new MIME()` hands out, IMIME's members with the Progress event.
    /// </summary>
    [Guid("53337281-F789-11CE-86F8-0020AFD8C6DB")]
    [CoClass(typeof(MIMEClass))]
    [ComImport]
    public interface MIME : IMIME, _IMIMEEvents_Event
    {
    }

    /// <summary>
    /// Managed view of _IMIMEEvents; the runtime routes each += and -= to _IMIMEEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(_IMIMEEvents), typeof(_IMIMEEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IMIMEEvents_Event
    {
        event _IMIMEEvents_ProgressEventHandler Progress;
    }

    internal sealed partial class _IMIMEEvents_EventProvider
    {
        event _IMIMEEvents_ProgressEventHandler _IMIMEEvents_Event.Progress
        {
            add
            {
                this.add_Progress(value);
            }
            remove
            {
                this.remove_Progress(value);
            }
        }

        /// <summary>
        /// Unadvises every sink still listed and releases the connection point; a failure is
        /// ignored, as the provider is going away.
        /// </summary>
        private void Finalize()
        {
            lock (this)
            {
                try
                {
                    if (this.m_ConnectionPoint != null)
                    {
                        foreach (_IMIMEEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
