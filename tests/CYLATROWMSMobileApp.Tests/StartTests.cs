/*
 * Starts the app for tests and checks that the start page's settings entry opens the settings
 * page. StartedApp.Create initializes the Forms platform, registers the platform services over a
 * new temporary folder and returns a new App. Every test in the "App" collection builds its app
 * this way.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System;
    using System.IO;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.ViewModel.Settings;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using CYLATRO.WMS.MobileApp.Xamarin;
    using Xamarin.Forms;
    using Xunit;

    /// <summary>
    /// The app as examples/Start joins it: the platform stand-ins, then the App.
    /// </summary>
    public static class StartedApp
    {
        private static readonly object Lock = new object();

        public static App Create()
        {
            // Serializes Init, service registration and App construction, which all work on shared
            // static state.
            lock (Lock)
            {
                FormsPlatform.Init();
                // Each call gets its own folder under the temp path, named with a 32-digit hex
                // Guid.
                PlatformServicesRegistration.Register(ServiceProvider.Instance, Path.Combine(Path.GetTempPath(), "wms-tests-" + Guid.NewGuid().ToString("N")));
                return new App();
            }
        }
    }

    [Collection("App")]
    public class StartTests
    {
        [Fact]
        public void StartPage_SettingsEntry_OpensTheLocalizedSettingsPage()
        {
            var root = Assert.IsType<NavigationPage>(StartedApp.Create().MainPage);
            var start = Assert.IsType<StartViewModel>(root.CurrentPage.BindingContext);

            start.SettingsCommand.Execute(null);

            var settings = Assert.IsType<SettingsViewModel>(root.CurrentPage.BindingContext);
            // The English texts show that the page's strings come through localization.
            Assert.Equal("Settings", settings.Title);
            Assert.Equal("Server", settings.ServerTitle);
        }
    }
}
