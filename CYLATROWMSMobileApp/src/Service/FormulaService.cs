/*
 * Evaluates stock formulas for articles with mXparser and converts measured values between units.
 * The private Calculate turns each ground value into a formula argument named with the "grund"
 * prefix. Each input value becomes an argument named after the ground value of the same dimension,
 * converted first into the definition's target unit. The syntax is checked before calculation.
 * Both public Calculate overloads only feed this core, and ConvertValues applies the same unit
 * conversion to a whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
using CYLATRO.WMS.MobileApp.Model.Artikel;
using org.mariuszgromada.math.mxparser;

namespace CYLATRO.WMS.MobileApp.Service
{
    public class FormulaService : IFormulaService
    {
        private const string GroundPrefix = "grund";

        /// <summary>
        /// Example: a ground value named L with value 2 becomes argument grundL = 2, and an input
        /// for the same dimension becomes argument L. First throws InvalidOperationException when a
        /// unit key or dimension has no match.
        /// </summary>
        private decimal Calculate(
            string formula,
            List<ArtikelSubsetMeasurementUnit> measurementUnits,
            int measurementUnitKey,
            List<ArtikelSubsetGroundValue> groundValues,
            List<ArtikelSubsetValue> inputValues)
        {
            var expression = new Expression(formula);

            foreach (var groundValue in groundValues)
            {
                var variableName = GroundPrefix + groundValue.Name;
                var variable = new Argument(variableName, Convert.ToDouble(groundValue.GroundValue));
                expression.addDefinitions(variable);
            }

            // The target unit that every input value is converted into before it is bound to the
            // formula.
            var measurementUnit = measurementUnits.First(m => m.Key == measurementUnitKey);
            foreach (var inputValue in inputValues)
            {
                var variableName = groundValues.First(v => v.DimensionKey == inputValue.DimensionKey).Name;
                var unit = measurementUnits.First(m => m.Key == inputValue.MeasurementUnitKey);
                var value = ConvertValue(inputValue.Value, unit, measurementUnit);
                var variable = new Argument(variableName, Convert.ToDouble(value));
                expression.addDefinitions(variable);
            }

            // A syntax error becomes a DataProviderException carrying the parser's message.
            expression.checkSyntax();

            if (!expression.getSyntaxStatus())
            {
                throw new DataProviderException(expression.getErrorMessage());
            }

            // A result that is NaN or outside the decimal range makes Convert.ToDecimal throw
            // OverflowException.
            return Convert.ToDecimal(expression.calculate());
        }

        public decimal Calculate(ArtikelSubsetPositionDefinition definition, List<ArtikelSubsetValue> inputValues)
        {
            return Calculate(definition.StockFormula, definition.MeasurementUnits, definition.MeasurementUnitKey,
                definition.GroundValues, inputValues);
        }

        public decimal Calculate(ArtikelSubsetStock bestand, List<ArtikelSubsetValue> inputValues)
        {
            // Stock values are projected into ground-value objects so the same core calculation
            // can be used.
            return Calculate(bestand.StockFormula, bestand.MeasurementUnits, bestand.MeasurementUnitKey,
                bestand.StockValues.Select(stockValue => new ArtikelSubsetGroundValue
                {
                    DimensionKey = stockValue.DimensionKey,
                    Name = stockValue.Name,
                    GroundValue = stockValue.GroundValue
                }).ToList(), inputValues);
        }

        /// <summary>
        /// Every returned value is in the definition's ground unit. Its unit key is replaced, and
        /// its dimension key is kept.
        /// </summary>
        public List<ArtikelSubsetValue> ConvertValues(ArtikelSubsetPositionDefinition definition,
            List<ArtikelSubsetValue> inputValues)
        {
            var groundUnit = definition.MeasurementUnits.First(m => m.Key == definition.MeasurementUnitKey);
            return inputValues.Select(v =>
            {
                var unit = definition.MeasurementUnits.First(m => m.Key == v.MeasurementUnitKey);
                return new ArtikelSubsetValue
                    { DimensionKey = v.DimensionKey, MeasurementUnitKey = groundUnit.Key, Value = ConvertValue(v.Value, unit, groundUnit) };
            }).ToList();
        }

        /// <summary>
        /// Factors are relative to a common base. Example: a value of 2.5 from a unit with factor
        /// 1000 to a unit with factor 1 gives 1000 / 1 * 2.5 = 2500.
        /// </summary>
        public decimal ConvertValue(decimal value, ArtikelSubsetMeasurementUnit fromUnit, ArtikelSubsetMeasurementUnit toUnit)
        {
            if (fromUnit.Key == toUnit.Key)
            {
                // Equal keys return the value unchanged without reading either factor.
                return value;
            }
            
            // A toUnit factor of zero throws DivideByZeroException.
            return fromUnit.Factor / toUnit.Factor * value;
        }
    }
}
