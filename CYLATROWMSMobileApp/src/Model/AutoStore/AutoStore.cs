/*
 * Models an AutoStore port, its bins and their modes, and keeps the handheld's chosen port in
 * AutoStoreState. A port state ties a port id and mode to the bin standing at it, and a bin can
 * carry its storage place. AutoStoreState raises PropertyChanged on every assignment to its three
 * settable properties, even when the value is unchanged.
 */
namespace CYLATRO.WMS.MobileApp.Model.AutoStore
{
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    public enum AutoStorePortMode
    {
        Closed,
        Open,
        Picking,
        Goods
    }

    public enum AutoStoreBinMode
    {
        Closed,
        Open,
        Requested,
        Port
    }

    public class AutoStorePort
    {
        public int PortId { get; set; }

        public string Name { get; set; }
    }

    public class AutoStoreBin
    {
        public int BinId { get; set; }

        public AutoStoreBinMode Mode { get; set; }

        public WarenLagerPlatz.WarenLagerPlatz WarenLagerPlatz { get; set; }
    }

    public class AutoStorePortState
    {
        public int PortId { get; set; }

        public AutoStorePortMode Mode { get; set; }

        public AutoStoreBin Bin { get; set; }
    }

    /// <summary>
    /// A bin's fill level, from 0 (empty) to 1 (full).
    /// </summary>
    public class AutoStoreBinContent
    {
        public AutoStoreBinContent(decimal capacity)
        {
            Capacity = capacity;
        }

        public decimal Capacity { get; }
    }

    /// <summary>
    /// The port the handheld works with and what stands at it.
    /// </summary>
    public interface IAutoStoreState : INotifyPropertyChanged
    {
        AutoStorePort Port { get; set; }

        AutoStorePortState PortState { get; set; }

        /// <summary>
        /// Number of steps a bin's fill level is given in.
        /// </summary>
        int ContentCapacitySteps { get; set; }

        bool HasPortId { get; }

        int PortId { get; }
    }

    public class AutoStoreState : IAutoStoreState
    {
        private AutoStorePort _port;
        private AutoStorePortState _portState;
        /// <summary>
        /// Four steps unless something sets another count.
        /// </summary>
        private int _contentCapacitySteps = 4;

        public event PropertyChangedEventHandler PropertyChanged;

        public AutoStorePort Port
        {
            get => _port;
            set => Set(ref _port, value);
        }

        public AutoStorePortState PortState
        {
            get => _portState;
            set => Set(ref _portState, value);
        }

        public int ContentCapacitySteps
        {
            get => _contentCapacitySteps;
            set => Set(ref _contentCapacitySteps, value);
        }

        /// <summary>
        /// Tells "no port chosen" apart from a port whose id is 0, since PortId falls back to 0
        /// when Port is null.
        /// </summary>
        public bool HasPortId => Port != null;

        public int PortId => Port?.PortId ?? 0;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter raises the event
        /// under its own name; no equality check is made first.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
