/*
 * Tests FormulaService on its own, without starting the app. Each input value is converted into
 * the definition's ground unit through the units' factors. The stock formula is then evaluated
 * with the converted inputs under their dimension names and the ground values under grund-prefixed
 * names. A stock uses its StockValues as the ground values, and a formula the parser rejects
 * surfaces as a DataProviderException.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System.Collections.Generic;
    using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Service;
    using Xunit;

    public class FormulaServiceTests
    {
        /// <summary>
        /// Millimetre is the ground unit with factor 1; the tests expect a value in metres to
        /// become 1000 times as many millimetres, for example 2 m to 2000 mm.
        /// </summary>
        private static readonly ArtikelSubsetMeasurementUnit Millimeter = new ArtikelSubsetMeasurementUnit { Key = 1, Name = "mm", Factor = 1 };
        private static readonly ArtikelSubsetMeasurementUnit Meter = new ArtikelSubsetMeasurementUnit { Key = 2, Name = "m", Factor = 1000 };

        private readonly IFormulaService _formulaService = new FormulaService();

        /// <summary>
        /// Builds a definition whose ground unit is millimetres, with ground values 500 for L
        /// (dimension 7) and 200 for B (dimension 8); only the formula differs between tests.
        /// </summary>
        private static ArtikelSubsetPositionDefinition Definition(string formula) => new ArtikelSubsetPositionDefinition
        {
            StockFormula = formula,
            MeasurementUnits = new List<ArtikelSubsetMeasurementUnit> { Millimeter, Meter },
            MeasurementUnitKey = Millimeter.Key,
            GroundValues = new List<ArtikelSubsetGroundValue>
            {
                new ArtikelSubsetGroundValue { DimensionKey = 7, Name = "L", GroundValue = 500 },
                new ArtikelSubsetGroundValue { DimensionKey = 8, Name = "B", GroundValue = 200 }
            }
        };

        [Fact]
        public void Calculate_ConvertsInputsIntoTheGroundUnitBeforeEvaluating()
        {
            // L = 2 m = 2000 mm, B = 150 mm: 500 * 2000 / 1000 + 150 = 1150
            var inputs = new List<ArtikelSubsetValue>
            {
                new ArtikelSubsetValue { DimensionKey = 7, MeasurementUnitKey = Meter.Key, Value = 2 },
                new ArtikelSubsetValue { DimensionKey = 8, MeasurementUnitKey = Millimeter.Key, Value = 150 }
            };

            Assert.Equal(1150m, _formulaService.Calculate(Definition("grundL*L/1000+B"), inputs));
        }

        [Fact]
        public void Calculate_Stock_UsesTheStockValuesAsGroundValues()
        {
            // For a stock, grundB comes from StockValues: 0.5 m becomes 500 mm, and 40 * 500 / 100
            // gives 200.
            var stock = new ArtikelSubsetStock
            {
                StockFormula = "grundB*B/100",
                MeasurementUnits = new List<ArtikelSubsetMeasurementUnit> { Millimeter, Meter },
                MeasurementUnitKey = Millimeter.Key,
                StockValues = new List<ArtikelSubsetGroundValue> { new ArtikelSubsetGroundValue { DimensionKey = 8, Name = "B", GroundValue = 40 } }
            };
            var inputs = new List<ArtikelSubsetValue> { new ArtikelSubsetValue { DimensionKey = 8, MeasurementUnitKey = Meter.Key, Value = 0.5m } };

            Assert.Equal(200m, _formulaService.Calculate(stock, inputs));
        }

        [Fact]
        public void ConvertValues_ReturnsEveryValueInTheGroundUnit()
        {
            var inputs = new List<ArtikelSubsetValue>
            {
                new ArtikelSubsetValue { DimensionKey = 7, MeasurementUnitKey = Meter.Key, Value = 1.25m },
                new ArtikelSubsetValue { DimensionKey = 8, MeasurementUnitKey = Millimeter.Key, Value = 30 }
            };

            // Conversion returns one value per input in input order, each one carrying the ground
            // unit's key.
            var converted = _formulaService.ConvertValues(Definition("L"), inputs);

            Assert.Collection(converted,
                v => { Assert.Equal(7, v.DimensionKey); Assert.Equal(Millimeter.Key, v.MeasurementUnitKey); Assert.Equal(1250m, v.Value); },
                v => { Assert.Equal(8, v.DimensionKey); Assert.Equal(Millimeter.Key, v.MeasurementUnitKey); Assert.Equal(30m, v.Value); });
        }

        [Fact]
        public void Calculate_FormulaWithSyntaxError_ThrowsDataProviderExceptionWithTheParsersMessage()
        {
            var inputs = new List<ArtikelSubsetValue> { new ArtikelSubsetValue { DimensionKey = 7, MeasurementUnitKey = Millimeter.Key, Value = 1 } };

            // The formula lacks its closing parenthesis; the parser's failure is expected wrapped
            // as a DataProviderException with a non-empty message.
            var exception = Assert.Throws<DataProviderException>(() => _formulaService.Calculate(Definition("grundL*(L+"), inputs));

            Assert.False(string.IsNullOrWhiteSpace(exception.Message));
        }
    }
}
