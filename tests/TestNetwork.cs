/*
 * Wraps a checker made by CheckerFactory so tests can build a bus model through its creation
 * interface and collect what it reports. The constructor sets an in-memory model as output,
 * appends every CheckFailed event to Failures and enables the given checks with
 * MessageAndContinue. Each builder fills a params object, creates the element under the given id
 * and connects it to its parent, deriving ids such as id + "_inst" for the instances it adds.
 * Frames are sized in bytes, PDUs and signals in bits, and all layouts are little endian, counted
 * from the least significant bit.
 */
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.BusData.Checker;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker.Tests
{
    /// <summary>
    /// A checker from CheckerFactory with the in-memory model as its output model, the failures it
    /// reports, and short ways to create the elements that the tests build networks from.
    /// </summary>
    internal class TestNetwork
    {
        public readonly IChecker Checker = CheckerFactory.CreateChecker();
        public readonly InMemoryModel Model = new InMemoryModel();
        /// <summary>
        /// Failures grows with each run, and nothing in this class clears it, so callers clear it
        /// when they need the results of one run alone.
        /// </summary>
        public readonly List<CheckFailureEventArguments> Failures = new List<CheckFailureEventArguments>();

        public TestNetwork(params ECheck[] checks)
        {
            // Subscribing in the constructor catches failures from the first ExecuteChecks onward.
            Checker.SetOutputModel(Model);
            Checker.CheckFailed += (sender, e) => Failures.Add(e);
            foreach (var check in checks)
            {
                Checker.EnableCheck(check, ECheckFailureBehavior.MessageAndContinue);
            }
        }

        /// <summary>
        /// GetCheckerModel is called on every access rather than stored.
        /// </summary>
        public IModelCreate Gateway => Checker.GetCheckerModel();

        /// <summary>Message codes of the reported failures, in order.</summary>
        public int[] Codes => Failures.Select(f => f.MessageId).ToArray();

        /// <summary>
        /// Sets the short name, the static slot count with its isSet flag, high-low bit order and
        /// the monotone bit counting policy; staticSlots defaults to 10.
        /// </summary>
        public void FlexRayCluster(string id, int staticSlots = 10)
        {
            var p = new FlexRayClusterParams();
            p.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = id;
            p.GNumberOfStaticSlots = staticSlots;
            p.GNumberOfStaticSlots_isSet = true;
            p.ClusterParams.IsHighLowBitOrder = true;
            p.ClusterParams.BitCountingPolicy = EBitCountingPolicy.EBitCountingPolicyMonotone;
            Gateway.CreateFlexRayCluster(id, p);
        }

        public void FlexRayChannel(string id, string cluster, string channelName = "A")
        {
            var p = new FlexRayChannelParams { ChannelName = channelName };
            p.ChannelParams.RevisedElementParams.NamedElementParams.ShortName = id;
            Gateway.CreateFlexRayChannel(id, p);
            // A null cluster leaves the channel unattached.
            if (cluster != null)
            {
                Gateway.ConnectClusterAndChannel(cluster, id);
            }
        }

        public void CANCluster(string id)
        {
            var p = new CANClusterParams();
            p.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = id;
            // CAN clusters get the same monotone bit counting policy as FlexRay ones, but their
            // bit order is left at its default.
            p.ClusterParams.BitCountingPolicy = EBitCountingPolicy.EBitCountingPolicyMonotone;
            Gateway.CreateCANCluster(id, p);
        }

        public void CANChannel(string id, string cluster)
        {
            var p = new CANChannelParams();
            p.ChannelParams.RevisedElementParams.NamedElementParams.ShortName = id;
            Gateway.CreateCANChannel(id, p);
            Gateway.ConnectClusterAndChannel(cluster, id);
        }

        /// <summary>
        /// Marks the identifier and addressing mode as set and returns the bool from connecting the
        /// triggering to the channel, which OnBus ignores.
        /// </summary>
        public bool CANFrameTriggering(string id, string channel, long identifier, bool extended = false)
        {
            Gateway.CreateCANFrameTriggering(id, new CANFrameTriggeringParams
            {
                Identifier = identifier, Identifier_isSet = true,
                ExtendedAddressing = extended, ExtendedAddressing_isSet = true,
            });
            return Gateway.ConnectChannelAndFrameTriggering(channel, id);
        }

        /// <summary>A frame of the given length in bytes, triggered by the given frame triggering.</summary>
        public void Frame(string id, long payloadLength, string frameTriggering = null)
        {
            // For example, a payload length of 2 gives 16 bits, room for two 8-bit PDUs at start
            // bits 0 and 8.
            var p = new FrameParams { PayloadLength = payloadLength, PayloadLength_isSet = true };
            p.RevisedElementParams.NamedElementParams.ShortName = id;
            Gateway.CreateFrame(id, p);
            if (frameTriggering != null)
            {
                Gateway.ConnectFrameTriggeringAndFrame(frameTriggering, id);
            }
        }

        /// <summary>A standard PDU of the given length in bits, placed in the frame at the start bit.</summary>
        public void StandardIPDU(string id, long payloadLength, string frame = null, int startBit = 0)
        {
            var p = new StandardIPDUParams();
            p.IPDUParams.RevisedElementParams.NamedElementParams.ShortName = id;
            p.IPDUParams.PayloadLength = payloadLength;
            p.IPDUParams.PayloadLength_isSet = true;
            Gateway.CreateStandardIPDU(id, p);
            if (frame != null)
            {
                // Without a frame, no instance is made and the PDU stays unplaced. With one, the
                // instance is named id + "_inst", the name that failures about update bits report.
                Gateway.CreateIPDUInstance(id + "_inst", new IPDUInstanceParams { Layout = Layout(startBit), Layout_isSet = true });
                Gateway.ConnectFrameAndIPDUInstance(frame, id + "_inst");
                Gateway.ConnectIPDUInstanceAndIPDU(id + "_inst", id);
            }
        }

        /// <summary>An I-signal of the given bit length, placed in the PDU at the start bit.</summary>
        public void Signal(string id, long bitLength, string pdu, int startBit, int? updateBit = null)
        {
            // The signal instance is created and added to the PDU on every call, with or without
            // an update bit.
            var p = new ISignalParams { BitLength = bitLength, BitLength_isSet = true };
            p.ISignalBaseParams.RevisedElementParams.NamedElementParams.ShortName = id;
            Gateway.CreateISignal(id, p);
            Gateway.CreateSignalInstance(id + "_inst", new SignalInstanceParams
            {
                Layout = Layout(startBit), Layout_isSet = true,
                UpdateBitPosition = updateBit ?? 0, UpdateBitPosition_isSet = updateBit.HasValue,
            });
            Gateway.ConnectStandardIPDUAndSignalInstance(pdu, id + "_inst");
            Gateway.ConnectSignalInstanceAndISignalBase(id + "_inst", id);
        }

        /// <summary>
        /// Every layout is little endian with the start bit at the least significant end, so
        /// startBit 4 for an 8-bit signal covers bits 4 to 11.
        /// </summary>
        public static LayoutStruct Layout(int startBit)
        {
            return new LayoutStruct
            {
                StartBitPosition = startBit, StartBitPosition_isSet = true,
                Endianness = EEndianness.EEndiannessLittle, Endianness_isSet = true, IsStartBitLsb = true,
            };
        }

        /// <summary>A linear compu method with one scale: physical = factor * coded + offset.</summary>
        public void LinearCompuMethod(string id, double offset, double factor)
        {
            var p = new CompuMethodParams { InterpretedCategory = ECompuMethodCategory.Linear, InterpretedCategory_isSet = true };
            p.NamedElementParams.ShortName = id;
            Gateway.CreateCompuMethod(id, p);
            // The numerators are ordered offset, then factor, so offset 2 and factor 0.5 map coded
            // 10 to physical 7.
            Gateway.CreateCompuScale(id + "_scale", new CompuScaleParams { CompuNumerators_V = new[] { offset, factor }, CompuNumerators_V_isSet = true });
            Gateway.ConnectCompuMethodAndCompuScale(id, id + "_scale");
        }
    }
}
