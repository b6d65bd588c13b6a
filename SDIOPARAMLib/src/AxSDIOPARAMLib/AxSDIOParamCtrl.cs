/*
 * Hosts the ActiveX control with this CLSID in Windows Forms and forwards ShowDeviceParams and
 * Terminate to its COM interface. AttachInterfaces caches that interface in ocx once the control
 * exists, and each forwarding method throws InvalidActiveXStateException while ocx is still null.
 */
namespace AxSDIOPARAMLib
{
    [ System.Windows.Forms.AxHost.ClsidAttribute("{cafe0100-0001-0604-0002-0080c7ac3298}" ) ]
    [  System.ComponentModel.DesignTimeVisibleAttribute( true )  ]
    public class AxSDIOParamCtrl : System.Windows.Forms.AxHost
    {
        public AxSDIOParamCtrl() : base("cafe0100-0001-0604-0002-0080c7ac3298")
        {
        }

        private SDIOPARAMLib.ISDIOParamCtrl ocx;

        public virtual void ShowDeviceParams(uint ulLocationID, SDIOPARAMLib.ISDIODevices pIDevices, int nShowGroup)
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowDeviceParams", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
             ocx.ShowDeviceParams( ulLocationID,  pIDevices,  nShowGroup);
        }

        public virtual void Terminate()
        {
            if (ocx == null)
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Terminate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
             ocx.Terminate();
        }

        /// <summary>
        /// Any failure of GetOcx or of the cast is swallowed. This leaves ocx null, so later method
        /// calls raise the state exception instead of failing here.
        /// </summary>
        protected override void AttachInterfaces() 
        {
            try 
            {
                ocx = (SDIOPARAMLib.ISDIOParamCtrl)GetOcx();
            }
            catch (System.Exception)
            {
            }
        }
    }
}
