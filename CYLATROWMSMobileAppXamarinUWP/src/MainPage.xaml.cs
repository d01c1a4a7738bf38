using Windows.UI.Core;
using Windows.UI.Xaml;
using Xamarin.Forms.Platform.UWP;

// The Blank Page item template is documented at https://go.microsoft.com/fwlink/?LinkId=402352&clcid=0x409

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    /// <summary>
    /// An empty page that can be used on its own or navigated to within a Frame.
    /// </summary>
    public sealed partial class MainPage
    {
        /// <summary>
        /// Name is set before loading the shared Xamarin.Forms application into this page.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            Name = nameof(MainPage);
            LoadApplication(new Xamarin.App());
        }
    }
}
