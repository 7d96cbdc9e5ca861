// Stand-in for the bus data model component (torneTec.Common.BusData.Model.Interfaces), which the
// checker's caller normally hands in: the elements with the members that the checker reads. A value
// counts only when its _isSet flag is true; a link that was never made reads as null or empty.
using System.Collections.Generic;

namespace torneTec.Common.BusData.Model.Interfaces
{
    public interface ICluster
    {
        string ID { get; }
        IList<IChannel> Channels { get; }
        bool IsHighLowBitOrder { get; }
        EBitCountingPolicy BitCountingPolicy { get; }
    }

    public interface IFlexRayCluster : ICluster
    {
        int NumberOfCycles { get; }
        bool NumberOfCycles_isSet { get; }
        int GNumberOfStaticSlots { get; }
        bool GNumberOfStaticSlots_isSet { get; }
        int GNumberOfMinislots { get; }
        bool GNumberOfMinislots_isSet { get; }
        int GPayloadLengthStatic { get; }
        bool GPayloadLengthStatic_isSet { get; }
        int GdStaticSlot { get; }
        double GdMacrotick { get; }
        double GdCycle { get; }
    }

    public interface ICANCluster : ICluster
    {
    }

    public interface ILINCluster : ICluster
    {
    }

    public interface IChannel
    {
        string ID { get; }
        ICluster Cluster { get; }
        IList<IFrameTriggering> FrameTriggerings { get; }
    }

    public interface IFlexRayChannel : IChannel
    {
        new IFlexRayCluster Cluster { get; }
        string ChannelName { get; }
        IList<ICommunicationController> CommunicationControllers { get; }
        IList<IECUConnector> EcuConnectors { get; }
        IList<IIPDUTriggering> IPDUTriggerings { get; }
    }

    public interface ICANChannel : IChannel
    {
    }

    public interface ILINChannel : IChannel
    {
        IList<ICommunicationController> CommunicationControllers { get; }
        IList<ILINScheduleTable> ScheduleTables { get; }
    }

    public interface IECU
    {
        string ID { get; }
        IList<ICommunicationController> CommunicationControllers { get; }
        IList<IECUConnector> EcuConnectors { get; }
    }

    public interface ICommunicationController
    {
        string ID { get; }
        IList<IChannel> Channels { get; }
        IList<IECUConnector> EcuConnectors { get; }
    }

    public interface IFlexRayCommunicationController : ICommunicationController
    {
        int PKeySlotId { get; }
        bool PKeySlotId_isSet { get; }
        int PPayloadLengthDynMax { get; }
        bool PPayloadLengthDynMax_isSet { get; }
    }

    public interface ILINMaster : ICommunicationController
    {
    }

    public interface ILINSlave : ICommunicationController
    {
    }

    public interface IECUConnector
    {
        string ID { get; }
        IChannel Channel { get; }
        ICommunicationController CommunicationController { get; }
        IList<IInPort> InPorts { get; }
        IList<IOutPort> OutPorts { get; }
    }

    public interface IFlexRayECUConnector : IECUConnector
    {
        bool PWakeupChannel { get; }
        bool PWakeupChannel_isSet { get; }
    }

    public interface IECUPort
    {
        string ID { get; }
        IList<IFrameTriggering> FrameTriggerings { get; }
        IList<IIPDUTriggering> IPDUTriggerings { get; }
        IList<ISignalInstance> SignalInstances { get; }
    }

    public interface IInPort : IECUPort
    {
    }

    public interface IOutPort : IECUPort
    {
    }

    public interface IFrameTriggering
    {
        string ID { get; }
        IChannel Channel { get; }
        IFrame Frame { get; }
        long Identifier { get; }
        bool Identifier_isSet { get; }
        IList<IOutPort> OutPorts { get; }
    }

    public interface IFlexRayFrameTriggering : IFrameTriggering
    {
        IList<IAbsolutelyScheduledTiming> AbsolutelyScheduledTimings { get; }
    }

    public interface ICANFrameTriggering : IFrameTriggering
    {
        bool ExtendedAddressing { get; }
        bool ExtendedAddressing_isSet { get; }
    }

    public interface ILINFrameTriggering : IFrameTriggering
    {
    }

    public interface IAbsolutelyScheduledTiming
    {
        IFlexRayFrameTriggering FlexRayFrameTriggering { get; }
        int SlotId { get; }
        bool SlotId_isSet { get; }
        int BaseCycle { get; }
        bool BaseCycle_isSet { get; }
        int CycleRepetition { get; }
        bool CycleRepetition_isSet { get; }
        int CycleCounter { get; }
        bool CycleCounter_isSet { get; }
    }

