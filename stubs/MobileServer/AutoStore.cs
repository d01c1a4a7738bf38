// Stand-in for the WMS mobile server's AutoStore endpoints: two ports held in memory; a requested
// bin is an empty one with a storage place of its own; a close without content is refused while the
// bin's content is unknown, a close with content stores it and clears the port. The port is the
// AutoStorePortId header the client sends.
namespace CYLATRO.WMS.MobileServer
{
    using System.Collections.Concurrent;
    using System.Text.Json;
    using System.Threading;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    public class AutoStoreBinState
    {
        public int BinId { get; set; }

        public int Mode { get; set; } = 3;

        public object WarenLagerPlatz { get; set; }

        public decimal? Capacity { get; set; }
    }

    public partial class MobileServerState
    {
        private int _lastBinId = 1000;

        /// <summary>
        /// The bin standing at each port.
        /// </summary>
        public ConcurrentDictionary<int, AutoStoreBinState> BinsAtPorts { get; } = new ConcurrentDictionary<int, AutoStoreBinState>();

        /// <summary>
        /// The content stored for each closed bin.
        /// </summary>
        public ConcurrentDictionary<int, decimal> BinContents { get; } = new ConcurrentDictionary<int, decimal>();

        public object PortState(int portId) => new { PortId = portId, Mode = 1, Bin = BinsAtPorts.TryGetValue(portId, out var bin) ? bin : null };

        public int NextBinId() => Interlocked.Increment(ref _lastBinId);
    }

    public static partial class MobileServerProgram
    {
        private static int PortOf(HttpContext context) => int.TryParse(context.Request.Headers["AutoStorePortId"], out var port) ? port : 0;

        static partial void MapAutoStore(WebApplication app, MobileServerState state)
        {
            MapDrucken(app, state);
            app.MapGet("/autostore/ports", () => Results.Json(new[] { new { PortId = 1, Name = "Port 1" }, new { PortId = 2, Name = "Port 2" } }));

            app.MapGet("/autostore/port/state", (HttpContext context) => Results.Json(state.PortState(PortOf(context))));

            app.MapPost("/autostore/bin/request", (HttpContext context) =>
            {
                var binId = state.NextBinId();
                state.BinsAtPorts[PortOf(context)] = new AutoStoreBinState { BinId = binId, WarenLagerPlatz = new { Key = binId, Name = $"AS-{binId}" } };
                return Results.Json(state.PortState(PortOf(context)));
            });

            app.MapPost("/autostore/bin/close", async (HttpContext context) =>
            {
                var body = await JsonDocument.ParseAsync(context.Request.Body);
                var capacity = body.RootElement.TryGetProperty("Capacity", out var value) && value.ValueKind == JsonValueKind.Number ? value.GetDecimal() : (decimal?)null;
                if (!state.BinsAtPorts.TryGetValue(PortOf(context), out var bin))
                {
                    return Error(context, "No bin stands at the port.");
                }
                if (capacity == null && !state.BinContents.ContainsKey(bin.BinId))
                {
                    return Error(context, "The content of the bin is unknown.", "AutoStore_ContentCodeMissing");
                }
                state.BinContents[bin.BinId] = capacity ?? state.BinContents[bin.BinId];
                state.BinsAtPorts.TryRemove(PortOf(context), out _);
                return Results.Json(state.PortState(PortOf(context)));
            });
        }
    }
}

namespace CYLATRO.WMS.MobileServer
{
    using System.Collections.Concurrent;
    using System.Linq;
    using System.Text.Json;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    // Stand-in print endpoints: one template per type (0 LagerplatzEtikett, 1 ArtikelEtikett); print
    // jobs are kept in PrintJobs (template key, object key) so a test or a run can read them back.
    public partial class MobileServerState
    {
        public ConcurrentQueue<(int VorlageKey, int? ObjektKey)> PrintJobs { get; } = new ConcurrentQueue<(int VorlageKey, int? ObjektKey)>();
    }

    public static partial class MobileServerProgram
    {
        private static readonly object[] Vorlagen =
        {
            new { Key = 1, Name = "Storage place label", Typ = "LagerplatzEtikett" },
            new { Key = 2, Name = "Article label", Typ = "ArtikelEtikett" },
        };

        private static void MapDrucken(WebApplication app, MobileServerState state)
        {
            app.MapGet("/drucken/vorlagen", (string typen) =>
                Results.Json(Vorlagen.Where(v => typen.Split(',').Contains(JsonSerializer.SerializeToElement(v).GetProperty("Typ").GetString()))));

            app.MapPost("/drucken", async (HttpContext context) =>
            {
                var body = (await JsonDocument.ParseAsync(context.Request.Body)).RootElement;
                var objekt = body.GetProperty("ObjektKey");
                state.PrintJobs.Enqueue((body.GetProperty("VorlageKey").GetInt32(), objekt.ValueKind == JsonValueKind.Number ? objekt.GetInt32() : null));
                return Results.Ok();
            });
        }
    }
}
