/*
 * Builds codings, compu methods, compu scales and scale constraints through the TestNetwork
 * gateway and checks which coding and compu method checks ExecuteChecks reports. Helpers create
 * each coding together with a signal that reads it, compu methods of a given category, scales with
 * numerators 1 and 2, and named scale constraints. Each test first runs on a valid set and expects
 * no failure, then adds faulty elements and runs again. Expected reports are compared as triples
 * of check, message code and blank-joined parameters, in report order.
 */
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>ExecuteChecks screens every coding and the compu method it uses.</summary>
    public class CodingChecksTests
    {
        /// <summary>A coding of the given type and bit length, read by a signal and converted by the compu method.</summary>
        private static void Coding(TestNetwork net, string id, EDataType? type, long bitLength, string compuMethod)
        {
            // A null type stores the default BaseDataType with BaseDataType_isSet false, and the
            // signal id + "_signal" gets the same bit length as the coding.
            var p = new CodingParams { CodedType_isSet = true, CodedType = new CodedTypeStruct
                { BaseDataType = type ?? default, BaseDataType_isSet = type.HasValue, BitLength = bitLength, BitLength_isSet = true } };
            p.RevisedElementParams.NamedElementParams.ShortName = id;
            net.Gateway.CreateCoding(id, p);
            net.Gateway.CreateISignal(id + "_signal", new ISignalParams { BitLength = bitLength, BitLength_isSet = true });
            net.Gateway.ConnectISignalAndCoding(id + "_signal", id);
            // Leaving out the compu method gives the bare coding the CodingCompuMethod test needs.
            if (compuMethod != null)
            {
                net.Gateway.ConnectCodingAndCompuMethod(id, compuMethod);
            }
        }

        private static void CompuMethod(TestNetwork net, string id, ECompuMethodCategory category)
        {
            var p = new CompuMethodParams { InterpretedCategory = category, InterpretedCategory_isSet = true };
            p.NamedElementParams.ShortName = id;
            net.Gateway.CreateCompuMethod(id, p);
        }

        /// <summary>A scale [lower, upper] of the compu method; an open end is excluded.</summary>
        private static void Scale(TestNetwork net, string compuMethod, string id, double lower, double upper,
            EIntervalType lowerType = EIntervalType.Closed)
        {
            // Every scale uses numerators 1 and 2, the same offset and factor as
            // LinearCompuMethod(..., 1, 2); only the lower end can be open, and the upper end is
            // always closed.
            net.Gateway.CreateCompuScale(id, new CompuScaleParams
            {
                LowerLimit = lower, LowerLimit_isSet = true, LowerLimitIntervalType = lowerType, LowerLimitIntervalType_isSet = true,
                UpperLimit = upper, UpperLimit_isSet = true, UpperLimitIntervalType = EIntervalType.Closed, UpperLimitIntervalType_isSet = true,
                CompuNumerators_V = new[] { 1d, 2d }, CompuNumerators_V_isSet = true,
            });
            net.Gateway.ConnectCompuMethodAndCompuScale(compuMethod, id);
        }

        /// <summary>A scale constraint; a null limit stays unset.</summary>
        private static string Constraint(TestNetwork net, string id, double? lower, double? upper,
            EScaleConstraintValidityType validity = EScaleConstraintValidityType.Valid)
        {
            // A null limit is stored as 0 but marked unset; the id is returned so the call can be
            // nested inside a Connect call.
            var p = new ScaleConstraintParams
            {
                LowerLimit = lower ?? 0, LowerLimit_isSet = lower.HasValue, UpperLimit = upper ?? 0, UpperLimit_isSet = upper.HasValue,
                ValidityType = validity, ValidityType_isSet = true,
            };
            p.NamedElementParams.ShortName = id;
            net.Gateway.CreateScaleConstraint(id, p);
            return id;
        }

        /// <summary>Check, message code and message parameters (joined by blanks) of each report.</summary>
        private static (ECheck, int, string)[] Reports(TestNetwork net)
        {
            return net.Failures.Select(f => (f.FailedCheck, f.MessageId, string.Join(" ", f.MessageParameters))).ToArray();
        }

        [Fact]
        public void FaultyCodingsAreReportedAndExecuteChecksFailsOnlyUnderMessageAndAbort()
        {
            var net = new TestNetwork(ECheck.CodingBaseDataType, ECheck.CodingBitLength, ECheck.CodingEncoding,
                ECheck.CodingCompuMethod, ECheck.CodingInternalRange, ECheck.CodingPhysicalRange);
            net.LinearCompuMethod("lin", 1, 2);
            // UINT8 covers codes 0 to 255, which offset 1 and factor 2 map to 1 + 2 * 0 = 1 and 1
            // + 2 * 255 = 511, exactly the physical constraint.
            Coding(net, "sound", EDataType.UINT8, 8, "lin");
            net.Gateway.ConnectCodingAndInternalConstraint("sound", Constraint(net, "codes", 0, 255));
            net.Gateway.ConnectCodingAndPhysicalConstraint("sound", Constraint(net, "values", 1, 511));
            // Factor -2 reverses the image: 100 - 2 * 255 = -410 and 100 - 2 * 0 = 100, so the
            // constraint [-410, 100] passes.
            net.LinearCompuMethod("falling", 100, -2);
            Coding(net, "soundFalling", EDataType.UINT8, 8, "falling");
            net.Gateway.ConnectCodingAndPhysicalConstraint("soundFalling", Constraint(net, "fallingValues", -410, 100));
            Assert.True(net.Checker.ExecuteChecks());
            Assert.Empty(net.Failures);

            // Each coding added now breaks one check: 9 bits for UINT8, no base type, a 16-bit
            // SINGLE, no compu method, an internal limit of 256 and a physical lower limit of 0,
            // below the image 1 to 511.
            Coding(net, "tooLong", EDataType.UINT8, 9, "lin");
            Coding(net, "untyped", null, 8, "lin");
            Coding(net, "halfFloat", EDataType.SINGLE, 16, "lin");
            Coding(net, "bare", EDataType.UINT8, 8, null);
            Coding(net, "wideCodes", EDataType.UINT8, 8, "lin");
            net.Gateway.ConnectCodingAndInternalConstraint("wideCodes", Constraint(net, "codes256", 0, 256));
            Coding(net, "wideValues", EDataType.UINT8, 8, "lin");
            net.Gateway.ConnectCodingAndPhysicalConstraint("wideValues", Constraint(net, "values0", 0, 511));

            Assert.True(net.Checker.ExecuteChecks());
            // Both range reports share code 50621 and differ only in the internal or physical
            // parameter.
            Assert.Equal(new[]
            {
                (ECheck.CodingBitLength, 50620, "tooLong"),
                (ECheck.CodingBaseDataType, 50390, "untyped"),
                (ECheck.CodingEncoding, 51080, "halfFloat SINGLE"),
                (ECheck.CodingCompuMethod, 50712, "bare"),
                (ECheck.CodingInternalRange, 50621, "wideCodes internal"),
                (ECheck.CodingPhysicalRange, 50621, "wideValues physical"),
            }, Reports(net));

            // Raising only CodingBitLength to MessageAndAbort is enough to make ExecuteChecks
            // return false.
            net.Checker.EnableCheck(ECheck.CodingBitLength, ECheckFailureBehavior.MessageAndAbort);
            Assert.False(net.Checker.ExecuteChecks());
        }

        [Fact]
        public void ConstraintsAndScalesMustHaveOrderedLimitsWithinTheCodedRange()
        {
            var net = new TestNetwork(ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists,
                ECheck.CheckCompuMethodLimits_CheckScaleLimits, ECheck.CheckCompuMethodLimits_CheckScaleConstraints);
            // Internal 0 to 255 and physical 1 to 511 match the 8-bit coding and the image 1 + 2 *
            // x, so the first run draws no failure.
            net.LinearCompuMethod("sound", 1, 2);
            net.Gateway.ConnectCompuMethodAndInternalConstraint("sound", Constraint(net, "codes", 0, 255));
            net.Gateway.ConnectCompuMethodAndPhysicalConstraint("sound", Constraint(net, "values", 1, 511));
            Coding(net, "byte", EDataType.UINT8, 8, "sound");
            Assert.True(net.Checker.ExecuteChecks());
            Assert.Empty(net.Failures);

            net.LinearCompuMethod("halfOpen", 1, 2);
            // noUpper lacks an upper limit, reversed has a constraint and a scale with lower above
            // upper, and the wide ones exceed the coded range: 256 over 255 and 512 over 1 + 2 *
            // 255 = 511.
            net.Gateway.ConnectCompuMethodAndInternalConstraint("halfOpen", Constraint(net, "noUpper", 0, null));
            CompuMethod(net, "reversed", ECompuMethodCategory.SCALE_LINEAR);
            net.Gateway.ConnectCompuMethodAndInternalConstraint("reversed", Constraint(net, "codes10to5", 10, 5));
            Scale(net, "reversed", "scale20to10", 20, 10);
            net.LinearCompuMethod("wideCodes", 1, 2);
            net.Gateway.ConnectCompuMethodAndInternalConstraint("wideCodes", Constraint(net, "codes256", 0, 256));
            net.LinearCompuMethod("wideValues", 1, 2);
            net.Gateway.ConnectCompuMethodAndPhysicalConstraint("wideValues", Constraint(net, "values512", 1, 512));
            CompuMethod(net, "wideScale", ECompuMethodCategory.SCALE_LINEAR);
            Scale(net, "wideScale", "scale0to256", 0, 256);
            foreach (var method in new[] { "halfOpen", "reversed", "wideCodes", "wideValues", "wideScale" })
            {
                // Each method gets an 8-bit coding, which the reports name after the method.
                Coding(net, method + "Coding", EDataType.UINT8, 8, method);
            }

            Assert.True(net.Checker.ExecuteChecks());
            // reversed draws two reports, 50370 and 50371; out-of-range constraints share 50660,
            // and the out-of-range scale draws 50661.
            Assert.Equal(new[]
            {
                (ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists, 50250, "halfOpen halfOpenCoding"),
                (ECheck.CheckCompuMethodLimits_CheckScaleLimits, 50370, "reversed reversedCoding"),
                (ECheck.CheckCompuMethodLimits_CheckScaleLimits, 50371, "reversed reversedCoding"),
                (ECheck.CheckCompuMethodLimits_CheckScaleConstraints, 50660, "wideCodes wideCodesCoding"),
                (ECheck.CheckCompuMethodLimits_CheckScaleConstraints, 50660, "wideValues wideValuesCoding"),
                (ECheck.CheckCompuMethodLimits_CheckScaleConstraints, 50661, "wideScale wideScaleCoding"),
            }, Reports(net));
        }

        [Fact]
        public void PhysicalConstraintMustBeTheImageOfTheInternalOneOfItsValidityOncePerCompuMethod()
        {
            var net = new TestNetwork(ECheck.CheckScaleConstraintsWithEqualValidity);
            net.LinearCompuMethod("sound", 1, 2);
            // Physical 1 to 201 is the image of codes 0 to 100 under 1 + 2 * x; otherValidity is
            // NotValid, has no internal constraint of that validity and is not reported.
            net.Gateway.ConnectCompuMethodAndInternalConstraint("sound", Constraint(net, "codes", 0, 100));
            net.Gateway.ConnectCompuMethodAndPhysicalConstraint("sound", Constraint(net, "values", 1, 201));
            net.Gateway.ConnectCompuMethodAndPhysicalConstraint("sound", Constraint(net, "otherValidity", 5, 7, EScaleConstraintValidityType.NotValid));
            Coding(net, "soundCoding", EDataType.UINT8, 8, "sound");
            Assert.True(net.Checker.ExecuteChecks());
            Assert.Empty(net.Failures);

            net.LinearCompuMethod("mismatch", 1, 2);
            net.Gateway.ConnectCompuMethodAndInternalConstraint("mismatch", Constraint(net, "mismatchCodes", 0, 100));
            // mismatchValues 0 to 200 misses the image 1 to 201; because first and second both use
            // the method, two identical reports naming the method and validity Valid are expected.
            net.Gateway.ConnectCompuMethodAndPhysicalConstraint("mismatch", Constraint(net, "mismatchValues", 0, 200));
            Coding(net, "first", EDataType.UINT8, 8, "mismatch");
            Coding(net, "second", EDataType.UINT8, 8, "mismatch");

            Assert.True(net.Checker.ExecuteChecks());
            Assert.Equal(new[]
            {
                (ECheck.CheckScaleConstraintsWithEqualValidity, 50380, "mismatch Valid"),
                (ECheck.CheckScaleConstraintsWithEqualValidity, 50380, "mismatch Valid"),
            }, Reports(net));
        }

        [Fact]
        public void CompuScalesMustNotShareAValue()
        {
            var net = new TestNetwork(ECheck.CheckOverlappingCompuScales);
            CompuMethod(net, "sound", ECompuMethodCategory.SCALE_LINEAR);
            // high and top are open at their lower ends, so 10 belongs only to low and 20 only to
            // high; although the scales are created out of order, they pass.
            Scale(net, "sound", "high", 10, 20, EIntervalType.Open);
            Scale(net, "sound", "low", 0, 10);
            Scale(net, "sound", "top", 20, 30, EIntervalType.Open);
            Coding(net, "soundCoding", EDataType.UINT8, 8, "sound");
            Assert.True(net.Checker.ExecuteChecks());
            Assert.Empty(net.Failures);

            CompuMethod(net, "touching", ECompuMethodCategory.SCALE_LINEAR);
            // touchLow and touchHigh are both closed at 10 and share it, while 21 keeps touchTop
            // clear of touchHigh, so exactly one report names the method and its coding.
            Scale(net, "touching", "touchLow", 0, 10);
            Scale(net, "touching", "touchTop", 21, 30);
            Scale(net, "touching", "touchHigh", 10, 20);
            Coding(net, "touchingCoding", EDataType.UINT8, 8, "touching");

            Assert.True(net.Checker.ExecuteChecks());
            Assert.Equal(new[] { (ECheck.CheckOverlappingCompuScales, 50500, "touching touchingCoding") }, Reports(net));
        }
    }
}
