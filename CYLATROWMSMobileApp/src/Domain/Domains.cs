namespace CYLATRO.WMS.MobileApp.Domain
{
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Text;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.AutoStore;
    using CYLATRO.WMS.MobileApp.Model.Picklisten;
    using CYLATRO.WMS.MobileApp.Service;
    using CYLATRO.WMS.MobileApp.Service.Requests;

    /// <summary>
    /// Where the entries of the settings screens lead.
    /// </summary>
    public interface ISettingsDomain
    {
        void OnServerSelected();

        void OnBluetoothSelected();

        void OnFeedbackSelected();

        void OnLogSelected();

        void OnSoundsSelected();

        void OnInputSelected();

        void OnViewSelected();

        void OnDashboardSelected();

        void OnTransferSelected();

        void OnLicensesSelected();

        void AddQuickButton();

        void EditQuickButton(QuickButton quickButton);
    }

    public interface IMobileServerListDomain
    {
        ISettingsData SettingsData { get; }

        void AddMobileServerToList();

        void SelectMobileServerInList(MobileServer mobileServer);

        void DeleteMobileServer(MobileServer mobileServer);
    }

    public static class MobileServerDomain
    {
        /// <summary>
        /// The hash the user compares with the server's: SHA-256 over thumbprint and serial number,
        /// as upper-case hex.
        /// </summary>
        public static string BuildCertHash(string thumbprint, string serialNumber)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes($"{thumbprint}{serialNumber}"));
                return string.Concat(hash.Select(b => b.ToString("X2")));
            }
        }
    }

    /// <summary>
    /// What the running process allows at the AutoStore port.
    /// </summary>
    public interface IAutoStoreProcess
    {
        bool CloseBinEnabled();

        bool RequestBinEnabled();

        bool RequestEmptyBinEnabled();

        void RequestBin();
    }

    public interface IAutoStoreDomain
    {
        IAutoStoreState AutoStoreState { get; }

        AutoStorePort Port { get; }

        IAutoStoreProcess CurrentProcess { get; }

        IServiceRequest GetPortStateServiceRequest { get; }

        IServiceRequest RequestBinServiceRequest { get; }

        IServiceRequest CloseBinServiceRequest { get; }

        void UpdateState();

        void CloseBin();

        void CloseBin(AutoStoreBinContent binContent);

        void ChangePort();

        /// <summary>
        /// Whether the server refused a close because the bin's content is unknown.
        /// </summary>
        bool IsContentCodeMissing(Exception exception);
    }
}
