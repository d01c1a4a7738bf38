/*
 * Hosts the shared Xamarin.Forms app inside a UWP window and wires platform services and error
 * logging around it. The constructor routes three separate unhandled-exception sources to the
 * logger. Normal launch and protocol activation both go through ActivateApp. On its first call,
 * ActivateApp builds the root Frame, fills the shared ServiceProvider, initializes the popup,
 * scanner, Forms and cached-image renderers, and navigates to MainPage. ActivateApp also stores
 * the main view's CoreWindow so that share-target activation can hand received file text to its
 * dispatcher. Memory-usage notifications clear image and HTTP caches when usage is high.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.Graphics.Display;
using Windows.Storage;
using Windows.System;
using Windows.System.Profile;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Forms.Platform;
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.Localization;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.MobileApp.Shared.Core.Utils;
using CYLATRO.MobileApp.Shared.Xamarin;
using CYLATRO.WMS.MobileApp.Service;
using Rg.Plugins.Popup;
using Xamarin.Forms.Platform.UWP;
using ZXing.Net.Mobile.Forms.WindowsUniversal;
using IApplicationController = CYLATRO.WMS.MobileApp.Core.IApplicationController;
using IPackageManagePresenter = CYLATRO.WMS.MobileApp.Core.IPackageManagePresenter;
using ISoundPlayer = CYLATRO.WMS.MobileApp.Core.ISoundPlayer;
using ITextToSpeechBroadcaster = CYLATRO.WMS.MobileApp.Core.ITextToSpeechBroadcaster;
using IVibrationService = CYLATRO.WMS.MobileApp.Core.IVibrationService;
using Platform = Xamarin.Forms.Platform.UWP.Platform;
using ServiceProvider = CYLATRO.MobileApp.Shared.Xamarin.ServiceProvider;
using UnhandledExceptionEventArgs = Windows.UI.Xaml.UnhandledExceptionEventArgs;

namespace CYLATRO.WMS.MobileApp.Xamarin.UWP
{
    sealed partial class App
    {
        /// <summary>
        /// Main view's CoreWindow, captured at the end of each ActivateApp call.
        /// OnShareTargetActivated uses it to run delivery on the main view's dispatcher. It stays
        /// null if the app was never activated through ActivateApp, and then shared content is not
        /// delivered.
        /// </summary>
        private CoreWindow _mainViewCoreWindow;
        
        public App()
        {
            InitializeComponent();
            
            // XAML UI exceptions, AppDomain exceptions and unobserved task exceptions are each
            // only logged here.
            UnhandledException += HandleUwpException;
            AppDomain.CurrentDomain.UnhandledException  += HandleException;
            TaskScheduler.UnobservedTaskException += HandleException;
        }

        public void OnNavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            // A failed navigation is turned into an exception that names the page type, so the
            // failure is not silent.
            throw new Exception("Failed to load Page " + e.SourcePageType.FullName);
        }

        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            // The launch argument string becomes the navigation parameter passed to MainPage.
            ActivateApp(args, args.Arguments);
            MemoryManager.AppMemoryUsageIncreased += OnAppMemoryUsageIncreased;
        }

        protected override void OnActivated(IActivatedEventArgs args)
        {
            base.OnActivated(args);
            
            // Only protocol (URI) activations are handled; other activation kinds just run the
            // base implementation.
            if (args.Kind == ActivationKind.Protocol)
            {
                if (args is ProtocolActivatedEventArgs protocol)
                {
                    // The UI and services must exist before the controller handles the URI, so a
                    // cold start by link first builds the app. If no controller is registered, the
                    // URI is ignored.
                    ActivateApp(args);
                    ServiceProvider.Instance.GetInstance<IApplicationController>()?.HandleOpenUrl(protocol.Uri);
                }
            }
        }

        /// <summary>
        /// A share always ends with ReportCompleted, including when no file was shared, the first
        /// item is a folder or it can't be read. Only the first storage item is read, and it is
        /// read as text.
        /// </summary>
        protected override async void OnShareTargetActivated(ShareTargetActivatedEventArgs args)
        {
            var shareOperation = args.ShareOperation;
            // Tells the system the share has begun.
            shareOperation.ReportStarted();

            try
            {
                if (shareOperation.Data.Contains(StandardDataFormats.StorageItems))
                {
                    var storageItems = await shareOperation.Data.GetStorageItemsAsync();
                    if (storageItems.Count > 0)
                    {
                        // A folder is not a StorageFile, so it yields null and is skipped.
                        var storageFile = storageItems[0] as StorageFile;
                        if (storageFile != null)
                        {
                            var content = await FileIO.ReadTextAsync(storageFile);

                            // Delivery is marshalled to the main view's dispatcher because the
                            // share activation can run outside it. The dispatch is not awaited, so
                            // ReportCompleted can run before IShareService receives the text.
                            _mainViewCoreWindow?.Dispatcher
                                               ?.RunAsync(CoreDispatcherPriority.Normal,
                                                         () =>
                                                             ServiceProvider.Instance
                                                                            .GetInstanceOrNull<IShareService>()
                                                                            ?.ReceiveSharedContent(storageFile.Name, content))
                                               .AsTask()
                                               .FireAndForget();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // A file that is no text, for example, can't be read; the share still completes.
                ServiceProvider.Instance.GetInstanceOrNull<ILogger>()?.Log(exception, "{0}.{1}", nameof(App), nameof(OnShareTargetActivated));
            }

            shareOperation.ReportCompleted();
        }
        
        private void ActivateApp(IActivatedEventArgs args, object navigationParameter = null)
        {
            Frame rootFrame = Window.Current.Content as Frame;

            // Do not repeat app initialization when the Window already has content,
            // just ensure that the window is active
            if (rootFrame == null)
            {
                // Create a Frame to act as the navigation context and navigate to the first page
                rootFrame = new Frame();

                rootFrame.NavigationFailed += OnNavigationFailed;

                // Must come before the ScreenDensity assignment below, which resolves
                // IApplicationInfo from the provider.
                RegisterServices();

                // Renderer assemblies from the image library and the popup plugin are handed to
                // Forms.Init so their renderers can be found on UWP.
                var assemblies = new List<Assembly>
                {
                    typeof(CachedImage).GetTypeInfo().Assembly, typeof(CachedImageRenderer).GetTypeInfo().Assembly
                };
                
                Popup.Init();
                assemblies.AddRange(Popup.GetExtraAssemblies());
                ZXingScannerViewRenderer.Init();

                // Scale factor of the current view; for example, 150 % display scaling gives 1.5.
                ServiceProvider.Instance
                               .GetInstance<IApplicationInfo>()
                               .ScreenDensity = (float)DisplayInformation.GetForCurrentView().RawPixelsPerViewPixel;
                
                global::Xamarin.Forms.Forms.Init(args, assemblies);

                CachedImageRenderer.Init();

                Window.Current.Content = rootFrame;
            }

            if (rootFrame.Content == null)
            {
                // When the navigation stack isn't restored navigate to the first page,
                // configuring the new page by passing required information as a navigation
                // parameter
                rootFrame.Navigate(typeof(MainPage), navigationParameter);
            }

            // Ensure the current window is active
            Window.Current.Activate();
            
            MemoryManager.AppMemoryUsageIncreased += OnAppMemoryUsageIncreased;
            
            // Replaced on every activation, so it always refers to the latest main view window.
            _mainViewCoreWindow = CoreApplication.MainView?.CoreWindow;
        }
        
        private void OnAppMemoryUsageIncreased(object sender, object e)
        {
            // Every increase is logged. Caches are cleared only at High or OverLimit.
            var usageLevel = MemoryManager.AppMemoryUsageLevel;
            ServiceProvider.Instance.GetInstanceOrNull<ILogger>()?.Log(nameof(OnAppMemoryUsageIncreased) + ": " + usageLevel);
            
            // clear image caches
            if (usageLevel == AppMemoryUsageLevel.OverLimit || usageLevel == AppMemoryUsageLevel.High)
            {
                // Drops the image library's in-memory cache, then the app's image provider cache
                // and the HTTP client cache, skipping any that are not registered.
                ImageService.Instance.InvalidateMemoryCache();
                ServiceProvider.Instance.GetInstanceOrNull<IImageProvider>()?.ClearCache();
                ServiceProvider.Instance.GetInstanceOrNull<CYLATRO.WMS.MobileApp.Data.Providers.Server.IHttpRestClient>()?.ClearCache();
            }
        }
        
        private void RegisterServices()
        {
            // Maps shared interfaces to the UWP implementations in this project. It runs once, on
            // the first ActivateApp call, before anything resolves them.
            var serviceProvider = ServiceProvider.Instance;
            serviceProvider.Register<ITextBroadcaster, TextBroadcaster>();
            serviceProvider.Register<ISoundPlayer, SoundPlayer>();
            serviceProvider.Register<ITextToSpeechBroadcaster, TextToSpeechBroadcaster>();
            serviceProvider.Register<IProgressPresenter, ProgressPresenter>();
            serviceProvider.Register<IStorage, Storage>();
            serviceProvider.Register<IMainThreadDispatcher, MainThreadDispatcher>();
            serviceProvider.Register<IPackageManagePresenter, PackageManagePresenter>();

            // ILogManager and ILogger both close over this single NLogManager instance.
            var logManager = new NLogManager();
            serviceProvider.Register<ILogManager>(() => logManager);
            serviceProvider.Register<ILogger>(() => logManager.GetLog(""));

            serviceProvider.Register<CYLATRO.MobileApp.Shared.Core.Service.IBluetoothControllerService, UwpBluetoothService>();
            serviceProvider.Register<IApplicationInfo, ApplicationInfo>();
            serviceProvider.Register<IKeyboardVisibilityChanger, KeyboardVisibilityChanger>();
            serviceProvider.Register<IScreenshotService, ScreenshotService>();
            serviceProvider.Register<IVibrationService, VibrationService>();
            serviceProvider.Register<IPlatformInternationalization, PlatformInternationalization>();
        } 
        
        /// <summary>
        /// Shared by the AppDomain and TaskScheduler events; the exception is taken out of either
        /// event's arguments.
        /// </summary>
        private void HandleException(object sender, EventArgs e)
        {
            // The event-argument type decides where the exception is read from: the Exception
            // property for task events, ExceptionObject for AppDomain events.
            if (e is UnobservedTaskExceptionEventArgs taskExceptionArgs)
            {
                ServiceProvider.Instance.GetInstanceOrNull<ILogger>()
                               ?.Log($"{nameof(App)}.{nameof(HandleException)}: {e} {taskExceptionArgs.Exception}");
            }
            else
            {
                // Fully qualified because the short name UnhandledExceptionEventArgs is aliased to
                // the XAML type in this file.
                ServiceProvider.Instance.GetInstanceOrNull<ILogger>()
                               ?.Log($"{nameof(App)}.{nameof(HandleException)}: {e} {(e as System.UnhandledExceptionEventArgs)?.ExceptionObject}");
            }
        }

        private void HandleUwpException(object sender, UnhandledExceptionEventArgs e)
        {
            ServiceProvider.Instance.GetInstanceOrNull<ILogger>()
                           ?.Log($"{nameof(App)}.{nameof(HandleUwpException)}: {sender} {e.Exception}");
        }
    }
}
