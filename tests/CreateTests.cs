/*
 * Tests of the gateway's create calls on a TestNetwork. Each call takes a string id and a params
 * object, runs the enabled checks against it and the model, and adds the element to the output
 * model unless a check under MessageAndAbort throws. A fault under MessageAndContinue is recorded
 * in Failures, and the create still returns true. The tests cover duplicate short names and OIDs,
 * a faulty and a sound element of each checked kind, and the abort path. Small helpers fill the
 * nested params that the checks read.
 */
using System;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>Each create call is screened by the checks before it reaches the output model.</summary>
    public class CreateTests
    {
        /// <summary>
        /// Fills the short name and OID that sit nested in ClusterParams. The OID stays null unless
        /// one is given.
        /// </summary>
        private static CANClusterParams CANClusterParams(string shortName, string oid = null)
        {
            var p = new CANClusterParams();
            p.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = shortName;
            p.ClusterParams.OID = oid;
            return p;
        }

        [Fact]
        public void SoundElementReachesTheModelAndADuplicateShortNameIsReported()
        {
            var net = new TestNetwork(ECheck.DuplicateShortNameOfSameEntities, ECheck.DuplicateShortNameOfDifferentEntities);

            Assert.True(net.Gateway.CreateCANCluster("can1", CANClusterParams("Powertrain")));
            Assert.Empty(net.Failures);
            Assert.NotNull(net.Model.GetCANCluster("can1"));

            // A second CAN cluster named Powertrain is still created, and both clusters end up in
            // the model. The duplicate only yields warning 30420 from the same-kind check, naming
            // the short name. The different-kind check stays silent because both are CAN clusters.
            Assert.True(net.Gateway.CreateCANCluster("can2", CANClusterParams("Powertrain")));
            var failure = Assert.Single(net.Failures);
            Assert.Equal(ECheck.DuplicateShortNameOfSameEntities, failure.FailedCheck);
            Assert.Equal(30420, failure.MessageId);
            Assert.Equal(new[] { "Powertrain" }, failure.MessageParameters);
            Assert.Equal(EMessageSeverity.Warning, failure.Severity);
            Assert.Equal(2, net.Model.GetCANClusters().Count);
        }

        [Fact]
        public void EachKindsCreateCheckReportsAFaultyElement()
        {
            var net = new TestNetwork();
            // Every check is on under MessageAndContinue, so each faulty create below returns true
            // and adds its element.
            net.Checker.EnableAllChecks(ECheckFailureBehavior.MessageAndContinue);
            var g = net.Gateway;

            // 10 static slots of 20 macroticks give 200, not the 230 configured.
            var flexRay = new FlexRayClusterParams
            {
                GdStaticSlot = 20, GNumberOfStaticSlots = 10, GMacroPerCycle = 230,
                GActionPointOffset = 0, GActionPointOffset_isSet = true, GdMinislotActionPoint = 0, GdMinislotActionPoint_isSet = true,
            };
            // Each entry pairs a create call with the check and message code it must trigger. The
            // FlexRay cluster fails the POC check through the slot arithmetic stated above. The
            // sound test below uses the neighbouring values that pass: three samples against two,
            // cycle repetition 4 against 3, 8 bits in UINT8 against 9, LIN payload 8 against 9,
            // LIN speed 19200 against 500, NAD 126 against 127, and ISO_11898-3 at 125000 against
            // speed 0.
            var check = new (Func<bool> create, ECheck check, int code)[]
            {
                (() => g.CreateFlexRayCluster("fr", flexRay), ECheck.ClusterPOC, 30040),
                (() => g.CreateCANCluster("can", new CANClusterParams { ClusterParams = Speed("ISO_11898-3", 0) }), ECheck.CANCheckClusterPhysicalLayer, 30740),
                (() => g.CreateCANCommunicationController("ctrl", new CANCommunicationControllerParams { NumberOfSamples = 2, NumberOfSamples_isSet = true }),
                    ECheck.CANCheckNumberOfSamples, 30750),
                (() => g.CreateAbsolutelyScheduledTiming("ast", new AbsolutelyScheduledTimingParams { CycleRepetition = 3, CycleRepetition_isSet = true }),
                    ECheck.AbsolutelyScheduledTimingCheckCycleRepetition, 51060),
                (() => g.CreateCoding("coding", new CodingParams { CodedType_isSet = true, CodedType = new CodedTypeStruct
                    { BaseDataType = EDataType.UINT8, BaseDataType_isSet = true, BitLength = 9, BitLength_isSet = true } }),
                    ECheck.CodingCheckBitLength, 30280),
                (() => g.CreateMuxSwitch("mux", new MuxSwitchParams { BitLength = 33, BitLength_isSet = true }), ECheck.MuxSwitchCheckBitLength, 30630),
                (() => g.CreateUnconditionalFrame("lf", LinFrame(9)), ECheck.LINCheckFrameSize, 30880),
                (() => g.CreateLINCluster("lin", new LINClusterParams { ClusterParams = Speed(null, 500) }), ECheck.LINCheckClusterSpeed, 30900),
                (() => g.CreateAssignNadEntry("nad", new AssignNadEntryParams { NewNAD = 127, NewNAD_isSet = true }), ECheck.LINCheckNAD, 30990),
            };

            foreach (var (create, failedCheck, code) in check)
            {
                // Clearing the failures before each create lets Assert.Single tie exactly one
                // report to that call, so each element breaks exactly one enabled check.
                net.Failures.Clear();
                Assert.True(create());
                var failure = Assert.Single(net.Failures);
                Assert.Equal((failedCheck, code), (failure.FailedCheck, failure.MessageId));
            }
            // Under MessageAndContinue the faulty elements reach the model, as shown here for the
            // first and last of them.
            Assert.NotNull(net.Model.GetFlexRayCluster("fr"));
            Assert.NotNull(net.Model.GetAssignNadEntry("nad"));
        }

        [Fact]
        public void SoundElementsOfEachKindPassTheirChecks()
        {
            var net = new TestNetwork();
            // Under MessageAndAbort any failed check would throw. Each create returning true and
            // the empty failure list therefore show that every value here passes all checks.
            net.Checker.EnableAllChecks(ECheckFailureBehavior.MessageAndAbort);
            var g = net.Gateway;

            Assert.True(g.CreateCANCluster("can", new CANClusterParams { ClusterParams = Speed("ISO_11898-3", 125000) }));
            Assert.True(g.CreateCANCommunicationController("ctrl", new CANCommunicationControllerParams
                { NumberOfSamples = 3, NumberOfSamples_isSet = true, SyncJumpWidth = 2, SyncJumpWidth_isSet = true, TimeSeg0 = 5, TimeSeg0_isSet = true, TimeSeg1 = 4, TimeSeg1_isSet = true }));
            Assert.True(g.CreateAbsolutelyScheduledTiming("ast", new AbsolutelyScheduledTimingParams
                { BaseCycle = 3, BaseCycle_isSet = true, CycleRepetition = 4, CycleRepetition_isSet = true }));
            Assert.True(g.CreateCoding("coding", new CodingParams { CodedType_isSet = true, CodedType = new CodedTypeStruct
                { BaseDataType = EDataType.UINT8, BaseDataType_isSet = true, BitLength = 8, BitLength_isSet = true } }));
            Assert.True(g.CreateUnconditionalFrame("lf", LinFrame(8)));
            Assert.True(g.CreateLINCluster("lin", new LINClusterParams { ClusterParams = Speed(null, 19200) }));
            Assert.True(g.CreateAssignNadEntry("nad", new AssignNadEntryParams { NewNAD = 126, NewNAD_isSet = true }));
            Assert.Empty(net.Failures);
        }

        [Fact]
        public void AbortNamesTheCheckAndLeavesTheModelUntouched()
        {
            var net = new TestNetwork();
            net.Checker.EnableCheck(ECheck.LINCheckClusterSpeed, ECheckFailureBehavior.MessageAndAbort);

            // 50000 is a LIN speed the check rejects, and under MessageAndAbort the create throws
            // instead of returning.
            var e = Assert.Throws<CheckTerminationException>(() => net.Gateway.CreateLINCluster("lin", new LINClusterParams { ClusterParams = Speed(null, 50000) }));

            Assert.Equal(ECheck.LINCheckClusterSpeed, e.FailedCheck);
            Assert.Equal(30900, Assert.Single(net.Failures).MessageId);
            // The failure is still recorded, yet the cluster never reaches the model, so the check
            // runs before the element is added.
            Assert.Null(net.Model.GetLINCluster("lin"));
        }

        [Fact]
        public void DuplicateOIDOfAnotherKindIsReportedOnce()
        {
            var net = new TestNetwork(ECheck.DuplicateOIDOfDifferentEntities);
            // Two CAN clusters share oid-1 without a report, because the only enabled check looks
            // at OIDs held by a different kind.
            net.Gateway.CreateCANCluster("can0", CANClusterParams("CAN0", "oid-1"));
            net.Gateway.CreateCANCluster("can", CANClusterParams("CAN", "oid-1"));
            Assert.Empty(net.Failures);
            var channel = new CANChannelParams();
            channel.ChannelParams.OID = "oid-1";
            channel.ChannelParams.RevisedElementParams.NamedElementParams.ShortName = "CAN_A";

            // Both channels carry oid-1, which two CAN clusters already hold, yet only one failure
            // 30440 naming the OID is recorded across both creates.
            net.Gateway.CreateCANChannel("ch", channel);
            net.Gateway.CreateCANChannel("ch2", channel);

            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.DuplicateOIDOfDifferentEntities, 30440), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(new[] { "oid-1" }, failure.MessageParameters);

            // An OID and a short name held by two other kinds before the checks are enabled.
            var late = new TestNetwork();
            late.Gateway.CreateCANCluster("can", CANClusterParams("Body", "oid-2"));
            var flexRay = new FlexRayClusterParams();
            flexRay.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = "Body";
            flexRay.ClusterParams.OID = "oid-2";
            late.Gateway.CreateFlexRayCluster("fr", flexRay);
            late.Checker.EnableCheck(ECheck.DuplicateOIDOfDifferentEntities, ECheckFailureBehavior.MessageAndContinue);
            late.Checker.EnableCheck(ECheck.DuplicateShortNameOfDifferentEntities, ECheckFailureBehavior.MessageAndContinue);
            // The channel params object is reused, so its OID and short name are overwritten in
            // place.
            channel.ChannelParams.OID = "oid-2";
            channel.ChannelParams.RevisedElementParams.NamedElementParams.ShortName = "Body";

            // The checks also see elements created while they were off. The channel meets both
            // earlier clusters and gets the OID report 30440 before the short-name report 30460.
            late.Gateway.CreateCANChannel("ch", channel);

            Assert.Equal(new[] { 30440, 30460 }, late.Codes);
        }

        /// <summary>
        /// The physical layer counts as set only when one is given, while the speed is always
        /// marked set.
        /// </summary>
        private static ClusterParams Speed(string physical, long speed)
        {
            return new ClusterParams { Physical = physical, Physical_isSet = physical != null, Speed = speed, Speed_isSet = true };
        }

        /// <summary>
        /// Sets the payload length nested in the LIN frame params of an unconditional frame.
        /// </summary>
        private static UnconditionalFrameParams LinFrame(long payloadLength)
        {
            var p = new UnconditionalFrameParams();
            p.LINFrameParams.FrameParams.PayloadLength = payloadLength;
            p.LINFrameParams.FrameParams.PayloadLength_isSet = true;
            return p;
        }
    }
}
