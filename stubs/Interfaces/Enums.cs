// Stand-in for the bus data model component (torneTec.Common.BusData.Model.Interfaces), which the
// checker's caller normally hands in: only the members that the checker uses.
namespace torneTec.Common.BusData.Model.Interfaces
{
    /// <summary>The concrete kinds of element, each under the name of its Create method.</summary>
    public enum EEntity
    {
        AbsolutelyScheduledTiming,
        ApplicationEntry,
        AssignFrameIDEntry,
        AssignFrameIdRangeEntry,
        AssignNadEntry,
        BlockDefinition,
        CANChannel,
        CANCluster,
        CANCommunicationController,
        CANECUConnector,
        CANFrameTriggering,
        CaBusMapping,
        CaFunctionDefinition,
        CaProtocolDefinition,
        CanBus,
        CanECUModule,
        CmpBusMapping,
        CmpFunctionDefinition,
        Coding,
        CompuMethod,
        CompuScale,
        ConditionalChangeNadEntry,
        ConstantSignal,
        CrpBusMapping,
        CrpFunctionDefinition,
        CrpProtocolDefinition,
        CustomAttribute,
        CustomAttributeType,
        CyclicControlledTiming,
        DataDumpEntry,
        DataSegmentPosition,
        Database,
        DeclarationStatement,
        DynamicDataSegment,
        ECU,
        EndToEndDescription,
        EndToEndProtection,
        EndToEndProtectionISignalIPDU,
        EndToEndProtectionSet,
        EnumCell,
        EthernetFrame,
        EventControlledTiming,
        EventTriggeredFrame,
        FlexRayBus,
        FlexRayChannel,
        FlexRayCluster,
        FlexRayCommunicationController,
        FlexRayECUConnector,
        FlexRayECUModule,
        FlexRayFrameTriggering,
        Frame,
        FrameswitchStatement,
        FreeFormatEntry,
        FrozenSignal,
        HlpProtocolDefinition,
        IPDUGroup,
        IPDUInstance,
        IPDUTriggering,
        IPv4Statement,
        ISignal,
        ISignalGroup,
        ISignalTriggering,
        InPort,
        InfoAlive,
        InfoAssignments,
        InfoAuto,
        InfoCurrentTarget,
        InfoDirect,
        InfoEAGTime,
        InfoGlobalJ1939,
        InfoGlobalLIN,
        InfoPG,
        InfoSNVP,
        InfoSP,
        InfoSignals,
        InfoStandModuleTable,
        J1939MessageFrame,
        J1939Statement,
        LINChannel,
        LINCluster,
        LINConfigurableFrame,
        LINECUConnector,
        LINErrorResponse,
        LINFrameTriggering,
        LINMaster,
        LINOrderedConfigurableFrame,
        LINScheduleStatement,
        LINScheduleTable,
        LINSlave,
        LINSlaveConfiguration,
        LinBus,
        LinECUModule,
        LinErrorFunctionDefinition,
        LinMaster,
        LinMasterFunctionDefinition,
        LinMasterMapping,
        LinMessageFunctionDefinition,
        LinProtocolDefinition,
        LinSlave,
        LinSlaveFunctionDefinition,
        LinSlaveMapping,
        MapEntry,
        MetaInformation,
        MultiplexedIPDU,
        MultiplexedSignal,
        MultiplexerIndexedSignal,
        MuxSwitch,
        OrderedSignal,
        OutPort,
        PTPStatement,
        PgMessageFrame,
        PgStatement,
        PgiMessageFrame,
        PhysicalDimension,
        PncMapping,
        Project,
        ReceiveMessageFrame,
        ReceiveSetupStatement,
        ReferenceTime,
        RemoteFrame,
        RemoteMessageFrame,
        RequestControlledTiming,
        SaveConfigurationEntry,
        ScaleConstraint,
        SendMessageFrame,
        SendSetupStatement,
        SetupStatement,
        SignalGroupRequirement,
        SignalInstance,
        SporadicFrame,
        StandardIPDU,
        StaticDataSegment,
        StaticIPDUInstance,
        SwitchedIPDUInstance,
        SwitchesStatement,
        System,
        SystemSignal,
        SystemSignalGroup,
        TransmissionModeDeclaration,
        TransmissionModeTiming,
        UDPFrame,
        UnAssignFrameIDEntry,
        UnconditionalFrame,
        Unit,
        UnitGroup,
        UnitSpec,
        UnspecifiedECUConnector,
        Workspace,
        XcpStatement,
    }

    /// <summary>Categories that stand for several concrete kinds (CheckInitializer.DefineEntityHierarchy).</summary>
    public enum EAbstractEntity
    {
        Bus,
        BusMapping,
        Channel,
        Cluster,
        CommunicationController,
        DataBase,
        ECUConnector,
        ECUModule,
        FibexDataBase,
        FrameTriggering,
        FunctionDefinition,
        InfoGlobal,
        J1939Frame,
        LINConfigurationEntry,
        LINFrame,
        LINScheduleTableEntry,
        Lin,
        MessageFrame,
        MessageSetup,
        MultiplexSignal,
        ProtocolDefinition,
        Signal,
        Statement,
        T_FRM_PDU,
        T_FRM_SGNL,
        TypeLin,
    }

    /// <summary>How the bits of a frame are counted.</summary>
    public enum EBitCountingPolicy
    {
        EBitCountingPolicyLsb,
        EBitCountingPolicyMonotone,
        EBitCountingPolicyMsb,
        LsbFirstConsecutive,
    }

    /// <summary>Base data types of a coded type.</summary>
    public enum EDataType
    {
        BOOLEAN,
        BYTE,
        CHAR,
        DOUBLE,
        INT16,
        INT32,
        INT64,
        INT8,
        SINGLE,
        UINT16,
        UINT32,
        UINT64,
        UINT8,
    }

    /// <summary>Byte order of an element in its container.</summary>
    public enum EEndianness
    {
        EEndiannessBig,
        EEndiannessLittle,
    }

    /// <summary>What kind of conversion a compu method does.</summary>
    public enum ECompuMethodCategory
    {
        Identical,
        Linear,
        SCALE_LINEAR,
        SCALE_LINEAR_AND_TEXTTABLE,
    }

    /// <summary>Category of a coded type.</summary>
    public enum ECodedTypeCategory
    {
        Isolated,
    }

    /// <summary>Whether a limit belongs to its interval.</summary>
    public enum EIntervalType
    {
        Closed,
        Open,
    }

    /// <summary>Type of a frame or PDU.</summary>
    public enum EPDUType
    {
        Unknown,
        MasterRequest,
        SlaveResponse,
        XCPminusPdu,
        XCPplusPdu,
    }

    /// <summary>For which values a scale constraint holds.</summary>
    public enum EScaleConstraintValidityType
    {
        Valid,
        NotValid,
        NotAvailable,
    }
}
