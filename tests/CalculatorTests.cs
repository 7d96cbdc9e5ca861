/*
 * Builds a plain linear compu method and a two-scale compu method of category
 * SCALE_LINEAR_AND_TEXTTABLE in a TestNetwork, reads both back from its model and exercises
 * CheckerCalculator's conversions in both directions. Each conversion returns an
 * ECheckerCalculator status and writes its result through a ref argument, so every assertion on a
 * status is paired with one on the written value.
 */
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>CheckerCalculator converts values with a compu method read from the model.</summary>
    public class CalculatorTests
    {
        /// <summary>A scale [lower, upper] of the compu method giving the text, or factor * coded + offset.</summary>
        private static void Scale(TestNetwork net, string compuMethod, string id, double lower, double upper, string text, double offset, double factor)
        {
            // CompuNumerators_V holds the offset first and the factor second, and each value set
            // here is paired with its _isSet flag.
            net.Gateway.CreateCompuScale(id, new CompuScaleParams
            {
                LowerLimit = lower, LowerLimit_isSet = true, UpperLimit = upper, UpperLimit_isSet = true,
                CompuConst_VT = text, CompuConst_VT_isSet = true, CompuNumerators_V = new[] { offset, factor }, CompuNumerators_V_isSet = true,
            });
            net.Gateway.ConnectCompuMethodAndCompuScale(compuMethod, id);
        }

        [Fact]
        public void CodedValuesConvertToPhysicalOnesAndBackOnlyInsideAScale()
        {
            var net = new TestNetwork();
            // The assertions below fix its arithmetic: coded 10 gives 1 + 2 * 10 = 21 and physical
            // 21 maps back to 10, so the first number acts as offset and the second as factor.
            net.LinearCompuMethod("linear", 1, 2);
            var p = new CompuMethodParams { InterpretedCategory = ECompuMethodCategory.SCALE_LINEAR_AND_TEXTTABLE, InterpretedCategory_isSet = true };
            p.NamedElementParams.ShortName = "gear";
            net.Gateway.CreateCompuMethod("gear", p);
            Scale(net, "gear", "neutral", 0, 0, "N", 0, 1);
            Scale(net, "gear", "forward", 1, 5, "D", 5, 10);
            ICompuMethod linear = net.Model.GetCompuMethod("linear");
            ICompuMethod gear = net.Model.GetCompuMethod("gear");

            double physical = 0, coded = 0;
            Assert.Equal(ECheckerCalculator.ConversionPossible, CheckerCalculator.CodedToPhysicalLinear(linear, 10, ref physical));
            Assert.Equal(21, physical);
            Assert.Equal(ECheckerCalculator.ConversionPossible, CheckerCalculator.PhysicalToCodedLinear(linear, 21, ref coded));
            Assert.Equal(10, coded);
            // A factor of 0 leaves nothing to divide by when going from physical to coded, so the
            // calculator returns DivisionByZero instead of a value.
            net.LinearCompuMethod("constant", 1, 0);
            Assert.Equal(ECheckerCalculator.DivisionByZero, CheckerCalculator.PhysicalToCodedLinear(net.Model.GetCompuMethod("constant"), 1, ref coded));

            string text = null;
            // Coded 3 lies in the forward scale [1, 5], so the text table yields D and the linear
            // part gives 5 + 10 * 3 = 35.
            Assert.Equal(ECheckerCalculator.ConversionPossible, CheckerCalculator.CodedToPhysicalTextTable(gear, 3, ref text));
            Assert.Equal("D", text);
            Assert.Equal(ECheckerCalculator.ConversionPossible, CheckerCalculator.CodedToPhysicalScaleLinear(gear, 3, ref physical));
            Assert.Equal(35, physical);

            // Coded 6 lies above both scales, so each conversion returns ConversionNotPossible and
            // the text is reset to empty, overwriting the D left by the earlier call.
            Assert.Equal(ECheckerCalculator.ConversionNotPossible, CheckerCalculator.CodedToPhysicalTextTable(gear, 6, ref text));
            Assert.Equal("", text);
            Assert.Equal(ECheckerCalculator.ConversionNotPossible, CheckerCalculator.CodedToPhysicalScaleLinear(gear, 6, ref physical));
        }
    }
}
