/*
 * Tests the checker's FlexRay topology checks. Each test builds a small network through
 * TestNetwork and its model gateway, runs ExecuteChecks, and compares the reported failures with
 * expected values: message ids, failed check, parameters and affected objects. The private helpers
 * at the bottom create ECUs, controllers, connectors, frame triggerings and ports and wire them
 * together by string id. Ids must therefore be unique within one network, and an element must
 * exist before anything connects to it. Expected arrays are compared in the order the checker
 * reports failures, so they also pin down that order.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>ExecuteChecks over the FlexRay topology: channels, connectors, ports, controllers and key slots.</summary>
    public class FlexRayTopologyChecksTests
    {
        [Fact]
        public void ExecuteChecksReturnsFalseOnlyUnderMessageAndAbort()
        {
            // The only element is a channel with no cluster, so every run below reports the same
            // single failure.
            var net = new TestNetwork();
            net.FlexRayChannel("loose", null);

            // Under both non-aborting behaviours, ExecuteChecks is expected to return true even
            // though the loose channel still fails the check.
            foreach (var behavior in new[] { ECheckFailureBehavior.Information, ECheckFailureBehavior.MessageAndContinue })
            {
                net.Checker.EnableCheck(ECheck.ChannelNotConnectedToAnyCluster, behavior);
                Assert.True(net.Checker.ExecuteChecks());
            }
            net.Checker.EnableCheck(ECheck.ChannelNotConnectedToAnyCluster, ECheckFailureBehavior.MessageAndAbort);
            Assert.False(net.Checker.ExecuteChecks());
            // Three entries, one per ExecuteChecks run including the aborting one, so the expected
            // codes gather across runs on the same network.
            Assert.Equal(new[] { 50030, 50030, 50030 }, net.Codes);
        }

        [Fact]
        public void ChannelWithoutClusterIsReported()
        {
            var net = new TestNetwork(ECheck.ChannelNotConnectedToAnyCluster);
            // Channel frA belongs to cluster fr and must not be reported, which shows the check
            // singles out only the channel with a null cluster.
            net.FlexRayCluster("fr");
            net.FlexRayChannel("frA", "fr");
            net.FlexRayChannel("loose", null);

            net.Checker.ExecuteChecks();

            AssertSingle(net, ECheck.ChannelNotConnectedToAnyCluster, 50030, "loose");
        }

        [Fact]
        public void PortTriggeringsMustLieOnTheConnectorsChannel()
        {
            var net = new TestNetwork(ECheck.FrameTriggeringDefinedInChannel);
            // The connector sits on frA, so only triggerings on frA are acceptable for its ports;
            // onB lives on frB.
            TwoChannelCluster(net, "fr");
            Connector(net, "conn", null, "frA");
            Triggering(net, "onA", "frA", 1);
            Triggering(net, "onB", "frB", 2);
            Port(net, "outOk", "conn", true, "onA");
            Port(net, "outWrong", "conn", true, "onB");
            Port(net, "inWrong", "conn", false, "onB");

            net.Checker.ExecuteChecks();

            // The in-port is expected first with its own message id, then the out-port with
            // another. outOk, whose triggering is on frA, produces nothing.
            Assert.Equal(new[] { 50130, 50131 }, net.Codes);
            Assert.All(net.Failures, f => Assert.Equal(ECheck.FrameTriggeringDefinedInChannel, f.FailedCheck));
            // Parameters are the port id followed by the triggering id.
            Assert.Equal(new[] { "inWrong", "onB" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "outWrong", "onB" }, net.Failures[1].MessageParameters);
        }

        [Fact]
        public void FrameTriggeringWithoutSenderIsReportedUnlessItsFrameIsSporadic()
        {
            var net = new TestNetwork(ECheck.FrameTriggeringHasSender);
            TwoChannelCluster(net, "fr");
            // Triggering sent has an out-port, so it has a sender. Unsent carries a normal frame
            // with no port. Sporadic has no port either, but its frame is created as a sporadic
            // frame and is expected to be skipped.
            Connector(net, "conn", null, "frA");
            Triggering(net, "sent", "frA", 1);
            net.Frame("f1", 8, "sent");
            Port(net, "out", "conn", true, "sent");
            Triggering(net, "unsent", "frA", 2);
            net.Frame("f2", 8, "unsent");
            Triggering(net, "sporadic", "frA", 3);
            net.Gateway.CreateSporadicFrame("f3", new SporadicFrameParams());
            net.Gateway.ConnectFrameTriggeringAndFrame("sporadic", "f3");

            net.Checker.ExecuteChecks();

            AssertSingle(net, ECheck.FrameTriggeringHasSender, 50220, "unsent");
        }

        [Fact]
        public void ConnectorMustNameItsControllerOnlyWhenTheEcuHasSeveral()
        {
            var net = new TestNetwork(ECheck.E00024_ConnectorReferencesControllerWhenNecessary);
            TwoChannelCluster(net, "fr");
            // ECU single has one controller, so its connector plain may leave the controller out.
            Ecu(net, "single");
            Controller(net, "cc", "single", null, "frA");
            Connector(net, "plain", "single", "frA");
            // ECU double has two controllers. The connector named references ccA and passes, while
            // unnamed references none and is the one failure expected.
            Ecu(net, "double");
            Controller(net, "ccA", "double", null, "frA");
            Controller(net, "ccB", "double", null, "frB");
            Connector(net, "named", "double", "frA", "ccA");
            Connector(net, "unnamed", "double", "frB");

            net.Checker.ExecuteChecks();

            AssertSingle(net, ECheck.E00024_ConnectorReferencesControllerWhenNecessary, 50260, "unnamed");
        }

        [Fact]
        public void ControllerBelongsToOneEcuAndConnectorsUseTheirOwnEcusController()
        {
            var net = new TestNetwork(ECheck.E00025_CommunicationControllerInECUIsConsistent);
            TwoChannelCluster(net, "fr");
            // e1 with cc1 and its own connector is the consistent case.
            Ecu(net, "e1");
            Controller(net, "cc1", "e1", null, "frA");
            Connector(net, "own", "e1", "frA", "cc1");
            // Connector foreign belongs to e2 but references e1's controller cc1. This yields the
            // second message, with parameters controller then connector.
            Ecu(net, "e2");
            Controller(net, "cc2", "e2", null, "frA");
            Connector(net, "foreign", "e2", "frA", "cc1");
            Ecu(net, "e3");
            // Connecting cc2 to a second ECU, e3, yields the first message, which names only the
            // controller.
            net.Gateway.ConnectECUAndCommunicationController("e3", "cc2");

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50270, 50271 }, net.Codes);
            Assert.Equal(new[] { "cc2" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "cc1", "foreign" }, net.Failures[1].MessageParameters);
        }

        [Fact]
        public void EachControllerNeedsExactlyOneWakeupChannel()
        {
            var net = new TestNetwork(ECheck.E00033_ExactlyOneWakeupChannelExists);
            TwoChannelCluster(net, "fr");
            // Each controller gets one connector per channel, named after it plus A or B, with the
            // given wakeup flags. ok has one wakeup channel, none has zero and both has two.
            foreach (var (cc, wakeupA, wakeupB) in new[] { ("ok", true, false), ("none", false, false), ("both", true, true) })
            {
                Controller(net, cc, null, null, "frA", "frB");
                Connector(net, cc + "A", null, "frA", cc, wakeupA);
                Connector(net, cc + "B", null, "frB", cc, wakeupB);
            }

            net.Checker.ExecuteChecks();

            // The controller with no wakeup channel is expected first with 50361, then the one
            // with two with 50360, each naming only the controller.
            Assert.Equal(new[] { 50361, 50360 }, net.Codes);
            Assert.Equal(new[] { "none" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "both" }, net.Failures[1].MessageParameters);
        }

        [Fact]
        public void KeySlotIsUniqueInClusterWhileADualChannelControllerCountsOnce()
        {
            var net = new TestNetwork(ECheck.E00031_KeySlotUsageIsUniqueInCluster);
            TwoChannelCluster(net, "fr");
            // dual uses key slot 1 on both channels of fr and must not collide with itself.
            Controller(net, "dual", null, 1, "frA", "frB");
            Controller(net, "single", null, 2, "frA");
            // clash reuses slot 1 on frB of the same cluster, which is the only expected failure.
            // otherCluster reuses slot 1 in cluster fr2 and is not reported.
            Controller(net, "clash", null, 1, "frB");
            net.FlexRayCluster("fr2");
            net.FlexRayChannel("fr2A", "fr2");
            Controller(net, "otherCluster", null, 1, "fr2A");

            net.Checker.ExecuteChecks();

            // Parameters are the slot number as a string and the cluster id.
            var failure = AssertSingle(net, ECheck.E00031_KeySlotUsageIsUniqueInCluster, 50340, "1", "fr");
            // The affected object is expected to be clash, the later-created controller, not dual.
            Assert.Same(net.Model.GetFlexRayCommunicationController("clash"), failure.AffectedObjects[0]);
        }

        [Fact]
        public void KeySlotMustNotBeUsedByAnotherEcu()
        {
            var net = new TestNetwork(ECheck.CheckKeySlotIdIsAvailable);
            TwoChannelCluster(net, "fr");
            // ECU owner sends its own frames in its key slot 3 on both channels through its own
            // connectors. This is the accepted case.
            Ecu(net, "owner");
            Controller(net, "ownSlot", "owner", 3, "frA");
            Connector(net, "ownerConn", "owner", "frA", "ownSlot");
            Triggering(net, "ownFrame", "frA", 3);
            Port(net, "ownerOut", "ownerConn", true, "ownFrame");
            Connector(net, "ownerConnB", "owner", "frB", "ownSlot");
            Triggering(net, "ownFrameB", "frB", 3);
            Port(net, "ownerOutB", "ownerConnB", true, "ownFrameB");
            // Controller takenByFrame has key slot 5, while a different ECU, sender, sends a frame
            // in slot 5 on frA. This gives the first failure.
            Ecu(net, "keyed");
            Controller(net, "takenByFrame", "keyed", 5, "frA");
            Ecu(net, "sender");
            Connector(net, "senderConn", "sender", "frA");
            Triggering(net, "foreignFrame", "frA", 5);
            Port(net, "senderOut", "senderConn", true, "foreignFrame");
            // twin1 and twin2 belong to different ECUs and share key slot 7 on different channels
            // of one cluster. Both are expected to be reported, in creation order.
            Ecu(net, "t1");
            Controller(net, "twin1", "t1", 7, "frA");
            Ecu(net, "t2");
            Controller(net, "twin2", "t2", 7, "frB");

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50511, 50511, 50511 }, net.Codes);
            Assert.Equal(new[] { "5", "takenByFrame" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "7", "twin1" }, net.Failures[1].MessageParameters);
            Assert.Equal(new[] { "7", "twin2" }, net.Failures[2].MessageParameters);
        }

        [Fact]
        public void ControllerChannelsMustFitItsBusAndCluster()
        {
            var net = new TestNetwork(ECheck.CheckCommControllerChannelReferences);
            TwoChannelCluster(net, "fr");
            net.FlexRayCluster("fr2");
            net.FlexRayChannel("fr2A", "fr2");
            // dual, with two channels of one cluster, passes.
            Controller(net, "dual", null, null, "frA", "frB");
            // three has three channels and gets 50710, with the limit given as "two communication
            // channels".
            Controller(net, "three", null, null, "frA", "frB", "fr2A");
            // split spans channels of fr and fr2 and gets 50711, naming only the controller.
            Controller(net, "split", null, null, "frA", "fr2A");
            net.CANCluster("can");
            net.CANChannel("canA", "can");
            net.CANChannel("canB", "can");
            // The CAN controller is connected to two CAN channels. It is expected to get 50710
            // with the limit "one communication channel", so the same message id carries a per-bus
            // limit.
            var p = new CANCommunicationControllerParams();
            p.CommunicationControllerParams.NamedElementParams.ShortName = "canCc";
            net.Gateway.CreateCANCommunicationController("canCc", p);
            net.Gateway.ConnectChannelAndCommunicationController("canA", "canCc");
            net.Gateway.ConnectChannelAndCommunicationController("canB", "canCc");

            net.Checker.ExecuteChecks();

            Assert.Equal(new[] { 50710, 50711, 50710 }, net.Codes);
            Assert.Equal(new[] { "three", "two communication channels" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "split" }, net.Failures[1].MessageParameters);
            Assert.Equal(new[] { "canCc", "one communication channel" }, net.Failures[2].MessageParameters);
        }

        [Fact]
        public void ControllerKeySlotMustBeAStaticSlotOfItsCluster()
        {
            var net = new TestNetwork(ECheck.ControllerKeySlotIds);
            // The cluster has 10 static slots. Slot 10 passes and slot 11 fails, so the last
            // static slot is itself accepted.
            net.FlexRayCluster("fr", staticSlots: 10);
            net.FlexRayChannel("frA", "fr");
            Controller(net, "inside", null, 10, "frA");
            Controller(net, "beyond", null, 11, "frA");

            net.Checker.ExecuteChecks();

            // Parameters are the slot, the controller and the cluster.
            AssertSingle(net, ECheck.ControllerKeySlotIds, 50510, "11", "beyond", "fr");
        }

        /// <summary>
        /// Requires exactly one failure. It compares check and message id as one tuple so a
        /// mismatch shows both, then checks the parameters and returns the failure for further
        /// asserts.
        /// </summary>
        private static CheckFailureEventArguments AssertSingle(TestNetwork net, ECheck check, int messageId, params string[] parameters)
        {
            var failure = Assert.Single(net.Failures);
            Assert.Equal((check, messageId), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(parameters, failure.MessageParameters);
            return failure;
        }

        private static void TwoChannelCluster(TestNetwork net, string id)
        {
            // Creates channels id + "A" and id + "B" in the cluster, passing "A" and "B" as the
            // third argument. Tests then refer to the channels as, for example, frA and frB.
            net.FlexRayCluster(id);
            net.FlexRayChannel(id + "A", id, "A");
            net.FlexRayChannel(id + "B", id, "B");
        }

        private static void Ecu(TestNetwork net, string id)
        {
            var p = new ECUParams();
            p.RevisedElementParams.NamedElementParams.ShortName = id;
            net.Gateway.CreateECU(id, p);
        }

        private static void Controller(TestNetwork net, string id, string ecu, int? keySlot, params string[] channels)
        {
            // A null keySlot becomes 0 with the isSet flag false, so the key slot is left unset
            // rather than set to slot 0.
            var p = new FlexRayCommunicationControllerParams { PKeySlotId = keySlot ?? 0, PKeySlotId_isSet = keySlot.HasValue };
            p.CommunicationControllerParams.NamedElementParams.ShortName = id;
            net.Gateway.CreateFlexRayCommunicationController(id, p);
            // A null ECU leaves the controller without an ECU. Channels are then connected in the
            // order given.
            if (ecu != null)
            {
                net.Gateway.ConnectECUAndCommunicationController(ecu, id);
            }
            foreach (var channel in channels)
            {
                net.Gateway.ConnectChannelAndCommunicationController(channel, id);
            }
        }

        private static void Connector(TestNetwork net, string id, string ecu, string channel, string controller = null, bool wakeup = false)
        {
            // The wakeup flag is always marked as set, so the default false is an explicit "not a
            // wakeup channel" that the wakeup check counts.
            net.Gateway.CreateFlexRayECUConnector(id, new FlexRayECUConnectorParams { PWakeupChannel = wakeup, PWakeupChannel_isSet = true });
            if (ecu != null)
            {
                net.Gateway.ConnectECUAndECUConnector(ecu, id);
            }
            net.Gateway.ConnectChannelAndECUConnector(channel, id);
            // The controller reference is optional; leaving it null is how the
            // connector-references-controller tests build an unnamed connector.
            if (controller != null)
            {
                net.Gateway.ConnectCommunicationControllerAndECUConnector(controller, id);
            }
        }

        /// <summary>A FlexRay frame triggering on the channel, scheduled in the slot.</summary>
        private static void Triggering(TestNetwork net, string id, string channel, int slot)
        {
            net.Gateway.CreateFlexRayFrameTriggering(id, new FlexRayFrameTriggeringParams());
            net.Gateway.ConnectChannelAndFrameTriggering(channel, id);
            // The timing id is derived as id + "_ast", so triggering ids must be unique for the
            // timing ids to be unique too.
            net.Gateway.CreateAbsolutelyScheduledTiming(id + "_ast", new AbsolutelyScheduledTimingParams { SlotId = slot, SlotId_isSet = true });
            net.Gateway.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(id, id + "_ast");
        }

        private static void Port(TestNetwork net, string id, string connector, bool isOut, string frameTriggering)
        {
            // isOut selects an out-port or in-port. Either way the port is attached to the
            // connector and then to the triggering.
            if (isOut)
            {
                net.Gateway.CreateOutPort(id, new OutPortParams());
                net.Gateway.ConnectECUConnectorAndOutPort(connector, id);
                net.Gateway.ConnectOutPortAndFrameTriggering(id, frameTriggering);
            }
            else
            {
                net.Gateway.CreateInPort(id, new InPortParams());
                net.Gateway.ConnectECUConnectorAndInPort(connector, id);
                net.Gateway.ConnectInPortAndFrameTriggering(id, frameTriggering);
            }
        }
    }
}
