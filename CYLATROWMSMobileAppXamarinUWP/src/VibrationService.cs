/*
 * Vibration on this head does nothing and reports itself as unsupported.
 */
using CYLATRO.WMS.MobileApp.Core;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class VibrationService : IVibrationService
    {
        public void Vibrate()
        {
        }

        public bool IsVibrationSupported()
        {
            return false;
        }
    }
}
