// Stand-in for the WMS mobile server's articles with condition: stock rows held in memory with the
// article's condition and, for returned goods, the return number, position and reason; an answer
// gives one item per article and condition on the place, with its rows as children.
namespace CYLATRO.WMS.MobileServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    public record ArtikelZustand(int Key, string Name, string Color);

    public record ZustandBestand(int PlatzKey, int ArtikelKey, int ZustandKey, decimal Menge, string Charge = null, string ZustandKommentar = null,
        string RetoureNummer = null, int RetourePosition = 0, string Grund = null, string GrundKommentar = null);

    public partial class MobileServerState
    {
        public List<ArtikelZustand> ArtikelZustaende { get; } = new List<ArtikelZustand>
        {
            new ArtikelZustand(1, "Damaged", "#FF0000"), new ArtikelZustand(2, "Used", "#FFA500"),
        };

        public List<ZustandBestand> ZustandBestaende { get; } = new List<ZustandBestand>
        {
            new ZustandBestand(3, 1, 1, 2, ZustandKommentar: "Box torn"),
            new ZustandBestand(3, 2, 2, 1, "CH-1", "Opened", "R1", 1, "Wrong colour", ""),
            new ZustandBestand(3, 2, 2, 3, "CH-2", "Scratched"),
            new ZustandBestand(3, 4, 1, 1, null, "Handle loose", "R2", 2, "Defect", "Handle broken"),
            new ZustandBestand(3, 1, 2, 1, ZustandKommentar: "Worn"),
            new ZustandBestand(3, 1, 2, 2, null, "Dented", "R3", 1, "Too many"),
        };
    }

    public static partial class MobileServerProgram
    {
        static partial void MapArtikelZustand(WebApplication app, MobileServerState state)
        {
            app.MapGet("/lagerplaetze/{key:int}/artikelzustand", (int key) => Results.Json(state.ZustandBestaende
                .Where(b => b.PlatzKey == key).GroupBy(b => (b.ArtikelKey, b.ZustandKey)).Select(g =>
                {
                    var artikel = state.Artikel.Single(a => a.Key == g.Key.ArtikelKey);
                    var zustand = state.ArtikelZustaende.Single(z => z.Key == g.Key.ZustandKey);
                    object Item(decimal menge, IEnumerable<object> children, ZustandBestand row = null) => new
                    {
                        Artikel = new { artikel.Key, artikel.Nummer, artikel.Name },
                        Menge = menge,
                        row?.Charge,
                        artikel.IsChargeArtikel,
                        artikel.IsMhdArtikel,
                        ArtikelZustand = zustand,
                        row?.ZustandKommentar,
                        row?.Grund,
                        row?.GrundKommentar,
                        row?.RetoureNummer,
                        RetourePosition = row?.RetourePosition ?? 0,
                        Children = children,
                    };
                    return Item(g.Sum(b => b.Menge), g.Select(b => Item(b.Menge, Array.Empty<object>(), b)));
                }).ToList()));
        }
    }
}
