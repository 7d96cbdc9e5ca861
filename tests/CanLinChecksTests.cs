/*
 * Builds small CAN, LIN and end-to-end networks through the TestNetwork gateway and runs
 * net.Checker.ExecuteChecks, comparing the reported failures with the expected checks, message
 * codes and message parameters. Private helpers create and connect the model elements a test
 * needs, and names derived from an id, such as id + "_frame" or channel + "_m0", tie the pieces
 * together. Several tests run the checker twice: first on a valid network that must draw no
 * failure, then after adding faulty elements. The closing theory shows that failures make
 * ExecuteChecks return false only when a check is enabled with MessageAndAbort.
 */
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using Xunit;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>ExecuteChecks runs the CAN, LIN and end-to-end routines over the built model.</summary>
    public class CanLinChecksTests
    {
        /// <summary>
        /// Without a type the frame type is stored as Unknown but marked unset, which differs from
        /// passing EPDUType.Unknown explicitly.
        /// </summary>
        private static void CANFrame(TestNetwork net, string triggering, string channel, long identifier, EPDUType? type = null)
        {
            net.CANFrameTriggering(triggering, channel, identifier);
            net.Gateway.CreateFrame(triggering + "_frame", new FrameParams { FrameType = type ?? EPDUType.Unknown, FrameType_isSet = type.HasValue });
            net.Gateway.ConnectFrameTriggeringAndFrame(triggering, triggering + "_frame");
        }

        /// <summary>
        /// The cluster is named id + "_cluster", so tests only need to name the channel.
        /// </summary>
        private static void LINChannel(TestNetwork net, string id)
        {
            net.Gateway.CreateLINCluster(id + "_cluster", new LINClusterParams());
            net.Gateway.CreateLINChannel(id, new LINChannelParams());
            net.Gateway.ConnectClusterAndChannel(id + "_cluster", id);
        }

        /// <summary>
        /// Masters are named channel + "_m" + i and slaves channel + "_s" + i, so Controllers(net,
        /// "sound", 1, 16) adds sound_m0 and sound_s0 through sound_s15.
        /// </summary>
        private static void Controllers(TestNetwork net, string channel, int masters, int slaves)
        {
            for (int i = 0; i < masters; i++)
            {
                net.Gateway.CreateLINMaster(channel + "_m" + i, new LINMasterParams());
                net.Gateway.ConnectChannelAndCommunicationController(channel, channel + "_m" + i);
            }
            for (int i = 0; i < slaves; i++)
            {
                net.Gateway.CreateLINSlave(channel + "_s" + i, new LINSlaveParams());
                net.Gateway.ConnectChannelAndCommunicationController(channel, channel + "_s" + i);
            }
        }

        /// <summary>A LIN frame triggering on the channel, triggering the frame when one is given.</summary>
        private static void LINTriggering(TestNetwork net, string id, string channel, long? identifier, string frame = null)
        {
            // A null identifier is stored as 0 with Identifier_isSet false, which is how these
            // tests model a triggering without an identifier.
            net.Gateway.CreateLINFrameTriggering(id, new LINFrameTriggeringParams { Identifier = identifier ?? 0, Identifier_isSet = identifier.HasValue });
            net.Gateway.ConnectChannelAndFrameTriggering(channel, id);
            // Without a frame the triggering stays unconnected, as noFrameFt needs.
            if (frame != null)
            {
                net.Gateway.ConnectFrameTriggeringAndFrame(id, frame);
            }
        }

        /// <summary>
        /// Same type rule as CANFrame: no type means Unknown, marked unset.
        /// </summary>
        private static void UnconditionalFrame(TestNetwork net, string id, EPDUType? type = null)
        {
            var p = new UnconditionalFrameParams();
            p.LINFrameParams.FrameParams.FrameType = type ?? EPDUType.Unknown;
            p.LINFrameParams.FrameParams.FrameType_isSet = type.HasValue;
            net.Gateway.CreateUnconditionalFrame(id, p);
        }

        /// <summary>
        /// Nothing stops two entries from sharing a position, so the schedule test can create
        /// duplicates for the uniqueness check to catch.
        /// </summary>
        private static void ScheduleEntry(TestNetwork net, string table, string id, int position)
        {
            var p = new ApplicationEntryParams();
            p.LINScheduleTableEntryParams.PositionInTable = position;
            p.LINScheduleTableEntryParams.PositionInTable_isSet = true;
            net.Gateway.CreateApplicationEntry(id, p);
            net.Gateway.ConnectLINScheduleTableAndLINScheduleTableEntry(table, id);
        }

        /// <summary>An end-to-end protected PDU reference to a signal group, with the PDU and protection when given.</summary>
        private static void Protection(TestNetwork net, string id, string group, string pdu, string protection = null)
        {
            net.Gateway.CreateEndToEndProtectionISignalIPDU(id, new EndToEndProtectionISignalIPDUParams());
            net.Gateway.CreateISignalGroup(group, new ISignalGroupParams());
            net.Gateway.ConnectEndToEndProtectionISignalIPDUAndISignalGroup(id, group);
            // A null pdu leaves the reference without a PDU and a null protection leaves it
            // without an owning end-to-end protection; the E2E test uses both cases.
            if (pdu != null)
            {
                net.Gateway.ConnectEndToEndProtectionISignalIPDUAndStandardIPDU(id, pdu);
            }
            if (protection != null)
            {
                net.Gateway.CreateEndToEndProtection(protection, new EndToEndProtectionParams());
                net.Gateway.ConnectEndToEndProtectionAndEndToEndProtectionISignalIPDU(protection, id);
            }
        }

        private static void SignalGroupInstance(TestNetwork net, string pdu, string group)
        {
            // This instance is what places the group inside the PDU in the E2E test.
            net.Gateway.CreateSignalInstance(group + "_inst", new SignalInstanceParams { Layout = TestNetwork.Layout(0), Layout_isSet = true });
            net.Gateway.ConnectStandardIPDUAndSignalInstance(pdu, group + "_inst");
            net.Gateway.ConnectSignalInstanceAndISignalBase(group + "_inst", group);
        }

        /// <summary>
        /// One string array per failure, in report order, so a test can compare every parameter
        /// with a single assertion.
        /// </summary>
        private static string[][] Parameters(TestNetwork net) => net.Failures.Select(f => f.MessageParameters).ToArray();

        [Fact]
        public void CANClusterNeedsExactlyOneChannel()
        {
            var net = new TestNetwork(ECheck.CheckCANClusterChannels);
            net.CANCluster("none");
            net.CANCluster("one");
            net.CANChannel("oneA", "one");
            net.CANCluster("two");
            net.CANChannel("twoA", "two");
            net.CANChannel("twoB", "two");

            net.Checker.ExecuteChecks();

            // Cluster none has no channel and two has two, drawing 50720 and 50721 in that order,
            // while one, with exactly one channel, passes.
            Assert.All(net.Failures, f => Assert.Equal(ECheck.CheckCANClusterChannels, f.FailedCheck));
            Assert.Equal(new[] { 50720, 50721 }, net.Codes);
            Assert.Equal(new[] { new[] { "none" }, new[] { "two" } }, Parameters(net));
        }

        [Fact]
        public void CANIdentifierIsUniqueInItsChannelUnlessOnlyXCPFramesShareIt()
        {
            var net = new TestNetwork(ECheck.CheckCANFrameTriggeringUniqueness);
            net.CANCluster("can1");
            net.CANChannel("canA", "can1");
            net.CANCluster("can2");
            net.CANChannel("canB", "can2");
            // The first round is valid: the same identifier on another channel is allowed, and XCP
            // frames may share 0x20 with each other.
            CANFrame(net, "plain1", "canA", 0x10);
            CANFrame(net, "otherChannel", "canB", 0x10);
            CANFrame(net, "xcp1", "canA", 0x20, EPDUType.XCPplusPdu);
            CANFrame(net, "xcp2", "canA", 0x20, EPDUType.XCPminusPdu);
            CANFrame(net, "xcp3", "canA", 0x30, EPDUType.XCPplusPdu);
            net.Checker.ExecuteChecks();
            Assert.Empty(net.Failures);

            // 0x10 now carries two plain frames, and 0x30 mixes plain frames with an XCP frame, so
            // these shared identifiers are no longer excused.
            CANFrame(net, "plain2", "canA", 0x10);
            CANFrame(net, "plainAfterXcp", "canA", 0x30);
            CANFrame(net, "xcpAfterPlain", "canA", 0x30, EPDUType.XCPplusPdu);
            net.Checker.ExecuteChecks();

            Assert.All(net.Failures, f => Assert.Equal((ECheck.CheckCANFrameTriggeringUniqueness, 50730), (f.FailedCheck, f.MessageId)));
            // Identifiers are reported in decimal, 0x10 as 16 and 0x30 as 48; identifier 48, with
            // three triggerings, draws two reports and 16, with two, draws one.
            Assert.Equal(new[] { new[] { "16", "canA" }, new[] { "48", "canA" }, new[] { "48", "canA" } }, Parameters(net));
        }

        [Fact]
        public void CANFrameIsAtMostEightBytesLong()
        {
            var net = new TestNetwork(ECheck.CheckCANFrameLength);
            net.CANCluster("can");
            net.CANChannel("canA", "can");
            net.CANFrameTriggering("ft8", "canA", 0x10);
            net.Frame("eight", 8, "ft8");
            net.CANFrameTriggering("ft9", "canA", 0x11);
            net.Frame("nine", 9, "ft9");

            net.Checker.ExecuteChecks();

            // Frame eight passes at the limit, while nine draws a single report with code 50800
            // that names the frame.
            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.CheckCANFrameLength, 50800), (failure.FailedCheck, failure.MessageId));
            Assert.Equal(new[] { "nine" }, failure.MessageParameters);
        }

        [Fact]
        public void LINChannelHasOneMasterAndAtMostSixteenSlaves()
        {
            var net = new TestNetwork(ECheck.LIN_Channel_MastersAndSlaves_MustBeValid);
            LINChannel(net, "sound");
            // sound is the largest valid set, 1 master and 16 slaves.
            Controllers(net, "sound", 1, 16);
            LINChannel(net, "noMaster");
            Controllers(net, "noMaster", 0, 1);
            LINChannel(net, "crowded");
            Controllers(net, "crowded", 2, 17);

            net.Checker.ExecuteChecks();

            Assert.All(net.Failures, f => Assert.Equal(ECheck.LIN_Channel_MastersAndSlaves_MustBeValid, f.FailedCheck));
            // noMaster draws 50890, while crowded breaks both bounds with 2 masters and 17 slaves
            // and is reported twice, as 50891 and 50892.
            Assert.Equal(new[] { 50890, 50891, 50892 }, net.Codes);
            Assert.Equal(new[] { new[] { "noMaster" }, new[] { "crowded" }, new[] { "crowded" } }, Parameters(net));
        }

        [Fact]
        public void LINIdentifierLiesInTheSixBitRange()
        {
            var net = new TestNetwork(ECheck.LIN_FrameTriggering_Identifier_MustBeValid);
            LINChannel(net, "lin");
            // 0 and 63 are the ends of the valid range; 64 and -1 lie just outside it and are
            // reported as identifier, triggering and channel.
            LINTriggering(net, "zero", "lin", 0);
            LINTriggering(net, "max", "lin", 63);
            LINTriggering(net, "above", "lin", 64);
            LINTriggering(net, "negative", "lin", -1);

            net.Checker.ExecuteChecks();

            Assert.All(net.Failures, f => Assert.Equal((ECheck.LIN_FrameTriggering_Identifier_MustBeValid, 50910), (f.FailedCheck, f.MessageId)));
            Assert.Equal(new[] { new[] { "64", "above", "lin" }, new[] { "-1", "negative", "lin" } }, Parameters(net));
        }

        [Fact]
        public void LINDiagnosticIdentifiersCarryMasterRequestAndSlaveResponseOnly()
        {
            var net = new TestNetwork(ECheck.LIN_FrameTriggering_Identifier_ValidPDUType);
            LINChannel(net, "lin");
            // Identifier 0x3C is 60 and 0x3D is 61; the faulty rows pair each diagnostic
            // identifier with a wrong type and each diagnostic type with a wrong identifier, while
            // frames without a type or of type Unknown on those identifiers pass.
            var frames = new (string frame, long identifier, EPDUType? type)[]
            {
                ("request", 0x3C, EPDUType.MasterRequest), ("response", 0x3D, EPDUType.SlaveResponse),
                ("untyped", 0x3C, null), ("unknown", 0x3D, EPDUType.Unknown), ("xcp", 0x10, EPDUType.XCPplusPdu),
                ("requestNotMaster", 0x3C, EPDUType.XCPplusPdu), ("masterElsewhere", 0x10, EPDUType.MasterRequest),
                ("responseNotSlave", 0x3D, EPDUType.XCPminusPdu), ("slaveElsewhere", 0x11, EPDUType.SlaveResponse),
            };
            foreach (var (frame, identifier, type) in frames)
            {
                UnconditionalFrame(net, frame, type);
                LINTriggering(net, frame + "_ft", "lin", identifier, frame);
            }

            net.Checker.ExecuteChecks();

            Assert.All(net.Failures, f => Assert.Equal((ECheck.LIN_FrameTriggering_Identifier_ValidPDUType, 50940), (f.FailedCheck, f.MessageId)));
            // Each report gives the frame type, the identifier in decimal and the frame name, not
            // the name of its triggering.
            Assert.Equal(new[]
            {
                new[] { "XCPplusPdu", "60", "requestNotMaster" }, new[] { "MasterRequest", "16", "masterElsewhere" },
                new[] { "XCPminusPdu", "61", "responseNotSlave" }, new[] { "SlaveResponse", "17", "slaveElsewhere" },
            }, Parameters(net));
        }

        [Fact]
        public void LINIdentifierIsSetForAllButSporadicFrames()
        {
            // Two checks run together: the identifier must be set except on sporadic frames, and a
            // sporadic frame must not use the diagnostic identifiers.
            var net = new TestNetwork(ECheck.LIN_FrameTriggering_Identifier_MustBeSet, ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame);
            LINChannel(net, "lin");
            UnconditionalFrame(net, "identified");
            LINTriggering(net, "identifiedFt", "lin", 0x10, "identified");
            net.Gateway.CreateSporadicFrame("sporadic", new SporadicFrameParams());
            LINTriggering(net, "sporadicFt", "lin", null, "sporadic");
            // A triggering with neither identifier nor frame passes, and so does a sporadic frame
            // with the ordinary identifier 0x20.
            LINTriggering(net, "noFrameFt", "lin", null);
            net.Gateway.CreateSporadicFrame("sporadicOrdinary", new SporadicFrameParams());
            LINTriggering(net, "sporadicOrdinaryFt", "lin", 0x20, "sporadicOrdinary");
            net.Checker.ExecuteChecks();
            Assert.Empty(net.Failures);

            // anonymous, an unconditional frame without an identifier, draws 50950, and
            // sporadicWithId on 0x3C draws 50960; each report names the triggering and then the
            // frame.
            UnconditionalFrame(net, "anonymous");
            LINTriggering(net, "anonymousFt", "lin", null, "anonymous");
            net.Gateway.CreateSporadicFrame("sporadicWithId", new SporadicFrameParams());
            LINTriggering(net, "sporadicWithIdFt", "lin", 0x3C, "sporadicWithId");
            net.Checker.ExecuteChecks();

            Assert.Equal(new[]
            {
                (ECheck.LIN_FrameTriggering_Identifier_MustBeSet, 50950),
                (ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame, 50960),
            }, net.Failures.Select(f => (f.FailedCheck, f.MessageId)));
            Assert.Equal(new[] { new[] { "anonymousFt", "anonymous" }, new[] { "sporadicWithIdFt", "sporadicWithId" } }, Parameters(net));
        }

        [Fact]
        public void LINScheduleTableEntryPositionsAreUnique()
        {
            var net = new TestNetwork(ECheck.LIN_ScheduleTableEntryPosition_MustBeUnique);
            LINChannel(net, "lin");
            net.Gateway.CreateLINScheduleTable("table", new LINScheduleTableParams());
            net.Gateway.ConnectLINChannelAndLINScheduleTable("lin", "table");
            ScheduleEntry(net, "table", "a", 3);
            ScheduleEntry(net, "table", "b", 3);
            ScheduleEntry(net, "table", "d", 4);
            // c is added after d, yet a, b and c share position 3 and draw one report listing all
            // three, while d at position 4 is not named.
            ScheduleEntry(net, "table", "c", 3);

            net.Checker.ExecuteChecks();

            var failure = Assert.Single(net.Failures);
            Assert.Equal((ECheck.LIN_ScheduleTableEntryPosition_MustBeUnique, 50920), (failure.FailedCheck, failure.MessageId));
            // The parameters are position, table, channel and then the entry names joined by a
            // comma and a blank.
            Assert.Equal(new[] { "3", "table", "lin", "a, b, c" }, failure.MessageParameters);
        }

        [Fact]
        public void FramesSubstitutedBySporadicOrEventTriggeredFramesAreSentOnTheirChannel()
        {
            var net = new TestNetwork(ECheck.LIN_UnconditionalFrame_References_MustMatch);
            LINChannel(net, "lin");
            LINChannel(net, "other");
            UnconditionalFrame(net, "sent");
            LINTriggering(net, "sentFt", "lin", 0x10, "sent");
            UnconditionalFrame(net, "sentElsewhere");
            LINTriggering(net, "sentElsewhereFt", "other", 0x11, "sentElsewhere");
            UnconditionalFrame(net, "unsent");
            net.Gateway.CreateSporadicFrame("sporadic", new SporadicFrameParams());
            // sporadic is triggered twice on lin and substitutes sent, which lin carries, and
            // sentElsewhere, which only other carries.
            LINTriggering(net, "sporadicFt1", "lin", null, "sporadic");
            LINTriggering(net, "sporadicFt2", "lin", null, "sporadic");
            net.Gateway.ConnectSporadicFrameAndUnconditionalFrame("sporadic", "sent");
            net.Gateway.ConnectSporadicFrameAndUnconditionalFrame("sporadic", "sentElsewhere");
            net.Gateway.CreateEventTriggeredFrame("event", new EventTriggeredFrameParams());
            LINTriggering(net, "eventFt", "lin", 0x12, "event");
            // event substitutes sent and unsent, and no triggering carries unsent.
            net.Gateway.ConnectEventTriggeredFrameAndUnconditionalFrame("event", "sent");
            net.Gateway.ConnectEventTriggeredFrameAndUnconditionalFrame("event", "unsent");

            net.Checker.ExecuteChecks();

            Assert.All(net.Failures, f => Assert.Equal((ECheck.LIN_UnconditionalFrame_References_MustMatch, 50970), (f.FailedCheck, f.MessageId)));
            // Each report names the substituted frame, the channel and the substituting frame; the
            // second triggering of sporadic adds no further report.
            Assert.Equal(new[] { new[] { "sentElsewhere", "lin", "sporadic" }, new[] { "unsent", "lin", "event" } }, Parameters(net));
        }

        [Fact]
        public void E2EProtectedSignalGroupLiesInItsIPDU()
        {
            var net = new TestNetwork(ECheck.E2E_ISignalGroup_MustBeInside_ISignalIPDU);
            net.StandardIPDU("pdu", 64);
            // inside has an instance of its group in pdu and passes, whereas outside refers to pdu
            // without one.
            Protection(net, "inside", "groupInside", "pdu");
            SignalGroupInstance(net, "pdu", "groupInside");
            Protection(net, "outside", "groupOutside", "pdu");
            // withoutPdu has a protection but no PDU, and bare has neither.
            Protection(net, "withoutPdu", "groupWithoutPdu", null, "protection");
            Protection(net, "bare", "groupBare", null);

            net.Checker.ExecuteChecks();

            Assert.All(net.Failures, f => Assert.Equal(ECheck.E2E_ISignalGroup_MustBeInside_ISignalIPDU, f.FailedCheck));
            Assert.Equal(new[] { 51070, 51071, 51071 }, net.Codes);
            // outside draws 51070 naming group and PDU; both PDU-less references draw 51071,
            // naming the protection, or Unknown where there is none, and then the group.
            Assert.Equal(new[] { new[] { "groupOutside", "pdu" }, new[] { "protection", "groupWithoutPdu" }, new[] { "Unknown", "groupBare" } }, Parameters(net));
        }

        [Theory]
        [InlineData(ECheck.CheckCANClusterChannels)]
        [InlineData(ECheck.CheckCANFrameTriggeringUniqueness)]
        [InlineData(ECheck.CheckCANFrameLength)]
        [InlineData(ECheck.LIN_ScheduleTableEntryPosition_MustBeUnique)]
        [InlineData(ECheck.LIN_UnconditionalFrame_References_MustMatch)]
        [InlineData(ECheck.E2E_ISignalGroup_MustBeInside_ISignalIPDU)]
        public void ExecuteChecksFailsOnlyUnderMessageAndAbort(ECheck check)
        {
            // One network breaks every listed check: canB gives cluster can a second channel, ft1
            // and ft2 share 0x10 on canA, long is given 9, a and b share position 1, unsent is
            // substituted by sporadic but never triggered, and group lies outside pdu.
            var net = new TestNetwork();
            net.CANCluster("can");
            net.CANChannel("canA", "can");
            net.CANChannel("canB", "can");
            CANFrame(net, "ft1", "canA", 0x10);
            net.CANFrameTriggering("ft2", "canA", 0x10);
            net.Frame("long", 9, "ft2");
            LINChannel(net, "lin");
            net.Gateway.CreateLINScheduleTable("table", new LINScheduleTableParams());
            net.Gateway.ConnectLINChannelAndLINScheduleTable("lin", "table");
            ScheduleEntry(net, "table", "a", 1);
            ScheduleEntry(net, "table", "b", 1);
            UnconditionalFrame(net, "unsent");
            net.Gateway.CreateSporadicFrame("sporadic", new SporadicFrameParams());
            LINTriggering(net, "sporadicFt", "lin", null, "sporadic");
            net.Gateway.ConnectSporadicFrameAndUnconditionalFrame("sporadic", "unsent");
            net.StandardIPDU("pdu", 64);
            Protection(net, "outside", "group", "pdu");

            // With MessageAndContinue the failures are reported but ExecuteChecks still returns
            // true; enabling the same check again with MessageAndAbort makes it return false.
            net.Checker.EnableCheck(check, ECheckFailureBehavior.MessageAndContinue);
            Assert.True(net.Checker.ExecuteChecks());
            Assert.NotEmpty(net.Failures);

            net.Checker.EnableCheck(check, ECheckFailureBehavior.MessageAndAbort);
            Assert.False(net.Checker.ExecuteChecks());
        }
    }
}
