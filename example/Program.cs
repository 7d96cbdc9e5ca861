/*
 * Assembles a small FlexRay, CAN and LIN network for one ECU through the checker's creation
 * interface, runs every check and then converts a coded brake pressure. Elements are created under
 * string IDs and then joined by Connect calls that name those IDs, so each element is created
 * before it is connected. Checks run with MessageAndContinue, so each failure reaches the
 * CheckFailed handler and checking goes on. The compu method is read back at the end from the
 * InMemoryModel set as output model.
 */
using System;
using torneTec.Common.BusData.Checker;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model;
using torneTec.Common.BusData.Model.Interfaces;

// Builds a small vehicle network through the checker, as an importer does, with one deliberate
// fault on each bus, then checks the whole network and converts one coded value.
var checker = CheckerFactory.CreateChecker();
var model = new InMemoryModel();
checker.SetOutputModel(model);
// MessageAndContinue makes a failing check report and go on; in the shown checks only
// MessageAndAbort makes a check return false.
checker.EnableAllChecks(ECheckFailureBehavior.MessageAndContinue);
// The handler must be attached before ExecuteChecks raises the event; it prints the check, its
// message id and parameters such as element IDs.
checker.CheckFailed += (sender, e) =>
    Console.WriteLine($"  {e.FailedCheck} ({e.MessageId}): {string.Join(", ", e.MessageParameters)}");
IModelCreate net = checker.GetCheckerModel();

Console.WriteLine("FlexRay: a frame and its PDU share one short name");
// The timing adds up: 10 static slots of 20 macroticks, 20 minislots of 5, a symbol window of 10
// and a NIT of 40 give 200 + 100 + 10 + 40 = 350, matching GMacroPerCycle and, with a macrotick of
// 1, GdCycle.
var flexRay = new FlexRayClusterParams
{
    GdStaticSlot = 20, GdStaticSlot_isSet = true, GNumberOfStaticSlots = 10, GNumberOfStaticSlots_isSet = true,
    GActionPointOffset = 2, GActionPointOffset_isSet = true, GdMinislotActionPoint = 2, GdMinislotActionPoint_isSet = true,
    GdMinislot = 5, GdMinislot_isSet = true, GNumberOfMinislots = 20, GNumberOfMinislots_isSet = true,
    GdSymbolWindow = 10, GdSymbolWindow_isSet = true, GdNIT = 40, GdNIT_isSet = true, GMacroPerCycle = 350, GMacroPerCycle_isSet = true,
    GdBit = 0.1, GdBit_isSet = true, GdSampleClockPeriod = 0.0125, GdSampleClockPeriod_isSet = true,
    NumberOfCycles = 64, NumberOfCycles_isSet = true, GdMacrotick = 1, GdCycle = 350,
};
flexRay.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = "Chassis";
// At 10,000,000 bit/s a bit lasts 0.1 µs, the GdBit above.
flexRay.ClusterParams.Speed = 10000000;
flexRay.ClusterParams.Speed_isSet = true;
net.CreateFlexRayCluster("fr", flexRay);
net.CreateFlexRayChannel("frA", Named(new FlexRayChannelParams { ChannelName = "A" }, p => p.ChannelParams.RevisedElementParams, "Chassis_A"));
net.ConnectClusterAndChannel("fr", "frA");
var ecu = new ECUParams();
ecu.RevisedElementParams.NamedElementParams.ShortName = "BrakeControl";
net.CreateECU("ecu", ecu);
// Key slot 1 lies between 1 and 10, the static slot count of the cluster this controller joins
// through Send, so CheckControllerKeySlotIds passes it.
net.CreateFlexRayCommunicationController("ecu_fr", new FlexRayCommunicationControllerParams { PKeySlotId = 1, PKeySlotId_isSet = true });
net.CreateFlexRayECUConnector("ecu_frA", new FlexRayECUConnectorParams { PWakeupChannel = true, PWakeupChannel_isSet = true });
net.CreateFlexRayFrameTriggering("ft_status", new FlexRayFrameTriggeringParams());
Send("frA", "ecu_fr", "ecu_frA", "ft_status");
net.CreateAbsolutelyScheduledTiming("ft_status_slot", new AbsolutelyScheduledTimingParams
    { SlotId = 1, SlotId_isSet = true, BaseCycle = 0, BaseCycle_isSet = true, CycleRepetition = 1, CycleRepetition_isSet = true });
