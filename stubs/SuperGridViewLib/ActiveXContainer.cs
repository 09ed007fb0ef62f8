// Stands in for the COM activation that Mono's AxHost lacks: on Windows the ActiveX container in
// AxHost creates the control's COM object and attaches it; here the caller hands the object in.
namespace SuperGridViewLib
{
    using System.Reflection;
    using System.Windows.Forms;

    public static class ActiveXContainer
    {
        /// <summary>
        /// Sets AxHost's private field instance to ocx, which GetOcx returns, then calls the
        /// control's AttachInterfaces. No event sink is created.
        /// </summary>
        public static void Attach(AxHost control, object ocx)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            typeof(AxHost).GetField("instance", flags).SetValue(control, ocx);
            typeof(AxHost).GetMethod("AttachInterfaces", flags).Invoke(control, null);
        }
    }
}
