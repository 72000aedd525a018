// Stand-in for the ActiveX container that Mono's AxHost lacks on this machine: it hands an AxHost
// control its component (AxHost's own field, which GetOcx returns), lets the control attach its
// interfaces, and advises the control's event multicaster on the component's connection point.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Stubs
{
    public static class ActiveXSite
    {
        /// <returns>the cookie of the multicaster's connection</returns>
        public static int Attach(AxHost control, object component, object multicaster, Type eventsInterface)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(AxHost).GetField("instance", flags).SetValue(control, component);
            typeof(AxHost).GetMethod("AttachInterfaces", flags).Invoke(control, null);
            Guid iid = eventsInterface.GUID;
            ((UCOMIConnectionPointContainer)component).FindConnectionPoint(ref iid, out UCOMIConnectionPoint point);
            point.Advise(multicaster, out int cookie);
            return cookie;
        }
    }
}
