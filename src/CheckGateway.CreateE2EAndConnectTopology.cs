/*
 * Acts as an approval gate in front of targetModel for creating elements and for connecting pairs
 * of them. Each Create method first raises the general ElementCreateEvent with an entity kind and
 * the parameter object. Only if that approves does it raise the kind-specific create event with
 * the id and the parameters. A false from either stage returns before targetModel is called. Each
 * Connect method raises the one shared ElementConnectEvent with both ids and their kinds, then
 * forwards to the targetModel method of the same name. With no subscribers every method is a plain
 * pass-through to targetModel.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    public partial class CheckGateway : ICheckGateway, IModelCreate
    {
        /// <summary>
        /// Two-stage approval for a PNC mapping. ElementCreateEvent sees EEntity.PncMapping and the
        /// parameters but not the id. pncMappingCreateEvent sees the id and the parameters.
        /// Example: the general handler returns true and the specific one returns false, so result
        /// ends false, targetModel.CreatePncMapping is never called and the model stays unchanged.
        /// </summary>
        public bool CreatePncMapping(string id, PncMappingParams pncMappingParams)
        {
            // Starts as approval so that a gate with no subscribers passes straight through to
            // targetModel.
            bool result = true;

            // When several handlers subscribe to a bool-returning delegate, invoking it yields
            // only the last handler's return value. A false from an earlier handler is therefore
            // replaced by whatever the last one returns.
            if (this.ElementCreateEvent != null)
            {
                result = this.ElementCreateEvent(EEntity.PncMapping, pncMappingParams);
            }

            // Testing result first means a refusal from the general event stops the specific
            // handler from running at all. With no specific subscriber, the general event's answer
            // stands alone.
            if (result && this.pncMappingCreateEvent != null)
            {
                result = this.pncMappingCreateEvent(id, pncMappingParams);
            }

            // A refusal returns false without touching targetModel. A false from this method can
            // therefore come from a handler or from the model, and the return value alone does not
            // tell the caller which.
            if (!result)
            {
                return false;
            }

            // With approval, the result is whatever targetModel reports.
            return this.targetModel.CreatePncMapping(id, pncMappingParams);
        }

        /// <summary>
        /// Kind-specific approval hook for end-to-end protection sets. Its subscribers get the id
        /// and the parameters, and they run only when ElementCreateEvent approved or had no
        /// subscriber.
        /// </summary>
        public event EndToEndProtectionSetCreateEvent_Handler EndToEndProtectionSetCreateEvent;

        /// <summary>
        /// Same order as CreatePncMapping, with EEntity.EndToEndProtectionSet as the kind: general
        /// event, then EndToEndProtectionSetCreateEvent, then targetModel. Example: with no
        /// subscribers result stays true, and the return value is exactly what
        /// targetModel.CreateEndToEndProtectionSet reports.
        /// </summary>
        public bool CreateEndToEndProtectionSet(string id, EndToEndProtectionSetParams endToEndProtectionSetParams)
        {
            bool result = true;

            if (this.ElementCreateEvent != null)
            {
                result = this.ElementCreateEvent(EEntity.EndToEndProtectionSet, endToEndProtectionSetParams);
            }

            // Skipped when the general stage refused, so this handler never sees parameters that
            // ElementCreateEvent already rejected.
            if (result && this.EndToEndProtectionSetCreateEvent != null)
            {
                result = this.EndToEndProtectionSetCreateEvent(id, endToEndProtectionSetParams);
            }

            if (!result)
            {
                return false;
            }

            // Reached only after both stages approved or had no subscribers. The model's own bool
            // is returned unchanged, so the call can still report false after approval.
            return this.targetModel.CreateEndToEndProtectionSet(id, endToEndProtectionSetParams);
        }

        /// <summary>
        /// Kind-specific approval hook for end-to-end protections. It gets the id, which
        /// ElementCreateEvent does not receive.
        /// </summary>
        public event EndToEndProtectionCreateEvent_Handler EndToEndProtectionCreateEvent;

        /// <summary>
        /// Gate for end-to-end protections. The kind passed to the general event is
        /// EEntity.EndToEndProtection, and a refusal at either stage returns false before
        /// targetModel.CreateEndToEndProtection runs.
        /// </summary>
        public bool CreateEndToEndProtection(string id, EndToEndProtectionParams endToEndProtectionParams)
        {
            bool result = true;

            if (this.ElementCreateEvent != null)
            {
                result = this.ElementCreateEvent(EEntity.EndToEndProtection, endToEndProtectionParams);
            }

            if (result && this.EndToEndProtectionCreateEvent != null)
            {
                result = this.EndToEndProtectionCreateEvent(id, endToEndProtectionParams);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.CreateEndToEndProtection(id, endToEndProtectionParams);
        }

        /// <summary>
        /// Kind-specific approval hook for end-to-end descriptions, raised second and only after
        /// general approval.
        /// </summary>
        public event EndToEndDescriptionCreateEvent_Handler EndToEndDescriptionCreateEvent;

        /// <summary>
        /// Gate for end-to-end descriptions, in the same order as the other Create methods.
        /// Example: the general handler returns false, so EndToEndDescriptionCreateEvent is not
        /// invoked and the method returns false at once.
        /// </summary>
        public bool CreateEndToEndDescription(string id, EndToEndDescriptionParams endToEndDescriptionParams)
        {
            bool result = true;

            if (this.ElementCreateEvent != null)
            {
                result = this.ElementCreateEvent(EEntity.EndToEndDescription, endToEndDescriptionParams);
            }

            if (result && this.EndToEndDescriptionCreateEvent != null)
            {
                result = this.EndToEndDescriptionCreateEvent(id, endToEndDescriptionParams);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.CreateEndToEndDescription(id, endToEndDescriptionParams);
        }

        /// <summary>
        /// Kind-specific approval hook for end-to-end protection of ISignalIPDUs. It receives the
        /// id together with the parameter object.
        /// </summary>
        public event EndToEndProtectionISignalIPDUCreateEvent_Handler EndToEndProtectionISignalIPDUCreateEvent;

        /// <summary>
        /// Gate for end-to-end protection of ISignalIPDUs. Only when both stages approve, or have
        /// no subscribers, is targetModel.CreateEndToEndProtectionISignalIPDU called. Its result
        /// becomes the method's result.
        /// </summary>
        public bool CreateEndToEndProtectionISignalIPDU(string id, EndToEndProtectionISignalIPDUParams endToEndProtectionISignalIPDUParams)
        {
            bool result = true;

            if (this.ElementCreateEvent != null)
            {
                // Because the id is not passed here, the kind value is the only argument that
                // tells a handler shared across Create methods which method raised it.
                result = this.ElementCreateEvent(EEntity.EndToEndProtectionISignalIPDU, endToEndProtectionISignalIPDUParams);
            }

            if (result && this.EndToEndProtectionISignalIPDUCreateEvent != null)
            {
                result = this.EndToEndProtectionISignalIPDUCreateEvent(id, endToEndProtectionISignalIPDUParams);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.CreateEndToEndProtectionISignalIPDU(id, endToEndProtectionISignalIPDUParams);
        }

        /// <summary>
        /// The one approval hook shared by every Connect method below. Handlers receive the first
        /// id, the first kind, the second id and the second kind, in that order. No
        /// relation-specific connect event exists, so telling relations apart rests on the kind
        /// pair.
        /// </summary>
        public event ElementConnectEvent_Handler ElementConnectEvent;

        /// <summary>
        /// Connect methods have a single approval stage. Arguments go out in the order of the
        /// method name: custom attribute first, custom attribute type second. A refusal returns
        /// false before the model links anything.
        /// </summary>
        public bool ConnectCustomAttributeAndCustomAttributeType(string customAttributeId, string customAttributeTypeId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(customAttributeId, EEntity.CustomAttribute, customAttributeTypeId, EEntity.CustomAttributeType);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectCustomAttributeAndCustomAttributeType(customAttributeId, customAttributeTypeId);
        }

        /// <summary>
        /// Both ends are reported with EAbstractEntity kinds (Cluster, Channel), while other
        /// Connect methods pass EEntity kinds. Handlers therefore see values of either enum type,
        /// depending on the relation.
        /// </summary>
        public bool ConnectClusterAndChannel(string clusterId, string channelId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(clusterId, EAbstractEntity.Cluster, channelId, EAbstractEntity.Channel);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectClusterAndChannel(clusterId, channelId);
        }

        /// <summary>
        /// Here the cluster end is reported as the concrete EEntity.CANCluster, not the abstract
        /// Cluster used by ConnectClusterAndChannel. The kind a handler receives depends on which
        /// Connect method is called.
        /// </summary>
        public bool ConnectCANClusterAndCustomAttribute(string cANClusterId, string customAttributeId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(cANClusterId, EEntity.CANCluster, customAttributeId, EEntity.CustomAttribute);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectCANClusterAndCustomAttribute(cANClusterId, customAttributeId);
        }

        /// <summary>
        /// Both ends carry abstract kinds, Channel and CommunicationController. With no subscriber
        /// the method is a direct call to targetModel.ConnectChannelAndCommunicationController.
        /// </summary>
        public bool ConnectChannelAndCommunicationController(string channelId, string communicationControllerId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(channelId, EAbstractEntity.Channel, communicationControllerId, EAbstractEntity.CommunicationController);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectChannelAndCommunicationController(channelId, communicationControllerId);
        }

        /// <summary>
        /// The channel id goes first and the ECU connector id second, each paired with its abstract
        /// kind.
        /// </summary>
        public bool ConnectChannelAndECUConnector(string channelId, string eCUConnectorId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(channelId, EAbstractEntity.Channel, eCUConnectorId, EAbstractEntity.ECUConnector);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectChannelAndECUConnector(channelId, eCUConnectorId);
        }

        /// <summary>
        /// Reports Channel and FrameTriggering, both as EAbstractEntity values, then forwards on
        /// approval.
        /// </summary>
        public bool ConnectChannelAndFrameTriggering(string channelId, string frameTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(channelId, EAbstractEntity.Channel, frameTriggeringId, EAbstractEntity.FrameTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectChannelAndFrameTriggering(channelId, frameTriggeringId);
        }

        /// <summary>
        /// Mixes kinds from the two enums: the channel is EAbstractEntity.Channel and the
        /// triggering is EEntity.IPDUTriggering. Example: a handler that refuses every
        /// IPDUTriggering target makes this return false without calling targetModel.
        /// </summary>
        public bool ConnectChannelAndIPDUTriggering(string channelId, string iPDUTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(channelId, EAbstractEntity.Channel, iPDUTriggeringId, EEntity.IPDUTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectChannelAndIPDUTriggering(channelId, iPDUTriggeringId);
        }

        /// <summary>
        /// Same mix as ConnectChannelAndIPDUTriggering, with EEntity.ISignalTriggering as the
        /// second kind.
        /// </summary>
        public bool ConnectChannelAndISignalTriggering(string channelId, string iSignalTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(channelId, EAbstractEntity.Channel, iSignalTriggeringId, EEntity.ISignalTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectChannelAndISignalTriggering(channelId, iSignalTriggeringId);
        }

        /// <summary>
        /// Both ends carry concrete EEntity kinds for the LIN channel and its schedule table.
        /// </summary>
        public bool ConnectLINChannelAndLINScheduleTable(string lINChannelId, string lINScheduleTableId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINChannelId, EEntity.LINChannel, lINScheduleTableId, EEntity.LINScheduleTable);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINChannelAndLINScheduleTable(lINChannelId, lINScheduleTableId);
        }

        /// <summary>
        /// The schedule table is a concrete EEntity kind, while the entry is reported as the
        /// abstract EAbstractEntity.LINScheduleTableEntry.
        /// </summary>
        public bool ConnectLINScheduleTableAndLINScheduleTableEntry(string lINScheduleTableId, string lINScheduleTableEntryId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINScheduleTableId, EEntity.LINScheduleTable, lINScheduleTableEntryId, EAbstractEntity.LINScheduleTableEntry);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINScheduleTableAndLINScheduleTableEntry(lINScheduleTableId, lINScheduleTableEntryId);
        }

        /// <summary>
        /// The configuration entry goes first with an abstract kind and the slave second with
        /// EEntity.LINSlave.
        /// </summary>
        public bool ConnectLINConfigurationEntryAndLINSlave(string lINConfigurationEntryId, string lINSlaveId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINConfigurationEntryId, EAbstractEntity.LINConfigurationEntry, lINSlaveId, EEntity.LINSlave);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINConfigurationEntryAndLINSlave(lINConfigurationEntryId, lINSlaveId);
        }

        /// <summary>
        /// This and the next two methods all link an entry to a LIN frame triggering. They differ
        /// only in the first kind passed: ApplicationEntry here, then AssignFrameIDEntry, then
        /// UnAssignFrameIDEntry.
        /// </summary>
        public bool ConnectApplicationEntryAndLINFrameTriggering(string applicationEntryId, string lINFrameTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(applicationEntryId, EEntity.ApplicationEntry, lINFrameTriggeringId, EEntity.LINFrameTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectApplicationEntryAndLINFrameTriggering(applicationEntryId, lINFrameTriggeringId);
        }

        /// <summary>
        /// Approval is keyed on EEntity.AssignFrameIDEntry paired with EEntity.LINFrameTriggering.
        /// </summary>
        public bool ConnectAssignFrameIDEntryAndLINFrameTriggering(string assignFrameIDEntryId, string lINFrameTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(assignFrameIDEntryId, EEntity.AssignFrameIDEntry, lINFrameTriggeringId, EEntity.LINFrameTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectAssignFrameIDEntryAndLINFrameTriggering(assignFrameIDEntryId, lINFrameTriggeringId);
        }

        /// <summary>
        /// Approval is keyed on EEntity.UnAssignFrameIDEntry paired with
        /// EEntity.LINFrameTriggering.
        /// </summary>
        public bool ConnectUnAssignFrameIDEntryAndLINFrameTriggering(string unAssignFrameIDEntryId, string lINFrameTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(unAssignFrameIDEntryId, EEntity.UnAssignFrameIDEntry, lINFrameTriggeringId, EEntity.LINFrameTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectUnAssignFrameIDEntryAndLINFrameTriggering(unAssignFrameIDEntryId, lINFrameTriggeringId);
        }

        /// <summary>
        /// The ECU end is the concrete EEntity.ECU, while the communication controller uses the
        /// abstract kind.
        /// </summary>
        public bool ConnectECUAndCommunicationController(string eCUId, string communicationControllerId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(eCUId, EEntity.ECU, communicationControllerId, EAbstractEntity.CommunicationController);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectECUAndCommunicationController(eCUId, communicationControllerId);
        }

        /// <summary>
        /// The ECU end is concrete and the ECU connector end abstract.
        /// </summary>
        public bool ConnectECUAndECUConnector(string eCUId, string eCUConnectorId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(eCUId, EEntity.ECU, eCUConnectorId, EAbstractEntity.ECUConnector);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectECUAndECUConnector(eCUId, eCUConnectorId);
        }

        /// <summary>
        /// Both ends are concrete EEntity kinds, ECU and IPDUGroup.
        /// </summary>
        public bool ConnectECUAndIPDUGroup(string eCUId, string iPDUGroupId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(eCUId, EEntity.ECU, iPDUGroupId, EEntity.IPDUGroup);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectECUAndIPDUGroup(eCUId, iPDUGroupId);
        }

        /// <summary>
        /// Same custom-attribute pattern as ConnectCANClusterAndCustomAttribute, with EEntity.ECU
        /// as the owner kind.
        /// </summary>
        public bool ConnectECUAndCustomAttribute(string eCUId, string customAttributeId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(eCUId, EEntity.ECU, customAttributeId, EEntity.CustomAttribute);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectECUAndCustomAttribute(eCUId, customAttributeId);
        }

        /// <summary>
        /// Both ends are abstract kinds, so one handler rule on
        /// CommunicationController/ECUConnector covers this relation.
        /// </summary>
        public bool ConnectCommunicationControllerAndECUConnector(string communicationControllerId, string eCUConnectorId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(communicationControllerId, EAbstractEntity.CommunicationController, eCUConnectorId, EAbstractEntity.ECUConnector);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectCommunicationControllerAndECUConnector(communicationControllerId, eCUConnectorId);
        }

        /// <summary>
        /// The LIN master comes first and the slave configuration second, both with concrete kinds.
        /// </summary>
        public bool ConnectLINMasterAndLINSlaveConfiguration(string lINMasterId, string lINSlaveConfigurationId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINMasterId, EEntity.LINMaster, lINSlaveConfigurationId, EEntity.LINSlaveConfiguration);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINMasterAndLINSlaveConfiguration(lINMasterId, lINSlaveConfigurationId);
        }

        /// <summary>
        /// Two methods link a LIN error response: this one to a slave and the next to a slave
        /// configuration. Each passes its own first kind, so handlers can treat them differently.
        /// </summary>
        public bool ConnectLINSlaveAndLINErrorResponse(string lINSlaveId, string lINErrorResponseId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINSlaveId, EEntity.LINSlave, lINErrorResponseId, EEntity.LINErrorResponse);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINSlaveAndLINErrorResponse(lINSlaveId, lINErrorResponseId);
        }

        public bool ConnectLINSlaveConfigurationAndLINErrorResponse(string lINSlaveConfigurationId, string lINErrorResponseId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINSlaveConfigurationId, EEntity.LINSlaveConfiguration, lINErrorResponseId, EEntity.LINErrorResponse);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINSlaveConfigurationAndLINErrorResponse(lINSlaveConfigurationId, lINErrorResponseId);
        }

        /// <summary>
        /// The slave configuration goes first here, so argument order follows the method name
        /// rather than any fixed parent/child rule.
        /// </summary>
        public bool ConnectLINSlaveConfigurationAndLINSlave(string lINSlaveConfigurationId, string lINSlaveId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINSlaveConfigurationId, EEntity.LINSlaveConfiguration, lINSlaveId, EEntity.LINSlave);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINSlaveConfigurationAndLINSlave(lINSlaveConfigurationId, lINSlaveId);
        }

        /// <summary>
        /// The error response goes first and the LIN frame triggering second, both concrete.
        /// </summary>
        public bool ConnectLINErrorResponseAndLINFrameTriggering(string lINErrorResponseId, string lINFrameTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINErrorResponseId, EEntity.LINErrorResponse, lINFrameTriggeringId, EEntity.LINFrameTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINErrorResponseAndLINFrameTriggering(lINErrorResponseId, lINFrameTriggeringId);
        }

        /// <summary>
        /// The ECU connector end uses the abstract kind and the port the concrete EEntity.InPort.
        /// </summary>
        public bool ConnectECUConnectorAndInPort(string eCUConnectorId, string inPortId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(eCUConnectorId, EAbstractEntity.ECUConnector, inPortId, EEntity.InPort);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectECUConnectorAndInPort(eCUConnectorId, inPortId);
        }

        /// <summary>
        /// Same as ConnectECUConnectorAndInPort, with EEntity.OutPort as the second kind.
        /// </summary>
        public bool ConnectECUConnectorAndOutPort(string eCUConnectorId, string outPortId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(eCUConnectorId, EAbstractEntity.ECUConnector, outPortId, EEntity.OutPort);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectECUConnectorAndOutPort(eCUConnectorId, outPortId);
        }

        /// <summary>
        /// Both ends are concrete LIN kinds. The ordered variant below differs only in the second
        /// kind.
        /// </summary>
        public bool ConnectLINECUConnectorAndLINConfigurableFrame(string lINECUConnectorId, string lINConfigurableFrameId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINECUConnectorId, EEntity.LINECUConnector, lINConfigurableFrameId, EEntity.LINConfigurableFrame);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINECUConnectorAndLINConfigurableFrame(lINECUConnectorId, lINConfigurableFrameId);
        }

        public bool ConnectLINECUConnectorAndLINOrderedConfigurableFrame(string lINECUConnectorId, string lINOrderedConfigurableFrameId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINECUConnectorId, EEntity.LINECUConnector, lINOrderedConfigurableFrameId, EEntity.LINOrderedConfigurableFrame);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINECUConnectorAndLINOrderedConfigurableFrame(lINECUConnectorId, lINOrderedConfigurableFrameId);
        }

        /// <summary>
        /// The frame end is reported as the abstract EAbstractEntity.LINFrame.
        /// </summary>
        public bool ConnectLINConfigurableFrameAndLINFrame(string lINConfigurableFrameId, string lINFrameId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINConfigurableFrameId, EEntity.LINConfigurableFrame, lINFrameId, EAbstractEntity.LINFrame);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINConfigurableFrameAndLINFrame(lINConfigurableFrameId, lINFrameId);
        }

        /// <summary>
        /// Same abstract LINFrame target as the unordered variant. Only the first kind differs.
        /// </summary>
        public bool ConnectLINOrderedConfigurableFrameAndLINFrame(string lINOrderedConfigurableFrameId, string lINFrameId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(lINOrderedConfigurableFrameId, EEntity.LINOrderedConfigurableFrame, lINFrameId, EAbstractEntity.LINFrame);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectLINOrderedConfigurableFrameAndLINFrame(lINOrderedConfigurableFrameId, lINFrameId);
        }

        /// <summary>
        /// The InPort group below links one port to four kinds of target. Only FrameTriggering here
        /// is an abstract kind.
        /// </summary>
        public bool ConnectInPortAndFrameTriggering(string inPortId, string frameTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(inPortId, EEntity.InPort, frameTriggeringId, EAbstractEntity.FrameTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectInPortAndFrameTriggering(inPortId, frameTriggeringId);
        }

        /// <summary>
        /// The target kind is EEntity.IPDUTriggering, the same value
        /// ConnectChannelAndIPDUTriggering uses for its second end.
        /// </summary>
        public bool ConnectInPortAndIPDUTriggering(string inPortId, string iPDUTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(inPortId, EEntity.InPort, iPDUTriggeringId, EEntity.IPDUTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectInPortAndIPDUTriggering(inPortId, iPDUTriggeringId);
        }

        /// <summary>
        /// The target kind is EEntity.ISignalTriggering. Approval follows the same single-stage
        /// pattern as every Connect method.
        /// </summary>
        public bool ConnectInPortAndISignalTriggering(string inPortId, string iSignalTriggeringId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(inPortId, EEntity.InPort, iSignalTriggeringId, EEntity.ISignalTriggering);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectInPortAndISignalTriggering(inPortId, iSignalTriggeringId);
        }

        /// <summary>
        /// The target kind is EEntity.SignalInstance. With approval, or with no subscriber, the
        /// result is whatever targetModel.ConnectInPortAndSignalInstance returns.
        /// </summary>
        public bool ConnectInPortAndSignalInstance(string inPortId, string signalInstanceId)
        {
            bool result = true;

            if (this.ElementConnectEvent != null)
            {
                result = this.ElementConnectEvent(inPortId, EEntity.InPort, signalInstanceId, EEntity.SignalInstance);
            }

            if (!result)
            {
                return false;
            }

            return this.targetModel.ConnectInPortAndSignalInstance(inPortId, signalInstanceId);
        }
    }
}
