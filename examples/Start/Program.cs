// The start on this machine: does the UWP head's part (registers the platform stand-ins, starts
// Forms), creates the app and runs it in the console renderer. The folder for settings and log is
// the first argument or WMS_APP_FOLDER (default: ./wms-app-data). The second argument or WMS_SERVER
// names a server address (the stand-in server: 127.0.0.1:port), handed to the app the way the head
// hands on a link, so it joins the server list. WMS_PRIVACY_NOTICE_URL sets the privacy notice's
// address in the app's settings.
using System;
using System.IO;
using CYLATRO.MobileApp.Shared.Xamarin;
using CYLATRO.WMS.MobileApp.Platform;
using CYLATRO.WMS.MobileApp.Xamarin;

var folder = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("WMS_APP_FOLDER") ?? Path.Combine(Directory.GetCurrentDirectory(), "wms-app-data");
PlatformServicesRegistration.Register(ServiceProvider.Instance, folder);
FormsPlatform.Init();
var app = new App();
app.SendStart();
var server = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("WMS_SERVER");
if (!string.IsNullOrEmpty(server))
{
    ServiceProvider.Instance.GetInstance<CYLATRO.WMS.MobileApp.Core.IApplicationController>().HandleOpenUrl(new Uri("wms:?url=" + Uri.EscapeDataString(server)));
}
var privacyNoticeUrl = Environment.GetEnvironmentVariable("WMS_PRIVACY_NOTICE_URL");
if (!string.IsNullOrEmpty(privacyNoticeUrl))
{
    ServiceProvider.Instance.GetInstance<CYLATRO.WMS.MobileApp.Service.ISettingsData>().PrivacyNoticeUrl = privacyNoticeUrl;
}
new ConsoleRenderer(app, Console.In, Console.Out).Run();
