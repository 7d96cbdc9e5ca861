/*
 * Gates the creation of frame, PDU, segment and timing elements behind two subscriber vetoes
 * before passing each request on to targetModel. Every Create method follows the same order. First
 * the shared ElementCreateEvent is called with an EEntity tag and the parameter object. Then, only
 * if that returned true, the entity's own event is called with the id and the parameters. A false
 * from either stops the request and returns false without calling targetModel. Otherwise the
 * result of targetModel's matching Create call is returned. With no subscribers at all, every
 * request goes straight to targetModel.
 */
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    public partial class CheckGateway: IModelCreate
    {
        /// <summary>
        /// Returns false when either check rejects the request; otherwise it returns whatever
        /// targetModel.CreateRequestControlledTiming returns.
        /// </summary>
        public bool CreateRequestControlledTiming(string id, RequestControlledTimingParams requestControlledTimingParams)
        {
            // Starts as true so that, when nobody is subscribed, neither check can block the
            // request and it reaches targetModel.
            bool retVal = true;

            // The shared hook gets the EEntity tag instead of the id, so one subscriber can tell
            // the element kinds apart. If several handlers are attached, C# delegate invocation
            // returns only the last handler's bool, so an earlier handler's false is overwritten.
            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.RequestControlledTiming, requestControlledTimingParams);
            }

            // The && short-circuits, so after a rejection by the shared hook the specific handler
            // never runs. For example, ElementCreateEvent returns false, this block is skipped,
            // and the method returns false at the next check.
            if (retVal && requestControlledTimingCreateEvent != null)
            {
                retVal = requestControlledTimingCreateEvent(id,
                    requestControlledTimingParams);
            }

            // Either hook can veto here. Putting this check before the targetModel call keeps a
            // rejected element out of the target.
            if (!retVal)
            {
                return false;
            }

            // Only reached when both checks passed or were absent. The method then returns the
            // target's own success flag unchanged.
            return targetModel.CreateRequestControlledTiming(id, requestControlledTimingParams);
        }

        /// <summary>
        /// Per-entity check for frames. It receives the id, which the shared ElementCreateEvent
        /// does not. A handler returning false blocks CreateFrame.
        /// </summary>
        public event FrameCreateEvent_Handler FrameCreateEvent;

        /// <summary>
        /// Same order as above with EEntity.Frame. The shared check runs first, then
        /// FrameCreateEvent, then targetModel.CreateFrame.
        /// </summary>
        public bool CreateFrame(string id, FrameParams frameParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.Frame, frameParams);
            }

            if (retVal && FrameCreateEvent != null)
            {
                // Only runs when the shared check did not return false. Its result replaces retVal
                // entirely.
                retVal = FrameCreateEvent(id,
                    frameParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateFrame(id, frameParams);
        }

        public event UnconditionalFrameCreateEvent_Handler UnconditionalFrameCreateEvent;

        /// <summary>
        /// The unconditional-frame request is tagged EEntity.UnconditionalFrame for the shared
        /// hook. It reaches targetModel only if both hooks return true or are unsubscribed.
        /// </summary>
        public bool CreateUnconditionalFrame(string id, UnconditionalFrameParams unconditionalFrameParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.UnconditionalFrame, unconditionalFrameParams);
            }

            if (retVal && UnconditionalFrameCreateEvent != null)
            {
                // With several subscribers, only the last one's return value decides whether the
                // request continues.
                retVal = UnconditionalFrameCreateEvent(id,
                    unconditionalFrameParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateUnconditionalFrame(id, unconditionalFrameParams);
        }

        public event SporadicFrameCreateEvent_Handler SporadicFrameCreateEvent;

        /// <summary>
        /// Sporadic frames go through the same veto order. Rejection by the shared hook means
        /// SporadicFrameCreateEvent is never called for this id.
        /// </summary>
        public bool CreateSporadicFrame(string id, SporadicFrameParams sporadicFrameParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.SporadicFrame, sporadicFrameParams);
            }

            if (retVal && SporadicFrameCreateEvent != null)
            {
                retVal = SporadicFrameCreateEvent(id,
                    sporadicFrameParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateSporadicFrame(id, sporadicFrameParams);
        }

        public event EventTriggeredFrameCreateEvent_Handler EventTriggeredFrameCreateEvent;

        /// <summary>
        /// Event-triggered frames follow the identical path, ending in
        /// targetModel.CreateEventTriggeredFrame when no check returned false.
        /// </summary>
        public bool CreateEventTriggeredFrame(string id, EventTriggeredFrameParams eventTriggeredFrameParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.EventTriggeredFrame, eventTriggeredFrameParams);
            }

            if (retVal && EventTriggeredFrameCreateEvent != null)
            {
                retVal = EventTriggeredFrameCreateEvent(id,
                    eventTriggeredFrameParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateEventTriggeredFrame(id, eventTriggeredFrameParams);
        }

        public event IPDUGroupCreateEvent_Handler IPDUGroupCreateEvent;

        /// <summary>
        /// IPDU groups are tagged EEntity.IPDUGroup. A false from either hook returns false before
        /// targetModel sees the request.
        /// </summary>
        public bool CreateIPDUGroup(string id, IPDUGroupParams iPDUGroupParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.IPDUGroup, iPDUGroupParams);
            }

            if (retVal && IPDUGroupCreateEvent != null)
            {
                retVal = IPDUGroupCreateEvent(id,
                    iPDUGroupParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateIPDUGroup(id, iPDUGroupParams);
        }

        public event StandardIPDUCreateEvent_Handler StandardIPDUCreateEvent;

        /// <summary>
        /// Standard IPDUs use the same sequence: shared hook, StandardIPDUCreateEvent, then
        /// targetModel.
        /// </summary>
        public bool CreateStandardIPDU(string id, StandardIPDUParams standardIPDUParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.StandardIPDU, standardIPDUParams);
            }

            if (retVal && StandardIPDUCreateEvent != null)
            {
                retVal = StandardIPDUCreateEvent(id,
                    standardIPDUParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateStandardIPDU(id, standardIPDUParams);
        }

        public event TransmissionModeDeclarationCreateEvent_Handler TransmissionModeDeclarationCreateEvent;

        /// <summary>
        /// The transmission-mode declaration is checked against EEntity.TransmissionModeDeclaration
        /// first. The declaration-specific event runs second, with the id.
        /// </summary>
        public bool CreateTransmissionModeDeclaration(string id, TransmissionModeDeclarationParams transmissionModeDeclarationParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.TransmissionModeDeclaration, transmissionModeDeclarationParams);
            }

            if (retVal && TransmissionModeDeclarationCreateEvent != null)
            {
                retVal = TransmissionModeDeclarationCreateEvent(id,
                    transmissionModeDeclarationParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateTransmissionModeDeclaration(id, transmissionModeDeclarationParams);
        }

        public event TransmissionModeTimingCreateEvent_Handler TransmissionModeTimingCreateEvent;

        /// <summary>
        /// Transmission-mode timing follows the declaration pattern. The result is false when
        /// vetoed, else targetModel's own result.
        /// </summary>
        public bool CreateTransmissionModeTiming(string id, TransmissionModeTimingParams transmissionModeTimingParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.TransmissionModeTiming, transmissionModeTimingParams);
            }

            if (retVal && TransmissionModeTimingCreateEvent != null)
            {
                retVal = TransmissionModeTimingCreateEvent(id,
                    transmissionModeTimingParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateTransmissionModeTiming(id, transmissionModeTimingParams);
        }

        public event MultiplexedIPDUCreateEvent_Handler MultiplexedIPDUCreateEvent;

        /// <summary>
        /// Multiplexed IPDUs are tagged EEntity.MultiplexedIPDU. The id is only given to
        /// MultiplexedIPDUCreateEvent, not to the shared hook.
        /// </summary>
        public bool CreateMultiplexedIPDU(string id, MultiplexedIPDUParams multiplexedIPDUParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.MultiplexedIPDU, multiplexedIPDUParams);
            }

            if (retVal && MultiplexedIPDUCreateEvent != null)
            {
                retVal = MultiplexedIPDUCreateEvent(id,
                    multiplexedIPDUParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateMultiplexedIPDU(id, multiplexedIPDUParams);
        }

        public event MuxSwitchCreateEvent_Handler MuxSwitchCreateEvent;

        /// <summary>
        /// A mux switch goes through both checks before targetModel.CreateMuxSwitch is called.
        /// </summary>
        public bool CreateMuxSwitch(string id, MuxSwitchParams muxSwitchParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.MuxSwitch, muxSwitchParams);
            }

            if (retVal && MuxSwitchCreateEvent != null)
            {
                retVal = MuxSwitchCreateEvent(id,
                    muxSwitchParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateMuxSwitch(id, muxSwitchParams);
        }

        public event SwitchedIPDUInstanceCreateEvent_Handler SwitchedIPDUInstanceCreateEvent;

        /// <summary>
        /// Switched IPDU instances are checked under EEntity.SwitchedIPDUInstance. Rejection skips
        /// the specific handler and the target.
        /// </summary>
        public bool CreateSwitchedIPDUInstance(string id, SwitchedIPDUInstanceParams switchedIPDUInstanceParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.SwitchedIPDUInstance, switchedIPDUInstanceParams);
            }

            if (retVal && SwitchedIPDUInstanceCreateEvent != null)
            {
                retVal = SwitchedIPDUInstanceCreateEvent(id,
                    switchedIPDUInstanceParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateSwitchedIPDUInstance(id, switchedIPDUInstanceParams);
        }

        public event StaticIPDUInstanceCreateEvent_Handler StaticIPDUInstanceCreateEvent;

        /// <summary>
        /// Static IPDU instances use the same veto chain, ending in
        /// targetModel.CreateStaticIPDUInstance.
        /// </summary>
        public bool CreateStaticIPDUInstance(string id, StaticIPDUInstanceParams staticIPDUInstanceParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.StaticIPDUInstance, staticIPDUInstanceParams);
            }

            if (retVal && StaticIPDUInstanceCreateEvent != null)
            {
                retVal = StaticIPDUInstanceCreateEvent(id,
                    staticIPDUInstanceParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateStaticIPDUInstance(id, staticIPDUInstanceParams);
        }

        public event DynamicDataSegmentCreateEvent_Handler DynamicDataSegmentCreateEvent;

        /// <summary>
        /// Dynamic data segments are tagged EEntity.DynamicDataSegment for the shared check. They
        /// reach the target only if both checks pass.
        /// </summary>
        public bool CreateDynamicDataSegment(string id, DynamicDataSegmentParams dynamicDataSegmentParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.DynamicDataSegment, dynamicDataSegmentParams);
            }

            if (retVal && DynamicDataSegmentCreateEvent != null)
            {
                retVal = DynamicDataSegmentCreateEvent(id,
                    dynamicDataSegmentParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateDynamicDataSegment(id, dynamicDataSegmentParams);
        }

        public event StaticDataSegmentCreateEvent_Handler StaticDataSegmentCreateEvent;

        /// <summary>
        /// Static data segments mirror the dynamic-segment path, with their own EEntity tag and
        /// event.
        /// </summary>
        public bool CreateStaticDataSegment(string id, StaticDataSegmentParams staticDataSegmentParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.StaticDataSegment, staticDataSegmentParams);
            }

            if (retVal && StaticDataSegmentCreateEvent != null)
            {
                retVal = StaticDataSegmentCreateEvent(id,
                    staticDataSegmentParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateStaticDataSegment(id, staticDataSegmentParams);
        }

        public event DataSegmentPositionCreateEvent_Handler DataSegmentPositionCreateEvent;

        /// <summary>
        /// Data segment positions are the last entity here with a Create method. They follow the
        /// same order: shared hook, specific hook, then targetModel.
        /// </summary>
        public bool CreateDataSegmentPosition(string id, DataSegmentPositionParams dataSegmentPositionParams)
        {
            bool retVal = true;

            if (ElementCreateEvent != null)
            {
                retVal = ElementCreateEvent(EEntity.DataSegmentPosition, dataSegmentPositionParams);
            }

            if (retVal && DataSegmentPositionCreateEvent != null)
            {
                // Only the position-specific subscribers see the id here. A false from them
                // returns false and skips the target.
                retVal = DataSegmentPositionCreateEvent(id,
                    dataSegmentPositionParams);
            }

            if (!retVal)
            {
                return false;
            }

            return targetModel.CreateDataSegmentPosition(id, dataSegmentPositionParams);
        }

        /// <summary>
        /// An event for IPDU instances, declared with the same per-entity handler type pattern as
        /// the events above.
        /// </summary>
        public event IPDUInstanceCreateEvent_Handler IPDUInstanceCreateEvent;
    }
}
