/*
 * Manages the saved server list in the settings. Adding asks for an address through the prompt
 * service and tests it with the server service. When a server answers, it is stored under the
 * trimmed address as its name, unless a server with the same Url is already listed. Selecting sets
 * the current server, and deleting also clears the current server when it has the same Url.
 */
namespace CYLATRO.WMS.MobileApp.Domain
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Service;

    /// <summary>
    /// The server list: adds an address that answers, selects and deletes servers.
    /// </summary>
    public class MobileServerListDomain : IMobileServerListDomain
    {
        private readonly IMobileServerService _mobileServerService;
        private readonly ITextBroadcastService _textBroadcastService;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly IPromptService _promptService;

        public MobileServerListDomain(ISettingsData settingsData, IMobileServerService mobileServerService,
            ITextBroadcastService textBroadcastService, ILocalizationProvider localizationProvider, IPromptService promptService)
        {
            SettingsData = settingsData ?? throw new ArgumentNullException(nameof(settingsData));
            _mobileServerService = mobileServerService;
            _textBroadcastService = textBroadcastService;
            _localizationProvider = localizationProvider;
            _promptService = promptService;
        }

        public ISettingsData SettingsData { get; }

        public void AddMobileServerToList()
        {
            // The prompt's callback starts AddMobileServerAsync without awaiting it. A cancelled
            // prompt passes null, which that method ignores.
            _promptService.DisplayPrompt(_localizationProvider.Localize("MobileServerList_Add_Prompt_Title"),
                _localizationProvider.Localize("MobileServerList_Add_Prompt_Message"),
                address => AddMobileServerAsync(address).FireAndForget());
        }

        /// <summary>
        /// Tests the address and adds the server that answers, named after the address.
        /// </summary>
        public async Task AddMobileServerAsync(string address)
        {
            // Null, empty or whitespace input returns silently, with no message.
            if (string.IsNullOrWhiteSpace(address))
            {
                return;
            }
            // Surrounding spaces are removed before testing, so "  srv " is tested and stored as
            // "srv".
            address = address.Trim();
            MobileServer mobileServer;
            try
            {
                // Any failure of the test is shown as an error with the exception's message, and
                // nothing is added.
                mobileServer = await _mobileServerService.TestUrlAsync(CancellationToken.None, address);
            }
            catch (Exception exception)
            {
                _textBroadcastService.Broadcast(TextBroadcastType.Error, exception.Message);
                return;
            }
            // A null result means no server answered. The error text receives the trimmed address
            // as its argument.
            if (mobileServer == null)
            {
                _textBroadcastService.Broadcast(TextBroadcastType.Error, _localizationProvider.Localize("MobileServerList_Error_NoAnswer", address));
                return;
            }
            // The name is the address as typed and trimmed, not anything the server reports.
            mobileServer.Name = address;
            // Duplicates are detected by the Url from the test result, not by the name. A second
            // typed address that resolves to a listed Url is therefore dropped without a message.
            if (SettingsData.MobileServers.All(s => s.Url != mobileServer.Url))
            {
                SettingsData.MobileServers.Add(mobileServer);
            }
        }

        public void SelectMobileServerInList(MobileServer mobileServer)
        {
            SettingsData.CurrentMobileServer = mobileServer;
        }

        public void DeleteMobileServer(MobileServer mobileServer)
        {
            // Compared by Url, so the current server is cleared even when it is a different
            // instance with the same Url.
            if (SettingsData.CurrentMobileServer?.Url == mobileServer.Url)
            {
                SettingsData.CurrentMobileServer = null;
            }
            SettingsData.MobileServers.Remove(mobileServer);
        }
    }
}
