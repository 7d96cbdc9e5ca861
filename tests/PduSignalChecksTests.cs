/*
 * Builds small bus networks through TestNetwork and checks which failures ExecuteChecks reports
 * for PDU and signal placement, one ECheck at a time: lengths, overlaps, update bit positions and
 * port triggerings. Each test lays out frames, PDUs and signals at chosen bit positions. Reported
 * then disables every check, enables only the one under test, clears earlier failures and returns
 * each failure as its message id followed by its comma-joined parameters. Because Reported clears
 * the list first, one network can be queried for several checks in a row. The helpers at the end
 * add CAN buses, PDU instances with update bits, ports and PDU triggerings.
 */
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>The whole-model checks of PDUs in frames and of signals in PDUs, run by ExecuteChecks.</summary>
    public class PduSignalChecksTests
    {
        [Fact]
        public void ExecuteChecksIsFalseOnlyUnderMessageAndAbort()
        {
            // The update bit at 8 lies just past the 8-bit PDU, bits 0 to 7, so this check fails
            // exactly once.
            var net = new TestNetwork(ECheck.SignalUpdateBitPosition);
            net.StandardIPDU("p", 8);
            net.Signal("s", 8, "p", 0, updateBit: 8);

            // Under MessageAndContinue the failure is reported, yet ExecuteChecks still returns
            // true.
            Assert.True(net.Checker.ExecuteChecks());
            Assert.Single(net.Failures);

            // Switching the same check to MessageAndAbort makes the run return false.
            net.Checker.EnableCheck(ECheck.SignalUpdateBitPosition, ECheckFailureBehavior.MessageAndAbort);
            Assert.False(net.Checker.ExecuteChecks());
            // Failures is not cleared between the runs, so the second run's failure is added to
            // the first, giving 2.
            Assert.Equal(2, net.Failures.Count);
        }

        [Fact]
        public void PduMustHoldItsSignalsAndFrameItsPdus()
        {
            var net = new TestNetwork();
            // Frame f has 2 bytes, 16 bits: fits takes bits 0 to 7 and crowded bits 8 to 15, so f
            // is full but not over.
            net.Frame("f", 2);
            net.StandardIPDU("fits", 8, "f");
            // a and b fill fits exactly, 4 + 4 = 8 bits, and fits must not be reported.
            net.Signal("a", 4, "fits", 0);
            net.Signal("b", 4, "fits", 4);
            net.StandardIPDU("crowded", 8, "f", 8);
            // In crowded, d starts at bit 6 and ends at bit 9, past the 8-bit PDU, so crowded is
            // reported with 50060.
            net.Signal("c", 6, "crowded", 0);
            net.Signal("d", 4, "crowded", 6);
            // Frame full has 8 bits, and second starts at bit 8, so its one bit overruns and full
            // is reported with 50061.
            net.Frame("full", 1);
            net.StandardIPDU("first", 8, "full");
            net.StandardIPDU("second", 1, "full", 8);

            Assert.Equal(new[] { "50060 crowded" }, Reported(net, ECheck.CheckPDULength));
            Assert.Equal(new[] { "50061 full" }, Reported(net, ECheck.CheckFrameLength));
        }

        [Fact]
        public void PduInstancesMustNotOverlapNorLeaveTheirFrame()
        {
            var net = new TestNetwork();
            // Frame f has 24 bits. a covers 0 to 7 and b covers 4 to 11, so they share bits 4 to
            // 7, while c covers 16 to 31 and runs past bit 23; the parameters name the PDUs and
            // then the frame.
            OnBus(net, "f", 3);
            net.StandardIPDU("a", 8, "f", 0);
            net.StandardIPDU("b", 8, "f", 4);
            net.StandardIPDU("c", 16, "f", 16);

            Assert.Equal(new[] { "50180 a,b,f" }, Reported(net, ECheck.OverlappingIPduInstancesInFrame));
            Assert.Equal(new[] { "50310 c,f" }, Reported(net, ECheck.IPduSizesInFramesSizeRange));
        }

        [Fact]
        public void SignalsMustNotOverlapNorLeaveTheirPdu()
        {
            var net = new TestNetwork();
            // PDU p has 16 bits. s1 covers 0 to 7 and s2 covers 4 to 11, so they overlap, while s3
            // covers 12 to 19 and ends past bit 15; s2 ends before s3 begins, so only one overlap
            // is expected.
            OnBus(net, "f", 2);
            net.StandardIPDU("p", 16, "f");
            net.Signal("s1", 8, "p", 0);
            net.Signal("s2", 8, "p", 4);
            net.Signal("s3", 8, "p", 12);

            Assert.Equal(new[] { "50480 s1,s2,p" }, Reported(net, ECheck.OverlappingSignalOccurrences));
            Assert.Equal(new[] { "50320 s3,p" }, Reported(net, ECheck.SignalsInIpduSizesRange));
        }

        [Fact]
        public void SignalUpdateBitsMustDifferAndNotLieOnAnotherSignal()
        {
            var net = new TestNetwork();
            // The signals fill bits 0 to 31 of the 40-bit PDU in 8-bit steps. s1 and s2 share
            // update bit 36, which lies outside every signal, and this gives 50160 with the bit.
            // s4's update bit 3 lies in s1 and s3's bit 26 lies in s4, and each of these gives
            // 50161, naming the owner of the update bit first and the covered signal second, in
            // the order asserted.
            OnBus(net, "f", 5);
            net.StandardIPDU("p", 40, "f");
            net.Signal("s1", 8, "p", 0, updateBit: 36);
            net.Signal("s2", 8, "p", 8, updateBit: 36);
            net.Signal("s3", 8, "p", 16, updateBit: 26);
            net.Signal("s4", 8, "p", 24, updateBit: 3);

            Assert.Equal(new[] { "50160 s1_inst,s2_inst,p,36", "50161 s4_inst,s1_inst,p", "50161 s3_inst,s4_inst,p" },
                Reported(net, ECheck.UpdateBitsOverlapping));
        }

        [Fact]
        public void PortMustTriggerOnlyPdusItsFramesCarryDirectlyOrInAMultiplexer()
        {
            // p1 is placed directly in f, and switched reaches f through mux_inst, the dynamic
            // segment and switched_inst, whereas p2 is in no frame. All three are triggered on
            // port out, whose frame triggering f_ft carries f, so only p2 is reported, together
            // with f, the port and its connector.
            var net = new TestNetwork();
            OnBus(net, "f", 1);
            net.StandardIPDU("p1", 8, "f");
            net.StandardIPDU("p2", 8);
            net.StandardIPDU("switched", 8);
            net.Gateway.CreateMultiplexedIPDU("mux", new MultiplexedIPDUParams());
            net.Gateway.CreateIPDUInstance("mux_inst", new IPDUInstanceParams());
            net.Gateway.ConnectFrameAndIPDUInstance("f", "mux_inst");
            net.Gateway.ConnectIPDUInstanceAndIPDU("mux_inst", "mux");
            net.Gateway.CreateDynamicDataSegment("dyn", new DynamicDataSegmentParams());
            net.Gateway.ConnectMultiplexedIPDUAndDynamicDataSegment("mux", "dyn");
            net.Gateway.CreateSwitchedIPDUInstance("switched_inst", new SwitchedIPDUInstanceParams());
            net.Gateway.ConnectDynamicDataSegmentAndSwitchedIPDUInstance("dyn", "switched_inst");
            net.Gateway.ConnectSwitchedIPDUInstanceAndIPDU("switched_inst", "switched");
            net.Gateway.CreateCANECUConnector("conn", new CANECUConnectorParams());
            Port(net, "conn", "out", isOut: true);
            net.Gateway.ConnectOutPortAndFrameTriggering("out", "f_ft");
            foreach (var pdu in new[] { "p1", "p2", "switched" })
            {
                PduTriggering(net, pdu, "out", isOut: true);
            }

            Assert.Equal(new[] { "50140 p2,f,out,conn" }, Reported(net, ECheck.CheckPDUReferencesConnector));
        }

        [Fact]
        public void PortSignalsMustBeTriggeredOnThatPort()
        {
            // p1 is triggered only on out and p2 only on in, yet both signal instances are
            // connected to both ports. Each signal is therefore reported on the port where its PDU
            // is not triggered: s1_inst on in, s2_inst on out.
            var net = new TestNetwork();
            net.StandardIPDU("p1", 8);
            net.StandardIPDU("p2", 8);
            net.Signal("s1", 8, "p1", 0);
            net.Signal("s2", 8, "p2", 0);
            net.Gateway.CreateCANECUConnector("conn", new CANECUConnectorParams());
            Port(net, "conn", "out", isOut: true);
            Port(net, "conn", "in", isOut: false);
            PduTriggering(net, "p1", "out", isOut: true);
            PduTriggering(net, "p2", "in", isOut: false);
            foreach (var signal in new[] { "s1_inst", "s2_inst" })
            {
                net.Gateway.ConnectOutPortAndSignalInstance("out", signal);
                net.Gateway.ConnectInPortAndSignalInstance("in", signal);
            }

            Assert.Equal(new[] { "50150 s1_inst,p1,in,conn", "50150 s2_inst,p2,out,conn" },
                Reported(net, ECheck.CheckSignalReferencesConnector));
        }

        [Fact]
        public void SignalUpdateBitMustLieInItsPdu()
        {
            var net = new TestNetwork();
            // p has bits 0 to 15, so update bit 15 is the last one inside and 16 the first one
            // outside; p is in no frame here.
            net.StandardIPDU("p", 16);
            net.Signal("inside", 8, "p", 0, updateBit: 15);
            net.Signal("outside", 8, "p", 8, updateBit: 16);

            Assert.Equal(new[] { "50170 outside_inst,p,16" }, Reported(net, ECheck.SignalUpdateBitPosition));
        }

        [Fact]
        public void PduUpdateBitMustLieInItsFrame()
        {
            var net = new TestNetwork();
            // Here the update bit is judged against the frame's 16 bits: inside at 15 passes and
            // outside at 16 fails. Inside's bit 15 also lies on outside, which covers bits 8 to
            // 15, and this check does not report that.
            net.Frame("f", 2);
            PduWithUpdateBit(net, "inside", "f", 0, 15);
            PduWithUpdateBit(net, "outside", "f", 8, 16);

            Assert.Equal(new[] { "50171 outside_inst,f,16" }, Reported(net, ECheck.PduUpdateBitPosition));
        }

        [Fact]
        public void SignalUpdateBitMustNotLieOnAnotherSignal()
        {
            var net = new TestNetwork();
            // s2's update bit 3 lies on s1, bits 0 to 7, and is reported with that bit, while s1's
            // bit 28 falls on unused bits 24 to 31. The third signal's instance stores position 0
            // with its isSet flag false, and since nothing is reported at bit 0, an unset update
            // bit does not count as bit 0.
            OnBus(net, "f", 4);
            net.StandardIPDU("p", 32, "f");
            net.Signal("s1", 8, "p", 0, updateBit: 28);
            net.Signal("s2", 8, "p", 8, updateBit: 3);
            net.Signal("withoutUpdateBit", 8, "p", 16);

            Assert.Equal(new[] { "50190 s2_inst,s1_inst,p,3" }, Reported(net, ECheck.OverlappingSignalUpdateBitPositions));
        }

        [Fact]
        public void PduUpdateBitMustNotLieOnAnotherPdu()
        {
            var net = new TestNetwork();
            // a covers frame bits 0 to 7 and b covers 8 to 15, so b's update bit 3 lies on a. a's
            // bit 20 lies in the unused bits 16 to 23, and the PDU at 24 has no update bit.
            OnBus(net, "f", 4);
            PduWithUpdateBit(net, "a", "f", 0, 20);
            PduWithUpdateBit(net, "b", "f", 8, 3);
            net.StandardIPDU("withoutUpdateBit", 8, "f", 24);

            Assert.Equal(new[] { "50200 b_inst,a_inst,f,3" }, Reported(net, ECheck.OverlappingPDUUpdateBitPositions));
        }

        /// <summary>Runs ExecuteChecks with only the given check enabled; its failures as "code parameters".</summary>
        private static string[] Reported(TestNetwork net, ECheck check)
        {
            // Starting from all checks disabled isolates the one check, and clearing drops the
            // failures of any earlier call on the same network.
            net.Checker.DisableAllChecks();
            net.Checker.EnableCheck(check, ECheckFailureBehavior.MessageAndContinue);
            net.Failures.Clear();
            // Under MessageAndContinue the run is expected to return true; the next assertion
            // fails the test if any other check reports.
            Assert.True(net.Checker.ExecuteChecks());
            Assert.All(net.Failures, f => Assert.Equal(check, f.FailedCheck));
            // For example, a failure with id 50180 and parameters a, b and f becomes "50180
            // a,b,f".
            return net.Failures.Select(f => f.MessageId + " " + string.Join(",", f.MessageParameters)).ToArray();
        }

        /// <summary>A frame of the given length in bytes, triggered on a CAN channel of a CAN cluster.</summary>
        private static void OnBus(TestNetwork net, string frame, long bytes)
        {
            // Each call creates cluster can and channel canA under fixed ids, and each test calls
            // it at most once. The frame triggering's id is the frame's plus _ft, which the port
            // test reuses as f_ft, and 1 is passed as its CAN identifier.
            net.CANCluster("can");
            net.CANChannel("canA", "can");
            net.CANFrameTriggering(frame + "_ft", "canA", 1);
            net.Frame(frame, bytes, frame + "_ft");
        }

        /// <summary>
        /// Places an 8-bit standard PDU in the frame at startBit with an update bit at updateBit,
        /// both counted in the frame's bits.
        /// </summary>
        private static void PduWithUpdateBit(TestNetwork net, string pdu, string frame, int startBit, int updateBit)
        {
            // The PDU is created without a frame, so its instance can be made here with the update
            // bit set; the instance takes the same _inst name StandardIPDU would give, and failure
            // messages report that name.
            net.StandardIPDU(pdu, 8);
            net.Gateway.CreateIPDUInstance(pdu + "_inst", new IPDUInstanceParams
            {
                Layout = TestNetwork.Layout(startBit), Layout_isSet = true,
                UpdateBitPosition = updateBit, UpdateBitPosition_isSet = true,
            });
            net.Gateway.ConnectFrameAndIPDUInstance(frame, pdu + "_inst");
            net.Gateway.ConnectIPDUInstanceAndIPDU(pdu + "_inst", pdu);
        }

        /// <summary>
        /// Creates an out port or an in port and attaches it to the connector under the given id,
        /// which later triggering and signal connections refer to.
        /// </summary>
        private static void Port(TestNetwork net, string connector, string port, bool isOut)
        {
            if (isOut)
            {
                net.Gateway.CreateOutPort(port, new OutPortParams());
                net.Gateway.ConnectECUConnectorAndOutPort(connector, port);
            }
            else
            {
                net.Gateway.CreateInPort(port, new InPortParams());
                net.Gateway.ConnectECUConnectorAndInPort(connector, port);
            }
        }

        /// <summary>An I-PDU triggering of the PDU, on the given port.</summary>
        private static void PduTriggering(TestNetwork net, string pdu, string port, bool isOut)
        {
            // The triggering's id is the PDU's plus _pt. isOut picks the out-port or in-port
            // connection, the same choice Port makes when it creates the port.
            net.Gateway.CreateIPDUTriggering(pdu + "_pt", new IPDUTriggeringParams());
            net.Gateway.ConnectIPDUTriggeringAndIPDU(pdu + "_pt", pdu);
            if (isOut)
            {
                net.Gateway.ConnectOutPortAndIPDUTriggering(port, pdu + "_pt");
            }
            else
            {
                net.Gateway.ConnectInPortAndIPDUTriggering(port, pdu + "_pt");
            }
        }
    }
}
