/*
 * Tells the shared internationalization base which culture and region the platform reports. The
 * logger is only passed on to the base.
 */
using System.Globalization;
using System.Threading;
using CYLATRO.MobileApp.Shared.Core.Localization;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Properties;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class PlatformInternationalization : PlatformInternationalizationBase
    {
        public PlatformInternationalization([NotNull]ILogger logger)
            :base(logger)
        {
            
        }
        
        public override CultureInfo GetPlatformCultureInfo()
        {
            // This is the UI culture of the calling thread, so the result depends on which thread
            // calls it.
            return Thread.CurrentThread.CurrentUICulture;
        }

        public override RegionInfo GetPlatformRegionInfo()
        {
            return RegionInfo.CurrentRegion;
        }
    }
}
