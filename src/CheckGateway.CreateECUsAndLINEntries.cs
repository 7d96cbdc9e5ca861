using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// This class is a decorator class for <see cref="IModel"/>.
    /// To monitor access to the model, use the events of this class.
    /// </summary>
    public partial class CheckGateway : ICheckGateway, IModelCreate
    {
        // Handlers of the explicit create events of this part, one field per event.
        private AssignNadEntryCreateEvent_Handler assignNadEntryCreateEvent;
        private AssignFrameIDEntryCreateEvent_Handler assignFrameIDEntryCreateEvent;
        private UnAssignFrameIDEntryCreateEvent_Handler unAssignFrameIDEntryCreateEvent;
        private SaveConfigurationEntryCreateEvent_Handler saveConfigurationEntryCreateEvent;
        private DataDumpEntryCreateEvent_Handler dataDumpEntryCreateEvent;
        private ConditionalChangeNadEntryCreateEvent_Handler conditionalChangeNadEntryCreateEvent;
        private AssignFrameIdRangeEntryCreateEvent_Handler assignFrameIdRangeEntryCreateEvent;
        private ECUCreateEvent_Handler eCUCreateEvent;
        private FlexRayCommunicationControllerCreateEvent_Handler flexRayCommunicationControllerCreateEvent;
        private CANCommunicationControllerCreateEvent_Handler cANCommunicationControllerCreateEvent;
        private LINMasterCreateEvent_Handler lINMasterCreateEvent;
        private LINSlaveCreateEvent_Handler lINSlaveCreateEvent;
        private LINSlaveConfigurationCreateEvent_Handler lINSlaveConfigurationCreateEvent;
        private LINErrorResponseCreateEvent_Handler lINErrorResponseCreateEvent;
        private FlexRayECUConnectorCreateEvent_Handler flexRayECUConnectorCreateEvent;

        #region Create Events

        #region Create FreeFormatEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="freeFormatEntryParams">The params for the new instance of the <see cref="FreeFormatEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateFreeFormatEntry(string id, FreeFormatEntryParams freeFormatEntryParams)
        {
            // The default of true means creation goes through when no listener is registered at
            // all. With neither ElementCreateEvent nor FreeFormatEntryCreateEvent set, the request reaches the model unchanged.
            bool result = true;
            // ElementCreateEvent is the check shared by every entity type. It runs before the handler for the
            // specific type, so it can veto any creation in one place.
            if (ElementCreateEvent != null)
            {
                // ElementCreateEvent gets only the entity kind and the params, not the id. A general check
                // therefore cannot tell two requests for the same kind apart by id.
                result = ElementCreateEvent(EEntity.FreeFormatEntry, freeFormatEntryParams);
            }
            // The specific handler runs only when the general check passed. Once ElementCreateEvent has returned
            // false, FreeFormatEntryCreateEvent is never invoked for this request.
            if((result) && (FreeFormatEntryCreateEvent != null))
            {
                // Invoking a multicast delegate that returns a value yields only the last
                // subscriber's return value. With several subscribers, an earlier false is
                // overwritten by a later true.
                result = FreeFormatEntryCreateEvent(id, freeFormatEntryParams);
            }
            // A false from either stage stops the request here. The model is never asked, so
            // nothing is created for this id.
            if (!result)
            {
                // False covers both a veto and a failed model creation. Callers cannot tell the
                // two cases apart from the return value.
                return false;
            }
            // The same params object the listeners saw is passed to the model. Any change a
            // listener made to it is what the model receives.
            return targetModel.CreateFreeFormatEntry(id, freeFormatEntryParams);
        }
        #endregion
        
        #region Create AssignNadEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="assignNadEntryParams">The params for the new instance of the <see cref="AssignNadEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateAssignNadEntry(string id, AssignNadEntryParams assignNadEntryParams)
        {
            // With no listener registered, creation is allowed by default.
            bool result = true;
            // The general check runs first and receives EEntity.AssignNadEntry.
            if (ElementCreateEvent != null)
            {
                result = ElementCreateEvent(EEntity.AssignNadEntry, assignNadEntryParams);
            }
            // assignNadEntryCreateEvent is skipped when the general check has already vetoed the request.
            if((result) && (assignNadEntryCreateEvent != null))
            {
                // When several handlers are attached, only the last one's return value counts.
                result = assignNadEntryCreateEvent(id, assignNadEntryParams);
            }
            // A veto returns false without touching the model.
            if (!result)
            {
                return false;
            }
            // The model receives the params after any changes made by the handlers.
            return targetModel.CreateAssignNadEntry(id, assignNadEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="AssignNadEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event AssignNadEntryCreateEvent_Handler AssignNadEntryCreateEvent
        {
            // Handlers added here are what assignNadEntryCreateEvent invokes in CreateAssignNadEntry.
            add { assignNadEntryCreateEvent += value; }
            remove { assignNadEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create AssignFrameIDEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="assignFrameIDEntryParams">The params for the new instance of the <see cref="AssignFrameIDEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateAssignFrameIDEntry(string id, AssignFrameIDEntryParams assignFrameIDEntryParams)
        {
            // Creation is allowed unless a listener returns false.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The general check sees EEntity.AssignFrameIDEntry and the params, but not the
                // id.
                result = ElementCreateEvent(EEntity.AssignFrameIDEntry, assignFrameIDEntryParams);
            }
            // assignFrameIDEntryCreateEvent runs only after the general check has passed.
            if((result) && (assignFrameIDEntryCreateEvent != null))
            {
                // With several subscribers, the last subscriber's return value decides.
                result = assignFrameIDEntryCreateEvent(id, assignFrameIDEntryParams);
            }
            if (!result)
            {
                // A vetoed request never reaches the model.
                return false;
            }
            // Params changed by listeners are passed on to the model as they are.
            return targetModel.CreateAssignFrameIDEntry(id, assignFrameIDEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="AssignFrameIDEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event AssignFrameIDEntryCreateEvent_Handler AssignFrameIDEntryCreateEvent
        {
            // assignFrameIDEntryCreateEvent is the delegate invoked by CreateAssignFrameIDEntry.
            add { assignFrameIDEntryCreateEvent += value; }
            remove { assignFrameIDEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create UnAssignFrameIDEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="unAssignFrameIDEntryParams">The params for the new instance of the <see cref="UnAssignFrameIDEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateUnAssignFrameIDEntry(string id, UnAssignFrameIDEntryParams unAssignFrameIDEntryParams)
        {
            // Creation is allowed when no listener is attached.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check runs first, with EEntity.UnAssignFrameIDEntry.
                result = ElementCreateEvent(EEntity.UnAssignFrameIDEntry, unAssignFrameIDEntryParams);
            }
            // unAssignFrameIDEntryCreateEvent is skipped once the shared check has vetoed.
            if((result) && (unAssignFrameIDEntryCreateEvent != null))
            {
                // Only the last attached handler's return value is kept.
                result = unAssignFrameIDEntryCreateEvent(id, unAssignFrameIDEntryParams);
            }
            if (!result)
            {
                // A false result stops the request before the model is called.
                return false;
            }
            // The model sees the params as the listeners left them.
            return targetModel.CreateUnAssignFrameIDEntry(id, unAssignFrameIDEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="UnAssignFrameIDEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event UnAssignFrameIDEntryCreateEvent_Handler UnAssignFrameIDEntryCreateEvent
        {
            // unAssignFrameIDEntryCreateEvent holds the handlers for CreateUnAssignFrameIDEntry.
            add { unAssignFrameIDEntryCreateEvent += value; }
            remove { unAssignFrameIDEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create SaveConfigurationEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="saveConfigurationEntryParams">The params for the new instance of the <see cref="SaveConfigurationEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateSaveConfigurationEntry(string id, SaveConfigurationEntryParams saveConfigurationEntryParams)
        {
            // Creation is allowed by default when no listener exists.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.SaveConfigurationEntry.
                result = ElementCreateEvent(EEntity.SaveConfigurationEntry, saveConfigurationEntryParams);
            }
            // saveConfigurationEntryCreateEvent runs only if the shared check allowed the request.
            if((result) && (saveConfigurationEntryCreateEvent != null))
            {
                // With several handlers, the last return value wins.
                result = saveConfigurationEntryCreateEvent(id, saveConfigurationEntryParams);
            }
            if (!result)
            {
                // A veto short-circuits the call, and the model is not asked.
                return false;
            }
            // The model result becomes the method result.
            return targetModel.CreateSaveConfigurationEntry(id, saveConfigurationEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="SaveConfigurationEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event SaveConfigurationEntryCreateEvent_Handler SaveConfigurationEntryCreateEvent
        {
            // saveConfigurationEntryCreateEvent is invoked by CreateSaveConfigurationEntry.
            add { saveConfigurationEntryCreateEvent += value; }
            remove { saveConfigurationEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create DataDumpEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="dataDumpEntryParams">The params for the new instance of the <see cref="DataDumpEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateDataDumpEntry(string id, DataDumpEntryParams dataDumpEntryParams)
        {
            // Creation is allowed unless a check says otherwise.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.DataDumpEntry.
                result = ElementCreateEvent(EEntity.DataDumpEntry, dataDumpEntryParams);
            }
            // dataDumpEntryCreateEvent is not called after a veto by the shared check.
            if((result) && (dataDumpEntryCreateEvent != null))
            {
                // Only the last subscriber's result counts.
                result = dataDumpEntryCreateEvent(id, dataDumpEntryParams);
            }
            if (!result)
            {
                // Nothing is created when a listener vetoed.
                return false;
            }
            // Any edits made to the params by listeners are forwarded to the model.
            return targetModel.CreateDataDumpEntry(id, dataDumpEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="DataDumpEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event DataDumpEntryCreateEvent_Handler DataDumpEntryCreateEvent
        {
            // dataDumpEntryCreateEvent is invoked by CreateDataDumpEntry.
            add { dataDumpEntryCreateEvent += value; }
            remove { dataDumpEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create ConditionalChangeNadEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="conditionalChangeNadEntryParams">The params for the new instance of the <see cref="ConditionalChangeNadEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateConditionalChangeNadEntry(string id, ConditionalChangeNadEntryParams conditionalChangeNadEntryParams)
        {
            // Creation is allowed when no listener is registered.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.ConditionalChangeNadEntry.
                result = ElementCreateEvent(EEntity.ConditionalChangeNadEntry, conditionalChangeNadEntryParams);
            }
            // conditionalChangeNadEntryCreateEvent runs only after the shared check has passed.
            if((result) && (conditionalChangeNadEntryCreateEvent != null))
            {
                // When several handlers are attached, the last one decides.
                result = conditionalChangeNadEntryCreateEvent(id, conditionalChangeNadEntryParams);
            }
            if (!result)
            {
                // A veto returns false before the model is reached.
                return false;
            }
            // The model's own result is returned unchanged.
            return targetModel.CreateConditionalChangeNadEntry(id, conditionalChangeNadEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="ConditionalChangeNadEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event ConditionalChangeNadEntryCreateEvent_Handler ConditionalChangeNadEntryCreateEvent
        {
            // conditionalChangeNadEntryCreateEvent is invoked by CreateConditionalChangeNadEntry.
            add { conditionalChangeNadEntryCreateEvent += value; }
            remove { conditionalChangeNadEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create AssignFrameIdRangeEntry
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="assignFrameIdRangeEntryParams">The params for the new instance of the <see cref="AssignFrameIdRangeEntry"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateAssignFrameIdRangeEntry(string id, AssignFrameIdRangeEntryParams assignFrameIdRangeEntryParams)
        {
            // Creation is allowed when no listener is registered.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.AssignFrameIdRangeEntry.
                result = ElementCreateEvent(EEntity.AssignFrameIdRangeEntry, assignFrameIdRangeEntryParams);
            }
            // assignFrameIdRangeEntryCreateEvent is skipped once the shared check has vetoed.
            if((result) && (assignFrameIdRangeEntryCreateEvent != null))
            {
                // Only the last handler's return value is kept.
                result = assignFrameIdRangeEntryCreateEvent(id, assignFrameIdRangeEntryParams);
            }
            if (!result)
            {
                // A vetoed request leaves the model untouched.
                return false;
            }
            // The params go to the model as the listeners left them.
            return targetModel.CreateAssignFrameIdRangeEntry(id, assignFrameIdRangeEntryParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="AssignFrameIdRangeEntry"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event AssignFrameIdRangeEntryCreateEvent_Handler AssignFrameIdRangeEntryCreateEvent
        {
            // assignFrameIdRangeEntryCreateEvent is invoked by CreateAssignFrameIdRangeEntry.
            add { assignFrameIdRangeEntryCreateEvent += value; }
            remove { assignFrameIdRangeEntryCreateEvent -= value; }
        }
        #endregion
        
        #region Create ECU
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="eCUParams">The params for the new instance of the <see cref="ECU"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateECU(string id, ECUParams eCUParams)
        {
            // Creation is allowed by default.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.ECU.
                result = ElementCreateEvent(EEntity.ECU, eCUParams);
            }
            // eCUCreateEvent runs only if the shared check allowed the request.
            if((result) && (eCUCreateEvent != null))
            {
                // With several subscribers, the last subscriber's return value decides.
                result = eCUCreateEvent(id, eCUParams);
            }
            if (!result)
            {
                // A veto stops the request, and the ECU is not created.
                return false;
            }
            // The model's result is returned as is.
            return targetModel.CreateECU(id, eCUParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="ECU"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event ECUCreateEvent_Handler ECUCreateEvent
        {
            // eCUCreateEvent is invoked by CreateECU.
            add { eCUCreateEvent += value; }
            remove { eCUCreateEvent -= value; }
        }
        #endregion
        
        #region Create FlexRayCommunicationController
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="flexRayCommunicationControllerParams">The params for the new instance of the <see cref="FlexRayCommunicationController"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateFlexRayCommunicationController(string id, FlexRayCommunicationControllerParams flexRayCommunicationControllerParams)
        {
            // Creation is allowed when no listener is registered.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.FlexRayCommunicationController.
                result = ElementCreateEvent(EEntity.FlexRayCommunicationController, flexRayCommunicationControllerParams);
            }
            // flexRayCommunicationControllerCreateEvent is skipped after a veto by the shared check.
            if((result) && (flexRayCommunicationControllerCreateEvent != null))
            {
                // Only the last handler's return value counts.
                result = flexRayCommunicationControllerCreateEvent(id, flexRayCommunicationControllerParams);
            }
            if (!result)
            {
                // A veto returns false without calling the model.
                return false;
            }
            // Params changed by listeners reach the model.
            return targetModel.CreateFlexRayCommunicationController(id, flexRayCommunicationControllerParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="FlexRayCommunicationController"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event FlexRayCommunicationControllerCreateEvent_Handler FlexRayCommunicationControllerCreateEvent
        {
            // flexRayCommunicationControllerCreateEvent is invoked by CreateFlexRayCommunicationController.
            add { flexRayCommunicationControllerCreateEvent += value; }
            remove { flexRayCommunicationControllerCreateEvent -= value; }
        }
        #endregion
        
        #region Create CANCommunicationController
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="cANCommunicationControllerParams">The params for the new instance of the <see cref="CANCommunicationController"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateCANCommunicationController(string id, CANCommunicationControllerParams cANCommunicationControllerParams)
        {
            // Creation is allowed unless a listener objects.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.CANCommunicationController.
                result = ElementCreateEvent(EEntity.CANCommunicationController, cANCommunicationControllerParams);
            }
            // cANCommunicationControllerCreateEvent runs only after the shared check has passed.
            if((result) && (cANCommunicationControllerCreateEvent != null))
            {
                // With several handlers, the last result wins.
                result = cANCommunicationControllerCreateEvent(id, cANCommunicationControllerParams);
            }
            if (!result)
            {
                // A vetoed request never reaches the model.
                return false;
            }
            // The model's result is returned unchanged.
            return targetModel.CreateCANCommunicationController(id, cANCommunicationControllerParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="CANCommunicationController"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event CANCommunicationControllerCreateEvent_Handler CANCommunicationControllerCreateEvent
        {
            // cANCommunicationControllerCreateEvent is invoked by CreateCANCommunicationController.
            add { cANCommunicationControllerCreateEvent += value; }
            remove { cANCommunicationControllerCreateEvent -= value; }
        }
        #endregion
        
        #region Create LINMaster
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="lINMasterParams">The params for the new instance of the <see cref="LINMaster"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateLINMaster(string id, LINMasterParams lINMasterParams)
        {
            // Creation is allowed when no listener is registered.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.LINMaster.
                result = ElementCreateEvent(EEntity.LINMaster, lINMasterParams);
            }
            // lINMasterCreateEvent is skipped once the shared check has vetoed.
            if((result) && (lINMasterCreateEvent != null))
            {
                // Only the last subscriber's result is kept.
                result = lINMasterCreateEvent(id, lINMasterParams);
            }
            if (!result)
            {
                // A veto stops creation before the model is called.
                return false;
            }
            // The model sees the params as the listeners left them.
            return targetModel.CreateLINMaster(id, lINMasterParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="LINMaster"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event LINMasterCreateEvent_Handler LINMasterCreateEvent
        {
            // lINMasterCreateEvent is invoked by CreateLINMaster.
            add { lINMasterCreateEvent += value; }
            remove { lINMasterCreateEvent -= value; }
        }
        #endregion
        
        #region Create LINSlave
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="lINSlaveParams">The params for the new instance of the <see cref="LINSlave"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateLINSlave(string id, LINSlaveParams lINSlaveParams)
        {
            // Creation is allowed by default.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.LINSlave.
                result = ElementCreateEvent(EEntity.LINSlave, lINSlaveParams);
            }
            // lINSlaveCreateEvent runs only when the shared check allowed the request.
            if((result) && (lINSlaveCreateEvent != null))
            {
                // With several handlers, the last return value decides.
                result = lINSlaveCreateEvent(id, lINSlaveParams);
            }
            if (!result)
            {
                // A veto returns false without creating anything.
                return false;
            }
            // The model's result is returned as is.
            return targetModel.CreateLINSlave(id, lINSlaveParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="LINSlave"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event LINSlaveCreateEvent_Handler LINSlaveCreateEvent
        {
            // lINSlaveCreateEvent is invoked by CreateLINSlave.
            add { lINSlaveCreateEvent += value; }
            remove { lINSlaveCreateEvent -= value; }
        }
        #endregion
        
        #region Create LINSlaveConfiguration
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="lINSlaveConfigurationParams">The params for the new instance of the <see cref="LINSlaveConfiguration"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateLINSlaveConfiguration(string id, LINSlaveConfigurationParams lINSlaveConfigurationParams)
        {
            // Creation is allowed when no listener is registered.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.LINSlaveConfiguration.
                result = ElementCreateEvent(EEntity.LINSlaveConfiguration, lINSlaveConfigurationParams);
            }
            // lINSlaveConfigurationCreateEvent is skipped after a veto by the shared check.
            if((result) && (lINSlaveConfigurationCreateEvent != null))
            {
                // Only the last attached handler's result counts.
                result = lINSlaveConfigurationCreateEvent(id, lINSlaveConfigurationParams);
            }
            if (!result)
            {
                // A vetoed request leaves the model unchanged.
                return false;
            }
            // Params edited by listeners are forwarded to the model.
            return targetModel.CreateLINSlaveConfiguration(id, lINSlaveConfigurationParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="LINSlaveConfiguration"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event LINSlaveConfigurationCreateEvent_Handler LINSlaveConfigurationCreateEvent
        {
            // lINSlaveConfigurationCreateEvent is invoked by CreateLINSlaveConfiguration.
            add { lINSlaveConfigurationCreateEvent += value; }
            remove { lINSlaveConfigurationCreateEvent -= value; }
        }
        #endregion
        
        #region Create LINErrorResponse
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="lINErrorResponseParams">The params for the new instance of the <see cref="LINErrorResponse"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateLINErrorResponse(string id, LINErrorResponseParams lINErrorResponseParams)
        {
            // Creation is allowed unless a listener objects.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.LINErrorResponse.
                result = ElementCreateEvent(EEntity.LINErrorResponse, lINErrorResponseParams);
            }
            // lINErrorResponseCreateEvent runs only after the shared check has passed.
            if((result) && (lINErrorResponseCreateEvent != null))
            {
                // With several subscribers, the last one's return value wins.
                result = lINErrorResponseCreateEvent(id, lINErrorResponseParams);
            }
            if (!result)
            {
                // A veto returns false before the model is reached.
                return false;
            }
            // The model's result is returned unchanged.
            return targetModel.CreateLINErrorResponse(id, lINErrorResponseParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="LINErrorResponse"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event LINErrorResponseCreateEvent_Handler LINErrorResponseCreateEvent
        {
            // lINErrorResponseCreateEvent is invoked by CreateLINErrorResponse.
            add { lINErrorResponseCreateEvent += value; }
            remove { lINErrorResponseCreateEvent -= value; }
        }
        #endregion
        
        #region Create FlexRayECUConnector
        /// <summary>
        /// Forwards a model creation event to all registered event delegates.
        /// </summary>
        /// <param name="id">The ID that is passed on to the registered event delegates and the model.</param>
        /// <param name="flexRayECUConnectorParams">The params for the new instance of the <see cref="FlexRayECUConnector"/> class.</param>
        /// <returns>True if the instance was created successfully, else false.</returns>
        public bool CreateFlexRayECUConnector(string id, FlexRayECUConnectorParams flexRayECUConnectorParams)
        {
            // Creation is allowed when no listener is registered.
            bool result = true;
            if (ElementCreateEvent != null)
            {
                // The shared check receives EEntity.FlexRayECUConnector.
                result = ElementCreateEvent(EEntity.FlexRayECUConnector, flexRayECUConnectorParams);
            }
            // flexRayECUConnectorCreateEvent is skipped once the shared check has vetoed.
            if((result) && (flexRayECUConnectorCreateEvent != null))
            {
                // Only the last handler's return value is kept.
                result = flexRayECUConnectorCreateEvent(id, flexRayECUConnectorParams);
            }
            if (!result)
            {
                // A veto stops the request, and no connector is created.
                return false;
            }
            // The params go to the model as the listeners left them.
            return targetModel.CreateFlexRayECUConnector(id, flexRayECUConnectorParams);
        }
        
        /// <summary>
        /// Occurs when a new <see cref="FlexRayECUConnector"/> instance is going to be created.
        /// Register an event to manipulate the params for your needs.
        /// </summary>
        public event FlexRayECUConnectorCreateEvent_Handler FlexRayECUConnectorCreateEvent
        {
            // flexRayECUConnectorCreateEvent is invoked by CreateFlexRayECUConnector.
            add { flexRayECUConnectorCreateEvent += value; }
            remove { flexRayECUConnectorCreateEvent -= value; }
        }
        #endregion
        
        #endregion
    }
}
