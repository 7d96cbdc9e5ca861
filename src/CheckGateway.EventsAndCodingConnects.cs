using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using torneTec.Common.BusData.Checker.Messaging;

namespace torneTec.Common.BusData.Checker
{
	/// <summary>
	/// Provides a gateway that checks data model elements via a check manager.
	/// </summary>
	/// <seealso cref="IModelCreate" />
	public partial class CheckGateway : ICheckGateway, IModelCreate
	{
		// element checking
		#region element checking
		#region element checking events

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="AbsolutelyScheduledTiming" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="absolutelyScheduledTimingParams">The parameters of the <see cref="AbsolutelyScheduledTiming" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool AbsolutelyScheduledTimingCreateEvent_Handler(string id, AbsolutelyScheduledTimingParams absolutelyScheduledTimingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ApplicationEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="applicationEntryParams">The parameters of the <see cref="ApplicationEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ApplicationEntryCreateEvent_Handler(string id, ApplicationEntryParams applicationEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="AssignFrameIDEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="assignFrameIDEntryParams">The parameters of the <see cref="AssignFrameIDEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool AssignFrameIDEntryCreateEvent_Handler(string id, AssignFrameIDEntryParams assignFrameIDEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="AssignFrameIdRangeEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="assignFrameIdRangeEntryParams">The parameters of the <see cref="AssignFrameIdRangeEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool AssignFrameIdRangeEntryCreateEvent_Handler(string id, AssignFrameIdRangeEntryParams assignFrameIdRangeEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="AssignNadEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="assignNadEntryParams">The parameters of the <see cref="AssignNadEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool AssignNadEntryCreateEvent_Handler(string id, AssignNadEntryParams assignNadEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CANChannel" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="cANChannelParams">The parameters of the <see cref="CANChannel" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CANChannelCreateEvent_Handler(string id, CANChannelParams cANChannelParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CANCluster" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="cANClusterParams">The parameters of the <see cref="CANCluster" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CANClusterCreateEvent_Handler(string id, CANClusterParams cANClusterParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CANCommunicationController" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="cANCommunicationControllerParams">The parameters of the <see cref="CANCommunicationController" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CANCommunicationControllerCreateEvent_Handler(string id, CANCommunicationControllerParams cANCommunicationControllerParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CANECUConnector" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="cANECUConnectorParams">The parameters of the <see cref="CANECUConnector" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CANECUConnectorCreateEvent_Handler(string id, CANECUConnectorParams cANECUConnectorParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CANFrameTriggering" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="cANFrameTriggeringParams">The parameters of the <see cref="CANFrameTriggering" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CANFrameTriggeringCreateEvent_Handler(string id, CANFrameTriggeringParams cANFrameTriggeringParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="Coding" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="codingParams">The parameters of the <see cref="Coding" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CodingCreateEvent_Handler(string id, CodingParams codingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CompuMethod" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="compuMethodParams">The parameters of the <see cref="CompuMethod" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CompuMethodCreateEvent_Handler(string id, CompuMethodParams compuMethodParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CompuScale" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="compuScaleParams">The parameters of the <see cref="CompuScale" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CompuScaleCreateEvent_Handler(string id, CompuScaleParams compuScaleParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ConditionalChangeNadEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="conditionalChangeNadEntryParams">The parameters of the <see cref="ConditionalChangeNadEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ConditionalChangeNadEntryCreateEvent_Handler(string id, ConditionalChangeNadEntryParams conditionalChangeNadEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CustomAttribute" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="customAttributeParams">The parameters of the <see cref="CustomAttribute" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CustomAttributeCreateEvent_Handler(string id, CustomAttributeParams customAttributeParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CustomAttributeType" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="customAttributeTypeParams">The parameters of the <see cref="CustomAttributeType" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CustomAttributeTypeCreateEvent_Handler(string id, CustomAttributeTypeParams customAttributeTypeParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="CyclicControlledTiming" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="cyclicControlledTimingParams">The parameters of the <see cref="CyclicControlledTiming" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool CyclicControlledTimingCreateEvent_Handler(string id, CyclicControlledTimingParams cyclicControlledTimingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="DataDumpEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="dataDumpEntryParams">The parameters of the <see cref="DataDumpEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool DataDumpEntryCreateEvent_Handler(string id, DataDumpEntryParams dataDumpEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="DataSegmentPosition" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="dataSegmentPositionParams">The parameters of the <see cref="DataSegmentPosition" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool DataSegmentPositionCreateEvent_Handler(string id, DataSegmentPositionParams dataSegmentPositionParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="DynamicDataSegment" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="dynamicDataSegmentParams">The parameters of the <see cref="DynamicDataSegment" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool DynamicDataSegmentCreateEvent_Handler(string id, DynamicDataSegmentParams dynamicDataSegmentParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ECU" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="eCUParams">The parameters of the <see cref="ECU" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ECUCreateEvent_Handler(string id, ECUParams eCUParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the connection of two specified elements.
        /// </summary>
        /// <param name="parentElementID">The id of the parent.</param>
        /// <param name="parentElementType">The type of the parent.</param>
        /// <param name="childElementID">The ID of the child.</param>
        /// <param name="childElementType">The type of the child.</param>
        public delegate bool ElementConnectEvent_Handler(string parentElementID, object parentElementType, string childElementID, object childElementType);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified element.
        /// </summary>
        /// <param name="elementType">The type of the element.</param>
        /// <param name="elementParams">The parameters of the element. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ElementCreateEvent_Handler(EEntity elementType, object elementParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="EndToEndDescription" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="endToEndDescriptionParams">The parameters of the <see cref="EndToEndDescription" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool EndToEndDescriptionCreateEvent_Handler(string id, EndToEndDescriptionParams endToEndDescriptionParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="EndToEndProtection" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="endToEndProtectionParams">The parameters of the <see cref="EndToEndProtection" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool EndToEndProtectionCreateEvent_Handler(string id, EndToEndProtectionParams endToEndProtectionParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="EndToEndProtectionISignalIPDU" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="endToEndProtectionISignalIPDUParams">The parameters of the <see cref="EndToEndProtectionISignalIPDU" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool EndToEndProtectionISignalIPDUCreateEvent_Handler(string id, EndToEndProtectionISignalIPDUParams endToEndProtectionISignalIPDUParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="EndToEndProtectionSet" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="endToEndProtectionSetParams">The parameters of the <see cref="EndToEndProtectionSet" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool EndToEndProtectionSetCreateEvent_Handler(string id, EndToEndProtectionSetParams endToEndProtectionSetParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="EventControlledTiming" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="eventControlledTimingParams">The parameters of the <see cref="EventControlledTiming" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool EventControlledTimingCreateEvent_Handler(string id, EventControlledTimingParams eventControlledTimingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="EventTriggeredFrame" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="eventTriggeredFrameParams">The parameters of the <see cref="EventTriggeredFrame" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool EventTriggeredFrameCreateEvent_Handler(string id, EventTriggeredFrameParams eventTriggeredFrameParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="FlexRayChannel" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="flexRayChannelParams">The parameters of the <see cref="FlexRayChannel" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FlexRayChannelCreateEvent_Handler(string id, FlexRayChannelParams flexRayChannelParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="FlexRayCluster" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="flexRayClusterParams">The parameters of the <see cref="FlexRayCluster" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FlexRayClusterCreateEvent_Handler(string id, FlexRayClusterParams flexRayClusterParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="FlexRayCommunicationController" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="flexRayCommunicationControllerParams">The parameters of the <see cref="FlexRayCommunicationController" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FlexRayCommunicationControllerCreateEvent_Handler(string id, FlexRayCommunicationControllerParams flexRayCommunicationControllerParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="FlexRayECUConnector" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="flexRayECUConnectorParams">The parameters of the <see cref="FlexRayECUConnector" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FlexRayECUConnectorCreateEvent_Handler(string id, FlexRayECUConnectorParams flexRayECUConnectorParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="FlexRayFrameTriggering" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="flexRayFrameTriggeringParams">The parameters of the <see cref="FlexRayFrameTriggering" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FlexRayFrameTriggeringCreateEvent_Handler(string id, FlexRayFrameTriggeringParams flexRayFrameTriggeringParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="Frame" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="frameParams">The parameters of the <see cref="Frame" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FrameCreateEvent_Handler(string id, FrameParams frameParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="FreeFormatEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="freeFormatEntryParams">The parameters of the <see cref="FreeFormatEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool FreeFormatEntryCreateEvent_Handler(string id, FreeFormatEntryParams freeFormatEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="IPDUGroup" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="iPDUGroupParams">The parameters of the <see cref="IPDUGroup" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool IPDUGroupCreateEvent_Handler(string id, IPDUGroupParams iPDUGroupParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="IPDUInstance" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="iPDUInstanceParams">The parameters of the <see cref="IPDUInstance" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool IPDUInstanceCreateEvent_Handler(string id, IPDUInstanceParams iPDUInstanceParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="IPDUTriggering" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="iPDUTriggeringParams">The parameters of the <see cref="IPDUTriggering" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool IPDUTriggeringCreateEvent_Handler(string id, IPDUTriggeringParams iPDUTriggeringParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ISignal" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="iSignalParams">The parameters of the <see cref="ISignal" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ISignalCreateEvent_Handler(string id, ISignalParams iSignalParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ISignalGroup" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="iSignalGroupParams">The parameters of the <see cref="ISignalGroup" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ISignalGroupCreateEvent_Handler(string id, ISignalGroupParams iSignalGroupParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ISignalTriggering" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="iSignalTriggeringParams">The parameters of the <see cref="ISignalTriggering" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ISignalTriggeringCreateEvent_Handler(string id, ISignalTriggeringParams iSignalTriggeringParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="InPort" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="inPortParams">The parameters of the <see cref="InPort" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool InPortCreateEvent_Handler(string id, InPortParams inPortParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINChannel" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINChannelParams">The parameters of the <see cref="LINChannel" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINChannelCreateEvent_Handler(string id, LINChannelParams lINChannelParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINCluster" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINClusterParams">The parameters of the <see cref="LINCluster" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINClusterCreateEvent_Handler(string id, LINClusterParams lINClusterParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINConfigurableFrame" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINConfigurableFrameParams">The parameters of the <see cref="LINConfigurableFrame" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINConfigurableFrameCreateEvent_Handler(string id, LINConfigurableFrameParams lINConfigurableFrameParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINECUConnector" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINECUConnectorParams">The parameters of the <see cref="LINECUConnector" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINECUConnectorCreateEvent_Handler(string id, LINECUConnectorParams lINECUConnectorParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINErrorResponse" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINErrorResponseParams">The parameters of the <see cref="LINErrorResponse" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINErrorResponseCreateEvent_Handler(string id, LINErrorResponseParams lINErrorResponseParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINFrameTriggering" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINFrameTriggeringParams">The parameters of the <see cref="LINFrameTriggering" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINFrameTriggeringCreateEvent_Handler(string id, LINFrameTriggeringParams lINFrameTriggeringParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINMaster" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINMasterParams">The parameters of the <see cref="LINMaster" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINMasterCreateEvent_Handler(string id, LINMasterParams lINMasterParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINOrderedConfigurableFrame" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINOrderedConfigurableFrameParams">The parameters of the <see cref="LINOrderedConfigurableFrame" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINOrderedConfigurableFrameCreateEvent_Handler(string id, LINOrderedConfigurableFrameParams lINOrderedConfigurableFrameParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINScheduleTable" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINScheduleTableParams">The parameters of the <see cref="LINScheduleTable" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINScheduleTableCreateEvent_Handler(string id, LINScheduleTableParams lINScheduleTableParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINSlaveConfiguration" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINSlaveConfigurationParams">The parameters of the <see cref="LINSlaveConfiguration" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINSlaveConfigurationCreateEvent_Handler(string id, LINSlaveConfigurationParams lINSlaveConfigurationParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="LINSlave" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="lINSlaveParams">The parameters of the <see cref="LINSlave" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool LINSlaveCreateEvent_Handler(string id, LINSlaveParams lINSlaveParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="MetaInformation" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="metaInformationParams">The parameters of the <see cref="MetaInformation" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool MetaInformationCreateEvent_Handler(string id, MetaInformationParams metaInformationParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="MultiplexedIPDU" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="multiplexedIPDUParams">The parameters of the <see cref="MultiplexedIPDU" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool MultiplexedIPDUCreateEvent_Handler(string id, MultiplexedIPDUParams multiplexedIPDUParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="MuxSwitch" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="muxSwitchParams">The parameters of the <see cref="MuxSwitch" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool MuxSwitchCreateEvent_Handler(string id, MuxSwitchParams muxSwitchParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="OrderedSignal" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="orderedSignalParams">The parameters of the <see cref="OrderedSignal" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool OrderedSignalCreateEvent_Handler(string id, OrderedSignalParams orderedSignalParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="OutPort" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="outPortParams">The parameters of the <see cref="OutPort" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool OutPortCreateEvent_Handler(string id, OutPortParams outPortParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="PhysicalDimension" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="physicalDimensionParams">The parameters of the <see cref="PhysicalDimension" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool PhysicalDimensionCreateEvent_Handler(string id, PhysicalDimensionParams physicalDimensionParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="PncMapping" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="pncMappingParams">The parameters of the <see cref="PncMapping" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool PncMappingCreateEvent_Handler(string id, PncMappingParams pncMappingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="Project" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="projectParams">The parameters of the <see cref="Project" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ProjectCreateEvent_Handler(string id, ProjectParams projectParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="RequestControlledTiming" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="requestControlledTimingParams">The parameters of the <see cref="RequestControlledTiming" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool RequestControlledTimingCreateEvent_Handler(string id, RequestControlledTimingParams requestControlledTimingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SaveConfigurationEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="saveConfigurationEntryParams">The parameters of the <see cref="SaveConfigurationEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SaveConfigurationEntryCreateEvent_Handler(string id, SaveConfigurationEntryParams saveConfigurationEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="ScaleConstraint" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="scaleConstraintParams">The parameters of the <see cref="ScaleConstraint" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool ScaleConstraintCreateEvent_Handler(string id, ScaleConstraintParams scaleConstraintParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SignalGroupRequirement" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="signalGroupRequirementParams">The parameters of the <see cref="SignalGroupRequirement" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SignalGroupRequirementCreateEvent_Handler(string id, SignalGroupRequirementParams signalGroupRequirementParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SignalInstance" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="signalInstanceParams">The parameters of the <see cref="SignalInstance" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SignalInstanceCreateEvent_Handler(string id, SignalInstanceParams signalInstanceParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SporadicFrame" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="sporadicFrameParams">The parameters of the <see cref="SporadicFrame" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SporadicFrameCreateEvent_Handler(string id, SporadicFrameParams sporadicFrameParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="StandardIPDU" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="standardIPDUParams">The parameters of the <see cref="StandardIPDU" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool StandardIPDUCreateEvent_Handler(string id, StandardIPDUParams standardIPDUParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="StaticDataSegment" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="staticDataSegmentParams">The parameters of the <see cref="StaticDataSegment" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool StaticDataSegmentCreateEvent_Handler(string id, StaticDataSegmentParams staticDataSegmentParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="StaticIPDUInstance" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="staticIPDUInstanceParams">The parameters of the <see cref="StaticIPDUInstance" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool StaticIPDUInstanceCreateEvent_Handler(string id, StaticIPDUInstanceParams staticIPDUInstanceParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SwitchedIPDUInstance" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="switchedIPDUInstanceParams">The parameters of the <see cref="SwitchedIPDUInstance" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SwitchedIPDUInstanceCreateEvent_Handler(string id, SwitchedIPDUInstanceParams switchedIPDUInstanceParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="System" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="systemParams">The parameters of the <see cref="System" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SystemCreateEvent_Handler(string id, SystemParams systemParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SystemSignal" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="systemSignalParams">The parameters of the <see cref="SystemSignal" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SystemSignalCreateEvent_Handler(string id, SystemSignalParams systemSignalParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="SystemSignalGroup" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="systemSignalGroupParams">The parameters of the <see cref="SystemSignalGroup" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool SystemSignalGroupCreateEvent_Handler(string id, SystemSignalGroupParams systemSignalGroupParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="TransmissionModeDeclaration" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="transmissionModeDeclarationParams">The parameters of the <see cref="TransmissionModeDeclaration" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool TransmissionModeDeclarationCreateEvent_Handler(string id, TransmissionModeDeclarationParams transmissionModeDeclarationParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="TransmissionModeTiming" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="transmissionModeTimingParams">The parameters of the <see cref="TransmissionModeTiming" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool TransmissionModeTimingCreateEvent_Handler(string id, TransmissionModeTimingParams transmissionModeTimingParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="UnAssignFrameIDEntry" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="unAssignFrameIDEntryParams">The parameters of the <see cref="UnAssignFrameIDEntry" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool UnAssignFrameIDEntryCreateEvent_Handler(string id, UnAssignFrameIDEntryParams unAssignFrameIDEntryParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="UnconditionalFrame" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="unconditionalFrameParams">The parameters of the <see cref="UnconditionalFrame" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool UnconditionalFrameCreateEvent_Handler(string id, UnconditionalFrameParams unconditionalFrameParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="Unit" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="unitParams">The parameters of the <see cref="Unit" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool UnitCreateEvent_Handler(string id, UnitParams unitParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="UnitGroup" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="unitGroupParams">The parameters of the <see cref="UnitGroup" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool UnitGroupCreateEvent_Handler(string id, UnitGroupParams unitGroupParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="UnitSpec" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="unitSpecParams">The parameters of the <see cref="UnitSpec" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool UnitSpecCreateEvent_Handler(string id, UnitSpecParams unitSpecParams);

        /// <summary>
        /// Represents the method that will allow checks on parameters used for the creation of the specified <see cref="UnspecifiedECUConnector" />.
        /// </summary>
        /// <param name="id">The ID of the element.</param>
        /// <param name="unspecifiedECUConnectorParams">The parameters of the <see cref="UnspecifiedECUConnector" />. Depending on the given parameters, checks can be made for example on validity of values or combinations of values.</param>
        public delegate bool UnspecifiedECUConnectorCreateEvent_Handler(string id, UnspecifiedECUConnectorParams unspecifiedECUConnectorParams);
		#endregion

		// element check inner methods
		#region element check inner methods

		#region Connect
		/// <summary>
		/// Connects a <see cref="Coding" /> to an <see cref="InternalConstraint" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies, i.e. child and parent must be swapped to match the structures:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;CODINGS&gt;&lt;CODING ID="SC_CD02"&gt; ... 
		/// 	&lt;INTERNAL-CONSTRAINT-REF ID-REF="SC_CD07"&gt;&lt;/INTERNAL-CONSTRAINT-REF&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="codingId">parent: PARENT/@ID of Coding</param>
		/// <param name="scaleConstraintId">child: CHILD/@ID of InternalConstraint</param>
		public bool ConnectCodingAndInternalConstraint(string codingId, string scaleConstraintId)
		{
			// call element checking method
			bool checkOk = true;
			// ElementConnectEvent is the connect check callback; when it is null no check runs and the link goes
			// straight to the target model.
			if (ElementConnectEvent != null)
			{
				// The callback gets parent ID, parent type, child ID and child type in that order;
				// the child type here is ScaleConstraint, so the callback sees the same pair as
				// for the compu method constraint links and cannot tell an internal constraint
				// from a physical one by type alone.
				checkOk = ElementConnectEvent(codingId, EEntity.Coding, scaleConstraintId, EEntity.ScaleConstraint);
				// A veto returns before the model is called, so a rejected link leaves the target
				// model unchanged; any exception thrown by the callback also propagates before the
				// model is touched.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectCodingAndInternalConstraint(codingId, scaleConstraintId);
		}

		/// <summary>
		/// Connects a <see cref="CompuMethod" /> to a <see cref="CompuScale" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;COMPU-METHOD&gt;&lt;COMPU-METHOD ID="CM_CM10"&gt; ... 
		/// 	&lt;COMPU-SCALE-REF ID-REF="SC_CS30"&gt;&lt;/COMPU-SCALE-REF&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="compuMethodId">parent: PARENT/@ID of CompuMethod</param>
		/// <param name="compuScaleId">child: CHILD/@ID of CompuScale</param>
		public bool ConnectCompuMethodAndCompuScale(string compuMethodId, string compuScaleId)
		{
			// call element checking method
			bool checkOk = true;
			// With no callback set, every scale link is accepted here and only the target model
			// can still refuse it.
			if (ElementConnectEvent != null)
			{
				// Parent type first, then child type, matching the parameter order of the connect
				// handler; a callback that swaps them would check the reverse relation.
				checkOk = ElementConnectEvent(compuMethodId, EEntity.CompuMethod, compuScaleId, EEntity.CompuScale);
				// Returning false here is indistinguishable to the caller from a refusal by the
				// model, since both paths yield false.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectCompuMethodAndCompuScale( compuMethodId,  compuScaleId);
		}

		/// <summary>
		/// Connects a <see cref="CompuMethod" /> to a <see cref="Unit" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies, i.e. child and parent must be swapped to match the structures:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;COMPU-METHOD&gt;&lt;COMPU-METHOD ID="CM_CM10"&gt; ... 
		/// 	&lt;UNIT-REF ID-REF="SC_U1"&gt;&lt;/UNIT-REF&gt; ...
		/// </code>
		/// It must be ensured that the correct unit is connected. Normally the unit of the compu scale is connected to the compu method.
		/// </remarks>
		/// <param name="compuMethodId">parent: PARENT/@ID of CompuMethod</param>
		/// <param name="unitId">child: CHILD/@ID of Unit</param>
		public bool ConnectCompuMethodAndUnit(string compuMethodId, string unitId)
		{
			// call element checking method
			bool checkOk = true;
			// No check callback means the unit is linked without any test that it matches the unit
			// of the compu scale, which the remarks ask the caller to ensure.
			if (ElementConnectEvent != null)
			{
				// Only IDs and entity types reach the callback, so a unit check has to look the
				// elements up itself to compare units.
				checkOk = ElementConnectEvent(compuMethodId, EEntity.CompuMethod, unitId, EEntity.Unit);
				// A vetoed unit link is never forwarded, so the compu method keeps whatever unit
				// it had before.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectCompuMethodAndUnit(compuMethodId, unitId);
		}

		/// <summary>
		/// Connects a <see cref="CompuMethod" /> to a <see cref="ScaleConstraint" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies, i.e. child and parent must be swapped to match the structures:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;COMPU-METHODS&gt;&lt;COMPU-METHOD ID="CM_CM10"&gt; ... 
		/// 	&lt;PHYS-CONSTRS ID-REF="SC_PC2"&gt;&lt;/PHYS-CONSTRS&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="compuMethodId">parent: PARENT/@ID of CompuMethod</param>
		/// <param name="scaleConstraintId">child: CHILD/@ID of ScaleConstraint</param>
		public bool ConnectCompuMethodAndPhysicalConstraint(string compuMethodId, string scaleConstraintId)
		{
			// call element checking method
			bool checkOk = true;
			// Physical and internal constraint links share this null-callback path and pass
			// through unchecked alike.
			if (ElementConnectEvent != null)
			{
				// Child type is ScaleConstraint, the same as in the internal constraint variant;
				// only the method called on the model distinguishes physical from internal.
				checkOk = ElementConnectEvent(compuMethodId, EEntity.CompuMethod, scaleConstraintId, EEntity.ScaleConstraint);
				// Stop on veto before the model call so no partial link is recorded.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectCompuMethodAndPhysicalConstraint(compuMethodId, scaleConstraintId);
		}

		/// <summary>
		/// Connects a <see cref="CompuMethod" /> to a <see cref="ScaleConstraint" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies, i.e. child and parent must be swapped to match the structures:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;COMPU-METHODS&gt;&lt;COMPU-METHOD ID="CM_CM10"&gt; ... 
		/// 	&lt;INTL-CONSTRS ID-REF="SC_IC2"&gt;&lt;/INTL-CONSTRS&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="compuMethodId">parent: PARENT/@ID of CompuMethod</param>
		/// <param name="scaleConstraintId">child: CHILD/@ID of ScaleConstraint</param>
		public bool ConnectCompuMethodAndInternalConstraint(string compuMethodId, string scaleConstraintId)
		{
			// call element checking method
			bool checkOk = true;
			// Same guard as the physical constraint variant; without a callback the model alone
			// decides.
			if (ElementConnectEvent != null)
			{
				// Identical arguments to the physical constraint check, so a callback that must
				// treat the two differently cannot do so from these values.
				checkOk = ElementConnectEvent(compuMethodId, EEntity.CompuMethod, scaleConstraintId, EEntity.ScaleConstraint);
				// Veto short-circuits the model call.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectCompuMethodAndInternalConstraint(compuMethodId, scaleConstraintId);
		}

		/// <summary>
		/// Connects a <see cref="Unit" /> to a <see cref="PhysicalDimension" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;UNITS&gt;&lt;UNIT ID="SC_U1"&gt; ... 
		/// 	&lt;PHYSICAL-DIMENSION-REF ID-REF="SC_PD1"&gt;&lt;/PHYSICAL-DIMENSION-REF&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="unitId">parent: PARENT/@ID of Unit</param>
		/// <param name="physicalDimensionId">child: CHILD/@ID of PhysicalDimension</param>
		public bool ConnectUnitAndPhysicalDimension(string unitId, string physicalDimensionId)
		{
			// call element checking method
			bool checkOk = true;
			// Without a callback every unit to dimension link is passed on.
			if (ElementConnectEvent != null)
			{
				// Parent Unit, child PhysicalDimension, in the order the handler expects.
				checkOk = ElementConnectEvent(unitId, EEntity.Unit, physicalDimensionId, EEntity.PhysicalDimension);
				// Rejected links never reach the model.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectUnitAndPhysicalDimension(unitId, physicalDimensionId);
		}

		/// <summary>
		/// Connects a <see cref="UnitSpec" /> to a <see cref="PhysicalDimension" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;UNIT-SPEC-DICT&gt;&lt;UNIT-SPEC ID="SC_US2"&gt; ... 
		/// 	&lt;PHYSICAL-DIMENSION-REF ID-REF="SC_PD1"&gt;&lt;/PHYSICAL-DIMENSION-REF&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="unitSpecId">parent: PARENT/@ID of UnitSpec</param>
		/// <param name="physicalDimensionId">child: CHILD/@ID of PhysicalDimension</param>
		public bool ConnectUnitSpecAndPhysicalDimension(string unitSpecId, string physicalDimensionId)
		{
			// call element checking method
			bool checkOk = true;
			// Without a callback every unit spec to dimension link is passed on.
			if (ElementConnectEvent != null)
			{
				// The parent type is UnitSpec, not Unit, so a callback can tell this link from the
				// unit to dimension link by its parent type.
				checkOk = ElementConnectEvent(unitSpecId, EEntity.UnitSpec, physicalDimensionId, EEntity.PhysicalDimension);
				// Rejected links never reach the model.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectUnitSpecAndPhysicalDimension(unitSpecId, physicalDimensionId);
		}

		/// <summary>
		/// Connects a <see cref="UnitSpec" /> to an <see cref="Unit" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies, i.e. child and parent must be swapped to match the structures:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;UNIT-SPEC-DICT&gt;&lt;UNIT-SPEC ID="SC_US2"&gt; ... 
		/// 	&lt;UNIT-REF ID-REF="SC_U1"&gt;&lt;/UNIT-REF&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="unitSpecId">parent: PARENT/@ID of UnitSpec</param>
		/// <param name="unitId">child: CHILD/@ID of Unit</param>
		public bool ConnectUnitSpecAndUnit(string unitSpecId, string unitId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check, the link is forwarded as is.
			if (ElementConnectEvent != null)
			{
				// UnitSpec is parent and Unit child here, the same child type as the unit group
				// link but with a different parent type.
				checkOk = ElementConnectEvent(unitSpecId, EEntity.UnitSpec, unitId, EEntity.Unit);
				// A veto leaves the unit spec without this unit reference.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectUnitSpecAndUnit(unitSpecId, unitId);
		}

		/// <summary>
		/// Connects a <see cref="UnitGroup" /> to an <see cref="Unit" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;UNIT-SPEC-DICT&gt;&lt;UNIT-GROUP ID="SC_UG4"&gt; ... 
		/// 	&lt;UNIT-REF ID-REF="SC_U2"&gt;&lt;/UNIT-REF&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="unitGroupId">parent: PARENT/@ID of UnitGroup</param>
		/// <param name="unitId">child: CHILD/@ID of Unit</param>
		public bool ConnectUnitGroupAndUnit(string unitGroupId, string unitId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check, the link is forwarded as is.
			if (ElementConnectEvent != null)
			{
				// Parent UnitGroup; a group can be checked against each unit separately because
				// every unit link passes through here one at a time.
				checkOk = ElementConnectEvent(unitGroupId, EEntity.UnitGroup, unitId, EEntity.Unit);
				// A vetoed unit is not added to the group while earlier accepted units stay
				// linked.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectUnitGroupAndUnit(unitGroupId, unitId);
		}

		/// <summary>
		/// Connects a <see cref="System" /> to a <see cref="PncMapping" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;SYSTEMS&gt;&lt;SYSTEM ID="CA_SYSTEM"&gt; ... 
		/// 	&lt;PNC-MAPPINGS&gt;&lt;PNC-MAPPING&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="systemId">parent: PARENT/@ID of System</param>
		/// <param name="pncMappingId">child: CHILD/@ID of PncMapping</param>
		public bool ConnectSystemAndPncMapping(string systemId, string pncMappingId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// System is the parent of the PNC mapping, mirroring the nesting of the mapping
				// inside the system element.
				checkOk = ElementConnectEvent(systemId, EEntity.System, pncMappingId, EEntity.PncMapping);
				// A vetoed mapping is never attached to the system.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectSystemAndPncMapping(systemId, pncMappingId);
		}

		/// <summary>
		/// Connects an <see cref="PncMapping" /> to an <see cref="IPDUGroup" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;SYSTEMS&gt;&lt;SYSTEM ID="CA_SYSTEM"&gt;
		/// &lt;PNC-MAPPINGS&gt;&lt;PNC-MAPPING&gt;&lt;I-PDU-GROUP-REF ID-REF="___NM_Group"&gt;
		/// </code>
		/// </remarks>
		/// <param name="pncMappingId">parent: PARENT/@ID of PncMapping</param>
		/// <param name="iPDUGroupId">child: CHILD/@ID of IPDUGroup</param>
		public bool ConnectPncMappingAndIPDUGroup(string pncMappingId, string iPDUGroupId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// Parent PncMapping, child IPDUGroup.
				checkOk = ElementConnectEvent(pncMappingId, EEntity.PncMapping, iPDUGroupId, EEntity.IPDUGroup);
				// Veto returns before the model is called.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectPncMappingAndIPDUGroup(pncMappingId, iPDUGroupId);
		}

		/// <summary>
		/// Connects an <see cref="PncMapping" /> to an <see cref="IFrameTriggering" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;SYSTEMS&gt;&lt;SYSTEM ID="CA_SYSTEM"&gt;
		/// &lt;PNC-MAPPINGS&gt;&lt;PNC-MAPPING&gt;&lt;FRAME-TRIGGERING-REF ID-REF="CA_CFT1"&gt;
		/// </code>
		/// </remarks>
		/// <param name="pncMappingId">parent: PARENT/@ID of PncMapping</param>
		/// <param name="frameTriggeringId">child: CHILD/@ID of IFrameTriggering</param>
		public bool ConnectPncMappingAndFrameTriggering(string pncMappingId, string frameTriggeringId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// The child type comes from EAbstractEntity rather than EEntity, because a frame
				// triggering can be of several concrete kinds; a callback switching only on
				// EEntity values will not match it, since the type parameter is an object.
				checkOk = ElementConnectEvent(pncMappingId, EEntity.PncMapping, frameTriggeringId, EAbstractEntity.FrameTriggering);
				// Veto returns before the model is called.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectPncMappingAndFrameTriggering(pncMappingId, frameTriggeringId);
		}

		/// <summary>
		/// Connects an <see cref="EndToEndProtectionSet" /> to an <see cref="EndToEndProtection" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;END-TO-END-PROTECTIONS&gt;&lt;END-TO-END-PROTECTION-SET&gt;
		/// &lt;END-TO-END-PROTECTION&gt; ...
		/// </code>
		/// </remarks>
		/// <param name="endToEndProtectionSetId">parent: PARENT/@ID of EndToEndProtectionSet</param>
		/// <param name="endToEndProtectionId">child: CHILD/@ID of EndToEndProtection</param>
		public bool ConnectEndToEndProtectionSetAndEndToEndProtection(string endToEndProtectionSetId, string endToEndProtectionId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// Set is the parent of each protection; every protection of a set is checked by
				// its own call.
				checkOk = ElementConnectEvent(endToEndProtectionSetId, EEntity.EndToEndProtectionSet, endToEndProtectionId, EEntity.EndToEndProtection);
				// A vetoed protection is not added to the set.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectEndToEndProtectionSetAndEndToEndProtection(endToEndProtectionSetId, endToEndProtectionId);
		}

		/// <summary>
		/// Connects an <see cref="EndToEndProtection" /> to an <see cref="EndToEndDescription" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;END-TO-END-PROTECTIONS&gt;&lt;END-TO-END-PROTECTION-SET&gt;
		/// &lt;END-TO-END-PROTECTION&gt;&lt;END-TO-END-DESCRIPTION-REF ID-REF="FX_SEML_E2E_006"&gt;
		/// </code>
		/// </remarks>
		/// <param name="endToEndProtectionId">parent: PARENT/@ID of EndToEndProtection</param>
		/// <param name="endToEndDescriptionId">child: CHILD/@ID of EndToEndDescription</param>
		public bool ConnectEndToEndProtectionAndEndToEndDescription(string endToEndProtectionId, string endToEndDescriptionId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// Parent EndToEndProtection, child EndToEndDescription.
				checkOk = ElementConnectEvent(endToEndProtectionId, EEntity.EndToEndProtection, endToEndDescriptionId, EEntity.EndToEndDescription);
				// Veto returns before the model is called.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectEndToEndProtectionAndEndToEndDescription(endToEndProtectionId, endToEndDescriptionId);
		}

		/// <summary>
		/// Connects an <see cref="EndToEndProtection" /> to an <see cref="EndToEndProtectionISignalIPDU" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;END-TO-END-PROTECTIONS&gt;&lt;END-TO-END-PROTECTION-SET&gt;
		/// &lt;END-TO-END-PROTECTION&gt;&lt;END-TO-END-PROTECTION-I-SIGNAL-I-PDU-REF ID-REF="FX_SEML_E2E_005"&gt;
		/// </code>
		/// </remarks>
		/// <param name="endToEndProtectionId">parent: PARENT/@ID of EndToEndProtection</param>
		/// <param name="endToEndProtectionISignalIPDUId">child: CHILD/@ID of EndToEndProtectionISignalIPDU</param>
		public bool ConnectEndToEndProtectionAndEndToEndProtectionISignalIPDU(string endToEndProtectionId, string endToEndProtectionISignalIPDUId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// Parent EndToEndProtection, child EndToEndProtectionISignalIPDU.
				checkOk = ElementConnectEvent(endToEndProtectionId, EEntity.EndToEndProtection, endToEndProtectionISignalIPDUId, EEntity.EndToEndProtectionISignalIPDU);
				// Veto returns before the model is called.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectEndToEndProtectionAndEndToEndProtectionISignalIPDU(endToEndProtectionId, endToEndProtectionISignalIPDUId);
		}

		/// <summary>
		/// Connects an <see cref="EndToEndProtectionISignalIPDU" /> to a <see cref="StandardIPDU" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;END-TO-END-PROTECTIONS&gt;&lt;END-TO-END-PROTECTION-SET&gt;
		/// &lt;END-TO-END-PROTECTION&gt;&lt;END-TO-END-PROTECTION-I-SIGNAL-I-PDU-REF ID-REF="FX_SEML_E2E_005"&gt;
		/// &lt;INTERNAL-I-PDU-REF ID-REF="FX_CAN_SendButton"/&gt;
		/// </code>
		/// </remarks>
		/// <param name="endToEndProtectionISignalIPDUId">parent: PARENT/@ID of EndToEndProtectionISignalIPDU</param>
		/// <param name="standardIPDUId">child: CHILD/@ID of StandardIPDU</param>
		public bool ConnectEndToEndProtectionISignalIPDUAndStandardIPDU(string endToEndProtectionISignalIPDUId, string standardIPDUId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// The PDU link is checked against StandardIPDU only; the callback receives no
				// other PDU type for this link.
				checkOk = ElementConnectEvent(endToEndProtectionISignalIPDUId, EEntity.EndToEndProtectionISignalIPDU, standardIPDUId, EEntity.StandardIPDU);
				// Veto returns before the model is called.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectEndToEndProtectionISignalIPDUAndStandardIPDU(endToEndProtectionISignalIPDUId, standardIPDUId);
		}

		/// <summary>
		/// Connects an <see cref="EndToEndProtectionISignalIPDU" /> to an <see cref="ISignalGroup" />.
		/// </summary>
		/// <remarks>
		/// The following structure applies:
		/// <code>
		/// &lt;FIBEX&gt;&lt;ELEMENTS&gt;&lt;END-TO-END-PROTECTIONS&gt;&lt;END-TO-END-PROTECTION-SET&gt;
		/// &lt;END-TO-END-PROTECTION&gt;&lt;END-TO-END-PROTECTION-I-SIGNAL-I-PDU-REF ID-REF="FX_SEML_E2E_005"&gt;
		/// &lt;SIGNAL-GROUP-REF ID-REF="FX_CAN_Group_ButtonFaultAndTexts"/&gt;
		/// </code>
		/// </remarks>
		/// <param name="endToEndProtectionISignalIPDUId">parent: PARENT/@ID of EndToEndProtectionISignalIPDU</param>
		/// <param name="iSignalGroupId">child: CHILD/@ID of ISignalGroup</param>
		public bool ConnectEndToEndProtectionISignalIPDUAndISignalGroup(string endToEndProtectionISignalIPDUId, string iSignalGroupId)
		{
			// call element checking method
			bool checkOk = true;
			// Null callback means no check.
			if (ElementConnectEvent != null)
			{
				// Parent EndToEndProtectionISignalIPDU, child ISignalGroup, i.e. the protected
				// signal group inside the protected PDU.
				checkOk = ElementConnectEvent(endToEndProtectionISignalIPDUId, EEntity.EndToEndProtectionISignalIPDU, iSignalGroupId, EEntity.ISignalGroup);
				// Veto returns before the model is called.
				if (!checkOk) return false;
			}
			// call model method
			return targetModel.ConnectEndToEndProtectionISignalIPDUAndISignalGroup(endToEndProtectionISignalIPDUId, iSignalGroupId);
		}
		#endregion

		#endregion

		#endregion


	}
}
