/*
 * Puts a veto step in front of an IModel: each Create method of CheckGateway passes its id and
 * parameter object to event subscribers before the wrapped model sees them. The shared
 * ElementCreateEvent runs first, with an EEntity value naming the kind of element. The event for
 * that one kind runs next. A false from either stops the call, so the model is never reached.
 * Events with no subscribers count as approval, so a gateway without handlers forwards every call
 * unchanged.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{

    /// <summary>
    /// A realization class in gateway pattern
    /// </summary>
    public partial class CheckGateway : ICheckGateway, IModelCreate
    {
        /// <summary>
        /// Backing field for TargetModel, shared by every Create method as the place where approved
        /// calls end up; it must be non-null before any Create method runs, or the final delegation
        /// throws a NullReferenceException.
        /// </summary>
        internal IModel targetModel;

        /// <summary>
        /// Exposes the wrapped model to any caller for reading, while keeping assignment inside
        /// this assembly.
        /// </summary>
        public IModel TargetModel
        {
            get
            {
                return targetModel;
            }
            // Internal setter, so only code in the same assembly can choose or replace the model
            // the gateway forwards to.
            internal set
            {
                this.targetModel = value;
            }
        }

        #region implements interface IModelCreate
        /// <summary>
        /// Generic pre-create hook raised by every Create method below, letting one subscriber vet
        /// all element kinds by switching on the EEntity argument instead of subscribing to each
        /// specific event.
        /// </summary>
        public event ElementCreateEvent_Handler ElementCreateEvent;
        public event CustomAttributeCreateEvent_Handler CustomAttributeCreateEvent;
        /// <summary>
        /// Example: with ElementCreateEvent returning true and CustomAttributeCreateEvent returning
        /// false, this returns false and targetModel is untouched; with both events unsubscribed it
        /// returns whatever targetModel.CreateCustomAttribute returns.
        /// </summary>
        public bool CreateCustomAttribute(string id, CustomAttributeParams customAttributeParams)
        {
            // Starts as true so that missing subscribers approve by default.
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                // When several handlers are attached, C# multicast invocation calls each of them
                // but keeps only the last handler's return value, so an earlier handler's false is
                // overwritten.
                eventResult = ElementCreateEvent(EEntity.CustomAttribute, customAttributeParams);
            }
            // The specific event is raised only after the generic one approved; a rejection at the
            // generic stage means specific subscribers never hear of the request.
            if (eventResult && CustomAttributeCreateEvent != null)
            {
                eventResult = CustomAttributeCreateEvent(id, customAttributeParams);
            }

            // Rejection is reported as false, the same value the model may return for its own
            // failure, so callers cannot tell the two apart.
            if (!eventResult) return false;

            // Only approved requests reach the model, and its result becomes the gateway's result.
            return targetModel.CreateCustomAttribute(id, customAttributeParams);
        }

        public event CustomAttributeTypeCreateEvent_Handler CustomAttributeTypeCreateEvent;
        /// <summary>
        /// Same approve-then-delegate sequence as CreateCustomAttribute, tagged
        /// EEntity.CustomAttributeType for the generic handler.
        /// </summary>
        public bool CreateCustomAttributeType(string id, CustomAttributeTypeParams customAttributeTypeParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.CustomAttributeType, customAttributeTypeParams);
            }
            if (eventResult && CustomAttributeTypeCreateEvent != null)
            {
                eventResult = CustomAttributeTypeCreateEvent(id, customAttributeTypeParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateCustomAttributeType(id, customAttributeTypeParams);
        }
        public event MetaInformationCreateEvent_Handler MetaInformationCreateEvent;
        /// <summary>
        /// Follows the shared order: generic event tagged MetaInformation, then
        /// MetaInformationCreateEvent, then the model.
        /// </summary>
        public bool CreateMetaInformation(string id, MetaInformationParams metaInformationParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.MetaInformation, metaInformationParams);
            }
            if (eventResult && MetaInformationCreateEvent != null)
            {
                eventResult = MetaInformationCreateEvent(id, metaInformationParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateMetaInformation(id, metaInformationParams);
        }
        public event ProjectCreateEvent_Handler ProjectCreateEvent;
        /// <summary>
        /// Follows the shared order with the EEntity.Project tag; a false from either event leaves
        /// the model without a new project.
        /// </summary>
        public bool CreateProject(string id, ProjectParams projectParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.Project, projectParams);
            }
            if (eventResult && ProjectCreateEvent != null)
            {
                eventResult = ProjectCreateEvent(id, projectParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateProject(id, projectParams);
        }
        public event FlexRayClusterCreateEvent_Handler FlexRayClusterCreateEvent;
        /// <summary>
        /// The FlexRay, CAN and LIN cluster methods differ only in the EEntity tag, the specific
        /// event and the model method called.
        /// </summary>
        public bool CreateFlexRayCluster(string id, FlexRayClusterParams flexRayClusterParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.FlexRayCluster, flexRayClusterParams);
            }
            if (eventResult && FlexRayClusterCreateEvent != null)
            {
                eventResult = FlexRayClusterCreateEvent(id, flexRayClusterParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateFlexRayCluster(id, flexRayClusterParams);
        }
        public event CANClusterCreateEvent_Handler CANClusterCreateEvent;
        public bool CreateCANCluster(string id, CANClusterParams cANClusterParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.CANCluster, cANClusterParams);
            }
            if (eventResult && CANClusterCreateEvent != null)
            {
                eventResult = CANClusterCreateEvent(id, cANClusterParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateCANCluster(id, cANClusterParams);
        }
        public event LINClusterCreateEvent_Handler LINClusterCreateEvent;
        /// <summary>
        /// Same shape as the other cluster methods; the generic handler receives lINClusterParams
        /// as the element parameters.
        /// </summary>
        public bool CreateLINCluster(string id, LINClusterParams lINClusterParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.LINCluster, lINClusterParams);
            }
            if (eventResult && LINClusterCreateEvent != null)
            {
                eventResult = LINClusterCreateEvent(id, lINClusterParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateLINCluster(id, lINClusterParams);
        }
        public event FlexRayChannelCreateEvent_Handler FlexRayChannelCreateEvent;
        /// <summary>
        /// Channel creation follows the same sequence, so a subscriber to ElementCreateEvent sees
        /// channels and clusters through one handler.
        /// </summary>
        public bool CreateFlexRayChannel(string id, FlexRayChannelParams flexRayChannelParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.FlexRayChannel, flexRayChannelParams);
            }
            if (eventResult && FlexRayChannelCreateEvent != null)
            {
                eventResult = FlexRayChannelCreateEvent(id, flexRayChannelParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateFlexRayChannel(id, flexRayChannelParams);
        }
        public event CANChannelCreateEvent_Handler CANChannelCreateEvent;
        public bool CreateCANChannel(string id, CANChannelParams cANChannelParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.CANChannel, cANChannelParams);
            }
            if (eventResult && CANChannelCreateEvent != null)
            {
                eventResult = CANChannelCreateEvent(id, cANChannelParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateCANChannel(id, cANChannelParams);
        }
        public event LINChannelCreateEvent_Handler LINChannelCreateEvent;
        /// <summary>
        /// LIN channels use their own specific event even though the generic handler already saw
        /// the EEntity.LINChannel tag.
        /// </summary>
        public bool CreateLINChannel(string id, LINChannelParams lINChannelParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.LINChannel, lINChannelParams);
            }
            if (eventResult && LINChannelCreateEvent != null)
            {
                eventResult = LINChannelCreateEvent(id, lINChannelParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateLINChannel(id, lINChannelParams);
        }
        public event LINScheduleTableCreateEvent_Handler LINScheduleTableCreateEvent;
        /// <summary>
        /// Schedule tables pass through the same two-stage approval before reaching the model.
        /// </summary>
        public bool CreateLINScheduleTable(string id, LINScheduleTableParams lINScheduleTableParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.LINScheduleTable, lINScheduleTableParams);
            }
            if (eventResult && LINScheduleTableCreateEvent != null)
            {
                eventResult = LINScheduleTableCreateEvent(id, lINScheduleTableParams);
            }

            if (!eventResult) return false;

            return targetModel.CreateLINScheduleTable(id, lINScheduleTableParams);
        }
        public event ApplicationEntryCreateEvent_Handler ApplicationEntryCreateEvent;
        /// <summary>
        /// Application entries repeat the pattern with the EEntity.ApplicationEntry tag.
        /// </summary>
        public bool CreateApplicationEntry(string id, ApplicationEntryParams applicationEntryParams)
        {
            bool eventResult = true;
            if (ElementCreateEvent != null)
            {
                eventResult = ElementCreateEvent(EEntity.ApplicationEntry, applicationEntryParams);
            }
            if (eventResult && ApplicationEntryCreateEvent != null)
            {
                eventResult = ApplicationEntryCreateEvent(id, applicationEntryParams);
            }

            if (!eventResult) return false;

            // As in every method above, this point is reached only when neither event returned
            // false.
            return targetModel.CreateApplicationEntry(id, applicationEntryParams);
        }
        /// <summary>
        /// Declared with its own handler type, like the other per-kind creation events.
        /// </summary>
        public event FreeFormatEntryCreateEvent_Handler FreeFormatEntryCreateEvent;
        #endregion
    }
}
