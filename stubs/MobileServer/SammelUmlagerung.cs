// Stand-in for the WMS mobile server's storage places and collective relocation: storage places,
// articles and their stock (by place, batch and best-before date) held in memory; a booking moves
// stock from one place to another and is refused when the source holds too little.
namespace CYLATRO.WMS.MobileServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Json;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    public record LagerPlatz(int Key, string Name);

    public record StoredArtikel(int Key, string Nummer, string Name, bool IsChargeArtikel = false, bool IsMhdArtikel = false);

    public class Bestand
    {
        public int PlatzKey { get; set; }

        public int ArtikelKey { get; set; }

        public string Charge { get; set; }

        public DateTime? Mhd { get; set; }

        public decimal Menge { get; set; }
    }

    public partial class MobileServerState
    {
        public List<LagerPlatz> LagerPlaetze { get; } = new List<LagerPlatz>
        {
            new LagerPlatz(1, "A-01-01"), new LagerPlatz(2, "A-01-02"), new LagerPlatz(3, "R-01-01"),
            new LagerPlatz(10, "UML-01"), new LagerPlatz(11, "UML-02"),
        };

        public List<StoredArtikel> Artikel { get; } = new List<StoredArtikel>
        {
            new StoredArtikel(1, "A-100", "Screws M4"),
            new StoredArtikel(2, "A-200", "Paint", IsChargeArtikel: true),
            new StoredArtikel(3, "A-300", "Glue", IsMhdArtikel: true),
            new StoredArtikel(4, "A-400", "Hammer"),
        };

        /// <summary>
        /// The stock; lock it while reading or changing it.
        /// </summary>
        public List<Bestand> Bestaende { get; } = new List<Bestand>
        {
            new Bestand { PlatzKey = 1, ArtikelKey = 1, Menge = 10 },
            new Bestand { PlatzKey = 1, ArtikelKey = 3, Mhd = new DateTime(2027, 6, 30), Menge = 4 },
            new Bestand { PlatzKey = 2, ArtikelKey = 1, Menge = 5 },
            new Bestand { PlatzKey = 2, ArtikelKey = 2, Charge = "CH-1", Menge = 3 },
            new Bestand { PlatzKey = 2, ArtikelKey = 2, Charge = "CH-2", Menge = 2 },
        };

        /// <summary>
        /// Moves menge out of the rows, in their order, onto the target place.
        /// </summary>
        public void Umlagern(IEnumerable<Bestand> rows, int zielPlatzKey, decimal menge)
        {
            foreach (var row in rows.ToList())
            {
                if (menge == 0)
                {
                    break;
                }
                var moved = Math.Min(row.Menge, menge);
                var ziel = Bestaende.FirstOrDefault(b => b.PlatzKey == zielPlatzKey && b.ArtikelKey == row.ArtikelKey && b.Charge == row.Charge && b.Mhd == row.Mhd);
                if (ziel == null)
                {
                    Bestaende.Add(ziel = new Bestand { PlatzKey = zielPlatzKey, ArtikelKey = row.ArtikelKey, Charge = row.Charge, Mhd = row.Mhd });
                }
                ziel.Menge += moved;
                row.Menge -= moved;
                menge -= moved;
            }
            Bestaende.RemoveAll(b => b.Menge == 0);
        }
    }

    public static partial class MobileServerProgram
    {
        static partial void MapSammelUmlagerung(WebApplication app, MobileServerState state)
        {
            app.MapGet("/lagerplaetze", (HttpContext context, string name) =>
            {
                var platz = state.LagerPlaetze.FirstOrDefault(p => string.Equals(p.Name, name?.Trim(), StringComparison.OrdinalIgnoreCase));
                return platz != null ? Results.Json(platz) : Error(context, $"The storage place {name} is unknown.");
            });

            // The articles on a place, each with its rows by batch and best-before date; a keyword
            // matches the article number exactly or a part of the name.
            app.MapGet("/lagerplaetze/{key:int}/artikel", (int key, string keyword) =>
            {
                lock (state.Bestaende)
                {
                    return Results.Json(state.Bestaende.Where(b => b.PlatzKey == key).GroupBy(b => b.ArtikelKey)
                        .Select(g => (Artikel: state.Artikel.Single(a => a.Key == g.Key), Rows: g.ToList()))
                        .Where(g => keyword == null || string.Equals(g.Artikel.Nummer, keyword.Trim(), StringComparison.OrdinalIgnoreCase)
                            || g.Artikel.Name.Contains(keyword.Trim(), StringComparison.OrdinalIgnoreCase))
                        .Select(g => new
                        {
                            Artikel = new { g.Artikel.Key, g.Artikel.Nummer, g.Artikel.Name },
                            Menge = g.Rows.Sum(b => b.Menge),
                            g.Artikel.IsChargeArtikel,
                            g.Artikel.IsMhdArtikel,
                            Children = g.Rows.Select(b => new { Artikel = new { g.Artikel.Key, g.Artikel.Nummer, g.Artikel.Name }, b.Menge, b.Charge, b.Mhd, g.Artikel.IsChargeArtikel, g.Artikel.IsMhdArtikel }),
                        }).ToList());
                }
            });

            app.MapPost("/sammelumlagerung/artikel", async (HttpContext context) =>
            {
                var body = (await JsonDocument.ParseAsync(context.Request.Body)).RootElement;
                var quelle = body.GetProperty("QuellPlatzKey").GetInt32();
                var artikelKey = body.GetProperty("ArtikelKey").GetInt32();
                var charge = body.GetProperty("Charge").ValueKind == JsonValueKind.String ? body.GetProperty("Charge").GetString() : null;
                var menge = body.GetProperty("Menge").GetDecimal();
                lock (state.Bestaende)
                {
                    var rows = state.Bestaende.Where(b => b.PlatzKey == quelle && b.ArtikelKey == artikelKey && (charge == null || b.Charge == charge)).ToList();
                    if (menge <= 0 || rows.Sum(b => b.Menge) < menge)
                    {
                        return Error(context, $"Only {rows.Sum(b => b.Menge):0.###} of the article are on the storage place.");
                    }
                    state.Umlagern(rows, body.GetProperty("UmlagerungsPlatzKey").GetInt32(), menge);
                }
                return Results.Ok();
            });

            app.MapPost("/sammelumlagerung/platz", async (HttpContext context) =>
            {
                if (!((User)context.Items["User"]).Rechte.Contains("SammelUmlagerungKomplettenPlatz"))
                {
                    return Error(context, "The user may not relocate a whole storage place.");
                }
                var body = (await JsonDocument.ParseAsync(context.Request.Body)).RootElement;
                var quelle = body.GetProperty("QuellPlatzKey").GetInt32();
                lock (state.Bestaende)
                {
                    var rows = state.Bestaende.Where(b => b.PlatzKey == quelle).ToList();
                    state.Umlagern(rows, body.GetProperty("UmlagerungsPlatzKey").GetInt32(), rows.Sum(b => b.Menge));
                }
                return Results.Ok();
            });
        }
    }
}
