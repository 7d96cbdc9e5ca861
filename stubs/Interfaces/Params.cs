// Stand-in for the bus data model component (torneTec.Common.BusData.Model.Interfaces), which the
// checker's caller normally hands in: the parameters of each Create method, with the fields that
// the checker and the in-memory model read. A value counts only when its _isSet flag is true.
namespace torneTec.Common.BusData.Model.Interfaces
{
    public class AbsolutelyScheduledTimingParams
    {
        public int BaseCycle;
        public bool BaseCycle_isSet;
        public int CycleRepetition;
        public bool CycleRepetition_isSet;
        public int SlotId;
        public bool SlotId_isSet;
        public int CycleCounter;
        public bool CycleCounter_isSet;
    }

    public class ApplicationEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class AssignFrameIDEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class AssignFrameIdRangeEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class AssignNadEntryParams
    {
        public int NewNAD;
        public bool NewNAD_isSet;
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class CANChannelParams
    {
        public ChannelParams ChannelParams = new ChannelParams();
    }

    public class CANClusterParams
    {
        public ClusterParams ClusterParams = new ClusterParams();
    }

    public class CANCommunicationControllerParams
    {
        public CommunicationControllerParams CommunicationControllerParams = new CommunicationControllerParams();
        public int NumberOfSamples;
        public bool NumberOfSamples_isSet;
        public int SyncJumpWidth;
        public bool SyncJumpWidth_isSet;
        public int TimeSeg0;
        public bool TimeSeg0_isSet;
        public int TimeSeg1;
        public bool TimeSeg1_isSet;
    }

    public class CANECUConnectorParams
    {
    }

    public class CANFrameTriggeringParams
    {
        public long Identifier;
        public bool Identifier_isSet;
        public bool ExtendedAddressing;
        public bool ExtendedAddressing_isSet;
    }

    public class ChannelParams
    {
        public string OID;
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
    }

    public class ClusterParams
    {
        public string OID;
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
        public long Speed;
        public bool Speed_isSet;
        public string Physical;
        public bool Physical_isSet;
        public bool IsHighLowBitOrder;
        public EBitCountingPolicy BitCountingPolicy;
    }

    public class CodingParams
    {
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
        public CodedTypeStruct CodedType;
        public bool CodedType_isSet;
    }

    public class CommunicationControllerParams
    {
        public string OID;
        public NamedElementParams NamedElementParams = new NamedElementParams();
    }

    public class CompuMethodParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
        public string Category;
        public bool Category_isSet;
        public ECompuMethodCategory InterpretedCategory;
        public bool InterpretedCategory_isSet;
    }

    public class CompuScaleParams
    {
        public double[] CompuNumerators_V;
        public bool CompuNumerators_V_isSet;
        public string CompuConst_VT;
        public bool CompuConst_VT_isSet;
        public double LowerLimit;
        public bool LowerLimit_isSet;
        public EIntervalType LowerLimitIntervalType;
        public bool LowerLimitIntervalType_isSet;
        public double UpperLimit;
        public bool UpperLimit_isSet;
        public EIntervalType UpperLimitIntervalType;
        public bool UpperLimitIntervalType_isSet;
    }

    public class ConditionalChangeNadEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class CustomAttributeParams
    {
    }

    public class CustomAttributeTypeParams
    {
    }

    public class CyclicControlledTimingParams
    {
        public TimeRangeStruct RepeatingTime;
        public bool RepeatingTime_isSet;
    }

    public class DataDumpEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class DataSegmentPositionParams
    {
        public long BitLength;
        public bool BitLength_isSet;
        public LayoutStruct Layout;
        public bool Layout_isSet;
    }

