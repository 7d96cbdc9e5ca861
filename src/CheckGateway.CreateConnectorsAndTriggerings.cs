using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    public partial class CheckGateway : ICheckGateway, IModelCreate
    {
        // Handlers of the explicit create events of this part, one field per event.
        private CANECUConnectorCreateEvent_Handler cANECUConnectorCreateEvent;
        private LINECUConnectorCreateEvent_Handler lINECUConnectorCreateEvent;
        private LINConfigurableFrameCreateEvent_Handler lINConfigurableFrameCreateEvent;
        private LINOrderedConfigurableFrameCreateEvent_Handler lINOrderedConfigurableFrameCreateEvent;
        private UnspecifiedECUConnectorCreateEvent_Handler unspecifiedECUConnectorCreateEvent;
        private InPortCreateEvent_Handler inPortCreateEvent;
        private OutPortCreateEvent_Handler outPortCreateEvent;
        private FlexRayFrameTriggeringCreateEvent_Handler flexRayFrameTriggeringCreateEvent;
        private CANFrameTriggeringCreateEvent_Handler cANFrameTriggeringCreateEvent;
        private LINFrameTriggeringCreateEvent_Handler lINFrameTriggeringCreateEvent;
        private IPDUTriggeringCreateEvent_Handler iPDUTriggeringCreateEvent;
        private ISignalTriggeringCreateEvent_Handler iSignalTriggeringCreateEvent;
        private AbsolutelyScheduledTimingCreateEvent_Handler absolutelyScheduledTimingCreateEvent;
        private CyclicControlledTimingCreateEvent_Handler cyclicControlledTimingCreateEvent;
        private EventControlledTimingCreateEvent_Handler eventControlledTimingCreateEvent;
        private RequestControlledTimingCreateEvent_Handler requestControlledTimingCreateEvent;

        #region CANECUConnector
        /// <summary>
        /// Subscribers are stored in the delegate field cANECUConnectorCreateEvent, which CreateCANECUConnector calls.
        /// Adding several handlers builds a multicast delegate. When it is called, only the last
        /// handler's bool return value reaches checkResult, so an earlier handler's false is
        /// overwritten.
        /// </summary>
        public event CANECUConnectorCreateEvent_Handler CANECUConnectorCreateEvent
        {
            add { cANECUConnectorCreateEvent += value; }
            remove { cANECUConnectorCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a CANECUConnector.
        /// </summary>
        /// <param name="id">The id of the CANECUConnector instance.</param>
        /// <param name="cANECUConnectorParams">CANECUConnectorParams</param>
        public bool CreateCANECUConnector(string id,CANECUConnectorParams cANECUConnectorParams)
        {
            // The default is approval, so with no handlers attached the element is always created
            // in the target model.
            var checkResult = true;
            
            // The general check ElementCreateEvent runs first for every element type. It is told the kind through
            // the EEntity value and gets the params, but not the id.
            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.CANECUConnector, cANECUConnectorParams);
            }

            // The type-specific handler runs only if ElementCreateEvent approved. When ElementCreateEvent returns false, subscribers
            // to CANECUConnectorCreateEvent are never called for this request.
            if (checkResult && cANECUConnectorCreateEvent != null)
            {
                checkResult = cANECUConnectorCreateEvent(id, cANECUConnectorParams);
            }

            // A rejection stops here, before targetModel is touched, so a refused request leaves
            // the model unchanged and the caller gets false.
            if (!checkResult) return false;

            // The call reaches CreateCANECUConnector through IModelCreate, which also covers an
            // explicit interface implementation on targetModel. The method's result is the model's
            // own result once every check has passed.
            return targetModel.CreateCANECUConnector(id, cANECUConnectorParams);
        }
        #endregion


        #region LINECUConnector
        /// <summary>
        /// Subscribers are kept in lINECUConnectorCreateEvent. As with every create event here, a multicast handler's
        /// outcome is the last handler's return value.
        /// </summary>
        public event LINECUConnectorCreateEvent_Handler LINECUConnectorCreateEvent
        {
            add { lINECUConnectorCreateEvent += value; }
            remove { lINECUConnectorCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a LINECUConnector.
        /// </summary>
        /// <param name="id">The id of the LINECUConnector instance.</param>
        /// <param name="lINECUConnectorParams">LINECUConnectorParams</param>
        public bool CreateLINECUConnector(string id,LINECUConnectorParams lINECUConnectorParams)
        {
            // With no handlers attached, the element is created.
            var checkResult = true;
            
            if (ElementCreateEvent != null)
            {
                // The general check receives EEntity.LINECUConnector. It must match this method's
                // type, or ElementCreateEvent would judge the params as the wrong kind.
                checkResult = ElementCreateEvent(EEntity.LINECUConnector, lINECUConnectorParams);
            }

            // Only reached when ElementCreateEvent approved, or when ElementCreateEvent is null.
            if (checkResult && lINECUConnectorCreateEvent != null)
            {
                checkResult = lINECUConnectorCreateEvent(id, lINECUConnectorParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateLINECUConnector(id, lINECUConnectorParams);
        }
        #endregion


        #region LINConfigurableFrame
        /// <summary>
        /// Backing delegate lINConfigurableFrameCreateEvent is invoked by CreateLINConfigurableFrame after the general check.
        /// </summary>
        public event LINConfigurableFrameCreateEvent_Handler LINConfigurableFrameCreateEvent
        {
            add { lINConfigurableFrameCreateEvent += value; }
            remove { lINConfigurableFrameCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a LINConfigurableFrame.
        /// </summary>
        /// <param name="id">The id of the LINConfigurableFrame instance.</param>
        /// <param name="lINConfigurableFrameParams">LINConfigurableFrameParams</param>
        public bool CreateLINConfigurableFrame(string id,LINConfigurableFrameParams lINConfigurableFrameParams)
        {
            var checkResult = true;
            
            if (ElementCreateEvent != null)
            {
                // The order is the same in every create method here. The general check runs first,
                // then the per-type handler, then the model.
                checkResult = ElementCreateEvent(EEntity.LINConfigurableFrame, lINConfigurableFrameParams);
            }

            if (checkResult && lINConfigurableFrameCreateEvent != null)
            {
                checkResult = lINConfigurableFrameCreateEvent(id, lINConfigurableFrameParams);
            }

            // A false result from either stage blocks creation.
            if (!checkResult) return false;

            return targetModel.CreateLINConfigurableFrame(id, lINConfigurableFrameParams);
        }
        #endregion


        #region LINOrderedConfigurableFrame
        /// <summary>
        /// Backing delegate lINOrderedConfigurableFrameCreateEvent is invoked by CreateLINOrderedConfigurableFrame.
        /// </summary>
        public event LINOrderedConfigurableFrameCreateEvent_Handler LINOrderedConfigurableFrameCreateEvent
        {
            add { lINOrderedConfigurableFrameCreateEvent += value; }
            remove { lINOrderedConfigurableFrameCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a LINOrderedConfigurableFrame.
        /// </summary>
        /// <param name="id">The id of the LINOrderedConfigurableFrame instance.</param>
        /// <param name="lINOrderedConfigurableFrameParams">LINOrderedConfigurableFrameParams</param>
        public bool CreateLINOrderedConfigurableFrame(string id,LINOrderedConfigurableFrameParams lINOrderedConfigurableFrameParams)
        {
            var checkResult = true;
            
            if (ElementCreateEvent != null)
            {
                // The ordered frame has its own EEntity value, so ElementCreateEvent can treat it apart from a
                // plain configurable frame.
                checkResult = ElementCreateEvent(EEntity.LINOrderedConfigurableFrame, lINOrderedConfigurableFrameParams);
            }

            if (checkResult && lINOrderedConfigurableFrameCreateEvent != null)
            {
                checkResult = lINOrderedConfigurableFrameCreateEvent(id, lINOrderedConfigurableFrameParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateLINOrderedConfigurableFrame(id, lINOrderedConfigurableFrameParams);
        }
        #endregion


        #region UnspecifiedECUConnector
        /// <summary>
        /// Backing delegate unspecifiedECUConnectorCreateEvent is invoked by CreateUnspecifiedECUConnector.
        /// </summary>
        public event UnspecifiedECUConnectorCreateEvent_Handler UnspecifiedECUConnectorCreateEvent
        {
            add { unspecifiedECUConnectorCreateEvent += value; }
            remove { unspecifiedECUConnectorCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a UnspecifiedECUConnector.
        /// </summary>
        /// <param name="id">The id of the UnspecifiedECUConnector instance.</param>
        /// <param name="unspecifiedECUConnectorParams">UnspecifiedECUConnectorParams</param>
        public bool CreateUnspecifiedECUConnector(string id,UnspecifiedECUConnectorParams unspecifiedECUConnectorParams)
        {
            var checkResult = true;
            
            if (ElementCreateEvent != null)
            {
                // ElementCreateEvent gets the params but not the id. Checks that need the id belong in the per-type
                // handler.
                checkResult = ElementCreateEvent(EEntity.UnspecifiedECUConnector, unspecifiedECUConnectorParams);
            }

            if (checkResult && unspecifiedECUConnectorCreateEvent != null)
            {
                checkResult = unspecifiedECUConnectorCreateEvent(id, unspecifiedECUConnectorParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateUnspecifiedECUConnector(id, unspecifiedECUConnectorParams);
        }
        #endregion


        #region InPort
        /// <summary>
        /// Backing delegate inPortCreateEvent is invoked by CreateInPort.
        /// </summary>
        public event InPortCreateEvent_Handler InPortCreateEvent
        {
            add { inPortCreateEvent += value; }
            remove { inPortCreateEvent -= value; }
        }

        /// <summary>
        /// Creates an InPort.
        /// </summary>
        /// <param name="id">The id of the InPort instance.</param>
        /// <param name="inPortParams">InPortParams</param>
        public bool CreateInPort(string id,InPortParams inPortParams)
        {
            var checkResult = true;
            
            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.InPort, inPortParams);
            }

            // The per-type handler gets both the id and the params. It is skipped after a general
            // rejection.
            if (checkResult && inPortCreateEvent != null)
            {
                checkResult = inPortCreateEvent(id, inPortParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateInPort(id, inPortParams);
        }
        #endregion
        

        #region OutPort
        /// <summary>
        /// Backing delegate outPortCreateEvent is invoked by CreateOutPort.
        /// </summary>
        public event OutPortCreateEvent_Handler OutPortCreateEvent
        {
            add { outPortCreateEvent += value; }
            remove { outPortCreateEvent -= value; }
        }

        /// <summary>
        /// Creates an OutPort.
        /// </summary>
        /// <param name="id">The id of the OutPort instance.</param>
        /// <param name="outPortParams">OutPortParams</param>
        public bool CreateOutPort(string id,OutPortParams outPortParams)
        {
            var checkResult = true;
            
            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.OutPort, outPortParams);
            }

            // Because of the short circuit, a handler attached here never sees requests that ElementCreateEvent
            // rejects.
            if (checkResult && outPortCreateEvent != null)
            {
                checkResult = outPortCreateEvent(id, outPortParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateOutPort(id, outPortParams);
        }
        #endregion


        #region FlexRayFrameTriggering
        /// <summary>
        /// Backing delegate flexRayFrameTriggeringCreateEvent is invoked by CreateFlexRayFrameTriggering.
        /// </summary>
        public event FlexRayFrameTriggeringCreateEvent_Handler FlexRayFrameTriggeringCreateEvent
        {
            add { flexRayFrameTriggeringCreateEvent += value; }
            remove { flexRayFrameTriggeringCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a FlexRayFrameTriggering.
        /// </summary>
        /// <param name="id">The id of the FlexRayFrameTriggering instance.</param>
        /// <param name="flexRayFrameTriggeringParams">FlexRayFrameTriggeringParams</param>
        public bool CreateFlexRayFrameTriggering(string id,FlexRayFrameTriggeringParams flexRayFrameTriggeringParams)
        {
            var checkResult = true;
            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.FlexRayFrameTriggering, flexRayFrameTriggeringParams);
            }

            if (checkResult && flexRayFrameTriggeringCreateEvent != null)
            {
                checkResult = flexRayFrameTriggeringCreateEvent(id, flexRayFrameTriggeringParams);
            }

            // Nothing is created unless both stages approve.
            if (!checkResult) return false;

            return targetModel.CreateFlexRayFrameTriggering(id, flexRayFrameTriggeringParams);
        }
        #endregion


        #region CANFrameTriggering
        /// <summary>
        /// Backing delegate cANFrameTriggeringCreateEvent is invoked by CreateCANFrameTriggering.
        /// </summary>
        public event CANFrameTriggeringCreateEvent_Handler CANFrameTriggeringCreateEvent
        {
            add { cANFrameTriggeringCreateEvent += value; }
            remove { cANFrameTriggeringCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a CANFrameTriggering.
        /// </summary>
        /// <param name="id">The id of the CANFrameTriggering instance.</param>
        /// <param name="cANFrameTriggeringParams">CANFrameTriggeringParams</param>
        public bool CreateCANFrameTriggering(string id,CANFrameTriggeringParams cANFrameTriggeringParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.CANFrameTriggering, cANFrameTriggeringParams);
            }

            if (checkResult && cANFrameTriggeringCreateEvent != null)
            {
                checkResult = cANFrameTriggeringCreateEvent(id, cANFrameTriggeringParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateCANFrameTriggering(id, cANFrameTriggeringParams);
        }
        #endregion


        #region LINFrameTriggering
        /// <summary>
        /// Backing delegate lINFrameTriggeringCreateEvent is invoked by CreateLINFrameTriggering.
        /// </summary>
        public event LINFrameTriggeringCreateEvent_Handler LINFrameTriggeringCreateEvent
        {
            add { lINFrameTriggeringCreateEvent += value; }
            remove { lINFrameTriggeringCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a LINFrameTriggering.
        /// </summary>
        /// <param name="id">The id of the LINFrameTriggering instance.</param>
        /// <param name="lINFrameTriggeringParams">LINFrameTriggeringParams</param>
        public bool CreateLINFrameTriggering(string id,LINFrameTriggeringParams lINFrameTriggeringParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.LINFrameTriggering, lINFrameTriggeringParams);
            }

            if (checkResult && lINFrameTriggeringCreateEvent != null)
            {
                checkResult = lINFrameTriggeringCreateEvent(id, lINFrameTriggeringParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateLINFrameTriggering(id, lINFrameTriggeringParams);
        }
        #endregion


        #region IPDUTriggering
        /// <summary>
        /// Backing delegate iPDUTriggeringCreateEvent is invoked by CreateIPDUTriggering.
        /// </summary>
        public event IPDUTriggeringCreateEvent_Handler IPDUTriggeringCreateEvent
        {
            add { iPDUTriggeringCreateEvent += value; }
            remove { iPDUTriggeringCreateEvent -= value; }
        }

        /// <summary>
        /// Creates an IPDUTriggering.
        /// </summary>
        /// <param name="id">The id of the IPDUTriggering instance.</param>
        /// <param name="iPDUTriggeringParams">IPDUTriggeringParams</param>
        public bool CreateIPDUTriggering(string id,IPDUTriggeringParams iPDUTriggeringParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.IPDUTriggering, iPDUTriggeringParams);
            }

            if (checkResult && iPDUTriggeringCreateEvent != null)
            {
                checkResult = iPDUTriggeringCreateEvent(id, iPDUTriggeringParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateIPDUTriggering(id, iPDUTriggeringParams);
        }
        #endregion


        #region ISignalTriggering
        /// <summary>
        /// Backing delegate iSignalTriggeringCreateEvent is invoked by CreateISignalTriggering.
        /// </summary>
        public event ISignalTriggeringCreateEvent_Handler ISignalTriggeringCreateEvent
        {
            add { iSignalTriggeringCreateEvent += value; }
            remove { iSignalTriggeringCreateEvent -= value; }
        }

        /// <summary>
        /// Creates an ISignalTriggering.
        /// </summary>
        /// <param name="id">The id of the ISignalTriggering instance.</param>
        /// <param name="iSignalTriggeringParams">ISignalTriggeringParams</param>
        public bool CreateISignalTriggering(string id,ISignalTriggeringParams iSignalTriggeringParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.ISignalTriggering, iSignalTriggeringParams);
            }

            if (checkResult && iSignalTriggeringCreateEvent != null)
            {
                checkResult = iSignalTriggeringCreateEvent(id, iSignalTriggeringParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateISignalTriggering(id, iSignalTriggeringParams);
        }
        #endregion


        #region AbsolutelyScheduledTiming
        /// <summary>
        /// Backing delegate absolutelyScheduledTimingCreateEvent is invoked by CreateAbsolutelyScheduledTiming.
        /// </summary>
        public event AbsolutelyScheduledTimingCreateEvent_Handler AbsolutelyScheduledTimingCreateEvent
        {
            add { absolutelyScheduledTimingCreateEvent += value; }
            remove { absolutelyScheduledTimingCreateEvent -= value; }
        }

        /// <summary>
        /// Creates an AbsolutelyScheduledTiming.
        /// </summary>
        /// <param name="id">The id of the AbsolutelyScheduledTiming instance.</param>
        /// <param name="absolutelyScheduledTimingParams">AbsolutelyScheduledTimingParams</param>
        public bool CreateAbsolutelyScheduledTiming(string id,AbsolutelyScheduledTimingParams absolutelyScheduledTimingParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.AbsolutelyScheduledTiming, absolutelyScheduledTimingParams);
            }

            if (checkResult && absolutelyScheduledTimingCreateEvent != null)
            {
                checkResult = absolutelyScheduledTimingCreateEvent(id, absolutelyScheduledTimingParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateAbsolutelyScheduledTiming(id, absolutelyScheduledTimingParams);
        }
        #endregion


        #region CyclicControlledTiming
        /// <summary>
        /// Backing delegate cyclicControlledTimingCreateEvent is invoked by CreateCyclicControlledTiming.
        /// </summary>
        public event CyclicControlledTimingCreateEvent_Handler CyclicControlledTimingCreateEvent
        {
            add { cyclicControlledTimingCreateEvent += value; }
            remove { cyclicControlledTimingCreateEvent -= value; }
        }

        /// <summary>
        /// Creates a CyclicControlledTiming.
        /// </summary>
        /// <param name="id">The id of the CyclicControlledTiming instance.</param>
        /// <param name="cyclicControlledTimingParams">CyclicControlledTimingParams</param>
        public bool CreateCyclicControlledTiming(string id,CyclicControlledTimingParams cyclicControlledTimingParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.CyclicControlledTiming, cyclicControlledTimingParams);
            }

            if (checkResult && cyclicControlledTimingCreateEvent != null)
            {
                checkResult = cyclicControlledTimingCreateEvent(id, cyclicControlledTimingParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateCyclicControlledTiming(id, cyclicControlledTimingParams);
        }
        #endregion


        #region EventControlledTiming
        /// <summary>
        /// Backing delegate eventControlledTimingCreateEvent is invoked by CreateEventControlledTiming.
        /// </summary>
        public event EventControlledTimingCreateEvent_Handler EventControlledTimingCreateEvent
        {
            add { eventControlledTimingCreateEvent += value; }
            remove { eventControlledTimingCreateEvent -= value; }
        }

        /// <summary>
        /// Creates an EventControlledTiming.
        /// </summary>
        /// <param name="id">The id of the EventControlledTiming instance.</param>
        /// <param name="eventControlledTimingParams">EventControlledTimingParams</param>
        public bool CreateEventControlledTiming(string id,EventControlledTimingParams eventControlledTimingParams)
        {
            var checkResult = true;

            if (ElementCreateEvent != null)
            {
                checkResult = ElementCreateEvent(EEntity.EventControlledTiming, eventControlledTimingParams);
            }

            // As elsewhere, with two handlers that return false then true, the result is true and
            // creation goes ahead.
            if (checkResult && eventControlledTimingCreateEvent != null)
            {
                checkResult = eventControlledTimingCreateEvent(id, eventControlledTimingParams);
            }

            if (!checkResult) return false;

            return targetModel.CreateEventControlledTiming(id, eventControlledTimingParams);
        }
        #endregion


        #region RequestControlledTiming
        /// <summary>
        /// Subscribers are kept in the delegate field requestControlledTimingCreateEvent.
        /// </summary>
        public event RequestControlledTimingCreateEvent_Handler RequestControlledTimingCreateEvent
        {
            add { requestControlledTimingCreateEvent += value; }
            remove { requestControlledTimingCreateEvent -= value; }
        }
        #endregion
    }
}
