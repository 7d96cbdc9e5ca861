/*
 * Tests the checker's multiplexed-PDU checks. Each test builds multiplexers from a selector
 * switch, an optional static part and a dynamic part holding switched instances, runs
 * ExecuteChecks, and compares message ids, failed checks and parameters in reported order. Helper
 * ids are derived from the multiplexer id with fixed suffixes such as _sw, _st, _stPos, _dyn and
 * _dynPos, so each multiplexer gets at most one of each part. Switched connects to the segment
 * DynamicPart creates, which is why every test calls DynamicPart before Switched. Bit positions go
 * through TestNetwork.Layout with a start bit.
 */
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>ExecuteChecks on multiplexed PDUs: switch codes, slots, element lengths and part overlaps.</summary>
    public class MultiplexerChecksTests
    {
        [Fact]
        public void SwitchCodesAndInitialDynamicPartAreReportedOncePerSegment()
        {
            var net = new TestNetwork(ECheck.E00028_SwitchCodeIsUnique, ECheck.E00074_InitialDynamicPartIsUnique);
            // good has distinct switch codes and exactly one initial dynamic part, so it produces
            // nothing.
            Mux(net, "good", 32);
            DynamicPart(net, "good", 16, 16);
            Switched(net, "good", "g0", 0, initial: true);
            Switched(net, "good", "g1", 1, initial: false);
            Mux(net, "sameCodes", 32);
            DynamicPart(net, "sameCodes", 16, 16);
            // Three instances share code 1. One failure is expected for the whole multiplexer, not
            // one per duplicate.
            for (var i = 0; i < 3; i++)
            {
                Switched(net, "sameCodes", "c" + i, 1);
            }
            Mux(net, "initials", 32);
            DynamicPart(net, "initials", 16, 16);
            // All three instances are marked initial, which also yields one failure naming only
            // the multiplexer.
            for (var i = 0; i < 3; i++)
            {
                Switched(net, "initials", "i" + i, i, initial: true);
            }

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50300, 51030 }, net.Codes);
            Assert.Equal(new[] { ECheck.E00028_SwitchCodeIsUnique, ECheck.E00074_InitialDynamicPartIsUnique }, net.Failures.Select(f => f.FailedCheck));
            // Each failure carries exactly one parameter, the multiplexer id.
            Assert.Equal(new[] { "sameCodes", "initials" }, net.Failures.Select(f => f.MessageParameters.Single()));
        }

        [Fact]
        public void MultiplexedPduIsSentInDynamicSlotsOnly()
        {
            var net = new TestNetwork(ECheck.CheckDynamicMultiplexersOnly);
            // The cluster has 10 static slots. So slot 10 is the last static slot and slot 11 is
            // dynamic.
            net.FlexRayCluster("fr", staticSlots: 10);
            net.FlexRayChannel("frA", "fr");
            Mux(net, "mux", 32);
            // Only the frame in slot 10 is expected to fail. The multiplexer in slot 11 passes,
            // and a plain PDU in static slot 3 is not subject to this check.
            SlotFrame(net, "lastStatic", 10, "mux");
            SlotFrame(net, "firstDynamic", 11, "mux");
            net.StandardIPDU("plain", 32);
            SlotFrame(net, "staticPlain", 3, "plain");

            net.Checker.ExecuteChecks();

            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.CheckDynamicMultiplexersOnly, 50690), (failure.FailedCheck, failure.MessageId));
            // The parameter is the frame id, not the multiplexer id.
            Assert.Equal(new[] { "lastStatic" }, failure.MessageParameters);
        }

        [Fact]
        public void MultiplexerContentAndContainedPdusFitTheirSpace()
        {
            var net = new TestNetwork(ECheck.MultiplexerSizeCheck);
            net.StandardIPDU("small", 8);
            net.StandardIPDU("large", 16);
            // fits: the 8-bit static part holds the 8-bit PDU small, and the 16-bit dynamic part
            // holds the 16-bit PDU large. No failure is expected.
            Mux(net, "fits", 24);
            Switch(net, "fits", 4, 0);
            StaticPart(net, "fits", 8, 4, "small");
            DynamicPart(net, "fits", 16, 0);
            Switched(net, "fits", "fits0", 0, pdu: "large");
            // over: the 8-bit static part holds the 16-bit PDU large, and its dynamic part starts
            // at bit 4 instead of 0.
            Mux(net, "over", 24);
            Switch(net, "over", 4, 0);
            StaticPart(net, "over", 8, 4, "large");
            DynamicPart(net, "over", 16, 4);
            Switched(net, "over", "over0", 0, pdu: "small");

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50070, 50071 }, net.Codes);
            Assert.All(net.Failures, f => Assert.Equal(ECheck.MultiplexerSizeCheck, f.FailedCheck));
            // 50070 names the oversized contained PDU and then the multiplexer. 50071 names only
            // the multiplexer.
            Assert.Equal(new[] { "large", "over" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "over" }, net.Failures[1].MessageParameters);
        }

        [Fact]
        public void AutosarPduInAMultiplexerIsSizedByItsSignals()
        {
            var net = new TestNetwork(ECheck.MultiplexerSizeCheck);
            // Marking the source format as AUTOSAR switches PDU sizing from the declared payload
            // to the signals, as the two PDUs below show.
            var meta = new MetaInformationParams { SourceFormat = "AUTOSAR", SourceFormat_isSet = true };
            net.Gateway.CreateMetaInformation("meta", meta);
            // Declared as 64 bits but holding one 8-bit signal at bit 0, it is expected to fit the
            // 8-bit dynamic part.
            net.StandardIPDU("declaredLong", 64);
            net.Signal("oneByte", 8, "declaredLong", 0);
            // Declared as 8 bits but with signals at bits 0 and 8, it spans 16 bits and is the
            // only PDU reported.
            net.StandardIPDU("declaredShort", 8);
            net.Signal("firstByte", 8, "declaredShort", 0);
            net.Signal("secondByte", 8, "declaredShort", 8);
            Mux(net, "mux", 64);
            DynamicPart(net, "mux", 8, 0);
            Switched(net, "mux", "m0", 0, pdu: "declaredLong");
            Switched(net, "mux", "m1", 1, pdu: "declaredShort");

            net.Checker.ExecuteChecks();

            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.MultiplexerSizeCheck, 50070), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(new[] { "declaredShort", "mux" }, failure.MessageParameters);
        }

        [Fact]
        public void SwitchCodesFitTheSelectorField()
        {
            var net = new TestNetwork(ECheck.SwitcherCodeSizeCheck);
            // A 2-bit switch covers codes 0 to 3, so all four instances pass.
            Mux(net, "wide", 32);
            Switch(net, "wide", 2, 0);
            DynamicPart(net, "wide", 16, 16);
            for (var code = 0; code < 4; code++)
            {
                Switched(net, "wide", "w" + code, code);
            }
            // A 1-bit switch covers only codes 0 and 1. The instance n2 with code 2 is out of
            // range.
            Mux(net, "narrow", 32);
            Switch(net, "narrow", 1, 0);
            DynamicPart(net, "narrow", 16, 16);
            Switched(net, "narrow", "n0", 0);
            Switched(net, "narrow", "n1", 1);
            Switched(net, "narrow", "n2", 2);

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50490, 50491 }, net.Codes);
            Assert.All(net.Failures, f => Assert.Equal(ECheck.SwitcherCodeSizeCheck, f.FailedCheck));
            // The first message names only the switch, and its id is mux + "_sw". The second names
            // the instance n2 and then the switch.
            Assert.Equal(new[] { "narrow_sw" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "n2", "narrow_sw" }, net.Failures[1].MessageParameters);
        }

        [Fact]
        public void MultiplexerTriggeringsHaveNoTimings()
        {
            var net = new TestNetwork(ECheck.SwitchedIPduTriggeringCheck);
            Mux(net, "mux", 32);
            // The untimed triggering passes. Each of the other three gets one timing of a
            // different kind and is reported.
            Triggering(net, "untimed", "mux");
            Triggering(net, "cyclic", "mux");
            net.Gateway.CreateCyclicControlledTiming("cct", new CyclicControlledTimingParams());
            net.Gateway.ConnectIPDUTriggeringAndCyclicControlledTiming("cyclic", "cct");
            Triggering(net, "event", "mux");
            net.Gateway.CreateEventControlledTiming("ect", new EventControlledTimingParams());
            net.Gateway.ConnectIPDUTriggeringAndEventControlledTiming("event", "ect");
            Triggering(net, "request", "mux");
            net.Gateway.CreateRequestControlledTiming("rct", new RequestControlledTimingParams());
            net.Gateway.ConnectIPDUTriggeringAndRequestControlledTiming("request", "rct");

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 51090, 51090, 51090 }, net.Codes);
            Assert.All(net.Failures, f => Assert.Equal(ECheck.SwitchedIPduTriggeringCheck, f.FailedCheck));
            // The parameters are the triggering id and then the multiplexer id.
            Assert.Equal(new[] { "cyclic", "event", "request" }, net.Failures.Select(f => f.MessageParameters[0]));
            Assert.All(net.Failures, f => Assert.Equal("mux", f.MessageParameters[1]));
        }

        [Fact]
        public void MultiplexerPartsDoNotOverlapOrLeaveThePayload()
        {
            var net = new TestNetwork(ECheck.MultiplexerOverlap);
            net.FlexRayCluster("fr");
            net.FlexRayChannel("frA", "fr");
            // sound is expected to pass.
            Mux(net, "sound", 16);
            Switch(net, "sound", 4, 0);
            StaticPart(net, "sound", 4, 4);
            DynamicPart(net, "sound", 8, 4);
            Mux(net, "overlap", 16);
            Switch(net, "overlap", 4, 0);
            // The 4-bit switch occupies bits 0 to 3, but the dynamic part starts at bit 3.
            DynamicPart(net, "overlap", 8, 3);
            Mux(net, "outside", 16);
            // The 8-bit static part starts at bit 9, so it would end at bit 17 in a 16-bit
            // payload.
            StaticPart(net, "outside", 8, 9);
            // All three multiplexers travel in one frame on frA in slot 1, at layouts 0, 16 and
            // 32.
            SlotFrame(net, "frame", 1, "sound", "overlap", "outside");

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50840, 50840 }, net.Codes);
            Assert.All(net.Failures, f => Assert.Equal(ECheck.MultiplexerOverlap, f.FailedCheck));
            // Each failure names only the offending multiplexer, in creation order.
            Assert.Equal(new[] { "overlap", "outside" }, net.Failures.Select(f => f.MessageParameters.Single()));
        }

        [Fact]
        public void ExecuteChecksFailsOnlyUnderMessageAndAbort()
        {
            var net = new TestNetwork(ECheck.E00028_SwitchCodeIsUnique);
            Mux(net, "mux", 32);
            DynamicPart(net, "mux", 16, 16);
            // Both instances share code 5, so the duplicate-code check fails on every run.
            Switched(net, "mux", "m0", 5);
            Switched(net, "mux", "m1", 5);

            // With the behaviour given by the TestNetwork constructor, ExecuteChecks still returns
            // true despite the failure.
            Assert.True(net.Checker.ExecuteChecks());
            net.Checker.EnableCheck(ECheck.E00028_SwitchCodeIsUnique, ECheckFailureBehavior.MessageAndAbort);
            Assert.False(net.Checker.ExecuteChecks());
            // Two entries, one per run, so the codes are expected to gather across runs.
            Assert.Equal(new[] { 50300, 50300 }, net.Codes);
        }

        private static void Mux(TestNetwork net, string id, long payloadBits)
        {
            var p = new MultiplexedIPDUParams();
            p.IPDUParams.RevisedElementParams.NamedElementParams.ShortName = id;
            // The payload length is in bits, for example 32 for a 4-byte PDU.
            p.IPDUParams.PayloadLength = payloadBits;
            p.IPDUParams.PayloadLength_isSet = true;
            net.Gateway.CreateMultiplexedIPDU(id, p);
        }

        private static void Switch(TestNetwork net, string mux, long bitLength, int startBit)
        {
            // The switch id is mux + "_sw". This id is what the switch-code-size messages name.
            net.Gateway.CreateMuxSwitch(mux + "_sw", new MuxSwitchParams
            {
                BitLength = bitLength, BitLength_isSet = true, Layout = TestNetwork.Layout(startBit), Layout_isSet = true,
            });
            net.Gateway.ConnectMultiplexedIPDUAndMuxSwitch(mux, mux + "_sw");
        }

        private static void StaticPart(TestNetwork net, string mux, long bitLength, int startBit, string pdu = null)
        {
            net.Gateway.CreateStaticDataSegment(mux + "_st", new StaticDataSegmentParams());
            net.Gateway.ConnectMultiplexedIPDUAndStaticDataSegment(mux, mux + "_st");
            // The position params come from Position, so bit length and start bit are stored the
            // same way for static and dynamic parts.
            net.Gateway.CreateDataSegmentPosition(mux + "_stPos", Position(bitLength, startBit));
            net.Gateway.ConnectStaticDataSegmentAndDataSegmentPosition(mux + "_st", mux + "_stPos");
            // The contained PDU is optional. Without it, the static part only occupies space for
            // the overlap test.
            if (pdu != null)
            {
                net.Gateway.CreateStaticIPDUInstance(mux + "_stInst", new StaticIPDUInstanceParams());
                net.Gateway.ConnectStaticDataSegmentAndStaticIPDUInstance(mux + "_st", mux + "_stInst");
                net.Gateway.ConnectStaticIPDUInstanceAndIPDU(mux + "_stInst", pdu);
            }
        }

        private static void DynamicPart(TestNetwork net, string mux, long bitLength, int startBit)
        {
            net.Gateway.CreateDynamicDataSegment(mux + "_dyn", new DynamicDataSegmentParams());
            net.Gateway.ConnectMultiplexedIPDUAndDynamicDataSegment(mux, mux + "_dyn");
            net.Gateway.CreateDataSegmentPosition(mux + "_dynPos", Position(bitLength, startBit));
            net.Gateway.ConnectDynamicDataSegmentAndDataSegmentPosition(mux + "_dyn", mux + "_dynPos");
        }

        /// <summary>A switched instance in the multiplexer's dynamic part, carrying the PDU (a new 8-bit one by default).</summary>
        private static void Switched(TestNetwork net, string mux, string id, long code, bool? initial = null, string pdu = null)
        {
            // With no PDU given, a new 8-bit standard PDU named id + "_pdu" is created, so each
            // switched instance carries its own PDU.
            if (pdu == null)
            {
                pdu = id + "_pdu";
                net.StandardIPDU(pdu, 8);
            }
            // A null initial leaves IsInitialDynamicPart unset rather than explicitly false.
            net.Gateway.CreateSwitchedIPDUInstance(id, new SwitchedIPDUInstanceParams
            {
                SwitchCode = code, SwitchCode_isSet = true,
                IsInitialDynamicPart = initial ?? false, IsInitialDynamicPart_isSet = initial.HasValue,
            });
            net.Gateway.ConnectDynamicDataSegmentAndSwitchedIPDUInstance(mux + "_dyn", id);
            net.Gateway.ConnectSwitchedIPDUInstanceAndIPDU(id, pdu);
        }

        private static DataSegmentPositionParams Position(long bitLength, int startBit)
        {
            return new DataSegmentPositionParams
            {
                BitLength = bitLength, BitLength_isSet = true, Layout = TestNetwork.Layout(startBit), Layout_isSet = true,
            };
        }

        /// <summary>An 8-byte frame sent in the slot on channel frA, carrying the PDUs one after another.</summary>
        private static void SlotFrame(TestNetwork net, string frame, int slot, params string[] pdus)
        {
            net.Gateway.CreateFlexRayFrameTriggering(frame + "_ft", new FlexRayFrameTriggeringParams());
            net.Gateway.ConnectChannelAndFrameTriggering("frA", frame + "_ft");
            net.Gateway.CreateAbsolutelyScheduledTiming(frame + "_ast", new AbsolutelyScheduledTimingParams { SlotId = slot, SlotId_isSet = true });
            net.Gateway.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(frame + "_ft", frame + "_ast");
            net.Frame(frame, 8, frame + "_ft");
            for (var i = 0; i < pdus.Length; i++)
            {
                var instance = frame + "_" + pdus[i];
                // PDU i is laid out at bit 16 * i, for example 0, 16 and 32 for three PDUs. The
                // channel is always frA, so callers must create frA first.
                net.Gateway.CreateIPDUInstance(instance, new IPDUInstanceParams { Layout = TestNetwork.Layout(16 * i), Layout_isSet = true });
                net.Gateway.ConnectFrameAndIPDUInstance(frame, instance);
                net.Gateway.ConnectIPDUInstanceAndIPDU(instance, pdus[i]);
            }
        }

        private static void Triggering(TestNetwork net, string id, string pdu)
        {
            // The triggering gets no timing here. Tests that need one attach it afterwards.
            net.Gateway.CreateIPDUTriggering(id, new IPDUTriggeringParams());
            net.Gateway.ConnectIPDUTriggeringAndIPDU(id, pdu);
        }
    }
}
