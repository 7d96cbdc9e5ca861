using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    public partial class CheckGateway : ICheckGateway, IModelCreate
    {
        // Handlers of the explicit create events of this part, one field per event.
        private CANECUConnectorCreateEvent_Handler au;
        private LINECUConnectorCreateEvent_Handler av;
        private LINConfigurableFrameCreateEvent_Handler aw;
        private LINOrderedConfigurableFrameCreateEvent_Handler ax;
        private UnspecifiedECUConnectorCreateEvent_Handler ay;
        private InPortCreateEvent_Handler az;
        private OutPortCreateEvent_Handler ba;
        private FlexRayFrameTriggeringCreateEvent_Handler bb;
        private CANFrameTriggeringCreateEvent_Handler bc;
        private LINFrameTriggeringCreateEvent_Handler bd;
        private IPDUTriggeringCreateEvent_Handler be;
        private ISignalTriggeringCreateEvent_Handler bf;
        private AbsolutelyScheduledTimingCreateEvent_Handler bg;
        private CyclicControlledTimingCreateEvent_Handler bh;
        private EventControlledTimingCreateEvent_Handler bi;
        private RequestControlledTimingCreateEvent_Handler bj;

        #region CANECUConnector
        /// <summary>
        /// Subscribers are stored in the delegate field au, which CreateCANECUConnector calls.
        /// Adding several handlers builds a multicast delegate. When it is called, only the last
        /// handler's bool return value reaches checkResult, so an earlier handler's false is
        /// overwritten.
        /// </summary>
        public event CANECUConnectorCreateEvent_Handler CANECUConnectorCreateEvent
        {
            add { au += value; }
            remove { au -= value; }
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
            if (checkResult && au != null)
            {
                checkResult = au(id, cANECUConnectorParams);
            }

            // A rejection stops here, before targetModel is touched, so a refused request leaves
            // the model unchanged and the caller gets false.
            if (!checkResult) return false;

            // The cast reaches CreateCANECUConnector through IModelCreate, which also covers an
            // explicit interface implementation on targetModel. The method's result is the model's
            // own result once every check has passed.
            return ((IModelCreate)targetModel).CreateCANECUConnector(id, cANECUConnectorParams);
        }
        #endregion


        #region LINECUConnector
        /// <summary>
        /// Subscribers are kept in av. As with every create event here, a multicast handler's
        /// outcome is the last handler's return value.
        /// </summary>
        public event LINECUConnectorCreateEvent_Handler LINECUConnectorCreateEvent
        {
            add { av += value; }
            remove { av -= value; }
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
            if (checkResult && av != null)
            {
                checkResult = av(id, lINECUConnectorParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateLINECUConnector(id, lINECUConnectorParams);
        }
        #endregion


        #region LINConfigurableFrame
        /// <summary>
        /// Backing delegate aw is invoked by CreateLINConfigurableFrame after the general check.
        /// </summary>
        public event LINConfigurableFrameCreateEvent_Handler LINConfigurableFrameCreateEvent
        {
            add { aw += value; }
            remove { aw -= value; }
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

            if (checkResult && aw != null)
            {
                checkResult = aw(id, lINConfigurableFrameParams);
            }

            // A false result from either stage blocks creation.
            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateLINConfigurableFrame(id, lINConfigurableFrameParams);
        }
        #endregion


        #region LINOrderedConfigurableFrame
        /// <summary>
        /// Backing delegate ax is invoked by CreateLINOrderedConfigurableFrame.
        /// </summary>
        public event LINOrderedConfigurableFrameCreateEvent_Handler LINOrderedConfigurableFrameCreateEvent
        {
            add { ax += value; }
            remove { ax -= value; }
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

            if (checkResult && ax != null)
            {
                checkResult = ax(id, lINOrderedConfigurableFrameParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateLINOrderedConfigurableFrame(id, lINOrderedConfigurableFrameParams);
        }
        #endregion


        #region UnspecifiedECUConnector
        /// <summary>
        /// Backing delegate ay is invoked by CreateUnspecifiedECUConnector.
        /// </summary>
        public event UnspecifiedECUConnectorCreateEvent_Handler UnspecifiedECUConnectorCreateEvent
        {
            add { ay += value; }
            remove { ay -= value; }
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

            if (checkResult && ay != null)
            {
                checkResult = ay(id, unspecifiedECUConnectorParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateUnspecifiedECUConnector(id, unspecifiedECUConnectorParams);
        }
        #endregion


        #region InPort
        /// <summary>
        /// Backing delegate az is invoked by CreateInPort.
        /// </summary>
        public event InPortCreateEvent_Handler InPortCreateEvent
        {
            add { az += value; }
            remove { az -= value; }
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
            if (checkResult && az != null)
            {
                checkResult = az(id, inPortParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateInPort(id, inPortParams);
        }
        #endregion
        

        #region OutPort
        /// <summary>
        /// Backing delegate ba is invoked by CreateOutPort.
        /// </summary>
        public event OutPortCreateEvent_Handler OutPortCreateEvent
        {
            add { ba += value; }
            remove { ba -= value; }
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
            if (checkResult && ba != null)
            {
                checkResult = ba(id, outPortParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateOutPort(id, outPortParams);
        }
        #endregion


        #region FlexRayFrameTriggering
        /// <summary>
        /// Backing delegate bb is invoked by CreateFlexRayFrameTriggering.
        /// </summary>
        public event FlexRayFrameTriggeringCreateEvent_Handler FlexRayFrameTriggeringCreateEvent
        {
            add { bb += value; }
            remove { bb -= value; }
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

            if (checkResult && bb != null)
            {
                checkResult = bb(id, flexRayFrameTriggeringParams);
            }

            // Nothing is created unless both stages approve.
            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateFlexRayFrameTriggering(id, flexRayFrameTriggeringParams);
        }
        #endregion


        #region CANFrameTriggering
        /// <summary>
        /// Backing delegate bc is invoked by CreateCANFrameTriggering.
        /// </summary>
        public event CANFrameTriggeringCreateEvent_Handler CANFrameTriggeringCreateEvent
        {
            add { bc += value; }
            remove { bc -= value; }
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

            if (checkResult && bc != null)
            {
                checkResult = bc(id, cANFrameTriggeringParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateCANFrameTriggering(id, cANFrameTriggeringParams);
        }
        #endregion


        #region LINFrameTriggering
        /// <summary>
        /// Backing delegate bd is invoked by CreateLINFrameTriggering.
        /// </summary>
        public event LINFrameTriggeringCreateEvent_Handler LINFrameTriggeringCreateEvent
        {
            add { bd += value; }
            remove { bd -= value; }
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

            if (checkResult && bd != null)
            {
                checkResult = bd(id, lINFrameTriggeringParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateLINFrameTriggering(id, lINFrameTriggeringParams);
        }
        #endregion


        #region IPDUTriggering
        /// <summary>
        /// Backing delegate be is invoked by CreateIPDUTriggering.
        /// </summary>
        public event IPDUTriggeringCreateEvent_Handler IPDUTriggeringCreateEvent
        {
            add { be += value; }
            remove { be -= value; }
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

            if (checkResult && be != null)
            {
                checkResult = be(id, iPDUTriggeringParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateIPDUTriggering(id, iPDUTriggeringParams);
        }
        #endregion


        #region ISignalTriggering
        /// <summary>
        /// Backing delegate bf is invoked by CreateISignalTriggering.
        /// </summary>
        public event ISignalTriggeringCreateEvent_Handler ISignalTriggeringCreateEvent
        {
            add { bf += value; }
            remove { bf -= value; }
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

            if (checkResult && bf != null)
            {
                checkResult = bf(id, iSignalTriggeringParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateISignalTriggering(id, iSignalTriggeringParams);
        }
        #endregion


        #region AbsolutelyScheduledTiming
        /// <summary>
        /// Backing delegate bg is invoked by CreateAbsolutelyScheduledTiming.
        /// </summary>
        public event AbsolutelyScheduledTimingCreateEvent_Handler AbsolutelyScheduledTimingCreateEvent
        {
            add { bg += value; }
            remove { bg -= value; }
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

            if (checkResult && bg != null)
            {
                checkResult = bg(id, absolutelyScheduledTimingParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateAbsolutelyScheduledTiming(id, absolutelyScheduledTimingParams);
        }
        #endregion


        #region CyclicControlledTiming
        /// <summary>
        /// Backing delegate bh is invoked by CreateCyclicControlledTiming.
        /// </summary>
        public event CyclicControlledTimingCreateEvent_Handler CyclicControlledTimingCreateEvent
        {
            add { bh += value; }
            remove { bh -= value; }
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

            if (checkResult && bh != null)
            {
                checkResult = bh(id, cyclicControlledTimingParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateCyclicControlledTiming(id, cyclicControlledTimingParams);
        }
        #endregion


        #region EventControlledTiming
        /// <summary>
        /// Backing delegate bi is invoked by CreateEventControlledTiming.
        /// </summary>
        public event EventControlledTimingCreateEvent_Handler EventControlledTimingCreateEvent
        {
            add { bi += value; }
            remove { bi -= value; }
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
            if (checkResult && bi != null)
            {
                checkResult = bi(id, eventControlledTimingParams);
            }

            if (!checkResult) return false;

            return ((IModelCreate)targetModel).CreateEventControlledTiming(id, eventControlledTimingParams);
        }
        #endregion


        #region RequestControlledTiming
        /// <summary>
        /// Subscribers are kept in the delegate field bj.
        /// </summary>
        public event RequestControlledTimingCreateEvent_Handler RequestControlledTimingCreateEvent
        {
            add { bj += value; }
            remove { bj -= value; }
        }
        #endregion
    }
}
