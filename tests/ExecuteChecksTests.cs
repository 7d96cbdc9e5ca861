/*
 * Runs ExecuteChecks with every check enabled, under both failure behaviours, on a small model
 * whose only fault is a FlexRay channel without a cluster.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>ExecuteChecks runs every enabled check over the whole output model.</summary>
    public class ExecuteChecksTests
    {
        [Theory]
        [InlineData(ECheckFailureBehavior.MessageAndContinue, true)]
        [InlineData(ECheckFailureBehavior.MessageAndAbort, false)]
        public void AllChecksReportTheOneFaultOfAModel(ECheckFailureBehavior behaviour, bool expectedResult)
        {
            var net = new TestNetwork();
            net.Checker.EnableAllChecks(behaviour);
            net.CANCluster("can");
            net.CANChannel("canA", "can");
            // Creating the channel with no cluster raises nothing; the fault is found only when
            // the whole model is checked.
            net.FlexRayChannel("lonely", null);
            Assert.Empty(net.Failures);

            // Under MessageAndAbort, ExecuteChecks returns false rather than throwing. Both
            // behaviours record the same single failure 50030 naming the channel.
            Assert.Equal(expectedResult, net.Checker.ExecuteChecks());

            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.ChannelNotConnectedToAnyCluster, 50030), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(new[] { "lonely" }, failure.MessageParameters);
        }
    }
}