    public class DynamicDataSegmentParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
    }

    public class ECUParams
    {
        public string OID;
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
    }

    public class EndToEndDescriptionParams
    {
    }

    public class EndToEndProtectionISignalIPDUParams
    {
    }

    public class EndToEndProtectionParams
    {
    }

    public class EndToEndProtectionSetParams
    {
    }

    public class EventControlledTimingParams
    {
    }

    public class EventTriggeredFrameParams
    {
        public LINFrameParams LINFrameParams = new LINFrameParams();
    }

    public class FlexRayChannelParams
    {
        public ChannelParams ChannelParams = new ChannelParams();
        public string ChannelName;
    }

    public class FlexRayClusterParams
    {
        public ClusterParams ClusterParams = new ClusterParams();
        public int GActionPointOffset;
        public bool GActionPointOffset_isSet;
        public int GMacroPerCycle;
        public bool GMacroPerCycle_isSet;
        public int GNumberOfMinislots;
        public bool GNumberOfMinislots_isSet;
        public int GNumberOfStaticSlots;
        public bool GNumberOfStaticSlots_isSet;
        public double GdBit;
        public bool GdBit_isSet;
        public int GdMinislot;
        public bool GdMinislot_isSet;
        public int GdMinislotActionPoint;
        public bool GdMinislotActionPoint_isSet;
        public int GdNIT;
        public bool GdNIT_isSet;
        public double GdSampleClockPeriod;
        public bool GdSampleClockPeriod_isSet;
        public int GdStaticSlot;
        public bool GdStaticSlot_isSet;
        public int GdSymbolWindow;
        public bool GdSymbolWindow_isSet;
        public int NumberOfCycles;
        public bool NumberOfCycles_isSet;
        public int GPayloadLengthStatic;
        public bool GPayloadLengthStatic_isSet;
        public double GdMacrotick;
        public double GdCycle;
    }

    public class FlexRayCommunicationControllerParams
    {
        public CommunicationControllerParams CommunicationControllerParams = new CommunicationControllerParams();
        public int PKeySlotId;
        public bool PKeySlotId_isSet;
        public int PPayloadLengthDynMax;
        public bool PPayloadLengthDynMax_isSet;
    }

    public class FlexRayECUConnectorParams
    {
        public bool PWakeupChannel;
        public bool PWakeupChannel_isSet;
    }

    public class FlexRayFrameTriggeringParams
    {
    }

    public class FrameParams
    {
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
        public long PayloadLength;
        public bool PayloadLength_isSet;
        public EPDUType FrameType;
        public bool FrameType_isSet;
    }

    public class FreeFormatEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class IPDUGroupParams
    {
    }

    public class IPDUInstanceParams
    {
        public int UpdateBitPosition;
        public bool UpdateBitPosition_isSet;
        public LayoutStruct Layout;
        public bool Layout_isSet;
    }

    public class IPDUParams
    {
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
        public long PayloadLength;
        public bool PayloadLength_isSet;
    }

    public class IPDUTriggeringParams
    {
    }

    public class ISignalBaseParams
    {
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
    }

    public class ISignalGroupParams
    {
    }

    public class ISignalParams
    {
        public ISignalBaseParams ISignalBaseParams = new ISignalBaseParams();
        public long BitLength;
        public bool BitLength_isSet;
    }

    public class ISignalTriggeringParams
    {
    }

    public class InPortParams
    {
    }

    public class LINChannelParams
    {
    }

    public class LINClusterParams
    {
        public ClusterParams ClusterParams = new ClusterParams();
    }

    public class LINConfigurableFrameParams
    {
    }

    public class LINECUConnectorParams
    {
    }

    public class LINErrorResponseParams
    {
    }

    public class LINFrameParams
    {
        public FrameParams FrameParams = new FrameParams();
    }

    public class LINFrameTriggeringParams
    {
        public long Identifier;
        public bool Identifier_isSet;
    }

    public class LINMasterParams
    {
    }

    public class LINOrderedConfigurableFrameParams
    {
    }

    public class LINScheduleTableParams
    {
    }

    public class LINSlaveConfigurationParams
    {
    }

    public class LINSlaveParams
    {
    }

    public class MetaInformationParams
    {
        public string SourceFormat;
        public bool SourceFormat_isSet;
    }

    public class MultiplexedIPDUParams
    {
        public IPDUParams IPDUParams = new IPDUParams();
    }

    public class MuxSwitchParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
        public long BitLength;
        public bool BitLength_isSet;
        public LayoutStruct Layout;
        public bool Layout_isSet;
    }

    public class NamedElementParams
    {
        public string ShortName;
    }

    public class OrderedSignalParams
    {
    }

    public class OutPortParams
    {
    }

    public class PhysicalDimensionParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
    }

    public class PncMappingParams
    {
    }

    public class ProjectParams
    {
    }

    public class RequestControlledTimingParams
    {
    }

    public class RevisedElementParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
    }

    public class SaveConfigurationEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class ScaleConstraintParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
        public double LowerLimit;
        public bool LowerLimit_isSet;
        public double UpperLimit;
        public bool UpperLimit_isSet;
        public EScaleConstraintValidityType ValidityType;
        public bool ValidityType_isSet;
    }

    public class SignalGroupRequirementParams
    {
    }

    public class SignalInstanceParams
    {
        public LayoutStruct Layout;
        public bool Layout_isSet;
        public int UpdateBitPosition;
        public bool UpdateBitPosition_isSet;
    }

    public class SporadicFrameParams
    {
        public LINFrameParams LINFrameParams = new LINFrameParams();
    }

    public class StandardIPDUParams
    {
        public IPDUParams IPDUParams = new IPDUParams();
    }

    public class StaticDataSegmentParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
    }

    public class StaticIPDUInstanceParams
    {
        public IPDUInstanceParams IPDUInstanceParams = new IPDUInstanceParams();
    }

    public class SwitchedIPDUInstanceParams
    {
        public IPDUInstanceParams IPDUInstanceParams = new IPDUInstanceParams();
        public long SwitchCode;
        public bool SwitchCode_isSet;
        public bool IsInitialDynamicPart;
        public bool IsInitialDynamicPart_isSet;
    }

    public class SystemParams
    {
    }

    public class SystemSignalGroupParams
    {
    }

    public class SystemSignalParams
    {
    }

    public class TransmissionModeDeclarationParams
    {
    }

    public class TransmissionModeTimingParams
    {
    }

    public class UnAssignFrameIDEntryParams
    {
        public LINScheduleTableEntryParams LINScheduleTableEntryParams = new LINScheduleTableEntryParams();
    }

    public class UnconditionalFrameParams
    {
        public LINFrameParams LINFrameParams = new LINFrameParams();
    }

    public class UnitGroupParams
    {
    }

    public class UnitParams
    {
        public NamedElementParams NamedElementParams = new NamedElementParams();
    }

    public class UnitSpecParams
    {
        public RevisedElementParams RevisedElementParams = new RevisedElementParams();
    }

    public class UnspecifiedECUConnectorParams
    {
    }

    public class LINScheduleTableEntryParams
    {
        public int PositionInTable;
        public bool PositionInTable_isSet;
    }
}
