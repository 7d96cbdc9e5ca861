/*
 * Routes each request to link two bus-data elements through an optional approval step before it
 * reaches the target model. Every public method takes a source id and a target id, labels both
 * with kinds from EEntity or EAbstractEntity, and hands the four values to ElementConnectEvent.
 * The same two ids go, in the same order, to the targetModel method of the same name only when
 * that call returns true or no check is attached, and that method's result is returned. The
 * methods share only ElementConnectEvent and targetModel, keep no state of their own, and need no
 * call order among themselves. The links cover out ports, triggerings, frames, PDUs, timings, data
 * segments, signals and codings.
 */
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
    /// ElementConnectEvent is null, every link goes straight to the model. The return value is then whatever the
    /// model reports.
    /// </summary>
    public bool ConnectOutPortAndFrameTriggering(string outPortId, string frameTriggeringId)
    {
      // Starts as true so that a missing ElementConnectEvent lets the link through instead of blocking it.
      bool result = true;

      // The check always gets four values in a fixed order: source id, source kind, target id,
      // target kind. Here the out port is the source, and the frame triggering, passed with its
      // abstract kind, is the target.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(outPortId, EEntity.OutPort, frameTriggeringId, EAbstractEntity.FrameTriggering);

      // For example, if the check answers false for ("P1", OutPort, "FT1", FrameTriggering), the
      // method returns false here and targetModel.ConnectOutPortAndFrameTriggering is never called
      // with P1 and FT1.
      if (result == false)
        return false;

      // Ids are forwarded unchanged and in the same order the check saw them. Nothing here
      // validates them, so null or empty ids reach both the check and the model as given. An
      // exception thrown by either is not caught here.
      return targetModel.ConnectOutPortAndFrameTriggering(outPortId, frameTriggeringId);
    }

    /// <summary>
    /// This is one of four links with an out port as source, and here the target is an IPDU
    /// triggering with the concrete kind EEntity.IPDUTriggering.
    /// </summary>
    public bool ConnectOutPortAndIPDUTriggering(string outPortId, string iPDUTriggeringId)
    {
      bool result = true;

      // An out port is always passed as EEntity.OutPort here, whatever element it is linked
      // to.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(outPortId, EEntity.OutPort, iPDUTriggeringId, EEntity.IPDUTriggering);

      if (result == false)
        return false;

      return targetModel.ConnectOutPortAndIPDUTriggering(outPortId, iPDUTriggeringId);
    }

    /// <summary>
    /// The target kind EEntity.ISignalTriggering is also the target in
    /// ConnectIPDUTriggeringAndISignalTriggering, so a check keyed only on the target kind treats
    /// both links alike.
    /// </summary>
    public bool ConnectOutPortAndISignalTriggering(string outPortId, string iSignalTriggeringId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(outPortId, EEntity.OutPort, iSignalTriggeringId, EEntity.ISignalTriggering);

      if (result == false)
        return false;

      return targetModel.ConnectOutPortAndISignalTriggering(outPortId, iSignalTriggeringId);
    }

    /// <summary>
    /// EEntity.SignalInstance is also the target kind in ConnectStandardIPDUAndSignalInstance and
    /// the source kind in ConnectSignalInstanceAndISignalBase.
    /// </summary>
    public bool ConnectOutPortAndSignalInstance(string outPortId, string signalInstanceId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(outPortId, EEntity.OutPort, signalInstanceId, EEntity.SignalInstance);

      if (result == false)
        return false;

      return targetModel.ConnectOutPortAndSignalInstance(outPortId, signalInstanceId);
    }
    /// <summary>
    /// The frame kind EEntity.Frame that is the target here reappears as the source in
    /// ConnectFrameAndIPDUInstance and ConnectFrameAndCustomAttribute.
    /// </summary>
    public bool ConnectFrameTriggeringAndFrame(string frameTriggeringId, string frameId)
    {
      bool result = true;

      // The frame triggering is passed with the abstract kind EAbstractEntity.FrameTriggering, while the
      // frame uses a concrete EEntity kind. The check receives values from both enums in one call.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(frameTriggeringId, EAbstractEntity.FrameTriggering, frameId, EEntity.Frame);

      if (result == false)
        return false;

      return targetModel.ConnectFrameTriggeringAndFrame(frameTriggeringId, frameId);
    }

    /// <summary>
    /// Here the frame triggering, still passed with the abstract kind, is the source and the IPDU
    /// triggering the target. The IPDU triggering is in turn the source in five further links
    /// below.
    /// </summary>
    public bool ConnectFrameTriggeringAndIPDUTriggering(string frameTriggeringId, string iPDUTriggeringId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(frameTriggeringId, EAbstractEntity.FrameTriggering, iPDUTriggeringId, EEntity.IPDUTriggering);
      if (result == false)
        return false;

      return targetModel.ConnectFrameTriggeringAndIPDUTriggering(frameTriggeringId, iPDUTriggeringId);
    }

    /// <summary>
    /// Of the links here, only this one passes EEntity.AbsolutelyScheduledTiming as the target
    /// kind.
    /// </summary>
    public bool ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(string flexRayFrameTriggeringId, string absolutelyScheduledTimingId)
    {
      bool result = true;

      // This link uses the FlexRay-specific triggering kind EEntity.FlexRayFrameTriggering rather than
      // the abstract frame triggering kind. A check written only for the abstract kind will not
      // match it.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(flexRayFrameTriggeringId, EEntity.FlexRayFrameTriggering, absolutelyScheduledTimingId, EEntity.AbsolutelyScheduledTiming);
      if (result == false)
        return false;

      return targetModel.ConnectFlexRayFrameTriggeringAndAbsolutelyScheduledTiming(flexRayFrameTriggeringId, absolutelyScheduledTimingId);
    }

    /// <summary>
    /// The IPDU target is passed with the abstract kind EAbstractEntity.T_FRM_PDU, as in
    /// ConnectSwitchedIPDUInstanceAndIPDU, ConnectStaticIPDUInstanceAndIPDU and
    /// ConnectIPDUInstanceAndIPDU. One rule in the check can therefore cover all four sources that
    /// link to an IPDU.
    /// </summary>
    public bool ConnectIPDUTriggeringAndIPDU(string iPDUTriggeringId, string iPDUId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUTriggeringId, EEntity.IPDUTriggering, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndIPDU(iPDUTriggeringId, iPDUId);
    }

    /// <summary>
    /// EEntity.CyclicControlledTiming is the target here and in the ISignalTriggering and
    /// TransmissionModeTiming links, so the source kind is what tells these three apart in the
    /// check.
    /// </summary>
    public bool ConnectIPDUTriggeringAndCyclicControlledTiming(string iPDUTriggeringId, string cyclicControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUTriggeringId, EEntity.IPDUTriggering, cyclicControlledTimingId, EEntity.CyclicControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndCyclicControlledTiming(iPDUTriggeringId, cyclicControlledTimingId);
    }

    /// <summary>
    /// The same holds for EEntity.EventControlledTiming: it is the target for IPDU triggerings,
    /// signal triggerings and transmission mode timings alike.
    /// </summary>
    public bool ConnectIPDUTriggeringAndEventControlledTiming(string iPDUTriggeringId, string eventControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUTriggeringId, EEntity.IPDUTriggering, eventControlledTimingId, EEntity.EventControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndEventControlledTiming(iPDUTriggeringId, eventControlledTimingId);
    }
    /// <summary>
    /// No other Connect method here passes EEntity.RequestControlledTiming, so among these links
    /// only an IPDU triggering can be checked against a request controlled timing.
    /// </summary>
    public bool ConnectIPDUTriggeringAndRequestControlledTiming(string iPDUTriggeringId, string requestControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUTriggeringId, EEntity.IPDUTriggering, requestControlledTimingId, EEntity.RequestControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndRequestControlledTiming(iPDUTriggeringId, requestControlledTimingId);
    }

    /// <summary>
    /// Both ends use concrete kinds. The signal triggering is then the source for the signal base
    /// and timing links that follow.
    /// </summary>
    public bool ConnectIPDUTriggeringAndISignalTriggering(string iPDUTriggeringId, string iSignalTriggeringId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUTriggeringId, EEntity.IPDUTriggering, iSignalTriggeringId, EEntity.ISignalTriggering);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUTriggeringAndISignalTriggering(iPDUTriggeringId, iSignalTriggeringId);
    }

    /// <summary>
    /// The signal base target uses the abstract kind EAbstractEntity.T_FRM_SGNL, shared with
    /// ConnectSignalInstanceAndISignalBase, so the check sees the same target kind whether the
    /// source is a signal triggering or a signal instance.
    /// </summary>
    public bool ConnectISignalTriggeringAndISignalBase(string iSignalTriggeringId, string iSignalBaseId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalTriggeringId, EEntity.ISignalTriggering, iSignalBaseId, EAbstractEntity.T_FRM_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectISignalTriggeringAndISignalBase(iSignalTriggeringId, iSignalBaseId);
    }

    /// <summary>
    /// Apart from the source kind, the check sees the same values here as in
    /// ConnectIPDUTriggeringAndCyclicControlledTiming.
    /// </summary>
    public bool ConnectISignalTriggeringAndCyclicControlledTiming(string iSignalTriggeringId, string cyclicControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalTriggeringId, EEntity.ISignalTriggering, cyclicControlledTimingId, EEntity.CyclicControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectISignalTriggeringAndCyclicControlledTiming(iSignalTriggeringId, cyclicControlledTimingId);
    }

    /// <summary>
    /// This mirrors ConnectIPDUTriggeringAndEventControlledTiming, with EEntity.ISignalTriggering
    /// as the source kind.
    /// </summary>
    public bool ConnectISignalTriggeringAndEventControlledTiming(string iSignalTriggeringId, string eventControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalTriggeringId, EEntity.ISignalTriggering, eventControlledTimingId, EEntity.EventControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectISignalTriggeringAndEventControlledTiming(iSignalTriggeringId, eventControlledTimingId);
    }


    /// <summary>
    /// The IPDU instance id is paired with an IPDU in ConnectIPDUInstanceAndIPDU, where the
    /// instance is the source rather than the target.
    /// </summary>
    public bool ConnectFrameAndIPDUInstance(string frameId, string iPDUInstanceId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(frameId, EEntity.Frame, iPDUInstanceId, EEntity.IPDUInstance);

      if (result == false)
        return false;

      //target model action
      return targetModel.ConnectFrameAndIPDUInstance(frameId, iPDUInstanceId);
    }

    public bool ConnectFrameAndCustomAttribute(string frameId, string customAttributeId)
    {
      bool result = true;

      // The custom attribute is described with its own kind, EEntity.CustomAttribute. A check
      // that switches on the target kind must handle that kind for this link.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(frameId, EEntity.Frame, customAttributeId, EEntity.CustomAttribute);

      if (result == false)
        return false;

      return targetModel.ConnectFrameAndCustomAttribute(frameId, customAttributeId);
    }

    /// <summary>
    /// The sporadic frame is the source and the unconditional frame the target. Swapping the ids
    /// would also swap the kinds the check receives, so argument order matters.
    /// </summary>
    public bool ConnectSporadicFrameAndUnconditionalFrame(string sporadicFrameId, string unconditionalFrameId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(sporadicFrameId, EEntity.SporadicFrame, unconditionalFrameId, EEntity.UnconditionalFrame);

      if (result == false)
        return false;

      return targetModel.ConnectSporadicFrameAndUnconditionalFrame(sporadicFrameId, unconditionalFrameId);
    }

    /// <summary>
    /// EEntity.UnconditionalFrame is the target for both sporadic and event triggered frames, and
    /// only the source kind separates the two cases in the check.
    /// </summary>
    public bool ConnectEventTriggeredFrameAndUnconditionalFrame(string eventTriggeredFrameId, string unconditionalFrameId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(eventTriggeredFrameId, EEntity.EventTriggeredFrame, unconditionalFrameId, EEntity.UnconditionalFrame);

      if (result == false)
        return false;

      return targetModel.ConnectEventTriggeredFrameAndUnconditionalFrame(eventTriggeredFrameId, unconditionalFrameId);
    }

    /// <summary>
    /// This is the only method here that passes EEntity.LINScheduleTable.
    /// </summary>
    public bool ConnectEventTriggeredFrameAndLINScheduleTable(string eventTriggeredFrameId, string lINScheduleTableId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(eventTriggeredFrameId, EEntity.EventTriggeredFrame, lINScheduleTableId, EEntity.LINScheduleTable);

      if (result == false)
        return false;

      return targetModel.ConnectEventTriggeredFrameAndLINScheduleTable(eventTriggeredFrameId, lINScheduleTableId);
    }

    public bool ConnectIPDUGroupAndIPDUGroup(string iPDUGroupId, string iPDUGroupId2)
    {
      bool result = true;

      // Both ends of this link have the same kind, EEntity.IPDUGroup. The order of the two ids
      // is the only thing that tells parent from child to the check.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUGroupId, EEntity.IPDUGroup, iPDUGroupId2, EEntity.IPDUGroup);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUGroupAndIPDUGroup(iPDUGroupId, iPDUGroupId2);
    }

    /// <summary>
    /// The standard IPDU is passed with the concrete kind EEntity.StandardIPDU, not the abstract
    /// T_FRM_PDU used for the IPDU links, so a rule written for T_FRM_PDU does not apply here.
    /// </summary>
    public bool ConnectIPDUGroupAndStandardIPDU(string iPDUGroupId, string standardIPDUId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUGroupId, EEntity.IPDUGroup, standardIPDUId, EEntity.StandardIPDU);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUGroupAndStandardIPDU(iPDUGroupId, standardIPDUId);
    }

    /// <summary>
    /// The signal instance linked here can also be linked to a signal base through
    /// ConnectSignalInstanceAndISignalBase.
    /// </summary>
    public bool ConnectStandardIPDUAndSignalInstance(string standardIPDUId, string signalInstanceId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(standardIPDUId, EEntity.StandardIPDU, signalInstanceId, EEntity.SignalInstance);

      if (result == false)
        return false;

      return targetModel.ConnectStandardIPDUAndSignalInstance(standardIPDUId, signalInstanceId);
    }

    /// <summary>
    /// The transmission mode declaration is the source in the true and false timing links below.
    /// </summary>
    public bool ConnectStandardIPDUAndTransmissionModeDeclaration(string standardIPDUId, string transmissionModeDeclarationId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(standardIPDUId, EEntity.StandardIPDU, transmissionModeDeclarationId, EEntity.TransmissionModeDeclaration);

      if (result == false)
        return false;

      return targetModel.ConnectStandardIPDUAndTransmissionModeDeclaration(standardIPDUId, transmissionModeDeclarationId);
    }

    public bool ConnectTransmissionModeDeclarationAndTransmissionModeTrueTiming(string transmissionModeDeclarationId, string transmissionModeTimingId)
    {
      bool result = true;

      // The true timing link uses the same kinds as the false timing link further down. Any rule
      // that must differ between the two cannot be expressed through ElementConnectEvent.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(transmissionModeDeclarationId, EEntity.TransmissionModeDeclaration, transmissionModeTimingId, EEntity.TransmissionModeTiming);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeDeclarationAndTransmissionModeTrueTiming(transmissionModeDeclarationId, transmissionModeTimingId);
    }

    /// <summary>
    /// The check call is identical to the one in the true timing method, so the two differ only in
    /// which targetModel method receives the ids when the check passes.
    /// </summary>
    public bool ConnectTransmissionModeDeclarationAndTransmissionModeFalseTiming(string transmissionModeDeclarationId, string transmissionModeTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(transmissionModeDeclarationId, EEntity.TransmissionModeDeclaration, transmissionModeTimingId, EEntity.TransmissionModeTiming);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeDeclarationAndTransmissionModeFalseTiming(transmissionModeDeclarationId, transmissionModeTimingId);
    }

    /// <summary>
    /// A transmission mode timing is the source for both cyclic and event controlled timings, using
    /// the same target kinds as the IPDU and signal triggering links.
    /// </summary>
    public bool ConnectTransmissionModeTimingAndCyclicControlledTiming(string transmissionModeTimingId, string cyclicControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(transmissionModeTimingId, EEntity.TransmissionModeTiming, cyclicControlledTimingId, EEntity.CyclicControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeTimingAndCyclicControlledTiming(transmissionModeTimingId, cyclicControlledTimingId);
    }

    /// <summary>
    /// For example, with ids ("T1", "E1") the check gets ("T1", TransmissionModeTiming, "E1",
    /// EventControlledTiming), and only a true answer lets
    /// targetModel.ConnectTransmissionModeTimingAndEventControlledTiming run with T1 and E1.
    /// </summary>
    public bool ConnectTransmissionModeTimingAndEventControlledTiming(string transmissionModeTimingId, string eventControlledTimingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(transmissionModeTimingId, EEntity.TransmissionModeTiming, eventControlledTimingId, EEntity.EventControlledTiming);

      if (result == false)
        return false;

      return targetModel.ConnectTransmissionModeTimingAndEventControlledTiming(transmissionModeTimingId, eventControlledTimingId);
    }
    /// <summary>
    /// A multiplexed IPDU is the source for three links: the mux switch here, and the dynamic and
    /// static data segments below.
    /// </summary>
    public bool ConnectMultiplexedIPDUAndMuxSwitch(string multiplexedIPDUId, string muxSwitchId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(multiplexedIPDUId, EEntity.MultiplexedIPDU, muxSwitchId, EEntity.MuxSwitch);

      if (result == false)
        return false;

      return targetModel.ConnectMultiplexedIPDUAndMuxSwitch(multiplexedIPDUId, muxSwitchId);
    }

    /// <summary>
    /// The dynamic data segment is then the source for a data segment position and a switched IPDU
    /// instance.
    /// </summary>
    public bool ConnectMultiplexedIPDUAndDynamicDataSegment(string multiplexedIPDUId, string dynamicDataSegmentId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(multiplexedIPDUId, EEntity.MultiplexedIPDU, dynamicDataSegmentId, EEntity.DynamicDataSegment);

      if (result == false)
        return false;

      return targetModel.ConnectMultiplexedIPDUAndDynamicDataSegment(multiplexedIPDUId, dynamicDataSegmentId);
    }

    /// <summary>
    /// The static data segment is then the source for a data segment position and a static IPDU
    /// instance.
    /// </summary>
    public bool ConnectMultiplexedIPDUAndStaticDataSegment(string multiplexedIPDUId, string staticDataSegmentId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(multiplexedIPDUId, EEntity.MultiplexedIPDU, staticDataSegmentId, EEntity.StaticDataSegment);

      if (result == false)
        return false;

      return targetModel.ConnectMultiplexedIPDUAndStaticDataSegment(multiplexedIPDUId, staticDataSegmentId);
    }
    /// <summary>
    /// EEntity.SwitchedIPDUInstance also appears as the target in
    /// ConnectDynamicDataSegmentAndSwitchedIPDUInstance. Here it is the source, and the IPDU is
    /// passed as EAbstractEntity.T_FRM_PDU.
    /// </summary>
    public bool ConnectSwitchedIPDUInstanceAndIPDU(string switchedIPDUInstanceId, string iPDUId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(switchedIPDUInstanceId, EEntity.SwitchedIPDUInstance, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectSwitchedIPDUInstanceAndIPDU(switchedIPDUInstanceId, iPDUId);
    }
    /// <summary>
    /// This matches the switched case except for the source kind EEntity.StaticIPDUInstance. The
    /// check must read the source kind to treat switched and static instances differently.
    /// </summary>
    public bool ConnectStaticIPDUInstanceAndIPDU(string staticIPDUInstanceId, string iPDUId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(staticIPDUInstanceId, EEntity.StaticIPDUInstance, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectStaticIPDUInstanceAndIPDU(staticIPDUInstanceId, iPDUId);
    }

    public bool ConnectDynamicDataSegmentAndDataSegmentPosition(string dynamicDataSegmentId, string dataSegmentPositionId)
    {
      bool result = true;

      // Dynamic and static data segments both link to the same data segment position kind,
      // EEntity.DataSegmentPosition.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(dynamicDataSegmentId, EEntity.DynamicDataSegment, dataSegmentPositionId, EEntity.DataSegmentPosition);

      if (result == false)
        return false;

      return targetModel.ConnectDynamicDataSegmentAndDataSegmentPosition(dynamicDataSegmentId, dataSegmentPositionId);
    }

    /// <summary>
    /// Dynamic segments link to switched IPDU instances, while static segments link to static IPDU
    /// instances in ConnectStaticDataSegmentAndStaticIPDUInstance.
    /// </summary>
    public bool ConnectDynamicDataSegmentAndSwitchedIPDUInstance(string dynamicDataSegmentId, string switchedIPDUInstanceId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(dynamicDataSegmentId, EEntity.DynamicDataSegment, switchedIPDUInstanceId, EEntity.SwitchedIPDUInstance);

      if (result == false)
        return false;

      return targetModel.ConnectDynamicDataSegmentAndSwitchedIPDUInstance(dynamicDataSegmentId, switchedIPDUInstanceId);
    }

    /// <summary>
    /// The target kind is the same as in the dynamic segment method, so the source kind alone
    /// separates the two in the check.
    /// </summary>
    public bool ConnectStaticDataSegmentAndDataSegmentPosition(string staticDataSegmentId, string dataSegmentPositionId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(staticDataSegmentId, EEntity.StaticDataSegment, dataSegmentPositionId, EEntity.DataSegmentPosition);

      if (result == false)
        return false;

      return targetModel.ConnectStaticDataSegmentAndDataSegmentPosition(staticDataSegmentId, dataSegmentPositionId);
    }

    public bool ConnectStaticDataSegmentAndStaticIPDUInstance(string staticDataSegmentId, string staticIPDUInstanceId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(staticDataSegmentId, EEntity.StaticDataSegment, staticIPDUInstanceId, EEntity.StaticIPDUInstance);

      if (result == false)
        return false;

      return targetModel.ConnectStaticDataSegmentAndStaticIPDUInstance(staticDataSegmentId, staticIPDUInstanceId);
    }

    /// <summary>
    /// The IPDU instance that a frame links to also maps to the abstract T_FRM_PDU kind, making it
    /// the fourth source kind paired with that target.
    /// </summary>
    public bool ConnectIPDUInstanceAndIPDU(string iPDUInstanceId, string iPDUId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iPDUInstanceId, EEntity.IPDUInstance, iPDUId, EAbstractEntity.T_FRM_PDU);

      if (result == false)
        return false;

      return targetModel.ConnectIPDUInstanceAndIPDU(iPDUInstanceId, iPDUId);
    }
    /// <summary>
    /// The signal base is passed as EAbstractEntity.T_FRM_SGNL, as in the signal triggering link.
    /// </summary>
    public bool ConnectSignalInstanceAndISignalBase(string signalInstanceId, string iSignalBaseId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(signalInstanceId, EEntity.SignalInstance, iSignalBaseId, EAbstractEntity.T_FRM_SGNL);

      if (result == false)
        return false;

      return targetModel.ConnectSignalInstanceAndISignalBase(signalInstanceId, iSignalBaseId);
    }

    /// <summary>
    /// The coding linked here is then the source for the compu method and constraint links at the
    /// end.
    /// </summary>
    public bool ConnectISignalAndCoding(string iSignalId, string codingId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalId, EEntity.ISignal, codingId, EEntity.Coding);

      if (result == false)
        return false;

      return targetModel.ConnectISignalAndCoding(iSignalId, codingId);
    }

    /// <summary>
    /// EEntity.SystemSignal is also the target in ConnectSystemSignalGroupAndSystemSignal.
    /// </summary>
    public bool ConnectISignalAndSystemSignal(string iSignalId, string systemSignalId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalId, EEntity.ISignal, systemSignalId, EEntity.SystemSignal);

      if (result == false)
        return false;

      return targetModel.ConnectISignalAndSystemSignal(iSignalId, systemSignalId);
    }

    public bool ConnectISignalAndCustomAttribute(string iSignalId, string customAttributeId)
    {
      bool result = true;

      // As with frames, the custom attribute side is passed as EEntity.CustomAttribute, so the check sees
      // the same target kind here.
      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalId, EEntity.ISignal, customAttributeId, EEntity.CustomAttribute);

      if (result == false)
        return false;

      return targetModel.ConnectISignalAndCustomAttribute(iSignalId, customAttributeId);
    }

    /// <summary>
    /// EEntity.ISignal is the target for both signal groups and ordered signals, and the source in
    /// the coding, system signal and custom attribute links.
    /// </summary>
    public bool ConnectISignalGroupAndISignal(string iSignalGroupId, string iSignalId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalGroupId, EEntity.ISignalGroup, iSignalId, EEntity.ISignal);

      if (result == false)
        return false;

      return targetModel.ConnectISignalGroupAndISignal(iSignalGroupId, iSignalId);
    }

    /// <summary>
    /// The system signal group linked here is the source in the next method, which links it to
    /// system signals.
    /// </summary>
    public bool ConnectISignalGroupAndSystemSignalGroup(string iSignalGroupId, string systemSignalGroupId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(iSignalGroupId, EEntity.ISignalGroup, systemSignalGroupId, EEntity.SystemSignalGroup);

      if (result == false)
        return false;

      return targetModel.ConnectISignalGroupAndSystemSignalGroup(iSignalGroupId, systemSignalGroupId);
    }

    public bool ConnectSystemSignalGroupAndSystemSignal(string systemSignalGroupId, string systemSignalId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(systemSignalGroupId, EEntity.SystemSignalGroup, systemSignalId, EEntity.SystemSignal);

      if (result == false)
        return false;

      return targetModel.ConnectSystemSignalGroupAndSystemSignal(systemSignalGroupId, systemSignalId);
    }

    /// <summary>
    /// Each ordered signal linked here can be linked to an ISignal through
    /// ConnectOrderedSignalAndISignal.
    /// </summary>
    public bool ConnectSignalGroupRequirementAndOrderedSignal(string signalGroupRequirementId, string orderedSignalId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(signalGroupRequirementId, EEntity.SignalGroupRequirement, orderedSignalId, EEntity.OrderedSignal);

      if (result == false)
        return false;

      return targetModel.ConnectSignalGroupRequirementAndOrderedSignal(signalGroupRequirementId, orderedSignalId);
    }

    public bool ConnectOrderedSignalAndISignal(string orderedSignalId, string iSignalId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(orderedSignalId, EEntity.OrderedSignal, iSignalId, EEntity.ISignal);

      if (result == false)
        return false;

      return targetModel.ConnectOrderedSignalAndISignal(orderedSignalId, iSignalId);
    }

    /// <summary>
    /// EEntity.CompuMethod appears in no other link here.
    /// </summary>
    public bool ConnectCodingAndCompuMethod(string codingId, string compuMethodId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(codingId, EEntity.Coding, compuMethodId, EEntity.CompuMethod);

      if (result == false)
        return false;

      return targetModel.ConnectCodingAndCompuMethod(codingId, compuMethodId);
    }

    /// <summary>
    /// Although the method name says physical constraint, the check receives
    /// EEntity.ScaleConstraint for the target, so a check must handle that kind to allow or refuse
    /// this link.
    /// </summary>
    public bool ConnectCodingAndPhysicalConstraint(string codingId, string scaleConstraintId)
    {
      bool result = true;

      if (ElementConnectEvent != null)
        result = ElementConnectEvent(codingId, EEntity.Coding, scaleConstraintId, EEntity.ScaleConstraint);

      if (result == false)
        return false;

      return targetModel.ConnectCodingAndPhysicalConstraint(codingId, scaleConstraintId);
    }

    #endregion
  }
}
