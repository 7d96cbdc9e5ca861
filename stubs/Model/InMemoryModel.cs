// Stand-in for the bus data model component: an in-memory model that really holds what is created
// through it. The checker's caller hands it to SetOutputModel; the checks read it back through
// IModelAccess and, for a connect call, through the lookups Get + kind name (CheckerHelper finds
// them by reflection).
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Model
{
    /// <summary>Holds the elements of a network by id, with their links.</summary>
    public class InMemoryModel : IModel
    {
        private readonly Dictionary<string, Element> elements = new Dictionary<string, Element>();

        /// <summary>Stores a new element under its id; false when the id is taken.</summary>
        private bool Add(Element element, string id, EEntity kind, object parameters)
        {
            if (id == null || elements.ContainsKey(id))
            {
                return false;
            }
            element.ID = id;
            element.Kind = kind;
            element.Params = parameters;
            elements.Add(id, element);
            return true;
        }

        /// <summary>Links two elements both ways, each under the name the other reads it by; false when an id is unknown.</summary>
        private bool Link(string aId, string aToB, string bId, string bToA)
        {
            if (aId == null || bId == null || !elements.TryGetValue(aId, out var a) || !elements.TryGetValue(bId, out var b))
            {
                return false;
            }
            a.Link(aToB, b);
            b.Link(bToA, a);
            return true;
        }

        /// <summary>The element of the given kind with the given id, or null.</summary>
        private T Find<T>(EEntity kind, string id) where T : class
        {
            return id != null && elements.TryGetValue(id, out var element) && element.Kind == kind ? element as T : null;
        }

        private ICollection<T> All<T>()
        {
            return elements.Values.OfType<T>().ToList();
        }

        #region IModelCreate

        public bool CreateAbsolutelyScheduledTiming(string id, AbsolutelyScheduledTimingParams absolutelyScheduledTimingParams) => Add(new AbsolutelyScheduledTiming(), id, EEntity.AbsolutelyScheduledTiming, absolutelyScheduledTimingParams);
        public bool CreateApplicationEntry(string id, ApplicationEntryParams applicationEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.ApplicationEntry, applicationEntryParams);
        public bool CreateAssignFrameIDEntry(string id, AssignFrameIDEntryParams assignFrameIDEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.AssignFrameIDEntry, assignFrameIDEntryParams);
        public bool CreateAssignFrameIdRangeEntry(string id, AssignFrameIdRangeEntryParams assignFrameIdRangeEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.AssignFrameIdRangeEntry, assignFrameIdRangeEntryParams);
        public bool CreateAssignNadEntry(string id, AssignNadEntryParams assignNadEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.AssignNadEntry, assignNadEntryParams);
        public bool CreateCANChannel(string id, CANChannelParams cANChannelParams) => Add(new CANChannel(), id, EEntity.CANChannel, cANChannelParams);
        public bool CreateCANCluster(string id, CANClusterParams cANClusterParams) => Add(new CANCluster(), id, EEntity.CANCluster, cANClusterParams);
        public bool CreateCANCommunicationController(string id, CANCommunicationControllerParams cANCommunicationControllerParams) => Add(new CommunicationController(), id, EEntity.CANCommunicationController, cANCommunicationControllerParams);
        public bool CreateCANECUConnector(string id, CANECUConnectorParams cANECUConnectorParams) => Add(new ECUConnector(), id, EEntity.CANECUConnector, cANECUConnectorParams);
        public bool CreateCANFrameTriggering(string id, CANFrameTriggeringParams cANFrameTriggeringParams) => Add(new CANFrameTriggering(), id, EEntity.CANFrameTriggering, cANFrameTriggeringParams);
        public bool CreateCoding(string id, CodingParams codingParams) => Add(new Coding(), id, EEntity.Coding, codingParams);
        public bool CreateCompuMethod(string id, CompuMethodParams compuMethodParams) => Add(new CompuMethod(), id, EEntity.CompuMethod, compuMethodParams);
        public bool CreateCompuScale(string id, CompuScaleParams compuScaleParams) => Add(new CompuScale(), id, EEntity.CompuScale, compuScaleParams);
        public bool CreateConditionalChangeNadEntry(string id, ConditionalChangeNadEntryParams conditionalChangeNadEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.ConditionalChangeNadEntry, conditionalChangeNadEntryParams);
        public bool CreateCustomAttribute(string id, CustomAttributeParams customAttributeParams) => Add(new Element(), id, EEntity.CustomAttribute, customAttributeParams);
        public bool CreateCustomAttributeType(string id, CustomAttributeTypeParams customAttributeTypeParams) => Add(new Element(), id, EEntity.CustomAttributeType, customAttributeTypeParams);
        public bool CreateCyclicControlledTiming(string id, CyclicControlledTimingParams cyclicControlledTimingParams) => Add(new CyclicControlledTiming(), id, EEntity.CyclicControlledTiming, cyclicControlledTimingParams);
        public bool CreateDataDumpEntry(string id, DataDumpEntryParams dataDumpEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.DataDumpEntry, dataDumpEntryParams);
        public bool CreateDataSegmentPosition(string id, DataSegmentPositionParams dataSegmentPositionParams) => Add(new DataSegmentPosition(), id, EEntity.DataSegmentPosition, dataSegmentPositionParams);
        public bool CreateDynamicDataSegment(string id, DynamicDataSegmentParams dynamicDataSegmentParams) => Add(new DynamicDataSegment(), id, EEntity.DynamicDataSegment, dynamicDataSegmentParams);
        public bool CreateECU(string id, ECUParams eCUParams) => Add(new ECU(), id, EEntity.ECU, eCUParams);
        public bool CreateEndToEndDescription(string id, EndToEndDescriptionParams endToEndDescriptionParams) => Add(new Element(), id, EEntity.EndToEndDescription, endToEndDescriptionParams);
        public bool CreateEndToEndProtection(string id, EndToEndProtectionParams endToEndProtectionParams) => Add(new EndToEndProtection(), id, EEntity.EndToEndProtection, endToEndProtectionParams);
        public bool CreateEndToEndProtectionISignalIPDU(string id, EndToEndProtectionISignalIPDUParams endToEndProtectionISignalIPDUParams) => Add(new EndToEndProtectionISignalIPDU(), id, EEntity.EndToEndProtectionISignalIPDU, endToEndProtectionISignalIPDUParams);
        public bool CreateEndToEndProtectionSet(string id, EndToEndProtectionSetParams endToEndProtectionSetParams) => Add(new Element(), id, EEntity.EndToEndProtectionSet, endToEndProtectionSetParams);
        public bool CreateEventControlledTiming(string id, EventControlledTimingParams eventControlledTimingParams) => Add(new EventControlledTiming(), id, EEntity.EventControlledTiming, eventControlledTimingParams);
        public bool CreateEventTriggeredFrame(string id, EventTriggeredFrameParams eventTriggeredFrameParams) => Add(new EventTriggeredFrame(), id, EEntity.EventTriggeredFrame, eventTriggeredFrameParams);
        public bool CreateFlexRayChannel(string id, FlexRayChannelParams flexRayChannelParams) => Add(new FlexRayChannel(), id, EEntity.FlexRayChannel, flexRayChannelParams);
        public bool CreateFlexRayCluster(string id, FlexRayClusterParams flexRayClusterParams) => Add(new FlexRayCluster(), id, EEntity.FlexRayCluster, flexRayClusterParams);
        public bool CreateFlexRayCommunicationController(string id, FlexRayCommunicationControllerParams flexRayCommunicationControllerParams) => Add(new FlexRayCommunicationController(), id, EEntity.FlexRayCommunicationController, flexRayCommunicationControllerParams);
        public bool CreateFlexRayECUConnector(string id, FlexRayECUConnectorParams flexRayECUConnectorParams) => Add(new FlexRayECUConnector(), id, EEntity.FlexRayECUConnector, flexRayECUConnectorParams);
        public bool CreateFlexRayFrameTriggering(string id, FlexRayFrameTriggeringParams flexRayFrameTriggeringParams) => Add(new FlexRayFrameTriggering(), id, EEntity.FlexRayFrameTriggering, flexRayFrameTriggeringParams);
        public bool CreateFrame(string id, FrameParams frameParams) => Add(new Frame(), id, EEntity.Frame, frameParams);
        public bool CreateFreeFormatEntry(string id, FreeFormatEntryParams freeFormatEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.FreeFormatEntry, freeFormatEntryParams);
        public bool CreateIPDUGroup(string id, IPDUGroupParams iPDUGroupParams) => Add(new Element(), id, EEntity.IPDUGroup, iPDUGroupParams);
        public bool CreateIPDUInstance(string id, IPDUInstanceParams iPDUInstanceParams) => Add(new IPDUInstance(), id, EEntity.IPDUInstance, iPDUInstanceParams);
        public bool CreateIPDUTriggering(string id, IPDUTriggeringParams iPDUTriggeringParams) => Add(new IPDUTriggering(), id, EEntity.IPDUTriggering, iPDUTriggeringParams);
        public bool CreateISignal(string id, ISignalParams iSignalParams) => Add(new ISignal(), id, EEntity.ISignal, iSignalParams);
        public bool CreateISignalGroup(string id, ISignalGroupParams iSignalGroupParams) => Add(new ISignalGroup(), id, EEntity.ISignalGroup, iSignalGroupParams);
        public bool CreateISignalTriggering(string id, ISignalTriggeringParams iSignalTriggeringParams) => Add(new Element(), id, EEntity.ISignalTriggering, iSignalTriggeringParams);
        public bool CreateInPort(string id, InPortParams inPortParams) => Add(new InPort(), id, EEntity.InPort, inPortParams);
        public bool CreateLINChannel(string id, LINChannelParams lINChannelParams) => Add(new LINChannel(), id, EEntity.LINChannel, lINChannelParams);
        public bool CreateLINCluster(string id, LINClusterParams lINClusterParams) => Add(new LINCluster(), id, EEntity.LINCluster, lINClusterParams);
        public bool CreateLINConfigurableFrame(string id, LINConfigurableFrameParams lINConfigurableFrameParams) => Add(new Element(), id, EEntity.LINConfigurableFrame, lINConfigurableFrameParams);
        public bool CreateLINECUConnector(string id, LINECUConnectorParams lINECUConnectorParams) => Add(new ECUConnector(), id, EEntity.LINECUConnector, lINECUConnectorParams);
        public bool CreateLINErrorResponse(string id, LINErrorResponseParams lINErrorResponseParams) => Add(new Element(), id, EEntity.LINErrorResponse, lINErrorResponseParams);
        public bool CreateLINFrameTriggering(string id, LINFrameTriggeringParams lINFrameTriggeringParams) => Add(new LINFrameTriggering(), id, EEntity.LINFrameTriggering, lINFrameTriggeringParams);
        public bool CreateLINMaster(string id, LINMasterParams lINMasterParams) => Add(new LINMaster(), id, EEntity.LINMaster, lINMasterParams);
        public bool CreateLINOrderedConfigurableFrame(string id, LINOrderedConfigurableFrameParams lINOrderedConfigurableFrameParams) => Add(new Element(), id, EEntity.LINOrderedConfigurableFrame, lINOrderedConfigurableFrameParams);
        public bool CreateLINScheduleTable(string id, LINScheduleTableParams lINScheduleTableParams) => Add(new LINScheduleTable(), id, EEntity.LINScheduleTable, lINScheduleTableParams);
        public bool CreateLINSlave(string id, LINSlaveParams lINSlaveParams) => Add(new LINSlave(), id, EEntity.LINSlave, lINSlaveParams);
        public bool CreateLINSlaveConfiguration(string id, LINSlaveConfigurationParams lINSlaveConfigurationParams) => Add(new Element(), id, EEntity.LINSlaveConfiguration, lINSlaveConfigurationParams);
        public bool CreateMetaInformation(string id, MetaInformationParams metaInformationParams) => Add(new MetaInformation(), id, EEntity.MetaInformation, metaInformationParams);
        public bool CreateMultiplexedIPDU(string id, MultiplexedIPDUParams multiplexedIPDUParams) => Add(new MultiplexedIPDU(), id, EEntity.MultiplexedIPDU, multiplexedIPDUParams);
        public bool CreateMuxSwitch(string id, MuxSwitchParams muxSwitchParams) => Add(new MuxSwitch(), id, EEntity.MuxSwitch, muxSwitchParams);
        public bool CreateOrderedSignal(string id, OrderedSignalParams orderedSignalParams) => Add(new Element(), id, EEntity.OrderedSignal, orderedSignalParams);
        public bool CreateOutPort(string id, OutPortParams outPortParams) => Add(new OutPort(), id, EEntity.OutPort, outPortParams);
        public bool CreatePhysicalDimension(string id, PhysicalDimensionParams physicalDimensionParams) => Add(new Element(), id, EEntity.PhysicalDimension, physicalDimensionParams);
        public bool CreatePncMapping(string id, PncMappingParams pncMappingParams) => Add(new Element(), id, EEntity.PncMapping, pncMappingParams);
        public bool CreateProject(string id, ProjectParams projectParams) => Add(new Element(), id, EEntity.Project, projectParams);
        public bool CreateRequestControlledTiming(string id, RequestControlledTimingParams requestControlledTimingParams) => Add(new RequestControlledTiming(), id, EEntity.RequestControlledTiming, requestControlledTimingParams);
        public bool CreateSaveConfigurationEntry(string id, SaveConfigurationEntryParams saveConfigurationEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.SaveConfigurationEntry, saveConfigurationEntryParams);
        public bool CreateScaleConstraint(string id, ScaleConstraintParams scaleConstraintParams) => Add(new ScaleConstraint(), id, EEntity.ScaleConstraint, scaleConstraintParams);
        public bool CreateSignalGroupRequirement(string id, SignalGroupRequirementParams signalGroupRequirementParams) => Add(new Element(), id, EEntity.SignalGroupRequirement, signalGroupRequirementParams);
        public bool CreateSignalInstance(string id, SignalInstanceParams signalInstanceParams) => Add(new SignalInstance(), id, EEntity.SignalInstance, signalInstanceParams);
        public bool CreateSporadicFrame(string id, SporadicFrameParams sporadicFrameParams) => Add(new SporadicFrame(), id, EEntity.SporadicFrame, sporadicFrameParams);
        public bool CreateStandardIPDU(string id, StandardIPDUParams standardIPDUParams) => Add(new StandardIPDU(), id, EEntity.StandardIPDU, standardIPDUParams);
        public bool CreateStaticDataSegment(string id, StaticDataSegmentParams staticDataSegmentParams) => Add(new StaticDataSegment(), id, EEntity.StaticDataSegment, staticDataSegmentParams);
        public bool CreateStaticIPDUInstance(string id, StaticIPDUInstanceParams staticIPDUInstanceParams) => Add(new StaticIPDUInstance(), id, EEntity.StaticIPDUInstance, staticIPDUInstanceParams);
        public bool CreateSwitchedIPDUInstance(string id, SwitchedIPDUInstanceParams switchedIPDUInstanceParams) => Add(new SwitchedIPDUInstance(), id, EEntity.SwitchedIPDUInstance, switchedIPDUInstanceParams);
        public bool CreateSystem(string id, SystemParams systemParams) => Add(new Element(), id, EEntity.System, systemParams);
        public bool CreateSystemSignal(string id, SystemSignalParams systemSignalParams) => Add(new Element(), id, EEntity.SystemSignal, systemSignalParams);
        public bool CreateSystemSignalGroup(string id, SystemSignalGroupParams systemSignalGroupParams) => Add(new Element(), id, EEntity.SystemSignalGroup, systemSignalGroupParams);
        public bool CreateTransmissionModeDeclaration(string id, TransmissionModeDeclarationParams transmissionModeDeclarationParams) => Add(new Element(), id, EEntity.TransmissionModeDeclaration, transmissionModeDeclarationParams);
        public bool CreateTransmissionModeTiming(string id, TransmissionModeTimingParams transmissionModeTimingParams) => Add(new Element(), id, EEntity.TransmissionModeTiming, transmissionModeTimingParams);
        public bool CreateUnAssignFrameIDEntry(string id, UnAssignFrameIDEntryParams unAssignFrameIDEntryParams) => Add(new LINScheduleTableEntry(), id, EEntity.UnAssignFrameIDEntry, unAssignFrameIDEntryParams);
        public bool CreateUnconditionalFrame(string id, UnconditionalFrameParams unconditionalFrameParams) => Add(new UnconditionalFrame(), id, EEntity.UnconditionalFrame, unconditionalFrameParams);
        public bool CreateUnit(string id, UnitParams unitParams) => Add(new Element(), id, EEntity.Unit, unitParams);
        public bool CreateUnitGroup(string id, UnitGroupParams unitGroupParams) => Add(new Element(), id, EEntity.UnitGroup, unitGroupParams);
        public bool CreateUnitSpec(string id, UnitSpecParams unitSpecParams) => Add(new Element(), id, EEntity.UnitSpec, unitSpecParams);
        public bool CreateUnspecifiedECUConnector(string id, UnspecifiedECUConnectorParams unspecifiedECUConnectorParams) => Add(new ECUConnector(), id, EEntity.UnspecifiedECUConnector, unspecifiedECUConnectorParams);

        public bool ConnectApplicationEntryAndLINFrameTriggering(string applicationEntryId, string lINFrameTriggeringId) => Link(applicationEntryId, "LINFrameTriggering", lINFrameTriggeringId, "ApplicationEntries");
        public bool ConnectAssignFrameIDEntryAndLINFrameTriggering(string assignFrameIDEntryId, string lINFrameTriggeringId) => Link(assignFrameIDEntryId, "LINFrameTriggering", lINFrameTriggeringId, "AssignFrameIDEntries");
        public bool ConnectCANClusterAndCustomAttribute(string cANClusterId, string customAttributeId) => Link(cANClusterId, "CustomAttributes", customAttributeId, "Elements");
        public bool ConnectChannelAndCommunicationController(string channelId, string communicationControllerId) => Link(channelId, "CommunicationControllers", communicationControllerId, "Channels");
        public bool ConnectChannelAndECUConnector(string channelId, string eCUConnectorId) => Link(channelId, "EcuConnectors", eCUConnectorId, "Channel");
        public bool ConnectChannelAndFrameTriggering(string channelId, string frameTriggeringId) => Link(channelId, "FrameTriggerings", frameTriggeringId, "Channel");
        public bool ConnectChannelAndIPDUTriggering(string channelId, string iPDUTriggeringId) => Link(channelId, "IPDUTriggerings", iPDUTriggeringId, "Channel");
        public bool ConnectChannelAndISignalTriggering(string channelId, string iSignalTriggeringId) => Link(channelId, "ISignalTriggerings", iSignalTriggeringId, "Channel");
        public bool ConnectClusterAndChannel(string clusterId, string channelId) => Link(clusterId, "Channels", channelId, "Cluster");
        public bool ConnectCodingAndCompuMethod(string codingId, string compuMethodId) => Link(codingId, "CompuMethod", compuMethodId, "Codings");
        public bool ConnectCodingAndInternalConstraint(string codingId, string scaleConstraintId) => Link(codingId, "InternalConstraints", scaleConstraintId, "Codings");
        public bool ConnectCodingAndPhysicalConstraint(string codingId, string scaleConstraintId) => Link(codingId, "PhysicalConstraints", scaleConstraintId, "Codings");
        public bool ConnectCommunicationControllerAndECUConnector(string communicationControllerId, string eCUConnectorId) => Link(communicationControllerId, "EcuConnectors", eCUConnectorId, "CommunicationController");
        public bool ConnectCompuMethodAndCompuScale(string compuMethodId, string compuScaleId) => Link(compuMethodId, "CompuScales", compuScaleId, "CompuMethod");
        public bool ConnectCompuMethodAndInternalConstraint(string compuMethodId, string scaleConstraintId) => Link(compuMethodId, "InternalConstraints", scaleConstraintId, "CompuMethods");
        public bool ConnectCompuMethodAndPhysicalConstraint(string compuMethodId, string scaleConstraintId) => Link(compuMethodId, "PhysicalConstraints", scaleConstraintId, "CompuMethods");
        public bool ConnectCompuMethodAndUnit(string compuMethodId, string unitId) => Link(compuMethodId, "Unit", unitId, "CompuMethods");
        public bool ConnectCustomAttributeAndCustomAttributeType(string customAttributeId, string customAttributeTypeId) => Link(customAttributeId, "CustomAttributeType", customAttributeTypeId, "CustomAttributes");
        public bool ConnectDynamicDataSegmentAndDataSegmentPosition(string dynamicDataSegmentId, string dataSegmentPositionId) => Link(dynamicDataSegmentId, "DataSegmentPositions", dataSegmentPositionId, "DynamicDataSegment");
        public bool ConnectDynamicDataSegmentAndSwitchedIPDUInstance(string dynamicDataSegmentId, string switchedIPDUInstanceId) => Link(dynamicDataSegmentId, "SwitchedIPDUInstances", switchedIPDUInstanceId, "DynamicDataSegment");
        public bool ConnectECUAndCommunicationController(string eCUId, string communicationControllerId) => Link(eCUId, "CommunicationControllers", communicationControllerId, "ECU");
        public bool ConnectECUAndCustomAttribute(string eCUId, string customAttributeId) => Link(eCUId, "CustomAttributes", customAttributeId, "Elements");
        public bool ConnectECUAndECUConnector(string eCUId, string eCUConnectorId) => Link(eCUId, "EcuConnectors", eCUConnectorId, "ECU");
        public bool ConnectECUAndIPDUGroup(string eCUId, string iPDUGroupId) => Link(eCUId, "IPDUGroups", iPDUGroupId, "ECUs");
        public bool ConnectECUConnectorAndInPort(string eCUConnectorId, string inPortId) => Link(eCUConnectorId, "InPorts", inPortId, "ECUConnector");
        public bool ConnectECUConnectorAndOutPort(string eCUConnectorId, string outPortId) => Link(eCUConnectorId, "OutPorts", outPortId, "ECUConnector");
        public bool ConnectEndToEndProtectionAndEndToEndDescription(string endToEndProtectionId, string endToEndDescriptionId) => Link(endToEndProtectionId, "EndToEndDescription", endToEndDescriptionId, "EndToEndProtections");
        public bool ConnectEndToEndProtectionAndEndToEndProtectionISignalIPDU(string endToEndProtectionId, string endToEndProtectionISignalIPDUId) => Link(endToEndProtectionId, "EndToEndProtectionISignalIPDUs", endToEndProtectionISignalIPDUId, "EndToEndProtection");
        public bool ConnectEndToEndProtectionISignalIPDUAndISignalGroup(string endToEndProtectionISignalIPDUId, string iSignalGroupId) => Link(endToEndProtectionISignalIPDUId, "ISignalGroup", iSignalGroupId, "EndToEndProtectionISignalIPDUs");
        public bool ConnectEndToEndProtectionISignalIPDUAndStandardIPDU(string endToEndProtectionISignalIPDUId, string standardIPDUId) => Link(endToEndProtectionISignalIPDUId, "ISignalIPdu", standardIPDUId, "EndToEndProtectionISignalIPDUs");
        public bool ConnectEndToEndProtectionSetAndEndToEndProtection(string endToEndProtectionSetId, string endToEndProtectionId) => Link(endToEndProtectionSetId, "EndToEndProtections", endToEndProtectionId, "EndToEndProtectionSet");
        public bool ConnectEventTriggeredFrameAndLINScheduleTable(string eventTriggeredFrameId, string lINScheduleTableId) => Link(eventTriggeredFrameId, "LINScheduleTable", lINScheduleTableId, "EventTriggeredFrames");
        public bool ConnectEventTriggeredFrameAndUnconditionalFrame(string eventTriggeredFrameId, string unconditionalFrameId) => Link(eventTriggeredFrameId, "SubstitutedFrames", unconditionalFrameId, "EventTriggeredFrames");
        public bool ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(string flexRayFrameTriggeringId, string absolutelyScheduledTimingId) => Link(flexRayFrameTriggeringId, "AbsolutelyScheduledTimings", absolutelyScheduledTimingId, "FlexRayFrameTriggering");
        public bool ConnectFrameAndCustomAttribute(string frameId, string customAttributeId) => Link(frameId, "CustomAttributes", customAttributeId, "Elements");
        public bool ConnectFrameAndIPDUInstance(string frameId, string iPDUInstanceId) => Link(frameId, "IPDUInstances", iPDUInstanceId, "Frame");
        public bool ConnectFrameTriggeringAndFrame(string frameTriggeringId, string frameId) => Link(frameTriggeringId, "Frame", frameId, "FrameTriggerings");
        public bool ConnectFrameTriggeringAndIPDUTriggering(string frameTriggeringId, string iPDUTriggeringId) => Link(frameTriggeringId, "IPDUTriggerings", iPDUTriggeringId, "FrameTriggerings");
        public bool ConnectIPDUGroupAndIPDUGroup(string iPDUGroupId, string iPDUGroupId2) => Link(iPDUGroupId, "IPDUGroups", iPDUGroupId2, "ParentIPDUGroups");
        public bool ConnectIPDUGroupAndStandardIPDU(string iPDUGroupId, string standardIPDUId) => Link(iPDUGroupId, "IPDUs", standardIPDUId, "IPDUGroups");
        public bool ConnectIPDUInstanceAndIPDU(string iPDUInstanceId, string iPDUId) => Link(iPDUInstanceId, "IPDU", iPDUId, "IPDUInstances");
        public bool ConnectIPDUTriggeringAndCyclicControlledTiming(string iPDUTriggeringId, string cyclicControlledTimingId) => Link(iPDUTriggeringId, "CyclicControlledTimings", cyclicControlledTimingId, "IPDUTriggerings");
        public bool ConnectIPDUTriggeringAndEventControlledTiming(string iPDUTriggeringId, string eventControlledTimingId) => Link(iPDUTriggeringId, "EventControlledTimings", eventControlledTimingId, "IPDUTriggerings");
        public bool ConnectIPDUTriggeringAndIPDU(string iPDUTriggeringId, string iPDUId) => Link(iPDUTriggeringId, "IPDU", iPDUId, "IPDUTriggerings");
        public bool ConnectIPDUTriggeringAndISignalTriggering(string iPDUTriggeringId, string iSignalTriggeringId) => Link(iPDUTriggeringId, "ISignalTriggerings", iSignalTriggeringId, "IPDUTriggerings");
        public bool ConnectIPDUTriggeringAndRequestControlledTiming(string iPDUTriggeringId, string requestControlledTimingId) => Link(iPDUTriggeringId, "RequestControlledTimings", requestControlledTimingId, "IPDUTriggerings");
        public bool ConnectISignalAndCoding(string iSignalId, string codingId) => Link(iSignalId, "Coding", codingId, "ISignals");
        public bool ConnectISignalAndCustomAttribute(string iSignalId, string customAttributeId) => Link(iSignalId, "CustomAttributes", customAttributeId, "Elements");
        public bool ConnectISignalAndSystemSignal(string iSignalId, string systemSignalId) => Link(iSignalId, "SystemSignal", systemSignalId, "ISignals");
        public bool ConnectISignalGroupAndISignal(string iSignalGroupId, string iSignalId) => Link(iSignalGroupId, "ISignals", iSignalId, "ISignalGroups");
        public bool ConnectISignalGroupAndSystemSignalGroup(string iSignalGroupId, string systemSignalGroupId) => Link(iSignalGroupId, "SystemSignalGroup", systemSignalGroupId, "ISignalGroups");
        public bool ConnectISignalTriggeringAndCyclicControlledTiming(string iSignalTriggeringId, string cyclicControlledTimingId) => Link(iSignalTriggeringId, "CyclicControlledTimings", cyclicControlledTimingId, "ISignalTriggerings");
        public bool ConnectISignalTriggeringAndEventControlledTiming(string iSignalTriggeringId, string eventControlledTimingId) => Link(iSignalTriggeringId, "EventControlledTimings", eventControlledTimingId, "ISignalTriggerings");
        public bool ConnectISignalTriggeringAndISignalBase(string iSignalTriggeringId, string iSignalBaseId) => Link(iSignalTriggeringId, "ISignalBase", iSignalBaseId, "ISignalTriggerings");
        public bool ConnectInPortAndFrameTriggering(string inPortId, string frameTriggeringId) => Link(inPortId, "FrameTriggerings", frameTriggeringId, "InPorts");
        public bool ConnectInPortAndIPDUTriggering(string inPortId, string iPDUTriggeringId) => Link(inPortId, "IPDUTriggerings", iPDUTriggeringId, "InPorts");
        public bool ConnectInPortAndISignalTriggering(string inPortId, string iSignalTriggeringId) => Link(inPortId, "ISignalTriggerings", iSignalTriggeringId, "InPorts");
        public bool ConnectInPortAndSignalInstance(string inPortId, string signalInstanceId) => Link(inPortId, "SignalInstances", signalInstanceId, "InPorts");
        public bool ConnectLINChannelAndLINScheduleTable(string lINChannelId, string lINScheduleTableId) => Link(lINChannelId, "ScheduleTables", lINScheduleTableId, "LINChannel");
        public bool ConnectLINConfigurableFrameAndLINFrame(string lINConfigurableFrameId, string lINFrameId) => Link(lINConfigurableFrameId, "LINFrame", lINFrameId, "LINConfigurableFrames");
        public bool ConnectLINConfigurationEntryAndLINSlave(string lINConfigurationEntryId, string lINSlaveId) => Link(lINConfigurationEntryId, "LINSlave", lINSlaveId, "LINConfigurationEntries");
        public bool ConnectLINECUConnectorAndLINConfigurableFrame(string lINECUConnectorId, string lINConfigurableFrameId) => Link(lINECUConnectorId, "LINConfigurableFrames", lINConfigurableFrameId, "LINECUConnector");
        public bool ConnectLINECUConnectorAndLINOrderedConfigurableFrame(string lINECUConnectorId, string lINOrderedConfigurableFrameId) => Link(lINECUConnectorId, "LINOrderedConfigurableFrames", lINOrderedConfigurableFrameId, "LINECUConnector");
        public bool ConnectLINErrorResponseAndLINFrameTriggering(string lINErrorResponseId, string lINFrameTriggeringId) => Link(lINErrorResponseId, "LINFrameTriggering", lINFrameTriggeringId, "LINErrorResponses");
        public bool ConnectLINMasterAndLINSlaveConfiguration(string lINMasterId, string lINSlaveConfigurationId) => Link(lINMasterId, "LINSlaveConfigurations", lINSlaveConfigurationId, "LINMaster");
        public bool ConnectLINOrderedConfigurableFrameAndLINFrame(string lINOrderedConfigurableFrameId, string lINFrameId) => Link(lINOrderedConfigurableFrameId, "LINFrame", lINFrameId, "LINOrderedConfigurableFrames");
        public bool ConnectLINScheduleTableAndLINScheduleTableEntry(string lINScheduleTableId, string lINScheduleTableEntryId) => Link(lINScheduleTableId, "ScheduleTableEntries", lINScheduleTableEntryId, "LINScheduleTable");
        public bool ConnectLINSlaveAndLINErrorResponse(string lINSlaveId, string lINErrorResponseId) => Link(lINSlaveId, "LINErrorResponse", lINErrorResponseId, "LINSlaves");
        public bool ConnectLINSlaveConfigurationAndLINErrorResponse(string lINSlaveConfigurationId, string lINErrorResponseId) => Link(lINSlaveConfigurationId, "LINErrorResponse", lINErrorResponseId, "LINSlaveConfigurations");
        public bool ConnectLINSlaveConfigurationAndLINSlave(string lINSlaveConfigurationId, string lINSlaveId) => Link(lINSlaveConfigurationId, "LINSlave", lINSlaveId, "LINSlaveConfiguration");
        public bool ConnectMultiplexedIPDUAndDynamicDataSegment(string multiplexedIPDUId, string dynamicDataSegmentId) => Link(multiplexedIPDUId, "DynamicDataSegment", dynamicDataSegmentId, "MultiplexedIPDU");
        public bool ConnectMultiplexedIPDUAndMuxSwitch(string multiplexedIPDUId, string muxSwitchId) => Link(multiplexedIPDUId, "MuxSwitch", muxSwitchId, "MultiplexedIPDU");
        public bool ConnectMultiplexedIPDUAndStaticDataSegment(string multiplexedIPDUId, string staticDataSegmentId) => Link(multiplexedIPDUId, "StaticDataSegment", staticDataSegmentId, "MultiplexedIPDU");
        public bool ConnectOrderedSignalAndISignal(string orderedSignalId, string iSignalId) => Link(orderedSignalId, "ISignal", iSignalId, "OrderedSignals");
        public bool ConnectOutPortAndFrameTriggering(string outPortId, string frameTriggeringId) => Link(outPortId, "FrameTriggerings", frameTriggeringId, "OutPorts");
        public bool ConnectOutPortAndIPDUTriggering(string outPortId, string iPDUTriggeringId) => Link(outPortId, "IPDUTriggerings", iPDUTriggeringId, "OutPorts");
        public bool ConnectOutPortAndISignalTriggering(string outPortId, string iSignalTriggeringId) => Link(outPortId, "ISignalTriggerings", iSignalTriggeringId, "OutPorts");
        public bool ConnectOutPortAndSignalInstance(string outPortId, string signalInstanceId) => Link(outPortId, "SignalInstances", signalInstanceId, "OutPorts");
        public bool ConnectPncMappingAndFrameTriggering(string pncMappingId, string frameTriggeringId) => Link(pncMappingId, "FrameTriggerings", frameTriggeringId, "PncMappings");
        public bool ConnectPncMappingAndIPDUGroup(string pncMappingId, string iPDUGroupId) => Link(pncMappingId, "IPDUGroups", iPDUGroupId, "PncMappings");
        public bool ConnectSignalGroupRequirementAndOrderedSignal(string signalGroupRequirementId, string orderedSignalId) => Link(signalGroupRequirementId, "OrderedSignals", orderedSignalId, "SignalGroupRequirement");
        public bool ConnectSignalInstanceAndISignalBase(string signalInstanceId, string iSignalBaseId) => Link(signalInstanceId, "Signal", iSignalBaseId, "SignalInstances");
        public bool ConnectSporadicFrameAndUnconditionalFrame(string sporadicFrameId, string unconditionalFrameId) => Link(sporadicFrameId, "SubstitutedFrames", unconditionalFrameId, "SporadicFrames");
        public bool ConnectStandardIPDUAndSignalInstance(string standardIPDUId, string signalInstanceId) => Link(standardIPDUId, "SignalInstances", signalInstanceId, "StandardIPDU");
        public bool ConnectStandardIPDUAndTransmissionModeDeclaration(string standardIPDUId, string transmissionModeDeclarationId) => Link(standardIPDUId, "TransmissionModeDeclaration", transmissionModeDeclarationId, "StandardIPDUs");
        public bool ConnectStaticDataSegmentAndDataSegmentPosition(string staticDataSegmentId, string dataSegmentPositionId) => Link(staticDataSegmentId, "DataSegmentPositions", dataSegmentPositionId, "StaticDataSegment");
        public bool ConnectStaticDataSegmentAndStaticIPDUInstance(string staticDataSegmentId, string staticIPDUInstanceId) => Link(staticDataSegmentId, "StaticIPDUInstance", staticIPDUInstanceId, "StaticDataSegment");
        public bool ConnectStaticIPDUInstanceAndIPDU(string staticIPDUInstanceId, string iPDUId) => Link(staticIPDUInstanceId, "IPDU", iPDUId, "IPDUInstances");
        public bool ConnectSwitchedIPDUInstanceAndIPDU(string switchedIPDUInstanceId, string iPDUId) => Link(switchedIPDUInstanceId, "IPDU", iPDUId, "IPDUInstances");
        public bool ConnectSystemAndPncMapping(string systemId, string pncMappingId) => Link(systemId, "PncMappings", pncMappingId, "System");
        public bool ConnectSystemSignalGroupAndSystemSignal(string systemSignalGroupId, string systemSignalId) => Link(systemSignalGroupId, "SystemSignals", systemSignalId, "SystemSignalGroups");
        public bool ConnectTransmissionModeDeclarationAndTransmissionModeFalseTiming(string transmissionModeDeclarationId, string transmissionModeTimingId) => Link(transmissionModeDeclarationId, "TransmissionModeFalseTiming", transmissionModeTimingId, "TransmissionModeDeclarations");
        public bool ConnectTransmissionModeDeclarationAndTransmissionModeTrueTiming(string transmissionModeDeclarationId, string transmissionModeTimingId) => Link(transmissionModeDeclarationId, "TransmissionModeTrueTiming", transmissionModeTimingId, "TransmissionModeDeclarations");
        public bool ConnectTransmissionModeTimingAndCyclicControlledTiming(string transmissionModeTimingId, string cyclicControlledTimingId) => Link(transmissionModeTimingId, "CyclicControlledTimings", cyclicControlledTimingId, "TransmissionModeTimings");
        public bool ConnectTransmissionModeTimingAndEventControlledTiming(string transmissionModeTimingId, string eventControlledTimingId) => Link(transmissionModeTimingId, "EventControlledTimings", eventControlledTimingId, "TransmissionModeTimings");
        public bool ConnectUnAssignFrameIDEntryAndLINFrameTriggering(string unAssignFrameIDEntryId, string lINFrameTriggeringId) => Link(unAssignFrameIDEntryId, "LINFrameTriggering", lINFrameTriggeringId, "UnAssignFrameIDEntries");
        public bool ConnectUnitAndPhysicalDimension(string unitId, string physicalDimensionId) => Link(unitId, "PhysicalDimension", physicalDimensionId, "Units");
        public bool ConnectUnitGroupAndUnit(string unitGroupId, string unitId) => Link(unitGroupId, "Units", unitId, "UnitGroups");
        public bool ConnectUnitSpecAndPhysicalDimension(string unitSpecId, string physicalDimensionId) => Link(unitSpecId, "PhysicalDimensions", physicalDimensionId, "UnitSpec");
        public bool ConnectUnitSpecAndUnit(string unitSpecId, string unitId) => Link(unitSpecId, "Units", unitId, "UnitSpec");

        #endregion

        #region IModelAccess

        public ICollection<ICluster> GetClusters() => All<ICluster>();
        public ICollection<IFlexRayCluster> GetFlexRayClusters() => All<IFlexRayCluster>();
        public ICollection<ICANCluster> GetCANClusters() => All<ICANCluster>();
        public ICollection<ILINCluster> GetLINClusters() => All<ILINCluster>();
        public ICollection<IChannel> GetChannels() => All<IChannel>();
        public ICollection<IFlexRayChannel> GetFlexRayChannels() => All<IFlexRayChannel>();
        public ICollection<ICANChannel> GetCANChannels() => All<ICANChannel>();
        public ICollection<ILINChannel> GetLINChannels() => All<ILINChannel>();
        public ICollection<IECU> GetECUs() => All<IECU>();
        public ICollection<ICommunicationController> GetCommunicationControllers() => All<ICommunicationController>();
        public ICollection<IFlexRayCommunicationController> GetFlexRayCommunicationControllers() => All<IFlexRayCommunicationController>();
        public ICollection<IECUConnector> GetECUConnectors() => All<IECUConnector>();
        public ICollection<IFrameTriggering> GetFrameTriggerings() => All<IFrameTriggering>();
        public ICollection<IFlexRayFrameTriggering> GetFlexRayFrameTriggerings() => All<IFlexRayFrameTriggering>();
        public ICollection<IFrame> GetFrames() => All<IFrame>();
        public ICollection<IIPDUInstance> GetIPDUInstances() => All<IIPDUInstance>();
        public ICollection<IMultiplexedIPDU> GetMultiplexedIPDUs() => All<IMultiplexedIPDU>();
        public ICollection<IDynamicDataSegment> GetDynamicDataSegments() => All<IDynamicDataSegment>();
        public ICollection<IEndToEndProtectionISignalIPDU> GetEndToEndProtectionISignalIPDUs() => All<IEndToEndProtectionISignalIPDU>();
        public ICollection<IMetaInformation> GetMetaInformations() => All<IMetaInformation>();
        public ICollection<ISignalInstance> GetSignalInstances() => All<ISignalInstance>();
        public ICollection<ICoding> GetCodings() => All<ICoding>();

        #endregion

        #region Lookups by kind

        public IFlexRayCluster GetFlexRayCluster(string id) => Find<IFlexRayCluster>(EEntity.FlexRayCluster, id);
        public ICANCluster GetCANCluster(string id) => Find<ICANCluster>(EEntity.CANCluster, id);
        public ILINCluster GetLINCluster(string id) => Find<ILINCluster>(EEntity.LINCluster, id);
        public IFlexRayChannel GetFlexRayChannel(string id) => Find<IFlexRayChannel>(EEntity.FlexRayChannel, id);
        public ICANChannel GetCANChannel(string id) => Find<ICANChannel>(EEntity.CANChannel, id);
        public ILINChannel GetLINChannel(string id) => Find<ILINChannel>(EEntity.LINChannel, id);
        public IFlexRayCommunicationController GetFlexRayCommunicationController(string id) => Find<IFlexRayCommunicationController>(EEntity.FlexRayCommunicationController, id);
        public ICommunicationController GetCANCommunicationController(string id) => Find<ICommunicationController>(EEntity.CANCommunicationController, id);
        public ILINMaster GetLINMaster(string id) => Find<ILINMaster>(EEntity.LINMaster, id);
        public ILINSlave GetLINSlave(string id) => Find<ILINSlave>(EEntity.LINSlave, id);
        public IFlexRayECUConnector GetFlexRayECUConnector(string id) => Find<IFlexRayECUConnector>(EEntity.FlexRayECUConnector, id);
        public IECUConnector GetCANECUConnector(string id) => Find<IECUConnector>(EEntity.CANECUConnector, id);
        public IECUConnector GetLINECUConnector(string id) => Find<IECUConnector>(EEntity.LINECUConnector, id);
        public IECUConnector GetUnspecifiedECUConnector(string id) => Find<IECUConnector>(EEntity.UnspecifiedECUConnector, id);
        public IFlexRayFrameTriggering GetFlexRayFrameTriggering(string id) => Find<IFlexRayFrameTriggering>(EEntity.FlexRayFrameTriggering, id);
        public ICANFrameTriggering GetCANFrameTriggering(string id) => Find<ICANFrameTriggering>(EEntity.CANFrameTriggering, id);
        public ILINFrameTriggering GetLINFrameTriggering(string id) => Find<ILINFrameTriggering>(EEntity.LINFrameTriggering, id);
        public IUnconditionalFrame GetUnconditionalFrame(string id) => Find<IUnconditionalFrame>(EEntity.UnconditionalFrame, id);
        public ISporadicFrame GetSporadicFrame(string id) => Find<ISporadicFrame>(EEntity.SporadicFrame, id);
        public IEventTriggeredFrame GetEventTriggeredFrame(string id) => Find<IEventTriggeredFrame>(EEntity.EventTriggeredFrame, id);
        public ILINScheduleTableEntry GetApplicationEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.ApplicationEntry, id);
        public ILINScheduleTableEntry GetFreeFormatEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.FreeFormatEntry, id);
        public ILINScheduleTableEntry GetAssignNadEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.AssignNadEntry, id);
        public ILINScheduleTableEntry GetAssignFrameIDEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.AssignFrameIDEntry, id);
        public ILINScheduleTableEntry GetUnAssignFrameIDEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.UnAssignFrameIDEntry, id);
        public ILINScheduleTableEntry GetSaveConfigurationEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.SaveConfigurationEntry, id);
        public ILINScheduleTableEntry GetDataDumpEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.DataDumpEntry, id);
        public ILINScheduleTableEntry GetConditionalChangeNadEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.ConditionalChangeNadEntry, id);
        public ILINScheduleTableEntry GetAssignFrameIdRangeEntry(string id) => Find<ILINScheduleTableEntry>(EEntity.AssignFrameIdRangeEntry, id);
        // A frame of any kind: connect calls name LIN frames as frames too.
        public IFrame GetFrame(string id) => id != null && elements.TryGetValue(id, out var element) ? element as IFrame : null;
        public IStandardIPDU GetStandardIPDU(string id) => Find<IStandardIPDU>(EEntity.StandardIPDU, id);
        public IMultiplexedIPDU GetMultiplexedIPDU(string id) => Find<IMultiplexedIPDU>(EEntity.MultiplexedIPDU, id);
        public IISignal GetISignal(string id) => Find<IISignal>(EEntity.ISignal, id);
        public IISignalGroup GetISignalGroup(string id) => Find<IISignalGroup>(EEntity.ISignalGroup, id);
        public IAbsolutelyScheduledTiming GetAbsolutelyScheduledTiming(string id) => Find<IAbsolutelyScheduledTiming>(EEntity.AbsolutelyScheduledTiming, id);
        public ICyclicControlledTiming GetCyclicControlledTiming(string id) => Find<ICyclicControlledTiming>(EEntity.CyclicControlledTiming, id);
        public IEventControlledTiming GetEventControlledTiming(string id) => Find<IEventControlledTiming>(EEntity.EventControlledTiming, id);
        public IRequestControlledTiming GetRequestControlledTiming(string id) => Find<IRequestControlledTiming>(EEntity.RequestControlledTiming, id);
        public ICoding GetCoding(string id) => Find<ICoding>(EEntity.Coding, id);
        public ICompuMethod GetCompuMethod(string id) => Find<ICompuMethod>(EEntity.CompuMethod, id);
        public ICompuScale GetCompuScale(string id) => Find<ICompuScale>(EEntity.CompuScale, id);
        public IScaleConstraint GetScaleConstraint(string id) => Find<IScaleConstraint>(EEntity.ScaleConstraint, id);
        public IDataSegmentPosition GetDataSegmentPosition(string id) => Find<IDataSegmentPosition>(EEntity.DataSegmentPosition, id);
        public IDynamicDataSegment GetDynamicDataSegment(string id) => Find<IDynamicDataSegment>(EEntity.DynamicDataSegment, id);
        public IStaticDataSegment GetStaticDataSegment(string id) => Find<IStaticDataSegment>(EEntity.StaticDataSegment, id);
        public IMuxSwitch GetMuxSwitch(string id) => Find<IMuxSwitch>(EEntity.MuxSwitch, id);
        public IIPDUInstance GetIPDUInstance(string id) => Find<IIPDUInstance>(EEntity.IPDUInstance, id);
        public IStaticIPDUInstance GetStaticIPDUInstance(string id) => Find<IStaticIPDUInstance>(EEntity.StaticIPDUInstance, id);
        public ISwitchedIPDUInstance GetSwitchedIPDUInstance(string id) => Find<ISwitchedIPDUInstance>(EEntity.SwitchedIPDUInstance, id);
        public ISignalInstance GetSignalInstance(string id) => Find<ISignalInstance>(EEntity.SignalInstance, id);
        public IECU GetECU(string id) => Find<IECU>(EEntity.ECU, id);
        public IInPort GetInPort(string id) => Find<IInPort>(EEntity.InPort, id);
        public IOutPort GetOutPort(string id) => Find<IOutPort>(EEntity.OutPort, id);
        public IIPDUTriggering GetIPDUTriggering(string id) => Find<IIPDUTriggering>(EEntity.IPDUTriggering, id);
        public ILINScheduleTable GetLINScheduleTable(string id) => Find<ILINScheduleTable>(EEntity.LINScheduleTable, id);
        public IEndToEndProtection GetEndToEndProtection(string id) => Find<IEndToEndProtection>(EEntity.EndToEndProtection, id);
        public IEndToEndProtectionISignalIPDU GetEndToEndProtectionISignalIPDU(string id) => Find<IEndToEndProtectionISignalIPDU>(EEntity.EndToEndProtectionISignalIPDU, id);
        public object GetCustomAttribute(string id) => Find<object>(EEntity.CustomAttribute, id);
        public object GetCustomAttributeType(string id) => Find<object>(EEntity.CustomAttributeType, id);
        public object GetEndToEndDescription(string id) => Find<object>(EEntity.EndToEndDescription, id);
        public object GetEndToEndProtectionSet(string id) => Find<object>(EEntity.EndToEndProtectionSet, id);
        public object GetIPDUGroup(string id) => Find<object>(EEntity.IPDUGroup, id);
        public object GetISignalTriggering(string id) => Find<object>(EEntity.ISignalTriggering, id);
        public object GetLINConfigurableFrame(string id) => Find<object>(EEntity.LINConfigurableFrame, id);
        public object GetLINErrorResponse(string id) => Find<object>(EEntity.LINErrorResponse, id);
        public object GetLINOrderedConfigurableFrame(string id) => Find<object>(EEntity.LINOrderedConfigurableFrame, id);
        public object GetLINSlaveConfiguration(string id) => Find<object>(EEntity.LINSlaveConfiguration, id);
        public object GetOrderedSignal(string id) => Find<object>(EEntity.OrderedSignal, id);
        public object GetPhysicalDimension(string id) => Find<object>(EEntity.PhysicalDimension, id);
        public object GetPncMapping(string id) => Find<object>(EEntity.PncMapping, id);
        public object GetSignalGroupRequirement(string id) => Find<object>(EEntity.SignalGroupRequirement, id);
        public object GetSystem(string id) => Find<object>(EEntity.System, id);
        public object GetSystemSignal(string id) => Find<object>(EEntity.SystemSignal, id);
        public object GetSystemSignalGroup(string id) => Find<object>(EEntity.SystemSignalGroup, id);
        public object GetTransmissionModeDeclaration(string id) => Find<object>(EEntity.TransmissionModeDeclaration, id);
        public object GetTransmissionModeTiming(string id) => Find<object>(EEntity.TransmissionModeTiming, id);
        public object GetUnit(string id) => Find<object>(EEntity.Unit, id);
        public object GetUnitGroup(string id) => Find<object>(EEntity.UnitGroup, id);
        public object GetUnitSpec(string id) => Find<object>(EEntity.UnitSpec, id);

        #endregion
    }
}
