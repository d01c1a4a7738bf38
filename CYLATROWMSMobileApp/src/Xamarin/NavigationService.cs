/*
 * Maps view models to Xamarin.Forms pages and keeps one NavigationPage as the root of all
 * navigation. CreateMainPage must set that root before Push or ClosePopup are used. Pushing tells
 * the old top view model it is disappearing and the new one it is appearing; popping, by back
 * navigation or ClosePopup, reverses this. Alerts and prompts are shown on the page on top at call
 * time and answered through callbacks on the main thread.
 */
namespace CYLATRO.WMS.MobileApp.Xamarin
{
    using System;
    using System.Linq;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using CYLATRO.WMS.MobileApp.Xamarin.Pages;
    using global::Xamarin.Forms;

    /// <summary>
    /// Opens the page of each view model in the app's NavigationPage (popups as modal pages), tells
    /// the view models when they show and hide, and shows the alerts.
    /// </summary>
    public class NavigationService : IPageNavigationService, IPopupNavigationService, IAlertService, IPromptService
    {
        private readonly CYLATRO.MobileApp.Shared.Core.IServiceProvider _serviceProvider;
        private NavigationPage _root;

        public NavigationService(CYLATRO.WMS.MobileApp.Service.IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        /// <summary>
        /// The page shown on top (the last popup, else the navigation's current page).
        /// </summary>
        public Page CurrentPage => _root?.Navigation.ModalStack.LastOrDefault() ?? _root?.CurrentPage;

        public NavigationPage CreateMainPage<T>()
            where T : PageViewModel
        {
            // Created through the provider so its constructor dependencies are filled in.
            var viewModel = _serviceProvider.Create<T>();
            _root = new NavigationPage(CreatePage(viewModel));
            // Popped covers only the navigation stack; modal popups are handled in ClosePopup. The
            // popped view model receives Disappearing(true), and the one now on top receives
            // Appearing(false).
            _root.Popped += (sender, e) =>
            {
                (e.Page.BindingContext as PageViewModel)?.Disappearing(true);
                (CurrentPage?.BindingContext as PageViewModel)?.Appearing(false);
            };
            // The start view model gets Appearing(true) immediately, before the page is displayed.
            viewModel.Appearing(true);
            return _root;
        }

        public T Push<T>(params object[] args)
        {
            // args go to the provider's Create together with T. CreatePage throws for a view model
            // it has no case for, before any view model is notified.
            var viewModel = _serviceProvider.Create<T>(args);
            var page = CreatePage(viewModel);
            (CurrentPage?.BindingContext as PageViewModel)?.Disappearing(false);
            // View models that implement IPopupViewModel open modally; all others go on the
            // navigation stack.
            if (viewModel is IPopupViewModel)
            {
                // The push tasks are not awaited, so Appearing below can run while the page
                // transition is still in progress.
                _root.Navigation.PushModalAsync(page);
            }
            else
            {
                _root.PushAsync(page);
            }
            (viewModel as PageViewModel)?.Appearing(true);
            return viewModel;
        }

        public void ClosePopup()
        {
            // When no popup is open, there is nothing to close and no view model is notified.
            if (_root.Navigation.ModalStack.Count == 0)
            {
                return;
            }
            // The page is taken before popping so that its view model can still be told it
            // disappeared.
            var page = _root.Navigation.ModalStack.Last();
            _root.Navigation.PopModalAsync();
            (page.BindingContext as PageViewModel)?.Disappearing(true);
            (CurrentPage?.BindingContext as PageViewModel)?.Appearing(false);
        }

        public void DisplayAlert(string title, string message, string accept, Action acceptAction, string cancel)
        {
            // Captured before the main-thread switch, so the alert opens on the page that was on
            // top when it was called.
            var page = CurrentPage;
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (await page.DisplayAlert(title, message, accept, cancel))
                {
                    // Only the accept button runs acceptAction; cancel does nothing.
                    acceptAction?.Invoke();
                }
            });
        }

        public void DisplayPrompt(string title, string message, Action<string> callback)
        {
            var page = CurrentPage;
            // The callback gets whatever the prompt returns, which is null when the user cancels.
            Device.BeginInvokeOnMainThread(async () => callback(await page.DisplayPromptAsync(title, message)));
        }

        private static Page CreatePage(object viewModel)
        {
            // Each page type needs its own case; a view model without a case makes Push or
            // CreateMainPage throw InvalidOperationException.
            switch (viewModel)
            {
                case StartViewModel start:
                    return new StartPage(start);
                case SettingsViewModel settings:
                    return new SettingsPage(settings);
                case MobileServerListViewModel mobileServerList:
                    return new MobileServerListPage(mobileServerList);
                case ViewSettingsViewModel viewSettings:
                    return new ViewSettingsPage(viewSettings);
                case ViewModel.AutoStore.AutoStoreStateViewModel autoStoreState:
                    return new AutoStoreStatePage(autoStoreState);
                case ViewModel.AutoStore.ContentCapacityChoiceViewModel contentCapacityChoice:
                    return new ContentCapacityChoicePage(contentCapacityChoice);
                case ViewModel.SammelUmlagerung.SelectArtikelForUmlagerungsPlatzViewModel selectArtikelForUmlagerungsPlatz:
                    return new SelectArtikelForUmlagerungsPlatzPage(selectArtikelForUmlagerungsPlatz);
                case ViewModel.Artikelzustand.ArtikelWithZustandAufWarenLagerPlatzViewModel artikelWithZustand:
                    return new ArtikelWithZustandAufWarenLagerPlatzPage(artikelWithZustand);
                default:
                    throw new InvalidOperationException($"No page for {viewModel?.GetType().Name}");
            }
        }
    }
}
