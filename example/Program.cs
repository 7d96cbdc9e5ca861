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
checker.EnableAllChecks(ECheckFailureBehavior.MessageAndContinue);
checker.CheckFailed += (sender, e) =>
    Console.WriteLine($"  {e.FailedCheck} ({e.MessageId}): {string.Join(", ", e.MessageParameters)}");
IModelCreate net = checker.GetCheckerModel();

Console.WriteLine("FlexRay: a frame and its PDU share one short name");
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
flexRay.ClusterParams.Speed = 10000000;
flexRay.ClusterParams.Speed_isSet = true;
net.CreateFlexRayCluster("fr", flexRay);
net.CreateFlexRayChannel("frA", Named(new FlexRayChannelParams { ChannelName = "A" }, p => p.ChannelParams.RevisedElementParams, "Chassis_A"));
net.ConnectClusterAndChannel("fr", "frA");
var ecu = new ECUParams();
ecu.RevisedElementParams.NamedElementParams.ShortName = "BrakeControl";
net.CreateECU("ecu", ecu);
net.CreateFlexRayCommunicationController("ecu_fr", new FlexRayCommunicationControllerParams { PKeySlotId = 1, PKeySlotId_isSet = true });
net.ConnectECUAndCommunicationController("ecu", "ecu_fr");
net.ConnectChannelAndCommunicationController("frA", "ecu_fr");
net.CreateFlexRayECUConnector("ecu_frA", new FlexRayECUConnectorParams { PWakeupChannel = true, PWakeupChannel_isSet = true });
net.ConnectECUAndECUConnector("ecu", "ecu_frA");
net.ConnectChannelAndECUConnector("frA", "ecu_frA");
net.ConnectCommunicationControllerAndECUConnector("ecu_fr", "ecu_frA");
net.CreateOutPort("ecu_frA_out", new OutPortParams());
net.ConnectECUConnectorAndOutPort("ecu_frA", "ecu_frA_out");
net.CreateFlexRayFrameTriggering("ft_status", new FlexRayFrameTriggeringParams());
net.ConnectChannelAndFrameTriggering("frA", "ft_status");
net.ConnectOutPortAndFrameTriggering("ecu_frA_out", "ft_status");
net.CreateAbsolutelyScheduledTiming("ft_status_slot", new AbsolutelyScheduledTimingParams
    { SlotId = 1, SlotId_isSet = true, BaseCycle = 0, BaseCycle_isSet = true, CycleRepetition = 1, CycleRepetition_isSet = true });
net.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming("ft_status", "ft_status_slot");
net.CreateFrame("status", Named(new FrameParams { PayloadLength = 8, PayloadLength_isSet = true }, p => p.RevisedElementParams, "BrakeStatus"));
net.ConnectFrameTriggeringAndFrame("ft_status", "status");
var pdu = new StandardIPDUParams();
pdu.IPDUParams.RevisedElementParams.NamedElementParams.ShortName = "BrakeStatus";
pdu.IPDUParams.PayloadLength = 64;
pdu.IPDUParams.PayloadLength_isSet = true;
net.CreateStandardIPDU("status_pdu", pdu);

Console.WriteLine("CAN: an identifier beyond 11 bits on a standard-addressing frame triggering");
var can = new CANClusterParams();
can.ClusterParams.RevisedElementParams.NamedElementParams.ShortName = "Powertrain";
net.CreateCANCluster("can", can);
net.CreateCANChannel("canA", Named(new CANChannelParams(), p => p.ChannelParams.RevisedElementParams, "Powertrain_A"));
net.ConnectClusterAndChannel("can", "canA");
net.CreateCANFrameTriggering("ft_engine", new CANFrameTriggeringParams { Identifier = 0x812, Identifier_isSet = true });
net.ConnectChannelAndFrameTriggering("canA", "ft_engine");

Console.WriteLine("LIN: an unconditional frame of 9 bytes");
var lin = new LINClusterParams();
lin.ClusterParams.Speed = 19200;
lin.ClusterParams.Speed_isSet = true;
net.CreateLINCluster("lin", lin);
var doorFrame = new UnconditionalFrameParams();
doorFrame.LINFrameParams.FrameParams.PayloadLength = 9;
doorFrame.LINFrameParams.FrameParams.PayloadLength_isSet = true;
net.CreateUnconditionalFrame("door", doorFrame);

Console.WriteLine("Checking the whole network");
Console.WriteLine($"ExecuteChecks: {checker.ExecuteChecks()}");

// The brake pressure signal is coded as 0.5 bar per bit with an offset of -10 bar.
var pressure = new CompuMethodParams { InterpretedCategory = ECompuMethodCategory.Linear, InterpretedCategory_isSet = true };
pressure.NamedElementParams.ShortName = "BrakePressure";
net.CreateCompuMethod("pressure", pressure);
net.CreateCompuScale("pressure_scale", new CompuScaleParams { CompuNumerators_V = new[] { -10d, 0.5 }, CompuNumerators_V_isSet = true });
net.ConnectCompuMethodAndCompuScale("pressure", "pressure_scale");
double physical = 0;
var conversion = CheckerCalculator.CodedToPhysicalLinear(model.GetCompuMethod("pressure"), 100, ref physical);
Console.WriteLine($"Coded 100 with {pressure.NamedElementParams.ShortName}: {physical} bar ({conversion})");

static T Named<T>(T parameters, Func<T, RevisedElementParams> revised, string shortName)
{
    revised(parameters).NamedElementParams.ShortName = shortName;
    return parameters;
}
