/*
 * Tests the server-connection services against StandInServer: testing a URL, reading certificate
 * info, and logging in from the start page. It also checks that the token and rights are stored,
 * that the Authorized call renews the token, that logout clears it, and that error answers turn
 * into their exceptions.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Model.Berechtigung;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using Xunit;

    [Collection("App")]
    public class ServerConnectionTests
    {
        private static T Get<T>() => ServiceProvider.Instance.GetInstance<T>();

        [Fact]
        public async Task TestUrl_GivesTheServersUrlAndVersion_AndFakeGivesTheAppsVersion()
        {
            // Only the app is created; no login is needed, since the address is passed directly.
            StartedApp.Create();
            var service = Get<IMobileServerService>();

            var server = await service.TestUrlAsync(CancellationToken.None, StandInServer.Address);
            Assert.Equal($"http://{StandInServer.Address}/", server.Url);
            Assert.Equal("5.0.0", server.Version);

            // "Fake" gives the app's own technical version instead of a server's.
            var fake = await service.TestUrlAsync(CancellationToken.None, "Fake");
            Assert.Equal(Get<IApplicationInfo>().GetTechnicalVersion(), fake.Version);
        }

        [Fact]
        public async Task CertificateInfo_MapsTheServersCertificateDetails()
        {
            StartedApp.Create();

            // "12" is passed in and FullAuthCode must start with it; Hash must equal BuildCertHash
            // of the returned thumbprint and serial number.
            var info = await Get<IMobileServerService>().GetCertificateInfoAsync(CancellationToken.None, StandInServer.Address, "12");

            Assert.StartsWith("12", info.FullAuthCode);
            Assert.Equal(MobileServerDomain.BuildCertHash(info.Thumbprint, info.SerialNumber), info.Hash);
        }

        [Fact]
        public async Task LoginFromStartPage_StoresTokenAndRights_AuthorizedRenewsTheToken_LogoutClearsIt()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            var settings = Get<ISettingsData>();
            var userState = Get<UserStateViewModel>();
            var token = settings.CurrentMobileServer.Token;
            Assert.False(string.IsNullOrEmpty(token));
            Assert.Equal("lager", settings.CurrentMobileServer.LastLoginUserName);
            // The rights come from the login, so the whole-place relocation right is already
            // present.
            Assert.True(userState.UserState.HasRight(MobileRechtKey.SammelUmlagerungKomplettenPlatz));

            // The answer contains the user name, and the stored token is replaced by a new one.
            Assert.Contains("lager", await Get<IHttpRestClient>().AuthorizedAsync(CancellationToken.None));
            Assert.NotEqual(token, settings.CurrentMobileServer.Token);

            ((StartViewModel)root.CurrentPage.BindingContext).LogoutCommand.Execute(null);
            // Logout runs asynchronously, so the test polls up to 100 times at 50 ms, about 5 s,
            // until both the token and the user name are cleared.
            for (var i = 0; i < 100 && (settings.CurrentMobileServer.Token != null || userState.UserState.UserName != null); i++)
            {
                await Task.Delay(50);
            }
            Assert.Null(settings.CurrentMobileServer.Token);
            Assert.Null(userState.UserState.UserName);
        }

        [Fact]
        public async Task ErrorAnswers_BecomeTheirExceptions()
        {
            await StandInServer.StartAppAndLoginAsync();
            var client = Get<IHttpRestClient>();
            var settings = Get<ISettingsData>();

            // A wrong password becomes a DataProviderException that carries the server's message.
            var badRequest = await Assert.ThrowsAsync<DataProviderException>(() => client.LoginAsync(CancellationToken.None, "lager", "wrong"));
            Assert.Equal("The user name or the password is wrong.", badRequest.Message);

            // An unknown token makes the call throw UnauthorizedException, and the stored token is
            // cleared.
            settings.SetCurrentMobileServerToken("expired");
            await Assert.ThrowsAsync<UnauthorizedException>(() => client.AuthorizedAsync(CancellationToken.None));
            Assert.Null(settings.CurrentMobileServer.Token);

            // A server that is too old is refused with a ConnectionFailedException carrying the
            // version message; a port that does not answer fails the same way.
            var oldServer = await Assert.ThrowsAsync<ConnectionFailedException>(() => client.TestIpAsync(CancellationToken.None, StandInServer.OldServerAddress));
            Assert.Equal("The server's version is too old", oldServer.Message);
            await Assert.ThrowsAsync<ConnectionFailedException>(() => client.TestIpAsync(CancellationToken.None, "127.0.0.1:1"));
        }
    }
}
