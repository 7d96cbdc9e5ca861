using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
  public partial class CheckGateway : ICheckGateway, IModelCreate
  {
    #region Implement Method

    /// <summary>
    /// Every Connect method here follows one pattern. The check runs first, and the target model is
    /// called only if it passes. A refused link returns false and leaves the model untouched. When
    /// cw is null, every link goes straight to the model. The return value is then whatever the
    /// model reports.
    /// </summary>
    public bool ConnectOutPortAndFrameTriggering(string outPortId, string frameTriggeringId)
    {
      // Starts as true so that a missing cw lets the link through instead of blocking it.
      bool result = true;

      // Arguments are passed as source id, source kind, target id, target kind. Swapping either
      // pair would ask about a different link than the one being made.
      if (cw != null)
        result = cw(outPortId, EEntity.T_ECU_CL_FR, frameTriggeringId, EAbstractEntity.T_FRM_TF);

      // Stops here on a refused check, so the model is never asked to make a link the check
      // rejected.
      if (result == false)
        return false;

      // Only this call changes the model. Any failure it reports comes back to the caller
      // unchanged.
      return targetModel.ConnectOutPortAndFrameTriggering(outPortId, frameTriggeringId);
    }

    public bool ConnectOutPortAndIPDUTriggering(string outPortId, string iPDUTriggeringId)
    {
      bool result = true;

      // An out port is always passed as EEntity.T_ECU_CL_FR here, whatever element it is linked
      // to.
      if (cw != null)
        result = cw(outPortId, EEntity.T_ECU_CL_FR, iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectOutPortAndIPDUTriggering(outPortId, iPDUTriggeringId);
    }

    public bool ConnectOutPortAndISignalTriggering(string outPortId, string iSignalTriggeringId)
    {
      bool result = true;

      if (cw != null)
        result = cw(outPortId, EEntity.T_ECU_CL_FR, iSignalTriggeringId, EEntity.T_ECU_CL_FR_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectOutPortAndISignalTriggering(outPortId, iSignalTriggeringId);
    }

    public bool ConnectOutPortAndSignalInstance(string outPortId, string signalInstanceId)
    {
      bool result = true;

      // The signal instance kind matches the one used when a standard IPDU links a signal
      // instance, so a rule keyed only on the target kind applies to both.
      if (cw != null)
        result = cw(outPortId, EEntity.T_ECU_CL_FR, signalInstanceId, EEntity.T_FRM_FRM_PDU_INST_SGNL_INST);

      if (result == false)
        return false;

      return targetModel.ConnectOutPortAndSignalInstance(outPortId, signalInstanceId);
    }
    public bool ConnectFrameTriggeringAndFrame(string frameTriggeringId, string frameId)
    {
      bool result = true;

      // The frame triggering is passed with the abstract kind EAbstractEntity.T_FRM_TF, while the
      // frame uses a concrete EEntity kind. The check receives values from both enums in one call.
      if (cw != null)
        result = cw(frameTriggeringId, EAbstractEntity.T_FRM_TF, frameId, EEntity.T_FRM_FRM);

      if (result == false)
        return false;

      return targetModel.ConnectFrameTriggeringAndFrame(frameTriggeringId, frameId);
    }

    public bool ConnectFrameTriggeringAndIPDUTriggering(string frameTriggeringId, string iPDUTriggeringId)
    {
      bool result = true;

      if (cw != null)
        result = cw(frameTriggeringId, EAbstractEntity.T_FRM_TF, iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU);
      if (result == false)
        return false;

      return targetModel.ConnectFrameTriggeringAndIPDUTriggering(frameTriggeringId, iPDUTriggeringId);
    }

    public bool ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(string flexRayFrameTriggeringId, string absolutelyScheduledTimingId)
    {
      bool result = true;

      // This link uses the FlexRay-specific triggering kind EEntity.T_ECU_FR_FRM_TF rather than
      // the abstract frame triggering kind. A check written only for the abstract kind will not
      // match it.
      if (cw != null)
        result = cw(flexRayFrameTriggeringId, EEntity.T_ECU_FR_FRM_TF, absolutelyScheduledTimingId, EEntity.T_FRM_FRM_AST);
      if (result == false)
        return false;

      return targetModel.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(flexRayFrameTriggeringId, absolutelyScheduledTimingId);
    }

    public bool ConnectIPDUTriggeringAndIPDU(string iPDUTriggeringId, string iPDUId)
    {
      bool result = true;

      // The target PDU is given the abstract kind EAbstractEntity.T_FRM_PDU, so one rule covers
      // every PDU variant that may be linked.
      if (cw != null)
        result = cw(iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndIPDU(iPDUTriggeringId, iPDUId);
    }

    public bool ConnectIPDUTriggeringAndCyclicControlledTiming(string iPDUTriggeringId, string cyclicControlledTimingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU, cyclicControlledTimingId, EEntity.T_FRM_PDU_CCT);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndCyclicControlledTiming(iPDUTriggeringId, cyclicControlledTimingId);
    }

    public bool ConnectIPDUTriggeringAndEventControlledTiming(string iPDUTriggeringId, string eventControlledTimingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU, eventControlledTimingId, EEntity.T_FRM_PDU_ECT);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndEventControlledTiming(iPDUTriggeringId, eventControlledTimingId);
    }
    public bool ConnectIPDUTriggeringAndRequestControlledTiming(string iPDUTriggeringId, string requestControlledTimingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU, requestControlledTimingId, EEntity.T_FRM_PDU_RCT);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndRequestControlledTiming(iPDUTriggeringId, requestControlledTimingId);
    }

    public bool ConnectIPDUTriggeringAndISignalTriggering(string iPDUTriggeringId, string iSignalTriggeringId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iPDUTriggeringId, EEntity.T_ECU_CL_FR_PDU, iSignalTriggeringId, EEntity.T_ECU_CL_FR_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndISignalTriggering(iPDUTriggeringId, iSignalTriggeringId);
    }

    public bool ConnectISignalTriggeringAndISignalBase(string iSignalTriggeringId, string iSignalBaseId)
    {
      bool result = true;

      // The signal base is passed with the abstract EAbstractEntity.T_FRM_SGNL, as for a signal
      // instance linking to its base below.
      if (cw != null)
        result = cw(iSignalTriggeringId, EEntity.T_ECU_CL_FR_SGNL, iSignalBaseId, EAbstractEntity.T_FRM_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectISignalTriggeringAndISignalBase(iSignalTriggeringId, iSignalBaseId);
    }

    public bool ConnectISignalTriggeringAndCyclicControlledTiming(string iSignalTriggeringId, string cyclicControlledTimingId)
    {
      bool result = true;

      // A signal triggering reuses the PDU timing kinds (CCT, ECT). The check sees the same target
      // kinds as for a PDU triggering, and only the source kind separates the two cases.
      if (cw != null)
        result = cw(iSignalTriggeringId, EEntity.T_ECU_CL_FR_SGNL, cyclicControlledTimingId, EEntity.T_FRM_PDU_CCT);

      if (result == false)
        return false;

      return targetModel.ConnectISignalTriggeringAndCyclicControlledTiming(iSignalTriggeringId, cyclicControlledTimingId);
    }

    public bool ConnectISignalTriggeringAndEventControlledTiming(string iSignalTriggeringId, string eventControlledTimingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iSignalTriggeringId, EEntity.T_ECU_CL_FR_SGNL, eventControlledTimingId, EEntity.T_FRM_PDU_ECT);

      if (result == false)
        return false;

      return targetModel.ConnectISignalTriggeringAndEventControlledTiming(iSignalTriggeringId, eventControlledTimingId);
    }


    public bool ConnectFrameAndIPDUInstance(string frameId, string iPDUInstanceId)
    {
      bool result = true;

      if (cw != null)
        result = cw(frameId, EEntity.T_FRM_FRM, iPDUInstanceId, EEntity.T_FRM_FRM_PDU_INST);

      if (result == false)
        return false;

      //target model action
      return targetModel.ConnectFrameAndIPDUInstance(frameId, iPDUInstanceId);
    }

    public bool ConnectFrameAndCustomAttribute(string frameId, string customAttributeId)
    {
      bool result = true;

      // The custom attribute is described with EEntity.T_ALL rather than a specific kind. A check
      // that switches on the target kind must handle T_ALL for this link.
      if (cw != null)
        result = cw(frameId, EEntity.T_FRM_FRM, customAttributeId, EEntity.T_ALL);

      if (result == false)
        return false;

      return targetModel.ConnectFrameAndCustomAttribute(frameId, customAttributeId);
    }

    public bool ConnectSporadicFrameAndUnconditionalFrame(string sporadicFrameId, string unconditionalFrameId)
    {
      bool result = true;

      // Sporadic and event-triggered frames both link to unconditional frames with the same target
      // kind. Only the source kind separates them.
      if (cw != null)
        result = cw(sporadicFrameId, EEntity.T_BL_LDF_SFR, unconditionalFrameId, EEntity.T_BL_LDF_UFR);

      if (result == false)
        return false;

      return targetModel.ConnectSporadicFrameAndUnconditionalFrame(sporadicFrameId, unconditionalFrameId);
    }

    public bool ConnectEventTriggeredFrameAndUnconditionalFrame(string eventTriggeredFrameId, string unconditionalFrameId)
    {
      bool result = true;

      if (cw != null)
        result = cw(eventTriggeredFrameId, EEntity.T_BL_LDF_ETFR, unconditionalFrameId, EEntity.T_BL_LDF_UFR);

      if (result == false)
        return false;

      return targetModel.ConnectEventTriggeredFrameAndUnconditionalFrame(eventTriggeredFrameId, unconditionalFrameId);
    }

    public bool ConnectEventTriggeredFrameAndLINScheduleTable(string eventTriggeredFrameId, string lINScheduleTableId)
    {
      bool result = true;

      // The schedule table link shares its source kind with the unconditional frame link above.
      if (cw != null)
        result = cw(eventTriggeredFrameId, EEntity.T_BL_LDF_ETFR, lINScheduleTableId, EEntity.T_BL_LDF_SCHT);

      if (result == false)
        return false;

      return targetModel.ConnectEventTriggeredFrameAndLINScheduleTable(eventTriggeredFrameId, lINScheduleTableId);
    }

    public bool ConnectIPDUGroupAndIPDUGroup(string iPDUGroupId, string iPDUGroupId2)
    {
      bool result = true;

      // Both ends of this link have the same kind, EEntity.T_FRM_PDU_GRP. The order of the two ids
      // is the only thing that tells parent from child to the check.
      if (cw != null)
        result = cw(iPDUGroupId, EEntity.T_FRM_PDU_GRP, iPDUGroupId2, EEntity.T_FRM_PDU_GRP);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUGroupAndIPDUGroup(iPDUGroupId, iPDUGroupId2);
    }

    public bool ConnectIPDUGroupAndStandardIPDU(string iPDUGroupId, string standardIPDUId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iPDUGroupId, EEntity.T_FRM_PDU_GRP, standardIPDUId, EEntity.T_FRM_PDU_STD);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUGroupAndStandardIPDU(iPDUGroupId, standardIPDUId);
    }

    public bool ConnectStandardIPDUAndSignalInstance(string standardIPDUId, string signalInstanceId)
    {
      bool result = true;

      if (cw != null)
        result = cw(standardIPDUId, EEntity.T_FRM_PDU_STD, signalInstanceId, EEntity.T_FRM_FRM_PDU_INST_SGNL_INST);

      if (result == false)
        return false;

      return targetModel.ConnectStandardIPDUAndSignalInstance(standardIPDUId, signalInstanceId);
    }

    public bool ConnectStandardIPDUAndTransmissionModeDeclaration(string standardIPDUId, string transmissionModeDeclarationId)
    {
      bool result = true;

      if (cw != null)
        result = cw(standardIPDUId, EEntity.T_FRM_PDU_STD, transmissionModeDeclarationId, EEntity.T_FRM_PDU_SGNL_TMD);

      if (result == false)
        return false;

      return targetModel.ConnectStandardIPDUAndTransmissionModeDeclaration(standardIPDUId, transmissionModeDeclarationId);
    }

    public bool ConnectTransmissionModeDeclarationAndTransmissionModeTrueTiming(string transmissionModeDeclarationId, string transmissionModeTimingId)
    {
      bool result = true;

      // The true timing link uses the same kinds as the false timing link further down. Any rule
      // that must differ between the two cannot be expressed through cw.
      if (cw != null)
        result = cw(transmissionModeDeclarationId, EEntity.T_FRM_PDU_SGNL_TMD, transmissionModeTimingId, EEntity.T_FRM_PDU_SGNL_TM);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeDeclarationAndTransmissionModeTrueTiming(transmissionModeDeclarationId, transmissionModeTimingId);
    }

    public bool ConnectTransmissionModeDeclarationAndTransmissionModeFalseTiming(string transmissionModeDeclarationId, string transmissionModeTimingId)
    {
      bool result = true;

      // Both the true and the false timing link pass the same pair of kinds. The check cannot tell
      // them apart, and only the model call below differs between them.
      if (cw != null)
        result = cw(transmissionModeDeclarationId, EEntity.T_FRM_PDU_SGNL_TMD, transmissionModeTimingId, EEntity.T_FRM_PDU_SGNL_TM);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeDeclarationAndTransmissionModeFalseTiming(transmissionModeDeclarationId, transmissionModeTimingId);
    }

    public bool ConnectTransmissionModeTimingAndCyclicControlledTiming(string transmissionModeTimingId, string cyclicControlledTimingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(transmissionModeTimingId, EEntity.T_FRM_PDU_SGNL_TM, cyclicControlledTimingId, EEntity.T_FRM_PDU_CCT);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeTimingAndCyclicControlledTiming(transmissionModeTimingId, cyclicControlledTimingId);
    }

    public bool ConnectTransmissionModeTimingAndEventControlledTiming(string transmissionModeTimingId, string eventControlledTimingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(transmissionModeTimingId, EEntity.T_FRM_PDU_SGNL_TM, eventControlledTimingId, EEntity.T_FRM_PDU_ECT);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeTimingAndEventControlledTiming(transmissionModeTimingId, eventControlledTimingId);
    }
    public bool ConnectMultiplexedIPDUAndMuxSwitch(string multiplexedIPDUId, string muxSwitchId)
    {
      bool result = true;

      // A multiplexed IPDU links to its mux switch and to both data segment kinds. Each link is
      // checked separately, so one may pass while another is refused.
      if (cw != null)
        result = cw(multiplexedIPDUId, EEntity.T_FRM_PDU_MP_SGNL, muxSwitchId, EEntity.T_FRM_PDU_MP_SGNL_SS);

      if (result == false)
        return false;

      return targetModel.ConnectMultiplexedIPDUAndMuxSwitch(multiplexedIPDUId, muxSwitchId);
    }

    public bool ConnectMultiplexedIPDUAndDynamicDataSegment(string multiplexedIPDUId, string dynamicDataSegmentId)
    {
      bool result = true;

      if (cw != null)
        result = cw(multiplexedIPDUId, EEntity.T_FRM_PDU_MP_SGNL, dynamicDataSegmentId, EEntity.T_FRM_PDU_MP_SGNL_DDS);

      if (result == false)
        return false;

      return targetModel.ConnectMultiplexedIPDUAndDynamicDataSegment(multiplexedIPDUId, dynamicDataSegmentId);
    }

    public bool ConnectMultiplexedIPDUAndStaticDataSegment(string multiplexedIPDUId, string staticDataSegmentId)
    {
      bool result = true;

      if (cw != null)
        result = cw(multiplexedIPDUId, EEntity.T_FRM_PDU_MP_SGNL, staticDataSegmentId, EEntity.T_FRM_PDU_MP_SGNL_SDS);

      if (result == false)
        return false;

      return targetModel.ConnectMultiplexedIPDUAndStaticDataSegment(multiplexedIPDUId, staticDataSegmentId);
    }
    public bool ConnectSwitchedIPDUInstanceAndIPDU(string switchedIPDUInstanceId, string iPDUId)
    {
      bool result = true;

      // Switched and static instances, covered below, both point at the same abstract PDU kind.
      // Only the source kind tells the check which segment the instance belongs to.
      if (cw != null)
        result = cw(switchedIPDUInstanceId, EEntity.T_FRM_PDU_MP_SGNL_SS_INST, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectSwitchedIPDUInstanceAndIPDU(switchedIPDUInstanceId, iPDUId);
    }
    public bool ConnectStaticIPDUInstanceAndIPDU(string staticIPDUInstanceId, string iPDUId)
    {
      bool result = true;

      if (cw != null)
        result = cw(staticIPDUInstanceId, EEntity.T_FRM_PDU_MP_SGNL_SDS_INST, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectStaticIPDUInstanceAndIPDU(staticIPDUInstanceId, iPDUId);
    }

    public bool ConnectDynamicDataSegmentAndDataSegmentPosition(string dynamicDataSegmentId, string dataSegmentPositionId)
    {
      bool result = true;

      // Dynamic and static data segments both link to the same data segment position kind,
      // EEntity.T_FRM_PDU_MP_DSP.
      if (cw != null)
        result = cw(dynamicDataSegmentId, EEntity.T_FRM_PDU_MP_SGNL_DDS, dataSegmentPositionId, EEntity.T_FRM_PDU_MP_DSP);

      if (result == false)
        return false;

      return targetModel.ConnectDynamicDataSegmentAndDataSegmentPosition(dynamicDataSegmentId, dataSegmentPositionId);
    }

    public bool ConnectDynamicDataSegmentAndSwitchedIPDUInstance(string dynamicDataSegmentId, string switchedIPDUInstanceId)
    {
      bool result = true;

      if (cw != null)
        result = cw(dynamicDataSegmentId, EEntity.T_FRM_PDU_MP_SGNL_DDS, switchedIPDUInstanceId, EEntity.T_FRM_PDU_MP_SGNL_SS_INST);

      if (result == false)
        return false;

      return targetModel.ConnectDynamicDataSegmentAndSwitchedIPDUInstance(dynamicDataSegmentId, switchedIPDUInstanceId);
    }

    public bool ConnectStaticDataSegmentAndDataSegmentPosition(string staticDataSegmentId, string dataSegmentPositionId)
    {
      bool result = true;

      if (cw != null)
        result = cw(staticDataSegmentId, EEntity.T_FRM_PDU_MP_SGNL_SDS, dataSegmentPositionId, EEntity.T_FRM_PDU_MP_DSP);

      if (result == false)
        return false;

      return targetModel.ConnectStaticDataSegmentAndDataSegmentPosition(staticDataSegmentId, dataSegmentPositionId);
    }

    public bool ConnectStaticDataSegmentAndStaticIPDUInstance(string staticDataSegmentId, string staticIPDUInstanceId)
    {
      bool result = true;

      if (cw != null)
        result = cw(staticDataSegmentId, EEntity.T_FRM_PDU_MP_SGNL_SDS, staticIPDUInstanceId, EEntity.T_FRM_PDU_MP_SGNL_SDS_INST);

      if (result == false)
        return false;

      return targetModel.ConnectStaticDataSegmentAndStaticIPDUInstance(staticDataSegmentId, staticIPDUInstanceId);
    }

    public bool ConnectIPDUInstanceAndIPDU(string iPDUInstanceId, string iPDUId)
    {
      bool result = true;

      // The instance-to-PDU link uses the abstract PDU kind, like the switched and static instance
      // links above.
      if (cw != null)
        result = cw(iPDUInstanceId, EEntity.T_FRM_FRM_PDU_INST, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUInstanceAndIPDU(iPDUInstanceId, iPDUId);
    }
    public bool ConnectSignalInstanceAndISignalBase(string signalInstanceId, string iSignalBaseId)
    {
      bool result = true;

      if (cw != null)
        result = cw(signalInstanceId, EEntity.T_FRM_FRM_PDU_INST_SGNL_INST, iSignalBaseId, EAbstractEntity.T_FRM_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectSignalInstanceAndISignalBase(signalInstanceId, iSignalBaseId);
    }

    public bool ConnectISignalAndCoding(string iSignalId, string codingId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iSignalId, EEntity.T_SIG_SGNL, codingId, EEntity.T_SIG_SGNL_CODING);

      if (result == false)
        return false;

      return targetModel.ConnectISignalAndCoding(iSignalId, codingId);
    }

    public bool ConnectISignalAndSystemSignal(string iSignalId, string systemSignalId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iSignalId, EEntity.T_SIG_SGNL, systemSignalId, EEntity.T_SIG_SYS_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectISignalAndSystemSignal(iSignalId, systemSignalId);
    }

    public bool ConnectISignalAndCustomAttribute(string iSignalId, string customAttributeId)
    {
      bool result = true;

      // As with frames, the custom attribute side is passed as EEntity.T_ALL, so the check sees
      // the same target kind here.
      if (cw != null)
        result = cw(iSignalId, EEntity.T_SIG_SGNL, customAttributeId, EEntity.T_ALL);

      if (result == false)
        return false;

      return targetModel.ConnectISignalAndCustomAttribute(iSignalId, customAttributeId);
    }

    public bool ConnectISignalGroupAndISignal(string iSignalGroupId, string iSignalId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iSignalGroupId, EEntity.T_SIG_SGNL_GRP, iSignalId, EEntity.T_SIG_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectISignalGroupAndISignal(iSignalGroupId, iSignalId);
    }

    public bool ConnectISignalGroupAndSystemSignalGroup(string iSignalGroupId, string systemSignalGroupId)
    {
      bool result = true;

      if (cw != null)
        result = cw(iSignalGroupId, EEntity.T_SIG_SGNL_GRP, systemSignalGroupId, EEntity.T_SIG_SYS_SGNL_GRP);

      if (result == false)
        return false;

      return targetModel.ConnectISignalGroupAndSystemSignalGroup(iSignalGroupId, systemSignalGroupId);
    }

    public bool ConnectSystemSignalGroupAndSystemSignal(string systemSignalGroupId, string systemSignalId)
    {
      bool result = true;

      if (cw != null)
        result = cw(systemSignalGroupId, EEntity.T_SIG_SYS_SGNL_GRP, systemSignalId, EEntity.T_SIG_SYS_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectSystemSignalGroupAndSystemSignal(systemSignalGroupId, systemSignalId);
    }

    public bool ConnectSignalGroupRequirementAndOrderedSignal(string signalGroupRequirementId, string orderedSignalId)
    {
      bool result = true;

      // The ordered signal keeps the same kind at both ends of its two links. It is the target
      // here and the source in the next method.
      if (cw != null)
        result = cw(signalGroupRequirementId, EEntity.T_SIG_SYS_SGNL_GRP_RQ, orderedSignalId, EEntity.T_SIG_SYS_SGNL_GRP_RQ_OD_SGNL_REF);

      if (result == false)
        return false;

      return targetModel.ConnectSignalGroupRequirementAndOrderedSignal(signalGroupRequirementId, orderedSignalId);
    }

    public bool ConnectOrderedSignalAndISignal(string orderedSignalId, string iSignalId)
    {
      bool result = true;

      if (cw != null)
        result = cw(orderedSignalId, EEntity.T_SIG_SYS_SGNL_GRP_RQ_OD_SGNL_REF, iSignalId, EEntity.T_SIG_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectOrderedSignalAndISignal(orderedSignalId, iSignalId);
    }

    public bool ConnectCodingAndCompuMethod(string codingId, string compuMethodId)
    {
      bool result = true;

      // The coding kind is shared by the compu method link and the physical constraint link. The
      // target kind decides which rule applies.
      if (cw != null)
        result = cw(codingId, EEntity.T_SIG_SGNL_CODING, compuMethodId, EEntity.T_SIG_SGNL_CODING_CMODE);

      if (result == false)
        return false;

      return targetModel.ConnectCodingAndCompuMethod(codingId, compuMethodId);
    }

    public bool ConnectCodingAndPhysicalConstraint(string codingId, string scaleConstraintId)
    {
      bool result = true;

      // The parameter is named scaleConstraintId, but it is checked and passed on as the physical
      // constraint of the coding.
      if (cw != null)
        result = cw(codingId, EEntity.T_SIG_SGNL_CODING, scaleConstraintId, EEntity.T_SIG_SGNL_CODING_PSCALE_CS);

      if (result == false)
        return false;

      return targetModel.ConnectCodingAndPhysicalConstraint(codingId, scaleConstraintId);
    }

    #endregion
  }
}
