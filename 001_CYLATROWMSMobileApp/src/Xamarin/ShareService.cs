namespace CYLATRO.WMS.MobileApp.Xamarin
{
    using System;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Domain;
    using global::Xamarin.Forms;

    /// <summary>
    /// Server addresses handed to the app from outside (a link, a shared text) go into the server
    /// list the way the list's add does; the privacy notice opens in the browser.
    /// </summary>
    public class ShareService : IShareService, Core.IApplicationController
    {
        private readonly MobileServerListDomain _mobileServerListDomain;
        private readonly ILocalizationProvider _localizationProvider;
        private readonly ITextBroadcastService _textBroadcastService;

        public ShareService(MobileServerListDomain mobileServerListDomain, ILocalizationProvider localizationProvider, ITextBroadcastService textBroadcastService)
        {
            _mobileServerListDomain = mobileServerListDomain;
            _localizationProvider = localizationProvider;
            _textBroadcastService = textBroadcastService;
        }

        public void OpenPrivacyNoticeUrl()
        {
            if (Uri.TryCreate(_localizationProvider.Localize("Settings_PrivacyNotice_Url"), UriKind.Absolute, out var uri))
            {
                Device.OpenUri(uri);
                return;
            }
            _textBroadcastService.Broadcast(TextBroadcastType.Error, "Settings_ScreenNotAvailable");
        }

        public void ReceiveSharedContent(string fileName, string content)
        {
            foreach (var line in (content ?? string.Empty).Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0))
            {
                _mobileServerListDomain.AddMobileServerAsync(line).FireAndForget();
            }
        }

        /// <summary>
        /// The link's query parameter url names the server address.
        /// </summary>
        public void HandleOpenUrl(Uri uri)
        {
            var url = (uri?.Query ?? string.Empty).TrimStart('?').Split('&')
                .Select(p => p.Split(new[] { '=' }, 2))
                .Where(p => p.Length == 2 && p[0] == "url")
                .Select(p => Uri.UnescapeDataString(p[1]))
                .FirstOrDefault();
            _mobileServerListDomain.AddMobileServerAsync(url).FireAndForget();
        }
    }
}
