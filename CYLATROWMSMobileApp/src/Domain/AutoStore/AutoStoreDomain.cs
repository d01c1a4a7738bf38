/*
 * Drives the handheld's work at an AutoStore port. AutoStoreController opens the state popup and
 * the content-capacity choice popup, handing the caller's callback to the latter's view model.
 * AutoStoreDomain keeps the chosen port in the shared AutoStoreState and restores it from the
 * settings when constructed. It sends port-state, bin-request, bin-close and port-list calls to
 * the server, each run through one of three ServiceRequest fields and started without awaiting.
 * Each answer that carries a port state replaces AutoStoreState.PortState, which the Enabled
 * checks read.
 */
namespace CYLATRO.WMS.MobileApp.Domain
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
    using CYLATRO.MobileApp.Shared.Core.Utils;
    using CYLATRO.WMS.MobileApp.Core;
    using CYLATRO.WMS.MobileApp.Data.Providers.Server;
    using CYLATRO.WMS.MobileApp.Model.AutoStore;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.Service.Requests;
    using CYLATRO.WMS.MobileApp.ViewModel.AutoStore;
    using Newtonsoft.Json;

    /// <summary>
    /// Opens the AutoStore popups.
    /// </summary>
    public class AutoStoreController : IAutoStoreController
    {
        private readonly IPageNavigationService _navigationService;

        public AutoStoreController(IPageNavigationService navigationService, IAutoStoreDomain autoStoreDomain)
        {
            _navigationService = navigationService;
            AutoStoreDomain = autoStoreDomain;
        }

        public IAutoStoreDomain AutoStoreDomain { get; }

        public void ShowAutoStoreState() => _navigationService.Push<AutoStoreStateViewModel>();

        public void ShowContentCapacityChoice(Action<AutoStoreBinContent> callback)
        {
            // The callback is attached to the view model that Push returned, after the page has
            // been opened.
            _navigationService.Push<ContentCapacityChoiceViewModel>().CallbackAction = callback;
        }
    }

    /// <summary>
    /// The port the handheld works with, what stands at it, and the calls that move bins there.
    /// </summary>
    public class AutoStoreDomain : IAutoStoreDomain, IAutoStoreProcess
    {
        /// <summary>
        /// Compared with DataProviderException.ErrorId in IsContentCodeMissing.
        /// </summary>
        public const string ContentCodeMissingErrorId = "AutoStore_ContentCodeMissing";
        private readonly IHttpRestClient _restClient;
        private readonly IChoiceService _choiceService;
        /// <summary>
        /// Each operation runs through its own request object, exposed as the matching
        /// IServiceRequest property. ChangePort shares the port-state one with UpdateState.
        /// </summary>
        private readonly ServiceRequest _getPortState = new ServiceRequest();
        private readonly ServiceRequest _requestBin = new ServiceRequest();
        private readonly ServiceRequest _closeBin = new ServiceRequest();

        public AutoStoreDomain(IAutoStoreState autoStoreState, IHttpRestClient restClient, ISettingsData settingsData, IChoiceService choiceService)
        {
            AutoStoreState = autoStoreState;
            _restClient = restClient;
            _choiceService = choiceService;
            // A saved id of 0 counts as no port. The restored port carries only its PortId, with
            // no name.
            if (settingsData.RememberAutoStorePort && settingsData.AutoStorePortId != 0)
            {
                AutoStoreState.Port = new AutoStorePort { PortId = settingsData.AutoStorePortId };
            }
        }

        public IAutoStoreState AutoStoreState { get; }

        public AutoStorePort Port => AutoStoreState.Port;

        /// <summary>
        /// No pick process is in this code: the general process is this domain itself.
        /// </summary>
        public IAutoStoreProcess CurrentProcess => this;

        public IServiceRequest GetPortStateServiceRequest => _getPortState;

        public IServiceRequest RequestBinServiceRequest => _requestBin;

        public IServiceRequest CloseBinServiceRequest => _closeBin;

        public void UpdateState()
        {
            // The server's answer replaces PortState. Requests from this class use
            // CancellationToken.None and cannot be cancelled.
            _getPortState.RunAsync(async () =>
                AutoStoreState.PortState = await SendAsync<AutoStorePortState>("autostore/port/state", HttpMethod.Get)).FireAndForget();
        }

        /// <summary>
        /// Without content, the close body sends Capacity as null.
        /// </summary>
        public void CloseBin() => CloseBinAsync(null).FireAndForget();

        public void CloseBin(AutoStoreBinContent binContent) => CloseBinAsync(binContent).FireAndForget();

        public void ChangePort()
        {
            _getPortState.RunAsync(GetPortsAsync).FireAndForget();
        }

        public bool IsContentCodeMissing(Exception exception)
        {
            // Any exception that is not a DataProviderException gives null here and so false.
            return (exception as DataProviderException)?.ErrorId == ContentCodeMissingErrorId;
        }

        public bool CloseBinEnabled() => Port != null;

        /// <summary>
        /// A null PortState, as before the first state answer, counts as no bin at the port, so
        /// requesting is allowed as soon as a port is set.
        /// </summary>
        public bool RequestBinEnabled() => Port != null && AutoStoreState.PortState?.Bin == null;

        public bool RequestEmptyBinEnabled() => RequestBinEnabled();

        public void RequestBin()
        {
            _requestBin.RunAsync(async () =>
                AutoStoreState.PortState = await SendAsync<AutoStorePortState>("autostore/bin/request", HttpMethod.Post, new { })).FireAndForget();
        }

        private Task CloseBinAsync(AutoStoreBinContent binContent)
        {
            return _closeBin.RunAsync(async () =>
                AutoStoreState.PortState = await SendAsync<AutoStorePortState>("autostore/bin/close", HttpMethod.Post, new { binContent?.Capacity }));
        }

        private async Task GetPortsAsync()
        {
            var ports = await SendAsync<List<AutoStorePort>>("autostore/ports", HttpMethod.Get);
            // The names are listed in the same order as ports, so the chosen index maps straight
            // back to its port. A negative index is ignored. After a choice, the state is fetched
            // again.
            _choiceService.DisplayChoice(null, null, ports.Select(p => p.Name).ToList(), index =>
            {
                if (index >= 0)
                {
                    AutoStoreState.Port = ports[index];
                    UpdateState();
                }
            });
        }

        private async Task<T> SendAsync<T>(string path, HttpMethod method, object body = null)
        {
            var response = await _restClient.SendJsonRequestMessageAsync(CancellationToken.None, path, method, body);
            // As in RestClientService, missing or empty content yields default(T).
            return JsonConvert.DeserializeObject<T>(response?.Content ?? string.Empty);
        }
    }
}