    public interface ICyclicControlledTiming
    {
        TimeRangeStruct RepeatingTime { get; }
        bool RepeatingTime_isSet { get; }
    }

    public interface IFrame
    {
        string ID { get; }
        string ShortName { get; }
        /// <summary>In bytes.</summary>
        long PayloadLength { get; }
        bool PayloadLength_isSet { get; }
        EPDUType FrameType { get; }
        bool FrameType_isSet { get; }
        IList<IFrameTriggering> FrameTriggerings { get; }
        IList<IIPDUInstance> IPDUInstances { get; }
    }

    public interface IUnconditionalFrame : IFrame
    {
    }

    public interface ISporadicFrame : IFrame
    {
        IList<IUnconditionalFrame> SubstitutedFrames { get; }
    }

    public interface IEventTriggeredFrame : IFrame
    {
        IList<IUnconditionalFrame> SubstitutedFrames { get; }
    }

    public interface ILINScheduleTable
    {
        string ID { get; }
        IList<ILINScheduleTableEntry> ScheduleTableEntries { get; }
    }

    public interface ILINScheduleTableEntry
    {
        string ID { get; }
        int PositionInTable { get; }
        bool PositionInTable_isSet { get; }
    }

    public interface IIPDUTriggering
    {
        string ID { get; }
        IIPDU IPDU { get; }
        IList<IInPort> InPorts { get; }
        IList<IOutPort> OutPorts { get; }
        IList<ICyclicControlledTiming> CyclicControlledTimings { get; }
        IList<IEventControlledTiming> EventControlledTimings { get; }
        IList<IRequestControlledTiming> RequestControlledTimings { get; }
    }

    public interface IEventControlledTiming
    {
    }

    public interface IRequestControlledTiming
    {
    }

    public interface IIPDU
    {
        string ID { get; }
        string ShortName { get; }
        /// <summary>In bits.</summary>
        long PayloadLength { get; }
        bool PayloadLength_isSet { get; }
        IList<IIPDUTriggering> IPDUTriggerings { get; }
    }

    public interface IStandardIPDU : IIPDU
    {
        IList<ISignalInstance> SignalInstances { get; }
    }

    public interface IMultiplexedIPDU : IIPDU
    {
        IMuxSwitch MuxSwitch { get; }
        IStaticDataSegment StaticDataSegment { get; }
        IDynamicDataSegment DynamicDataSegment { get; }
    }

    public interface IIPDUInstance
    {
        string ID { get; }
        IFrame Frame { get; }
        IIPDU IPDU { get; }
        LayoutStruct Layout { get; }
        bool Layout_isSet { get; }
        int UpdateBitPosition { get; }
        bool UpdateBitPosition_isSet { get; }
    }

    public interface IStaticIPDUInstance : IIPDUInstance
    {
    }

    public interface ISwitchedIPDUInstance : IIPDUInstance
    {
        long SwitchCode { get; }
        bool SwitchCode_isSet { get; }
        bool IsInitialDynamicPart { get; }
        bool IsInitialDynamicPart_isSet { get; }
    }

    public interface IDynamicDataSegment
    {
        IMultiplexedIPDU MultiplexedIPDU { get; }
        IList<ISwitchedIPDUInstance> SwitchedIPDUInstances { get; }
        IList<IDataSegmentPosition> DataSegmentPositions { get; }
    }

    public interface IStaticDataSegment
    {
        IStaticIPDUInstance StaticIPDUInstance { get; }
        IList<IDataSegmentPosition> DataSegmentPositions { get; }
    }

    public interface IMuxSwitch
    {
        string ID { get; }
        long BitLength { get; }
        bool BitLength_isSet { get; }
        LayoutStruct Layout { get; }
        bool Layout_isSet { get; }
    }

    public interface IDataSegmentPosition
    {
        long BitLength { get; }
        bool BitLength_isSet { get; }
        LayoutStruct Layout { get; }
        bool Layout_isSet { get; }
    }

    public interface ISignalInstance
    {
        string ID { get; }
        IISignalBase Signal { get; }
        IStandardIPDU StandardIPDU { get; }
        LayoutStruct Layout { get; }
        bool Layout_isSet { get; }
        int UpdateBitPosition { get; }
        bool UpdateBitPosition_isSet { get; }
    }

    public interface IISignalBase
    {
        string ID { get; }
    }

    public interface IISignal : IISignalBase
    {
        long BitLength { get; }
        bool BitLength_isSet { get; }
    }

