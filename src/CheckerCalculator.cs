using torneTec.Common.BusData.Model.Interfaces;
using System;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// Encapsulates the methods to perform the actual conversions between coded and physical values.
    /// </summary>
    public static class CheckerCalculator
    {
        /// <summary>
        /// Converts the coded value into its physical correlation by considering a compu method linear.
        /// </summary>
        /// <param name="compuMethod">The compu method to be used.</param>
        /// <param name="codedValue">The coded value.</param>
        /// <param name="physicalValue">The physical value.</param>
        /// <returns>The conversion result.</returns>
        public static ECheckerCalculator CodedToPhysicalLinear(ICompuMethod compuMethod, double codedValue, ref double physicalValue)
        {
            // This stays the result when the method is null, has no scales, or the first scale
            // lacks exactly two numerators.
            var result = ECheckerCalculator.ConversionNotPossible;

            if (compuMethod != null)
            {
                // An infinite input is passed through unchanged and reported as a warning rather
                // than being run through the formula.
                if (double.IsInfinity(codedValue))
                {
                    physicalValue = codedValue;
                    result = ECheckerCalculator.InfiniteValueWarning;
                }
                else if (compuMethod.CompuScales != null && (compuMethod.CompuScales.Count > 0))
                {
                    // Only the first scale is used; any further scales are ignored for a plain
                    // linear method.
                    var compuScale = compuMethod.CompuScales[0];
                    if ((compuScale != null) && compuScale.CompuNumerators_V_isSet && (compuScale.CompuNumerators_V.Length == 2))
                    {
                        // The numerators are offset then factor. For example, with offset -40,
                        // factor 0.5 and coded 100, the result is 100 * 0.5 - 40 = 10.
                        physicalValue = codedValue * compuScale.CompuNumerators_V[1] + compuScale.CompuNumerators_V[0];
                        // A finite input can still overflow to infinity when the factor is large.
                        // That case is reported as an overflow error, unlike an infinite input.
                        result = double.IsInfinity(physicalValue) ? ECheckerCalculator.OverflowError : ECheckerCalculator.ConversionPossible;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the coded value into its physical correlation by considering a compu method linear with scaling.
        /// </summary>
        /// <param name="compuMethod">The compu method to be used.</param>
        /// <param name="codedValue">The coded value.</param>
        /// <param name="physicalValue">The physical value.</param>
        /// <returns>The conversion result.</returns>
        public static ECheckerCalculator CodedToPhysicalScaleLinear(ICompuMethod compuMethod, double codedValue,  ref double physicalValue)
        {
            // For an infinite input the physical value is left as it was on entry; only the result
            // reports the warning.
            var result = ECheckerCalculator.ConversionNotPossible;

            if (compuMethod != null)
            {
                if (double.IsInfinity(codedValue))
                {
                    result = ECheckerCalculator.InfiniteValueWarning;
                }
                else if (compuMethod.CompuScales != null && (compuMethod.CompuScales.Count > 0))
                {
                    // Scales are searched in list order, so with overlapping ranges the first
                    // matching scale wins.
                    foreach (var compuScale in compuMethod.CompuScales)
                    {
                        // Both limits are inclusive. A scale without both limits set, or without
                        // exactly two numerators, is skipped rather than failing the call.
                        if (compuScale.LowerLimit_isSet && compuScale.UpperLimit_isSet &&
                            (codedValue >= compuScale.LowerLimit) && (codedValue <= compuScale.UpperLimit) &&
                            compuScale.CompuNumerators_V_isSet && (compuScale.CompuNumerators_V.Length == 2))
                        {
                            // This is the same offset-plus-factor formula as the plain linear
                            // case, applied with the numerators of the matching range.
                            physicalValue = codedValue * compuScale.CompuNumerators_V[1] + compuScale.CompuNumerators_V[0];
                            result = double.IsInfinity(physicalValue) ? ECheckerCalculator.OverflowError : ECheckerCalculator.ConversionPossible;

                            // The search stops at the first match. If nothing matches, the result
                            // stays "not possible" and the physical value is unchanged.
                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the coded value into its physical correlation by considering a compu method text table.
        /// </summary>
        /// <param name="compuMethod">The compu method to be used.</param>
        /// <param name="codedValue">The coded value.</param>
        /// <param name="physicalValue">The physical value.</param>
        /// <returns>The conversion result.</returns>
        public static ECheckerCalculator CodedToPhysicalTextTable(ICompuMethod compuMethod, double codedValue, ref string physicalValue)
        {
            var result = ECheckerCalculator.ConversionNotPossible;
            // The output is cleared first, so every result other than a match returns an empty
            // text.
            physicalValue = string.Empty;

            if (compuMethod != null)
            {
                if (double.IsInfinity(codedValue))
                {
                    result = ECheckerCalculator.InfiniteValueWarning;
                }
                else if (compuMethod.CompuScales != null && (compuMethod.CompuScales.Count > 0))
                {
                    // Range matching works as in the scaled linear case: inclusive limits, first
                    // match wins, and incomplete scales are skipped.
                    foreach (var compuScale in compuMethod.CompuScales)
                    {
                        if (compuScale.LowerLimit_isSet && compuScale.UpperLimit_isSet &&
                            (codedValue >= compuScale.LowerLimit) && (codedValue <= compuScale.UpperLimit) &&
                            compuScale.CompuConst_VT_isSet)
                        {
                            physicalValue = compuScale.CompuConst_VT;
                            result = ECheckerCalculator.ConversionPossible;

                            break;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the physical value into its coded correlation by considering a compu method linear.
        /// </summary>
        /// <param name="compuMethod">The compu method to be used.</param>
        /// <param name="physicalValue">The physical value.</param>
        /// <param name="codedValue">The coded value.</param>
        /// <returns>The conversion result.</returns>
        public static ECheckerCalculator PhysicalToCodedLinear(ICompuMethod compuMethod, double physicalValue, ref double codedValue)
        {
            var result = ECheckerCalculator.ConversionNotPossible;

            if (compuMethod != null)
            {
                if (double.IsInfinity(physicalValue))
                {
                    // An infinite physical value is copied through unchanged, mirroring the
                    // coded-to-physical direction.
                    codedValue = physicalValue;
                    result = ECheckerCalculator.InfiniteValueWarning;
                }
                else if (compuMethod.CompuScales != null && (compuMethod.CompuScales.Count > 0))
                {
                    var compuScale = compuMethod.CompuScales[0];
                    if ((compuScale != null) && compuScale.CompuNumerators_V_isSet && (compuScale.CompuNumerators_V.Length == 2))
                    {
                        try
                        {
                            // Double division by zero does not throw, so a zero factor is raised here.
                            if (compuScale.CompuNumerators_V[1] == 0)
                            {
                                throw new DivideByZeroException();
                            }

                            // This inverts the linear formula. For example, with offset -40,
                            // factor 0.5 and physical 10, the result is (10 + 40) / 0.5 = 100.
                            codedValue = (physicalValue - compuScale.CompuNumerators_V[0]) / compuScale.CompuNumerators_V[1];
                            // A very small factor can push the result to infinity; here this is
                            // reported as a warning, not an overflow error.
                            result = double.IsInfinity(codedValue) ? ECheckerCalculator.InfiniteValueWarning : ECheckerCalculator.ConversionPossible;
                        }
                        catch (DivideByZeroException)
                        {
                            result = ECheckerCalculator.DivisionByZero;
                        }
                    }
                }
            }

            return result;
        }
    }
}
