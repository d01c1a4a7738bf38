namespace CYLATRO.WMS.MobileApp.Model.Artikel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class Artikel : KeyObject, INotifyPropertyChanged
    {
        private Image.Image _bild;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Nummer { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The preview image, set by the image provider once it has been loaded.
        /// </summary>
        public Image.Image Bild
        {
            get => _bild;
            set
            {
                _bild = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Bild)));
            }
        }
    }

    /// <summary>
    /// The identifiers a pick can ask for, in the order the user sorts them.
    /// </summary>
    public enum ArtikelSpeicherType
    {
        ArtikelNummer,
        Ean,
        Charge,
        Seriennummer
    }

    public class ArtikelSubsetMeasurementUnit
    {
        public int Key { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Size of the unit in the base unit (for example 1 for mm and 1000 for m).
        /// </summary>
        public decimal Factor { get; set; }
    }

    public class ArtikelSubsetGroundValue
    {
        public int DimensionKey { get; set; }

        public string Name { get; set; }

        public decimal GroundValue { get; set; }
    }

    public class ArtikelSubsetValue
    {
        public int DimensionKey { get; set; }

        public int MeasurementUnitKey { get; set; }

        public decimal Value { get; set; }
    }

    public class ArtikelSubsetPositionDefinition
    {
        public string StockFormula { get; set; }

        public List<ArtikelSubsetMeasurementUnit> MeasurementUnits { get; set; } = new List<ArtikelSubsetMeasurementUnit>();

        public int MeasurementUnitKey { get; set; }

        public List<ArtikelSubsetGroundValue> GroundValues { get; set; } = new List<ArtikelSubsetGroundValue>();
    }

    public class ArtikelSubsetStock
    {
        public string StockFormula { get; set; }

        public List<ArtikelSubsetMeasurementUnit> MeasurementUnits { get; set; } = new List<ArtikelSubsetMeasurementUnit>();

        public int MeasurementUnitKey { get; set; }

        public List<ArtikelSubsetGroundValue> StockValues { get; set; } = new List<ArtikelSubsetGroundValue>();
    }

    /// <summary>
    /// An article's stock on a storage place, grouped by best-before date and batch in Children.
    /// </summary>
    public class ArtikelAufPlatzMitMhdChargen
    {
        public Artikel Artikel { get; set; }

        public decimal Menge { get; set; }

        public string Charge { get; set; }

        public DateTime? Mhd { get; set; }

        public bool IsChargeArtikel { get; set; }

        public bool IsMhdArtikel { get; set; }

        public List<ArtikelAufPlatzMitMhdChargen> Children { get; set; } = new List<ArtikelAufPlatzMitMhdChargen>();

        /// <summary>
        /// Copies every value that both types hold from the given item.
        /// </summary>
        public void AssignValuesFrom(ArtikelAufPlatzMitMhdChargen item)
        {
            foreach (var property in GetType().GetProperties().Where(p => p.CanWrite && p.DeclaringType.IsInstanceOfType(item)))
            {
                property.SetValue(this, property.GetValue(item));
            }
        }
    }

    public class ArtikelZustand : KeyObject
    {
        public string Name { get; set; }

        /// <summary>
        /// The colour the condition is shown in, as the server sends it (for example #FF0000).
        /// </summary>
        public string Color { get; set; }
    }

    public class ArtikelWithZustandAufWarenLagerPlatzItem : ArtikelAufPlatzMitMhdChargen
    {
        public ArtikelZustand ArtikelZustand { get; set; } = new ArtikelZustand();

        public string ZustandKommentar { get; set; }

        public string Grund { get; set; }

        public string GrundKommentar { get; set; }

        public string RetoureNummer { get; set; }

        public int RetourePosition { get; set; }
    }
}
