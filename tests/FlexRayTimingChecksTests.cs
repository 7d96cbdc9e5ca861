/*
 * Tests of ExecuteChecks over FlexRay frame timings, each on a fresh network with a cluster "fr"
 * of 10 static slots and its channel "frA". Helpers build the chain of channel, frame triggering,
 * frame and absolutely scheduled timings, or an I-PDU triggering with cyclic timings, and place
 * PDUs into frames. ExecuteChecks then runs, and every recorded failure must come from the one
 * enabled check, in a given order. Slot ids up to 10 act as static and higher ones as dynamic,
 * which decides which length checks apply.
 */
using System;
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>ExecuteChecks over the slots, cycles and lengths of FlexRay frame triggerings.</summary>
    public class FlexRayTimingChecksTests
    {
        /// <summary>A FlexRay cluster "fr" of 10 static slots with channel "frA".</summary>
        private static TestNetwork FlexRay(Action<FlexRayClusterParams> cluster, params ECheck[] checks)
        {
            var net = new TestNetwork(checks);
            var p = new FlexRayClusterParams { GNumberOfStaticSlots = 10, GNumberOfStaticSlots_isSet = true };
            // The callback can set further cluster values before creation; null keeps only the
            // slot count.
            cluster?.Invoke(p);
            net.Gateway.CreateFlexRayCluster("fr", p);
            net.FlexRayChannel("frA", "fr");
            return net;
        }

        private static AbsolutelyScheduledTimingParams Slot(int slot, int? baseCycle = null, int? repetition = null, int? counter = null)
        {
            // For a null argument the value is 0 but its _isSet flag stays false, so the field
            // counts as not given.
            return new AbsolutelyScheduledTimingParams
            {
                SlotId = slot, SlotId_isSet = true,
                BaseCycle = baseCycle ?? 0, BaseCycle_isSet = baseCycle.HasValue,
                CycleRepetition = repetition ?? 0, CycleRepetition_isSet = repetition.HasValue,
                CycleCounter = counter ?? 0, CycleCounter_isSet = counter.HasValue,
            };
        }

        /// <summary>Frame <paramref name="frame"/> of the given bytes, triggered on "frA" by frame + "_ft" with the timings.</summary>
        private static void Triggering(TestNetwork net, string frame, long bytes, params AbsolutelyScheduledTimingParams[] timings)
        {
            Triggering(net, frame, new FrameParams { PayloadLength = bytes, PayloadLength_isSet = true }, timings);
        }

        private static void Triggering(TestNetwork net, string frame, FrameParams frameParams, params AbsolutelyScheduledTimingParams[] timings)
        {
            // Ids derive from the frame name: frame "a1" gets triggering "a1_ft" and timings
            // "a1_ft0", "a1_ft1" and so on, in the order given.
            string ft = frame + "_ft";
            net.Gateway.CreateFlexRayFrameTriggering(ft, new FlexRayFrameTriggeringParams());
            net.Gateway.ConnectChannelAndFrameTriggering("frA", ft);
            net.Gateway.CreateFrame(frame, frameParams);
            net.Gateway.ConnectFrameTriggeringAndFrame(ft, frame);
            for (int i = 0; i < timings.Length; i++)
            {
                net.Gateway.CreateAbsolutelyScheduledTiming(ft + i, timings[i]);
                net.Gateway.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(ft, ft + i);
            }
        }

        /// <summary>An I-PDU triggering of the PDU on "frA" whose cyclic timings repeat at most after the given seconds.</summary>
        private static void Cyclic(TestNetwork net, string pdu, params double[] maxSeconds)
        {
            // Each cyclic timing's id joins the PDU and its maximum repeating time, so two maxima
            // on one PDU give two timings on its single I-PDU triggering.
            net.StandardIPDU(pdu, 8);
            net.Gateway.CreateIPDUTriggering(pdu + "_it", new IPDUTriggeringParams());
            net.Gateway.ConnectChannelAndIPDUTriggering("frA", pdu + "_it");
            net.Gateway.ConnectIPDUTriggeringAndIPDU(pdu + "_it", pdu);
            foreach (double max in maxSeconds)
            {
                string timing = pdu + "_cct" + max;
                net.Gateway.CreateCyclicControlledTiming(timing, new CyclicControlledTimingParams
                {
                    RepeatingTime = new TimeRangeStruct { MaxValue = max, MaxValue_isSet = true }, RepeatingTime_isSet = true,
                });
                net.Gateway.ConnectIPDUTriggeringAndCyclicControlledTiming(pdu + "_it", timing);
            }
        }

        /// <summary>The PDUs, each placed in the frame by an I-PDU instance.</summary>
        private static void Carry(TestNetwork net, string frame, params string[] pdus)
        {
            foreach (string pdu in pdus)
            {
                // The instance id joins PDU and frame, so one PDU can be carried by several
                // frames, as p1 is below.
                net.Gateway.CreateIPDUInstance(pdu + "_in_" + frame, new IPDUInstanceParams());
                net.Gateway.ConnectFrameAndIPDUInstance(frame, pdu + "_in_" + frame);
                net.Gateway.ConnectIPDUInstanceAndIPDU(pdu + "_in_" + frame, pdu);
            }
        }

        /// <summary>The failures, in order, as message code and space-joined message parameters, all of the check.</summary>
        private static void AssertReports(TestNetwork net, ECheck check, params (int code, string parameters)[] expected)
        {
            // Besides matching codes and parameters in order, every failure must belong to the
            // named check.
            Assert.All(net.Failures, f => Assert.Equal(check, f.FailedCheck));
            Assert.Equal(expected, net.Failures.Select(f => (f.MessageId, string.Join(" ", f.MessageParameters))).ToArray());
        }

        [Fact]
        public void TimingsInOneSlotCollideWhenTheyShareACycle()
        {
            // With 64 cycles, a1 and a2 share slot 1 but use even and odd cycles. b1 (cycles 1, 5,
            // 9, ...) and b2 (3, 5, 7, ...) meet in cycle 5, while c1 (0, 4, 8, ...) and c2 (2,
            // 10, 18, ...) never meet. d1 and d3 both name cycle 3.
            var net = FlexRay(p => { p.NumberOfCycles = 64; p.NumberOfCycles_isSet = true; }, ECheck.ASTCollisions);
            Triggering(net, "a1", 8, Slot(1, 0, 2));
            Triggering(net, "a2", 8, Slot(1, 1, 2));
            Triggering(net, "b1", 8, Slot(2, 1, 4));
            Triggering(net, "b2", 8, Slot(2, 3, 2));
            Triggering(net, "c1", 8, Slot(3, 0, 4));
            Triggering(net, "c2", 8, Slot(3, 2, 8));
            Triggering(net, "d1", 8, Slot(4, counter: 3));
            Triggering(net, "d2", 8, Slot(4, counter: 5));
            Triggering(net, "d3", 8, Slot(4, counter: 3));
            // Two XCP frames sharing slot 6 in every cycle are not reported, while an XCP frame
            // sharing slot 7 with a plain frame is.
            var xcp = new FrameParams { FrameType = EPDUType.XCPplusPdu, FrameType_isSet = true };
            Triggering(net, "x1", xcp, Slot(6, 0, 1));
            Triggering(net, "x2", xcp, Slot(6, 0, 1));
            Triggering(net, "x3", xcp, Slot(7, 0, 1));
            Triggering(net, "plain", 8, Slot(7, 0, 1));

            Assert.True(net.Checker.ExecuteChecks());
            // ExecuteChecks returns true and reports each colliding slot once by its id: 2, 4 and
            // 7.
            AssertReports(net, ECheck.ASTCollisions, (50120, "2"), (50120, "4"), (50120, "7"));
        }

        [Fact]
        public void FrameSentInADynamicSlotMustNotExceedTheControllersDynamicPayload()
        {
            var net = FlexRay(null, ECheck.MaxDynPayloadLength);
            var g = net.Gateway;
            // The controller's dynamic payload limit reaches the triggerings through the chain of
            // channel, controller, connector and out port. Each triggering is then connected to
            // the out port.
            g.CreateFlexRayCommunicationController("cc", new FlexRayCommunicationControllerParams { PPayloadLengthDynMax = 10, PPayloadLengthDynMax_isSet = true });
            g.ConnectChannelAndCommunicationController("frA", "cc");
            g.CreateFlexRayECUConnector("conn", new FlexRayECUConnectorParams());
            g.ConnectCommunicationControllerAndECUConnector("cc", "conn");
            g.CreateOutPort("out", new OutPortParams());
            g.ConnectECUConnectorAndOutPort("conn", "out");
            // The limit 10 counts two-byte words, so 20 bytes fit and 21 do not. The 40-byte frame
            // in static slot 10 is outside this check.
            Triggering(net, "long", 21, Slot(11), Slot(12));
            Triggering(net, "fits", 20, Slot(13));
            Triggering(net, "static", 40, Slot(10));
            foreach (var frame in new[] { "long", "fits", "static" })
            {
                g.ConnectOutPortAndFrameTriggering("out", frame + "_ft");
            }

            Assert.True(net.Checker.ExecuteChecks());
            // The over-long frame is reported once for each dynamic slot it uses, with frame name
            // and slot id.
            AssertReports(net, ECheck.MaxDynPayloadLength, (50210, "long 11"), (50210, "long 12"));
        }

        [Fact]
        public void SlotIdMustLieInTheStaticSlotsAndMinislots()
        {
            // 10 static slots and 5 minislots give 15 valid slot ids. 1 and 15 pass, while 0 and
            // 16 are reported with slot id and then triggering id.
            var net = FlexRay(p => { p.GNumberOfMinislots = 5; p.GNumberOfMinislots_isSet = true; }, ECheck.E00037_ASTSlotIdIsInRange);
            Triggering(net, "f", 8, Slot(0), Slot(1), Slot(15), Slot(16));

            Assert.True(net.Checker.ExecuteChecks());
            AssertReports(net, ECheck.E00037_ASTSlotIdIsInRange, (50410, "0 f_ft"), (50410, "16 f_ft"));
        }

        [Fact]
        public void SeveralTimingsOfATriggeringNeedAscendingSlotsInEveryCycle()
        {
            var net = FlexRay(null, ECheck.E00039_FrameTimingValuesAreUnique);
            // sound has slots 1 and 3, both in every cycle, and single has only one timing, so
            // neither is reported.
            Triggering(net, "sound", 8, Slot(1, 0, 1), Slot(3, 0, 1));
            Triggering(net, "single", 8, Slot(4, 2, 4));
            // repeated gives two equal timings and is reported as 50430. sparse puts slot 6 in
            // every cycle but slot 7 only in every fourth, and is reported as 50431. vague has one
            // timing and is not reported.
            Triggering(net, "repeated", 8, Slot(5), Slot(5));
            Triggering(net, "sparse", 8, Slot(6, 0, 1), Slot(7, 0, 4));
            Triggering(net, "vague", 8, Slot(8));

            Assert.True(net.Checker.ExecuteChecks());
            AssertReports(net, ECheck.E00039_FrameTimingValuesAreUnique, (50430, "repeated_ft"), (50431, "sparse_ft"));
        }

        [Fact]
        public void TimingWithoutBaseCycleAndRepetitionNeedsACycleCounterAndTheClustersCycles()
        {
            var net = FlexRay(p => { p.NumberOfCycles = 64; p.NumberOfCycles_isSet = true; }, ECheck.E00075_TimingOfATriggeringIsUnique);
            // With 64 cycles, either a cycle counter alone or a base cycle with repetition is
            // enough. vague has neither and is reported as 51050. repeated, whose two timings are
            // both complete, is not reported by this check.
            Triggering(net, "counted", 8, Slot(1, counter: 2));
            Triggering(net, "based", 8, Slot(2, 0, 1));
            Triggering(net, "vague", 8, Slot(3));
            Triggering(net, "repeated", 8, Slot(4, 0, 1), Slot(4, 0, 1));
            // Without NumberOfCycles on the cluster, a timing given only by its cycle counter is
            // reported too.
            var noCycles = FlexRay(null, ECheck.E00075_TimingOfATriggeringIsUnique);
            Triggering(noCycles, "counted", 8, Slot(1, counter: 2));

            Assert.True(net.Checker.ExecuteChecks());
            Assert.True(noCycles.Checker.ExecuteChecks());
            AssertReports(net, ECheck.E00075_TimingOfATriggeringIsUnique, (51050, "vague_ft"));
            AssertReports(noCycles, ECheck.E00075_TimingOfATriggeringIsUnique, (51050, "counted_ft"));

            // A triggering that fails both timing checks leaves the later triggerings checked.
            var both = FlexRay(null, ECheck.E00039_FrameTimingValuesAreUnique, ECheck.E00075_TimingOfATriggeringIsUnique);
            Triggering(both, "repeated", 8, Slot(5), Slot(5));
            Triggering(both, "vague", 8, Slot(8));
            Assert.True(both.Checker.ExecuteChecks());
            // repeated_ft gets both of its reports, 51050 then 50430, before vague_ft gets its
            // 51050.
            Assert.Equal(new[] { 51050, 50430, 51050 }, both.Codes);
        }

        [Fact]
        public void PDUMustBeSentAtLeastAsOftenAsItsCyclicTimingAsks()
        {
            // A cycle of 5000 µs and static slots of 100 µs.
            var net = FlexRay(p => { p.GdCycle = 5000; p.GdStaticSlot = 100; p.GdMacrotick = 1; }, ECheck.E00042_TransmissionCycleTimeIsConsistent);
            // p1 has two timings, 0.03 s and 0.01 s, and the tighter 0.01 s is the one its frames
            // must meet.
            Cyclic(net, "p1", 0.03, 0.01);
            Cyclic(net, "p2", 0.004);
            Cyclic(net, "p3", 0.005);
            Cyclic(net, "p4", 0.005);
            // A frame in every cycle is sent each 5000 µs, or 0.005 s, which meets p1's 0.01 s and
            // p3's 0.005 s. Every fourth cycle gives 0.02 s, too slow for p1.
            Triggering(net, "everyCycle", 8, Slot(1, 0, 1));
            Carry(net, "everyCycle", "p1", "p3");
            Triggering(net, "everyFourth", 8, Slot(2, 0, 4));
            Carry(net, "everyFourth", "p1");
            // Slots 3, 6 and 10 leave at most 5000 - 700 µs between two sends.
            Triggering(net, "thrice", 8, Slot(10), Slot(3), Slot(6));
            // The longest gap of thrice, 4300 µs or 0.0043 s, exceeds p2's 0.004 s but meets p4's
            // 0.005 s. This holds although the timings are listed out of slot order.
            Carry(net, "thrice", "p2", "p4");

            Assert.True(net.Checker.ExecuteChecks());
            // Each report names the PDU and then the frame that sends it too rarely.
            AssertReports(net, ECheck.E00042_TransmissionCycleTimeIsConsistent, (50470, "p1 everyFourth"), (50470, "p2 thrice"));
        }

        [Fact]
        public void FrameInAStaticSlotMustNotExceedTheStaticPayload()
        {
            // GPayloadLengthStatic 8 counts two-byte words, so 16 bytes fit and 17 do not. long
            // uses slot 10 in alternating cycles yet is reported once by frame name. The 40-byte
            // frame in dynamic slot 11 is outside this check.
            var net = FlexRay(p => { p.GPayloadLengthStatic = 8; p.GPayloadLengthStatic_isSet = true; }, ECheck.CheckStaticFrameLength);
            Triggering(net, "long", 17, Slot(10, 0, 2), Slot(10, 1, 2));
            Triggering(net, "fits", 16, Slot(1));
            Triggering(net, "dynamic", 40, Slot(11));

            Assert.True(net.Checker.ExecuteChecks());
            AssertReports(net, ECheck.CheckStaticFrameLength, (50080, "long"));
        }

        [Fact]
        public void FrameInADynamicSlotMustNotExceed254Bytes()
        {
            var net = FlexRay(null, ECheck.CheckDynamicFrameLength);
            // 255 bytes exceed the 254-byte limit and are reported once for the frame, although it
            // uses slots 11 and 12. 254 bytes fit, and 300 bytes in static slot 10 are not checked
            // here.
            Triggering(net, "long", 255, Slot(11), Slot(12));
            Triggering(net, "fits", 254, Slot(11));
            Triggering(net, "static", 300, Slot(10));

            Assert.True(net.Checker.ExecuteChecks());
            AssertReports(net, ECheck.CheckDynamicFrameLength, (50700, "long"));
        }

        [Fact]
        public void OnlyMessageAndAbortMakesExecuteChecksFail()
        {
            // No check is enabled at first. Each pass re-enables the dynamic length check with
            // another behaviour and runs ExecuteChecks on the same over-long frame.
            var net = FlexRay(null);
            Triggering(net, "long", 255, Slot(11));

            foreach (var (behavior, result) in new[]
                     {
                         (ECheckFailureBehavior.Information, true), (ECheckFailureBehavior.MessageAndContinue, true), (ECheckFailureBehavior.MessageAndAbort, false),
                     })
            {
                net.Checker.EnableCheck(ECheck.CheckDynamicFrameLength, behavior);
                // Information and MessageAndContinue return true and MessageAndAbort returns
                // false; none of them throws.
                Assert.Equal(result, net.Checker.ExecuteChecks());
            }
            // Each of the three runs records the failure, even under Information.
            Assert.Equal(3, net.Failures.Count);
        }
    }
}
