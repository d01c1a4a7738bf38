/*
 * Wraps one MobileServer for display in the server list: assigning a non-null server through
 * MobileServer copies its name into Title and builds Details from its URL and version.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Settings
{
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;

    public class MobileServerViewModel : BaseViewModel
    {
        private MobileServer _mobileServer;

        public MobileServerViewModel(IBaseViewModelParams parameters)
            : base(parameters)
        { }

        public string Title { get; set; }

        public string Details { get; set; }

        public MobileServer MobileServer
        {
            get => _mobileServer;
            set
            {
                if (Set(ref _mobileServer, value) && value != null)
                {
                    Title = value.Name;
                    // With Url "host1" and Version "2.1" Details reads "host1 (2.1)"; a null or
                    // empty version leaves just the URL.
                    Details = string.IsNullOrEmpty(value.Version) ? value.Url : $"{value.Url} ({value.Version})";
                }
            }
        }
    }
}
