/*
 * Tests of the gateway's connect calls, each run on a TestNetwork that enables the named checks.
 * Each test links elements by their string ids and then looks at the bool result, the recorded
 * failures (check, message id, parameters) and the links in the output model. With the behaviour
 * the tests start from, a failed check is reported and the link is still made. After a check is
 * switched to MessageAndAbort, the call throws CheckTerminationException instead.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>Each connect call is screened by the checks before the link reaches the output model.</summary>
    public class ConnectTests
    {
        [Fact]
        public void ClusterAndChannelAreLinkedInTheModel()
        {
            var net = new TestNetwork(ECheck.ConnectCheckValidID, ECheck.FrMapConnectClusterWithChannel);
            net.FlexRayCluster("fr");
            net.FlexRayChannel("frA", null);

            // Both ids are known and the channel is in no cluster yet, so the connect passes both
            // enabled checks. It sets the link in both directions: the channel names its cluster,
            // and the cluster lists exactly this channel.
            Assert.True(net.Gateway.ConnectClusterAndChannel("fr", "frA"));

            Assert.Empty(net.Failures);
            IFlexRayChannel channel = net.Model.GetFlexRayChannel("frA");
            Assert.Same(net.Model.GetFlexRayCluster("fr"), channel.Cluster);
            Assert.Same(channel, Assert.Single(net.Model.GetFlexRayCluster("fr").Channels));
        }

        [Fact]
        public void UnknownIdIsReportedAndAbortsUnderMessageAndAbort()
        {
            var net = new TestNetwork(ECheck.ConnectCheckValidID);
            net.CANCluster("can");

            // Only the unknown id is named. "can" exists and "nowhere" does not, so one failure
            // 40110 carries "nowhere" and the call returns false.
            Assert.False(net.Gateway.ConnectClusterAndChannel("can", "nowhere"));
            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.ConnectCheckValidID, 40110), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(new[] { "nowhere" }, failure.MessageParameters);

            // Switching the same check to MessageAndAbort turns a false result into an exception
            // that names the check.
            net.Checker.EnableCheck(ECheck.ConnectCheckValidID, ECheckFailureBehavior.MessageAndAbort);
            var e = Assert.Throws<CheckTerminationException>(() => net.Gateway.ConnectFrameTriggeringAndFrame("ghost", "phantom"));
            Assert.Equal(ECheck.ConnectCheckValidID, e.FailedCheck);
            // The count rises from one to three, so the call with two unknown ids records two
            // failures before the exception leaves it.
            Assert.Equal(3, net.Failures.Count);
        }

        [Fact]
        public void CANIdentifierMustFitItsAddressingAndNotBeReserved()
        {
            var net = new TestNetwork(ECheck.CANIdentifierRange, ECheck.CANReservedIdentifier);
            net.CANCluster("can");
            net.CANChannel("canA", "can");

            // 0x7EF fits an 11-bit standard identifier, and 0x800 fits only because this
            // triggering is marked extended. Neither is reported.
            Assert.True(net.CANFrameTriggering("ok", "canA", 0x7EF));
            Assert.True(net.CANFrameTriggering("extended", "canA", 0x800, extended: true));
            Assert.Empty(net.Failures);

            // 0x800 exceeds the 11-bit maximum 0x7FF and is reported as 40770. 0x7F5 lies within
            // range but is reported as reserved with 40780, and each report names its triggering.
            net.CANFrameTriggering("tooLarge", "canA", 0x800);
            net.CANFrameTriggering("reserved", "canA", 0x7F5);
            Assert.Equal(new[] { 40770, 40780 }, net.Codes);
            Assert.Equal(new[] { "tooLarge" }, net.Failures[0].MessageParameters);
            Assert.Equal(new[] { "reserved" }, net.Failures[1].MessageParameters);
            // Both reported triggerings are still linked, so canA holds all four.
            Assert.Equal(4, net.Model.GetCANChannel("canA").FrameTriggerings.Count);

            // A triggering of another bus is linked without the CAN identifier checks.
            net.Gateway.CreateFlexRayFrameTriggering("fr", new FlexRayFrameTriggeringParams());
            // The connect to canA passes and the count stays at two, because the FlexRay
            // triggering gets no CAN identifier check.
            Assert.True(net.Gateway.ConnectChannelAndFrameTriggering("canA", "fr"));
            Assert.Equal(2, net.Failures.Count);
        }

        [Fact]
        public void ChannelDoesNotMoveToAnotherCluster()
        {
            var net = new TestNetwork(ECheck.FrMapConnectClusterWithChannel);
            net.CANCluster("can1");
            net.CANCluster("can2");
            net.CANChannel("canA", "can1");
            Assert.Empty(net.Failures);

            // canA already belongs to can1, so linking it to can2 is reported as 40020 naming the
            // channel.
            net.Gateway.ConnectClusterAndChannel("can2", "canA");

            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.FrMapConnectClusterWithChannel, 40020), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(new[] { "canA" }, failure.MessageParameters);
        }

        [Fact]
        public void LinearCompuScaleNeedsTwoNumerators()
        {
            var net = new TestNetwork(ECheck.LinearCompuScaleNumerators);
            var method = new CompuMethodParams { InterpretedCategory = ECompuMethodCategory.SCALE_LINEAR, InterpretedCategory_isSet = true };
            method.NamedElementParams.ShortName = "cm";
            net.Gateway.CreateCompuMethod("cm", method);
            net.Gateway.CreateCompuScale("good", new CompuScaleParams { CompuNumerators_V = new[] { 0d, 2d }, CompuNumerators_V_isSet = true });
            net.Gateway.CreateCompuScale("short", new CompuScaleParams { CompuNumerators_V = new[] { 1d }, CompuNumerators_V_isSet = true });

            // Under a SCALE_LINEAR method, the scale with numerators {0, 2} connects without a
            // report. The scale with the single numerator 1 is reported as 40290.
            Assert.True(net.Gateway.ConnectCompuMethodAndCompuScale("cm", "good"));
            Assert.Empty(net.Failures);
            net.Gateway.ConnectCompuMethodAndCompuScale("cm", "short");
            Assert.Equal(new[] { 40290 }, net.Codes);
        }
    }
}
