// Stand-in for the bus data model component: the elements of the in-memory model, one class per
// element interface that the checker reads. Values come from the parameters an element was created
// with; links are made by the model's Connect methods.
using System.Collections.Generic;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Model
{
    public abstract class Cluster : Element, ICluster
    {
        protected abstract ClusterParams C { get; }
        public IList<IChannel> Channels => Many<IChannel>();
        public bool IsHighLowBitOrder => C.IsHighLowBitOrder;
        public EBitCountingPolicy BitCountingPolicy => C.BitCountingPolicy;
    }

    public class FlexRayCluster : Cluster, IFlexRayCluster
    {
        private FlexRayClusterParams P => (FlexRayClusterParams)Params;
        protected override ClusterParams C => P.ClusterParams;
        public int NumberOfCycles => P.NumberOfCycles;
        public bool NumberOfCycles_isSet => P.NumberOfCycles_isSet;
        public int GNumberOfStaticSlots => P.GNumberOfStaticSlots;
        public bool GNumberOfStaticSlots_isSet => P.GNumberOfStaticSlots_isSet;
        public int GNumberOfMinislots => P.GNumberOfMinislots;
        public bool GNumberOfMinislots_isSet => P.GNumberOfMinislots_isSet;
        public int GPayloadLengthStatic => P.GPayloadLengthStatic;
        public bool GPayloadLengthStatic_isSet => P.GPayloadLengthStatic_isSet;
        public int GdStaticSlot => P.GdStaticSlot;
        public double GdMacrotick => P.GdMacrotick;
        public double GdCycle => P.GdCycle;
    }

    public class CANCluster : Cluster, ICANCluster
    {
        protected override ClusterParams C => ((CANClusterParams)Params).ClusterParams;
    }

    public class LINCluster : Cluster, ILINCluster
    {
        protected override ClusterParams C => ((LINClusterParams)Params).ClusterParams;
    }

    public class Channel : Element, IChannel
    {
        public ICluster Cluster => One<ICluster>();
        public IList<IFrameTriggering> FrameTriggerings => Many<IFrameTriggering>();
        public IList<ICommunicationController> CommunicationControllers => Many<ICommunicationController>();
        public IList<IECUConnector> EcuConnectors => Many<IECUConnector>();
        public IList<IIPDUTriggering> IPDUTriggerings => Many<IIPDUTriggering>();
    }

    public class FlexRayChannel : Channel, IFlexRayChannel
    {
        public new IFlexRayCluster Cluster => base.Cluster as IFlexRayCluster;
        public string ChannelName => ((FlexRayChannelParams)Params).ChannelName;
    }

    public class CANChannel : Channel, ICANChannel
    {
    }

    public class LINChannel : Channel, ILINChannel
    {
        public IList<ILINScheduleTable> ScheduleTables => Many<ILINScheduleTable>();
    }

    public class ECU : Element, IECU
    {
        public IList<ICommunicationController> CommunicationControllers => Many<ICommunicationController>();
        public IList<IECUConnector> EcuConnectors => Many<IECUConnector>();
    }

    public class CommunicationController : Element, ICommunicationController
    {
        public IList<IChannel> Channels => Many<IChannel>();
        public IList<IECUConnector> EcuConnectors => Many<IECUConnector>();
    }

    public class FlexRayCommunicationController : CommunicationController, IFlexRayCommunicationController
    {
        private FlexRayCommunicationControllerParams P => (FlexRayCommunicationControllerParams)Params;
        public int PKeySlotId => P.PKeySlotId;
        public bool PKeySlotId_isSet => P.PKeySlotId_isSet;
        public int PPayloadLengthDynMax => P.PPayloadLengthDynMax;
        public bool PPayloadLengthDynMax_isSet => P.PPayloadLengthDynMax_isSet;
    }

    public class ECUConnector : Element, IECUConnector
    {
        public IChannel Channel => One<IChannel>();
        public ICommunicationController CommunicationController => One<ICommunicationController>();
        public IList<IInPort> InPorts => Many<IInPort>();
        public IList<IOutPort> OutPorts => Many<IOutPort>();
    }

    public class LINMaster : CommunicationController, ILINMaster
    {
    }

    public class LINSlave : CommunicationController, ILINSlave
    {
    }

    public class FlexRayECUConnector : ECUConnector, IFlexRayECUConnector
    {
        public bool PWakeupChannel => ((FlexRayECUConnectorParams)Params).PWakeupChannel;
        public bool PWakeupChannel_isSet => ((FlexRayECUConnectorParams)Params).PWakeupChannel_isSet;
    }

    public class ECUPort : Element, IECUPort
    {
        public IList<IFrameTriggering> FrameTriggerings => Many<IFrameTriggering>();
        public IList<IIPDUTriggering> IPDUTriggerings => Many<IIPDUTriggering>();
        public IList<ISignalInstance> SignalInstances => Many<ISignalInstance>();
    }

    public class InPort : ECUPort, IInPort
    {
    }

    public class OutPort : ECUPort, IOutPort
    {
    }

    public class FrameTriggering : Element, IFrameTriggering
    {
        public IChannel Channel => One<IChannel>();
        public IFrame Frame => One<IFrame>();
        public virtual long Identifier => 0;
        public virtual bool Identifier_isSet => false;
        public IList<IOutPort> OutPorts => Many<IOutPort>();
        public IList<IAbsolutelyScheduledTiming> AbsolutelyScheduledTimings => Many<IAbsolutelyScheduledTiming>();
    }

    public class FlexRayFrameTriggering : FrameTriggering, IFlexRayFrameTriggering
    {
    }

    public class CANFrameTriggering : FrameTriggering, ICANFrameTriggering
    {
        private CANFrameTriggeringParams P => (CANFrameTriggeringParams)Params;
        public override long Identifier => P.Identifier;
        public override bool Identifier_isSet => P.Identifier_isSet;
        public bool ExtendedAddressing => P.ExtendedAddressing;
        public bool ExtendedAddressing_isSet => P.ExtendedAddressing_isSet;
    }

    public class LINFrameTriggering : FrameTriggering, ILINFrameTriggering
    {
        public override long Identifier => ((LINFrameTriggeringParams)Params).Identifier;
        public override bool Identifier_isSet => ((LINFrameTriggeringParams)Params).Identifier_isSet;
    }

    public class AbsolutelyScheduledTiming : Element, IAbsolutelyScheduledTiming
    {
        private AbsolutelyScheduledTimingParams P => (AbsolutelyScheduledTimingParams)Params;
        public IFlexRayFrameTriggering FlexRayFrameTriggering => One<IFlexRayFrameTriggering>();
        public int SlotId => P.SlotId;
        public bool SlotId_isSet => P.SlotId_isSet;
        public int BaseCycle => P.BaseCycle;
        public bool BaseCycle_isSet => P.BaseCycle_isSet;
        public int CycleRepetition => P.CycleRepetition;
        public bool CycleRepetition_isSet => P.CycleRepetition_isSet;
        public int CycleCounter => P.CycleCounter;
        public bool CycleCounter_isSet => P.CycleCounter_isSet;
    }

    public class CyclicControlledTiming : Element, ICyclicControlledTiming
    {
        public TimeRangeStruct RepeatingTime => ((CyclicControlledTimingParams)Params).RepeatingTime;
        public bool RepeatingTime_isSet => ((CyclicControlledTimingParams)Params).RepeatingTime_isSet;
    }

    public class EventControlledTiming : Element, IEventControlledTiming
    {
    }

    public class RequestControlledTiming : Element, IRequestControlledTiming
    {
    }

    public class Frame : Element, IFrame
    {
        protected virtual FrameParams F => (FrameParams)Params;
        public string ShortName => F.RevisedElementParams.NamedElementParams.ShortName;
        public long PayloadLength => F.PayloadLength;
        public bool PayloadLength_isSet => F.PayloadLength_isSet;
        public EPDUType FrameType => F.FrameType;
        public bool FrameType_isSet => F.FrameType_isSet;
        public IList<IFrameTriggering> FrameTriggerings => Many<IFrameTriggering>();
        public IList<IIPDUInstance> IPDUInstances => Many<IIPDUInstance>();
    }

    public class UnconditionalFrame : Frame, IUnconditionalFrame
    {
        protected override FrameParams F => ((UnconditionalFrameParams)Params).LINFrameParams.FrameParams;
    }

    public class SporadicFrame : Frame, ISporadicFrame
    {
        protected override FrameParams F => ((SporadicFrameParams)Params).LINFrameParams.FrameParams;
        public IList<IUnconditionalFrame> SubstitutedFrames => Many<IUnconditionalFrame>();
    }

    public class EventTriggeredFrame : Frame, IEventTriggeredFrame
    {
        protected override FrameParams F => ((EventTriggeredFrameParams)Params).LINFrameParams.FrameParams;
        public IList<IUnconditionalFrame> SubstitutedFrames => Many<IUnconditionalFrame>();
    }

    public class LINScheduleTable : Element, ILINScheduleTable
    {
        public IList<ILINScheduleTableEntry> ScheduleTableEntries => Many<ILINScheduleTableEntry>();
    }

    public class LINScheduleTableEntry : Element, ILINScheduleTableEntry
    {
        private LINScheduleTableEntryParams P =>
            (LINScheduleTableEntryParams)Params.GetType().GetField("LINScheduleTableEntryParams").GetValue(Params);
        public int PositionInTable => P.PositionInTable;
        public bool PositionInTable_isSet => P.PositionInTable_isSet;
    }

    public class IPDUTriggering : Element, IIPDUTriggering
    {
        public IIPDU IPDU => One<IIPDU>();
        public IList<IInPort> InPorts => Many<IInPort>();
        public IList<IOutPort> OutPorts => Many<IOutPort>();
        public IList<ICyclicControlledTiming> CyclicControlledTimings => Many<ICyclicControlledTiming>();
        public IList<IEventControlledTiming> EventControlledTimings => Many<IEventControlledTiming>();
        public IList<IRequestControlledTiming> RequestControlledTimings => Many<IRequestControlledTiming>();
    }

    public abstract class IPDU : Element, IIPDU
    {
        protected abstract IPDUParams I { get; }
        public string ShortName => I.RevisedElementParams.NamedElementParams.ShortName;
        public long PayloadLength => I.PayloadLength;
        public bool PayloadLength_isSet => I.PayloadLength_isSet;
        public IList<IIPDUTriggering> IPDUTriggerings => Many<IIPDUTriggering>();
    }

    public class StandardIPDU : IPDU, IStandardIPDU
    {
        protected override IPDUParams I => ((StandardIPDUParams)Params).IPDUParams;
        public IList<ISignalInstance> SignalInstances => Many<ISignalInstance>();
    }

    public class MultiplexedIPDU : IPDU, IMultiplexedIPDU
    {
        protected override IPDUParams I => ((MultiplexedIPDUParams)Params).IPDUParams;
        public IMuxSwitch MuxSwitch => One<IMuxSwitch>();
        public IStaticDataSegment StaticDataSegment => One<IStaticDataSegment>();
        public IDynamicDataSegment DynamicDataSegment => One<IDynamicDataSegment>();
    }

    public class IPDUInstance : Element, IIPDUInstance
    {
        protected virtual IPDUInstanceParams I => (IPDUInstanceParams)Params;
        public IFrame Frame => One<IFrame>();
        public IIPDU IPDU => One<IIPDU>();
        public LayoutStruct Layout => I.Layout;
        public bool Layout_isSet => I.Layout_isSet;
        public int UpdateBitPosition => I.UpdateBitPosition;
        public bool UpdateBitPosition_isSet => I.UpdateBitPosition_isSet;
    }

    public class StaticIPDUInstance : IPDUInstance, IStaticIPDUInstance
    {
        protected override IPDUInstanceParams I => ((StaticIPDUInstanceParams)Params).IPDUInstanceParams;
    }

    public class SwitchedIPDUInstance : IPDUInstance, ISwitchedIPDUInstance
    {
        private SwitchedIPDUInstanceParams P => (SwitchedIPDUInstanceParams)Params;
        protected override IPDUInstanceParams I => P.IPDUInstanceParams;
        public long SwitchCode => P.SwitchCode;
        public bool SwitchCode_isSet => P.SwitchCode_isSet;
        public bool IsInitialDynamicPart => P.IsInitialDynamicPart;
        public bool IsInitialDynamicPart_isSet => P.IsInitialDynamicPart_isSet;
    }

    public class DynamicDataSegment : Element, IDynamicDataSegment
    {
        public IMultiplexedIPDU MultiplexedIPDU => One<IMultiplexedIPDU>();
        public IList<ISwitchedIPDUInstance> SwitchedIPDUInstances => Many<ISwitchedIPDUInstance>();
        public IList<IDataSegmentPosition> DataSegmentPositions => Many<IDataSegmentPosition>();
    }

    public class StaticDataSegment : Element, IStaticDataSegment
    {
        public IStaticIPDUInstance StaticIPDUInstance => One<IStaticIPDUInstance>();
        public IList<IDataSegmentPosition> DataSegmentPositions => Many<IDataSegmentPosition>();
    }

    public class MuxSwitch : Element, IMuxSwitch
    {
        public long BitLength => ((MuxSwitchParams)Params).BitLength;
        public bool BitLength_isSet => ((MuxSwitchParams)Params).BitLength_isSet;
        public LayoutStruct Layout => ((MuxSwitchParams)Params).Layout;
        public bool Layout_isSet => ((MuxSwitchParams)Params).Layout_isSet;
    }

    public class DataSegmentPosition : Element, IDataSegmentPosition
    {
        public long BitLength => ((DataSegmentPositionParams)Params).BitLength;
        public bool BitLength_isSet => ((DataSegmentPositionParams)Params).BitLength_isSet;
        public LayoutStruct Layout => ((DataSegmentPositionParams)Params).Layout;
        public bool Layout_isSet => ((DataSegmentPositionParams)Params).Layout_isSet;
    }

    public class SignalInstance : Element, ISignalInstance
    {
        private SignalInstanceParams P => (SignalInstanceParams)Params;
        public IISignalBase Signal => One<IISignalBase>();
        public IStandardIPDU StandardIPDU => One<IStandardIPDU>();
        public LayoutStruct Layout => P.Layout;
        public bool Layout_isSet => P.Layout_isSet;
        public int UpdateBitPosition => P.UpdateBitPosition;
        public bool UpdateBitPosition_isSet => P.UpdateBitPosition_isSet;
    }

    public class ISignal : Element, IISignal
    {
        public long BitLength => ((ISignalParams)Params).BitLength;
        public bool BitLength_isSet => ((ISignalParams)Params).BitLength_isSet;
    }

    public class ISignalGroup : Element, IISignalGroup
    {
    }

    public class EndToEndProtection : Element, IEndToEndProtection
    {
    }

    public class EndToEndProtectionISignalIPDU : Element, IEndToEndProtectionISignalIPDU
    {
        public IEndToEndProtection EndToEndProtection => One<IEndToEndProtection>();
        public IISignalGroup ISignalGroup => One<IISignalGroup>();
        public IStandardIPDU ISignalIPdu => One<IStandardIPDU>();
    }

    public class Coding : Element, ICoding
    {
        private CodingParams P => (CodingParams)Params;
        public string ShortName => P.RevisedElementParams.NamedElementParams.ShortName;
        public CodedTypeStruct CodedType => P.CodedType;
        public bool CodedType_isSet => P.CodedType_isSet;
        public ICompuMethod CompuMethod => One<ICompuMethod>();
        public IList<IScaleConstraint> InternalConstraints => Many<IScaleConstraint>();
        public IList<IScaleConstraint> PhysicalConstraints => Many<IScaleConstraint>();
    }

    public class CompuMethod : Element, ICompuMethod
    {
        private CompuMethodParams P => (CompuMethodParams)Params;
        public string ShortName => P.NamedElementParams.ShortName;
        public string Category => P.Category;
        public bool Category_isSet => P.Category_isSet;
        public ECompuMethodCategory InterpretedCategory => P.InterpretedCategory;
        public bool InterpretedCategory_isSet => P.InterpretedCategory_isSet;
        public IList<ICompuScale> CompuScales => Many<ICompuScale>();
        public IList<IScaleConstraint> InternalConstraints => Many<IScaleConstraint>();
        public IList<IScaleConstraint> PhysicalConstraints => Many<IScaleConstraint>();
    }

    public class CompuScale : Element, ICompuScale
    {
        private CompuScaleParams P => (CompuScaleParams)Params;
        public double[] CompuNumerators_V => P.CompuNumerators_V;
        public bool CompuNumerators_V_isSet => P.CompuNumerators_V_isSet;
        public string CompuConst_VT => P.CompuConst_VT;
        public bool CompuConst_VT_isSet => P.CompuConst_VT_isSet;
        public double LowerLimit => P.LowerLimit;
        public bool LowerLimit_isSet => P.LowerLimit_isSet;
        public EIntervalType LowerLimitIntervalType => P.LowerLimitIntervalType;
        public bool LowerLimitIntervalType_isSet => P.LowerLimitIntervalType_isSet;
        public double UpperLimit => P.UpperLimit;
        public bool UpperLimit_isSet => P.UpperLimit_isSet;
        public EIntervalType UpperLimitIntervalType => P.UpperLimitIntervalType;
        public bool UpperLimitIntervalType_isSet => P.UpperLimitIntervalType_isSet;
    }

    public class ScaleConstraint : Element, IScaleConstraint
    {
        private ScaleConstraintParams P => (ScaleConstraintParams)Params;
        public double LowerLimit => P.LowerLimit;
        public bool LowerLimit_isSet => P.LowerLimit_isSet;
        public double UpperLimit => P.UpperLimit;
        public bool UpperLimit_isSet => P.UpperLimit_isSet;
        public EScaleConstraintValidityType ValidityType => P.ValidityType;
        public bool ValidityType_isSet => P.ValidityType_isSet;
    }

    public class MetaInformation : Element, IMetaInformation
    {
        public string SourceFormat => ((MetaInformationParams)Params).SourceFormat;
        public bool SourceFormat_isSet => ((MetaInformationParams)Params).SourceFormat_isSet;
    }
}
