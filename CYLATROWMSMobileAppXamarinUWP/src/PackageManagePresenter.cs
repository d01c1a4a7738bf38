/*
 * Reuses the shared Xamarin package-manage presenter on UWP unchanged.
 */
namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    public class PackageManagePresenter : CYLATRO.WMS.MobileApp.Xamarin.PackageManagePresenter
    {
    }
}