    public interface IISignalGroup : IISignalBase
    {
    }

    public interface IEndToEndProtectionISignalIPDU
    {
        IEndToEndProtection EndToEndProtection { get; }
        IISignalGroup ISignalGroup { get; }
        IStandardIPDU ISignalIPdu { get; }
    }

    public interface IEndToEndProtection
    {
        string ID { get; }
    }

    public interface ICoding
    {
        string ShortName { get; }
        CodedTypeStruct CodedType { get; }
        bool CodedType_isSet { get; }
        ICompuMethod CompuMethod { get; }
        IList<IScaleConstraint> InternalConstraints { get; }
        IList<IScaleConstraint> PhysicalConstraints { get; }
    }

    public interface ICompuMethod
    {
        string ShortName { get; }
        string Category { get; }
        bool Category_isSet { get; }
        ECompuMethodCategory InterpretedCategory { get; }
        bool InterpretedCategory_isSet { get; }
        IList<ICompuScale> CompuScales { get; }
        IList<IScaleConstraint> InternalConstraints { get; }
        IList<IScaleConstraint> PhysicalConstraints { get; }
    }

    public interface ICompuScale
    {
        double[] CompuNumerators_V { get; }
        bool CompuNumerators_V_isSet { get; }
        string CompuConst_VT { get; }
        bool CompuConst_VT_isSet { get; }
        double LowerLimit { get; }
        bool LowerLimit_isSet { get; }
        EIntervalType LowerLimitIntervalType { get; }
        bool LowerLimitIntervalType_isSet { get; }
        double UpperLimit { get; }
        bool UpperLimit_isSet { get; }
        EIntervalType UpperLimitIntervalType { get; }
        bool UpperLimitIntervalType_isSet { get; }
    }

    public interface IScaleConstraint
    {
        double LowerLimit { get; }
        bool LowerLimit_isSet { get; }
        double UpperLimit { get; }
        bool UpperLimit_isSet { get; }
        EScaleConstraintValidityType ValidityType { get; }
        bool ValidityType_isSet { get; }
    }

    public interface IMetaInformation
    {
        string SourceFormat { get; }
        bool SourceFormat_isSet { get; }
    }

    /// <summary>Where an element lies in its container.</summary>
    public struct LayoutStruct
    {
        public int StartBitPosition;
        public bool StartBitPosition_isSet;
        public bool IsStartBitLsb;
        public EEndianness Endianness;
        public bool Endianness_isSet;
    }

    /// <summary>How a value is coded on the bus.</summary>
    public struct CodedTypeStruct
    {
        public ECodedTypeCategory Category;
        public EDataType BaseDataType;
        public bool BaseDataType_isSet;
        public long BitLength;
        public bool BitLength_isSet;
        public long MinBitLength;
        public bool MinBitLength_isSet;
        public long MaxBitLength;
        public bool MaxBitLength_isSet;
    }

    /// <summary>A span of time in seconds.</summary>
    public struct TimeRangeStruct
    {
        public double MaxValue;
        public bool MaxValue_isSet;
    }

    /// <summary>Reads the elements of a model back, by kind.</summary>
    public interface IModelAccess
    {
        ICollection<ICluster> GetClusters();
        ICollection<IFlexRayCluster> GetFlexRayClusters();
        ICollection<ICANCluster> GetCANClusters();
        ICollection<ILINCluster> GetLINClusters();
        ICollection<IChannel> GetChannels();
        ICollection<IFlexRayChannel> GetFlexRayChannels();
        ICollection<ICANChannel> GetCANChannels();
        ICollection<ILINChannel> GetLINChannels();
        ICollection<IECU> GetECUs();
        ICollection<ICommunicationController> GetCommunicationControllers();
        ICollection<IFlexRayCommunicationController> GetFlexRayCommunicationControllers();
        ICollection<IECUConnector> GetECUConnectors();
        ICollection<IFrameTriggering> GetFrameTriggerings();
        ICollection<IFlexRayFrameTriggering> GetFlexRayFrameTriggerings();
        ICollection<IFrame> GetFrames();
        ICollection<IIPDUInstance> GetIPDUInstances();
        ICollection<IMultiplexedIPDU> GetMultiplexedIPDUs();
        ICollection<IDynamicDataSegment> GetDynamicDataSegments();
        ICollection<ISignalInstance> GetSignalInstances();
        ICollection<IEndToEndProtectionISignalIPDU> GetEndToEndProtectionISignalIPDUs();
        ICollection<ICoding> GetCodings();
        ICollection<IMetaInformation> GetMetaInformations();
    }
}
