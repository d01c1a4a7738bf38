/*
 * Boots the Xamarin.Forms application: the constructor registers services, builds the start page
 * as the root of navigation, and wires two app-wide events. The order matters: RegisterServices
 * must run before MainPage is created, because NavigationService and StartViewModel are resolved
 * from the provider. The event handlers look services up on each event instead of holding them.
 * The lifecycle overrides pass start, sleep and resume to the Bluetooth controller service when
 * one is registered. Several interfaces are mapped onto one concrete registration through
 * forwarding lambdas.
 */
namespace CYLATRO.WMS.MobileApp.Xamarin
{
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Service;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Model.AutoStore;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Base.Formatter;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using global::Xamarin.Forms;

    /// <summary>
    /// The app: registers the core's services and view models (the platform services are registered
    /// by the head before) and shows the start page.
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            RegisterServices(ServiceProvider.Instance);
            // CreateMainPage also stores the root NavigationPage inside NavigationService. Push,
            // popups and CurrentPage depend on that root, so nothing may navigate before this
            // line.
            MainPage = ServiceProvider.Instance.GetInstance<NavigationService>().CreateMainPage<StartViewModel>();
            // The main page's size is the window's, which sizes the preview pictures.
            MainPage.SizeChanged += (sender, args) =>
            {
                if (ServiceProvider.Instance.GetInstance<IApplicationInfo>() is XamarinApplicationInfo applicationInfo)
                {
                    // Only the XamarinApplicationInfo implementation receives the size, and width
                    // and height are truncated to whole numbers.
                    applicationInfo.WindowSize = new System.Drawing.Size((int)MainPage.Width, (int)MainPage.Height);
                }
            };
            // A scan goes to the screen on top, whose view model handles it on the main thread.
            ServiceProvider.Instance.GetInstance<IBluetoothService>().InputReceived += input =>
                (ServiceProvider.Instance.GetInstance<NavigationService>().CurrentPage?.BindingContext as PageViewModel)?.HandleBluetoothInput(input);
        }

        /// <summary>
        /// RegisterServices does not register an IBluetoothControllerService; without a
        /// registration elsewhere, GetInstanceOrNull returns null and these three calls do nothing.
        /// </summary>
        protected override void OnStart() => ServiceProvider.Instance.GetInstanceOrNull<IBluetoothControllerService>()?.Start();

        protected override void OnSleep() => ServiceProvider.Instance.GetInstanceOrNull<IBluetoothControllerService>()?.Sleep();

        protected override void OnResume() => ServiceProvider.Instance.GetInstanceOrNull<IBluetoothControllerService>()?.Resume();

        private static void RegisterServices(ServiceProvider serviceProvider)
        {
            serviceProvider.Register<ILocalizationProvider, LocalizationProvider>();
            serviceProvider.Register<ITextBroadcastService, TextBroadcastService>();
            serviceProvider.Register<ISoundPlayService, SoundPlayService>();
            serviceProvider.Register<ISettingsData, SettingsData>();
            // Forwarding lambda: ISettingsBase is answered by resolving ISettingsData, so both
            // service types go through the same registration.
            serviceProvider.Register<ISettingsBase>(() => serviceProvider.GetInstance<ISettingsData>());
            serviceProvider.Register<IAutoStoreState, AutoStoreState>();
            serviceProvider.Register<IAutoStoreDomain, AutoStoreDomain>();
            serviceProvider.Register<IAutoStoreController, AutoStoreController>();

            // NavigationService is registered under its own type. The next four lines forward the
            // page navigation, alert, popup and prompt interfaces to it, so each of them resolves
            // through this one registration.
            serviceProvider.Register<NavigationService, NavigationService>();
            serviceProvider.Register<IPageNavigationService>(() => serviceProvider.GetInstance<NavigationService>());
            serviceProvider.Register<IAlertService>(() => serviceProvider.GetInstance<NavigationService>());
            serviceProvider.Register<IPopupNavigationService>(() => serviceProvider.GetInstance<NavigationService>());
            serviceProvider.Register<IPromptService>(() => serviceProvider.GetInstance<NavigationService>());
            serviceProvider.Register<ProgressService, ProgressService>();
            serviceProvider.Register<ExceptionHandler, ExceptionHandler>();
            serviceProvider.Register<UserStateViewModel, UserStateViewModel>();
            // Both IBaseViewModelParams interfaces, this app's and the shared library's, forward
            // to IPageViewModelParams, which is built as ViewModelParams.
            serviceProvider.Register<IPageViewModelParams, ViewModelParams>();
            serviceProvider.Register<ViewModel.Base.IBaseViewModelParams>(() => serviceProvider.GetInstance<IPageViewModelParams>());
            serviceProvider.Register<CYLATRO.MobileApp.Shared.Core.ViewModel.Base.IBaseViewModelParams>(() => serviceProvider.GetInstance<IPageViewModelParams>());

            serviceProvider.Register<IHttpClientFactory, HttpClientFactory>();
            serviceProvider.Register<IHttpClientHandlerFactory, HttpClientHandlerFactory>();
            serviceProvider.Register<IHttpClientExceptionHandler, HttpClientExceptionHandler>();
            serviceProvider.Register<IHttpRestClient, Data.Providers.Server.HttpRestClient>();
            serviceProvider.Register<IMobileServerService, MobileServerService>();
            serviceProvider.Register<Data.Services.IImageService, ImageService>();
            serviceProvider.Register<IImageProvider, ImageProvider>();
            serviceProvider.Register<IDruckService, DruckService>();
            serviceProvider.Register<WarenLagerPlatzService, WarenLagerPlatzService>();
            // Both request interfaces are served by the same class,
            // GetAllArtikelAufWarenLagerPlatzServiceRequest, built through Create.
            serviceProvider.Register<Service.Requests.IGetAllArtikelAufWarenLagerPlatzServiceRequest>(() => serviceProvider.Create<GetAllArtikelAufWarenLagerPlatzServiceRequest>());
            serviceProvider.Register<Service.Requests.IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest>(() => serviceProvider.Create<GetAllArtikelAufWarenLagerPlatzServiceRequest>());
            serviceProvider.Register<IFormulaService, FormulaService>();
            serviceProvider.Register<IBluetoothService, Service.BluetoothService>();

            serviceProvider.Register<ISettingsDomain, SettingsDomain>();
            serviceProvider.Register<IChoiceService, ChoiceService>();
            serviceProvider.Register<MobileServerListDomain, MobileServerListDomain>();
            serviceProvider.Register<IMobileServerListDomain>(() => serviceProvider.GetInstance<MobileServerListDomain>());
            serviceProvider.Register<ShareService, ShareService>();
            serviceProvider.Register<IShareService>(() => serviceProvider.GetInstance<ShareService>());
            // ShareService also answers for Core.IApplicationController through the same
            // forwarding as IShareService.
            serviceProvider.Register<Core.IApplicationController>(() => serviceProvider.GetInstance<ShareService>());

            // One registration for each formatter interface declared in EnumFormatter.cs.
            serviceProvider.Register<IBugReportSendModeFormatter, BugReportSendModeFormatter>();
            serviceProvider.Register<INachschubSortierungFormatter, NachschubSortierungFormatter>();
            serviceProvider.Register<ISortDirectionFormatter, SortDirectionFormatter>();
            serviceProvider.Register<IPicklistenSortierungFormatter, PicklistenSortierungFormatter>();
            serviceProvider.Register<IIdentifierHandlingFormatter, IdentifierHandlingFormatter>();
            serviceProvider.Register<IArtikelSpeicherTypeFormatter, ArtikelSpeicherTypeFormatter>();
            serviceProvider.Register<IAutoStorePortModeFormatter, AutoStorePortModeFormatter>();
            serviceProvider.Register<IAutoStoreBinModeFormatter, AutoStoreBinModeFormatter>();
            // Unlike the formatters above, this one is constructed by hand in a lambda, with the
            // ILocalizationProvider resolved from the same provider.
            serviceProvider.Register<IQuickButtonPickProzessFormatter>(() => new QuickButtonPickProzessFormatter(serviceProvider.GetInstance<ILocalizationProvider>()));
        }
    }
}