// Slot 1 from cycle 0, repeated every cycle, is the controller's key slot.
net.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming("ft_status", "ft_status_slot");
// The checks count frame payloads in bytes and PDU payloads in bits, so this 8-byte frame holds
// the 64-bit PDU below; sharing the short name BrakeStatus with that PDU is this bus's fault.
net.CreateFrame("status", Named(new FrameParams { PayloadLength = 8, PayloadLength_isSet = true }, p => p.RevisedElementParams, "BrakeStatus"));
net.ConnectFrameTriggeringAndFrame("ft_status", "status");
var pdu = new StandardIPDUParams();
pdu.IPDUParams.RevisedElementParams.NamedElementParams.ShortName = "BrakeStatus";
pdu.IPDUParams.PayloadLength = 64;
pdu.IPDUParams.PayloadLength_isSet = true;
net.CreateStandardIPDU("status_pdu", pdu);
net.CreateIPDUInstance("status_pdu_at_0", new IPDUInstanceParams { Layout = At(0), Layout_isSet = true });
net.ConnectFrameAndIPDUInstance("status", "status_pdu_at_0");
net.ConnectIPDUInstanceAndIPDU("status_pdu_at_0", "status_pdu");
var signal = new ISignalParams { BitLength = 16, BitLength_isSet = true };
signal.ISignalBaseParams.RevisedElementParams.NamedElementParams.ShortName = "BrakePressure";
net.CreateISignal("pressure_signal", signal);
// The signal takes 16 bits from bit 8; its update bit 0 is below 64, so
// CheckSignalUpdateBitPosition passes it, and with one signal in the PDU the overlap check has no
// other instance to compare.
net.CreateSignalInstance("pressure_at_8", new SignalInstanceParams { Layout = At(8), Layout_isSet = true, UpdateBitPosition = 0, UpdateBitPosition_isSet = true });
net.ConnectStandardIPDUAndSignalInstance("status_pdu", "pressure_at_8");
net.ConnectSignalInstanceAndISignalBase("pressure_at_8", "pressure_signal");
// The brake pressure is coded in 16 bits as 0.5 bar per bit with an offset of -10 bar.
var coding = new CodingParams { CodedType_isSet = true, CodedType = new CodedTypeStruct
    { BaseDataType = EDataType.UINT16, BaseDataType_isSet = true, BitLength = 16, BitLength_isSet = true } };
// UINT16 with 16 bits is unsigned, so GetCodedRange gives 0 to 65535.
coding.RevisedElementParams.NamedElementParams.ShortName = "BrakePressureCoding";
net.CreateCoding("pressure_coding", coding);
net.ConnectISignalAndCoding("pressure_signal", "pressure_coding");
var pressure = new CompuMethodParams { InterpretedCategory = ECompuMethodCategory.Linear, InterpretedCategory_isSet = true };
pressure.NamedElementParams.ShortName = "BrakePressureConversion";
net.CreateCompuMethod("pressure", pressure);
// The numerators are the offset, then the factor: by the stated coding, coded 100 is -10 + 0.5 ×
// 100 = 40 bar.
net.CreateCompuScale("pressure_scale", new CompuScaleParams { CompuNumerators_V = new[] { -10d, 0.5 }, CompuNumerators_V_isSet = true });
net.ConnectCompuMethodAndCompuScale("pressure", "pressure_scale");
// This connection lets CheckCodings take the compu method into its checks and map the coded range
// to a physical one, here -10 to 32757.5 bar.
net.ConnectCodingAndCompuMethod("pressure_coding", "pressure");

