/*
 * Tests server addresses and fetches certificate details. The addresses "Fake" and "FakePacktisch"
 * get simulated results after a short cancellable delay, with no network access. Every other
 * address is passed to the REST client. For certificate details, the returned JSON is deserialized
 * into a transfer object and mapped to the app model on the thread pool.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.WMS.Mobile.Contracts.TransferObjects;
using CYLATRO.WMS.MobileApp.Data.Providers.Server;
using CYLATRO.WMS.MobileApp.Domain;
using CYLATRO.WMS.MobileApp.Model;
using CYLATRO.WMS.MobileApp.Service;
using Newtonsoft.Json;

namespace CYLATRO.WMS.MobileApp.Service
{
    public class MobileServerService : RestClientService, IMobileServerService
    {
        public MobileServerService(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public static bool IsUrlFake(string? url)
        {
            return url is "Fake" or "FakePacktisch";
        }

        /// <summary>
        /// The 200 ms delay observes the token, so cancellation ends the call with
        /// TaskCanceledException. A null function yields the default value.
        /// </summary>
        private async Task<T?> DelayedTaskAsync<T>(CancellationToken cancellationToken, Func<T> function)
        {
            await Task.Delay(200, cancellationToken);

            return function is null ? default : function();
        }

        public async Task<MobileServer?> TestUrlAsync(CancellationToken cancellationToken, string url)
        {
            if (IsUrlFake(url))
            {
                return await DelayedTaskAsync(cancellationToken, () => new MobileServer
                {
                    Url = url,
                    Version = ServiceProvider.GetInstanceOrNull<IApplicationInfo>()?.GetTechnicalVersion(),
                }).ConfigureAwait(false);
            }

            return await RestClient.TestIpAsync(cancellationToken, url);
        }

        public async Task<CertificateInfo?> GetCertificateInfoAsync(CancellationToken cancellationToken, string url,
            string authCodePrefix)
        {
            if (IsUrlFake(url))
            {
                return await DelayedTaskAsync(cancellationToken, () =>
                {
                    // The simulated hash is built with the same domain helper from the fake
                    // thumbprint and serial number set below.
                    var hash = MobileServerDomain.BuildCertHash("FakeThumbprint", "FakeSerNo");

                    return new CertificateInfo
                    {
                        FullAuthCode = authCodePrefix + "56",
                        SerialNumber = "FakeSerNo",
                        Thumbprint = "FakeThumbprint",
                        Hash = hash
                    };
                }).ConfigureAwait(false);
            }

            var json = await RestClient.GetCertificateInfoAsync(cancellationToken, url, authCodePrefix);

            // A null response from the REST client is passed on as null.
            if (json is null)
            {
                return null;
            }

            var certificateInfoDto = JsonConvert.DeserializeObject<MobileCertificateInfoDto>(json);

            // The mapping runs on the thread pool, and the token is passed to Task.Run.
            return await Task.Run(() => DataMapper.Map<CertificateInfo>(certificateInfoDto), cancellationToken).ConfigureAwait(false);
        }
    }
}
