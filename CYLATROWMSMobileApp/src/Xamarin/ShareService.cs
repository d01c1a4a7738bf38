namespace CYLATRO.WMS.MobileApp.Xamarin
{
    using System;
    using System.Linq;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Service;
    using global::Xamarin.Forms;

    /// <summary>
    /// Server addresses handed to the app from outside (a link, a shared text) go into the server
    /// list the way the list's add does; the privacy notice opens in the browser at the address
    /// of the app's settings.
    /// </summary>
    public class ShareService : IShareService, Core.IApplicationController
    {
        private readonly MobileServerListDomain _mobileServerListDomain;
        private readonly ISettingsData _settingsData;
        private readonly ITextBroadcastService _textBroadcastService;

        public ShareService(MobileServerListDomain mobileServerListDomain, ISettingsData settingsData, ITextBroadcastService textBroadcastService)
        {
            _mobileServerListDomain = mobileServerListDomain;
            _settingsData = settingsData;
            _textBroadcastService = textBroadcastService;
        }

        public void OpenPrivacyNoticeUrl()
        {
            if (Uri.TryCreate(_settingsData.PrivacyNoticeUrl, UriKind.Absolute, out var uri))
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
