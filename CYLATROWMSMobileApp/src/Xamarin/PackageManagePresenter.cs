namespace CYLATRO.WMS.MobileApp.Xamarin
{
    using CYLATRO.WMS.MobileApp.Core;

    /// <summary>
    /// The shared package presenter; the platform heads derive from it.
    /// </summary>
    public class PackageManagePresenter : IPackageManagePresenter
    {
    }
}