Console.WriteLine("CAN: an identifier beyond 11 bits on a standard-addressing frame triggering");
var can = new CANClusterParams();
can.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = "Powertrain";
net.CreateCANCluster("can", can);
net.CreateCANChannel("canA", Named(new CANChannelParams(), p => p.ChannelParams.RevisedElementParams, "Powertrain_A"));
net.ConnectClusterAndChannel("can", "canA");
net.CreateCANCommunicationController("ecu_can", new CANCommunicationControllerParams());
net.CreateCANECUConnector("ecu_canA", new CANECUConnectorParams());
// 0x812 is 2066, above 2047, the largest identifier that fits in 11 bits.
net.CreateCANFrameTriggering("ft_engine", new CANFrameTriggeringParams { Identifier = 0x812, Identifier_isSet = true });
Send("canA", "ecu_can", "ecu_canA", "ft_engine");
net.CreateFrame("engine", Named(new FrameParams { PayloadLength = 8, PayloadLength_isSet = true }, p => p.RevisedElementParams, "EngineSpeed"));
net.ConnectFrameTriggeringAndFrame("ft_engine", "engine");

Console.WriteLine("LIN: an unconditional frame of 9 bytes");
var lin = new LINClusterParams();
lin.ClusterParams.Speed = 19200;
lin.ClusterParams.Speed_isSet = true;
net.CreateLINCluster("lin", lin);
net.CreateLINChannel("linA", new LINChannelParams());
net.ConnectClusterAndChannel("lin", "linA");
// The LIN master takes the controller's part in Send.
net.CreateLINMaster("ecu_lin", new LINMasterParams());
net.CreateLINECUConnector("ecu_linA", new LINECUConnectorParams());
net.CreateLINFrameTriggering("ft_door", new LINFrameTriggeringParams { Identifier = 0x10, Identifier_isSet = true });
Send("linA", "ecu_lin", "ecu_linA", "ft_door");
var doorFrame = new UnconditionalFrameParams();
// A LIN frame carries at most 8 data bytes, so 9 is this bus's fault.
doorFrame.LINFrameParams.FrameParams.PayloadLength = 9;
doorFrame.LINFrameParams.FrameParams.PayloadLength_isSet = true;
net.CreateUnconditionalFrame("door", doorFrame);
net.ConnectFrameTriggeringAndFrame("ft_door", "door");

Console.WriteLine("Checking the whole network");
Console.WriteLine($"ExecuteChecks: {checker.ExecuteChecks()}");

double physical = 0;
// The compu method is found by its creation ID in the output model; physical is filled through
// ref, and the returned value tells whether the conversion was possible.
var conversion = CheckerCalculator.CodedToPhysicalLinear(model.GetCompuMethod("pressure"), 100, ref physical);
Console.WriteLine($"BrakePressure coded 100 is {physical} bar ({conversion})");

// The ECU sends the frame triggering on the channel through its controller, connector and an out port.
void Send(string channel, string controller, string connector, string frameTriggering)
{
    // Every bus joins the same ECU with ID ecu. The out port is named after the connector, giving
    // one port per connector, and the frame triggering is tied both to the channel and to that
    // port.
    net.ConnectECUAndCommunicationController("ecu", controller);
    net.ConnectChannelAndCommunicationController(channel, controller);
    net.ConnectECUAndECUConnector("ecu", connector);
    net.ConnectChannelAndECUConnector(channel, connector);
    net.ConnectCommunicationControllerAndECUConnector(controller, connector);
    net.CreateOutPort(connector + "_out", new OutPortParams());
    net.ConnectECUConnectorAndOutPort(connector, connector + "_out");
    net.ConnectChannelAndFrameTriggering(channel, frameTriggering);
    net.ConnectOutPortAndFrameTriggering(connector + "_out", frameTriggering);
}

// Little-endian, with the start bit as the least significant bit, for both the PDU instance and
// the signal instance.
static LayoutStruct At(int startBit) => new LayoutStruct
{
    StartBitPosition = startBit, StartBitPosition_isSet = true, Endianness = EEndianness.EEndiannessLittle, Endianness_isSet = true, IsStartBitLsb = true,
};

// Each params type nests RevisedElementParams at a different path, so the accessor reaches it;
// returning the same object lets the call sit inline in a Create call.
static T Named<T>(T parameters, Func<T, RevisedElementParams> revised, string shortName)
{
    revised(parameters).NamedElementParams.ShortName = shortName;
    return parameters;
}
