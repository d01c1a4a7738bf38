/*
 * Drives the start page: the constructor localizes each button title and binds each button to a
 * command. Most actions begin with one or two text prompts whose callbacks chain into the next
 * step, so relocation runs prompt, then prompt, then navigation; a cancelled or empty prompt
 * simply ends the flow. Server work (login, logout, looking up a storage place) runs as
 * fire-and-forget tasks that route exceptions to ExceptionHandler instead of throwing to the
 * caller. Login and logout both end by replacing UserStateViewModel.UserState.
 */
namespace CYLATRO.WMS.MobileApp.ViewModel.Start
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.MobileApp.Shared.Core.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Model.Berechtigung;
    using CYLATRO.WMS.MobileApp.Model.WarenLagerPlatz;
    using CYLATRO.WMS.MobileApp.ViewModel.Artikelzustand;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.SammelUmlagerung;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using Newtonsoft.Json;

    /// <summary>
    /// The start page: one entry for each screen that no other screen opens, and login and logout
    /// at the current server.
    /// </summary>
    public class StartViewModel : PageViewModel
    {
        private readonly IPromptService _promptService;
        private readonly IHttpRestClient _restClient;

        public StartViewModel(IPageViewModelParams parameters, IPageNavigationService navigationService, IPromptService promptService,
            IHttpRestClient restClient)
            : base(parameters)
        {
            _promptService = promptService;
            _restClient = restClient;
            Title = LocalizationProvider.Localize("Start_Title");
            SettingsTitle = LocalizationProvider.Localize("Start_Settings");
            // navigationService is captured by the command lambdas instead of being stored in a
            // field; only these commands use it.
            SettingsCommand = CreateCommand(() => navigationService.Push<SettingsViewModel>(), "SettingsCommand");
            LoginTitle = LocalizationProvider.Localize("Start_Login");
            LoginCommand = CreateCommand(Login, "LoginCommand");
            LogoutTitle = LocalizationProvider.Localize("Start_Logout");
            // LogoutAsync catches exceptions from the server call itself, so discarding its task
            // here loses no server error.
            LogoutCommand = CreateCommand(() => LogoutAsync().FireAndForget(), "LogoutCommand");
            AutoStoreTitle = LocalizationProvider.Localize("AutoStore_State_Title");
            // The AutoStore controller is resolved each time the command runs, not when the start
            // page is built.
            AutoStoreCommand = CreateCommand(() => ServiceProvider.GetInstance<IAutoStoreController>().ShowAutoStoreState(), "AutoStoreCommand");
            SammelUmlagerungTitle = LocalizationProvider.Localize("Start_SammelUmlagerung");
            SammelUmlagerungCommand = CreateCommand(() => SammelUmlagerung(navigationService), "SammelUmlagerungCommand");
            ArtikelZustandTitle = LocalizationProvider.Localize("Start_ArtikelZustand");
            // The last argument is the step that runs after a place is found: it opens the
            // article-condition screen for that place.
            ArtikelZustandCommand = CreateCommand(() => PromptLagerPlatz(ArtikelZustandTitle, "Start_ArtikelZustand_LagerPlatz",
                warenLagerPlatz => navigationService.Push<ArtikelWithZustandAufWarenLagerPlatzViewModel>(warenLagerPlatz)), "ArtikelZustandCommand");
        }

        public string SettingsTitle { get; }

        public RelayCommand SettingsCommand { get; }

        public string LoginTitle { get; }

        public RelayCommand LoginCommand { get; }

        public string LogoutTitle { get; }

        public RelayCommand LogoutCommand { get; }

        public string AutoStoreTitle { get; }

        public RelayCommand AutoStoreCommand { get; }

        public string SammelUmlagerungTitle { get; }

        public RelayCommand SammelUmlagerungCommand { get; }

        public string ArtikelZustandTitle { get; }

        public RelayCommand ArtikelZustandCommand { get; }

        /// <summary>
        /// Asks for the user name, then the password, and logs in at the current server.
        /// </summary>
        private void Login()
        {
            _promptService.DisplayPrompt(LoginTitle, LocalizationProvider.Localize("Start_Login_UserName"), userName =>
            {
                // An empty or cancelled user name ends the login before the password is asked for.
                if (string.IsNullOrEmpty(userName))
                {
                    return;
                }
                _promptService.DisplayPrompt(LoginTitle, LocalizationProvider.Localize("Start_Login_Password"), password =>
                {
                    // Unlike the user name, an empty password is passed on; only a cancelled
                    // prompt, which returns null, stops the login.
                    if (password != null)
                    {
                        LoginAsync(userName, password).FireAndForget();
                    }
                });
            });
        }

        private async Task LoginAsync(string userName, string password)
        {
            try
            {
                var sessionInfo = await _restClient.LoginAsync(CancellationToken.None, userName, password);
                // The server's session reply is a JSON string deserialized into the user state. A
                // reply that cannot be parsed throws before UserState is assigned, so the previous
                // state stays and the error goes to the catch below.
                UserStateViewModel.UserState = JsonConvert.DeserializeObject<UserState>(sessionInfo);
                TextBroadcastService.Broadcast(TextBroadcastType.Success, LocalizationProvider.Localize("Start_Login_Done", UserStateViewModel.UserState.UserName));
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleException(exception);
            }
        }

        /// <summary>
        /// Asks for the source place, then the relocation place, and opens the relocation screen.
        /// </summary>
        private void SammelUmlagerung(IPageNavigationService navigationService)
        {
            // Both places must be found, one after the other, before navigation. The relocation
            // domain object is created from the two places and handed to Push as its argument.
            PromptLagerPlatz(SammelUmlagerungTitle, "Start_SammelUmlagerung_QuellLagerPlatz", quellLagerPlatz =>
                PromptLagerPlatz(SammelUmlagerungTitle, "Start_SammelUmlagerung_UmlagerungsPlatz", umlagerungsPlatz =>
                    navigationService.Push<SelectArtikelForUmlagerungsPlatzViewModel>(
                        ServiceProvider.Create<Domain.SammelUmlagerung.SammelUmlagerung>(quellLagerPlatz, umlagerungsPlatz))));
        }

        /// <summary>
        /// Asks for a storage place by name and hands on the place of that name at the server.
        /// </summary>
        private void PromptLagerPlatz(string title, string messageKey, Action<WarenLagerPlatz> found)
        {
            _promptService.DisplayPrompt(title, LocalizationProvider.Localize(messageKey), name =>
            {
                // Empty or cancelled input starts no lookup.
                if (!string.IsNullOrEmpty(name))
                {
                    FindLagerPlatzAsync(name, found).FireAndForget();
                }
            });
        }

        private async Task FindLagerPlatzAsync(string name, Action<WarenLagerPlatz> found)
        {
            try
            {
                // found runs only if the lookup returns without throwing, and it receives whatever
                // the service returns. Because it runs inside the try, an exception from the next
                // step, such as navigation, is also routed to ExceptionHandler.
                found(await ServiceProvider.GetInstance<WarenLagerPlatzService>().GetByNameAsync(CancellationToken.None, name));
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleException(exception);
            }
        }

        private async Task LogoutAsync()
        {
            try
            {
                await _restClient.LogoutAsync(CancellationToken.None);
            }
            catch (Exception exception)
            {
                ExceptionHandler.HandleException(exception);
            }
            // Runs after the try, so the local user state is reset even when the server logout
            // fails.
            UserStateViewModel.UserState = new UserState();
        }
    }
}
