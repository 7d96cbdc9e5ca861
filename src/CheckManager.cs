namespace torneTec.Common.BusData.Checker
{
    using System;
    using System.Collections.Generic;
    using torneTec.Common.BusData.Checker.Interfaces;
    using torneTec.Common.BusData.Model.Interfaces;
    using DataModel = torneTec.Common.BusData.Model.Interfaces;

    /// <summary>Handles the checks to be executed by the checker.</summary>
    internal partial class CheckManager : IChecker
    {
        /// <summary>
        /// Event is fired when check fails and behavior is set to MessageAndContinue
        /// or MessageAndAbort
        /// </summary>
        public event MessageEventHandler CheckFailed;

        /// <summary>
        /// Dictionary with the checks, which have to be executed
        /// and the respective check failure behavior.
        /// </summary>
        private IDictionary<ECheck, ECheckFailureBehavior> enabledChecks =
            new Dictionary<ECheck, ECheckFailureBehavior>();

        /// <summary>
        /// Data structure, which defines if a check should be executed
        /// by specifying the checked entities for each check.
        /// </summary>
        private IDictionary<ECheck, ICollection<object>> checkedEntities;

        /// <summary>
        /// Data structure, which specifies whether an entity is included
        /// in an abstract entity, by mapping an abstract entity to a list of
        /// entities, which represent this abstract entity.
        /// </summary>
        private IDictionary<EAbstractEntity, ICollection<EEntity>> abstractEntityHierarchy;

        /// <summary>
        /// Gateway to the data model, which raises the events handled by the checks.
        /// </summary>
        private CheckGateway dataModelGateway;

        /// <summary>
        /// Data structure, which saves all the short names of the given entities.
        /// </summary>
        private IDictionary<EEntity, IList<string>> shortNames = new Dictionary<EEntity, IList<string>>();

        /// <summary>
        /// Data structure, which saves all the OIDs of the given entities.
        /// </summary>
        private IDictionary<EEntity, IList<string>> objectIDs = new Dictionary<EEntity, IList<string>>();

        /// <summary>
        /// Data structure, which saves which short name has already been reported.
        /// </summary>
        private IDictionary<string, IList<EEntity>> reportedShortNames = new Dictionary<string, IList<EEntity>>();

        /// <summary>
        /// Data structure, which saves which oid has already been reported.
        /// </summary>
        private IDictionary<string, IList<EEntity>> reportedOIDs = new Dictionary<string, IList<EEntity>>();

        /// <summary>
        /// Constructor.
        /// </summary>
        internal CheckManager()
        {
            // Define the various data structures
            CheckInitializer.DefineCheckedEntities(ref this.checkedEntities);
            // Both tables must be filled before any validation. ValidateChecks looks every enabled check up in
            // checkedEntities; a check absent from it names no entities.
            CheckInitializer.DefineEntityHierarchy(ref this.abstractEntityHierarchy);

            // Create the data model gateway.
            this.dataModelGateway = new CheckGateway();

            // Subscribe agents to events.
            this.dataModelGateway.ElementCreateEvent += new CheckGateway.ElementCreateEvent_Handler(this.GeneralElementCreateCheckFilter);

            // Each type-specific check is wired to its creation event. A check that is not enabled
            // returns without reporting.
            this.dataModelGateway.FlexRayClusterCreateEvent += new CheckGateway.FlexRayClusterCreateEvent_Handler(this.FlexRayClusterCreateCheck);
            this.dataModelGateway.AbsolutelyScheduledTimingCreateEvent += new CheckGateway.AbsolutelyScheduledTimingCreateEvent_Handler(this.AbsolutelyScheduledTimingCreateCheck);
            this.dataModelGateway.CodingCreateEvent += new CheckGateway.CodingCreateEvent_Handler(this.CheckCodingLength);
            this.dataModelGateway.MuxSwitchCreateEvent += new CheckGateway.MuxSwitchCreateEvent_Handler(this.CheckMuxSwitchLength);

            this.dataModelGateway.CANCommunicationControllerCreateEvent += new CheckGateway.CANCommunicationControllerCreateEvent_Handler(this.CANCommunicationControllerCreateCheck);
            this.dataModelGateway.CANClusterCreateEvent += new CheckGateway.CANClusterCreateEvent_Handler(this.CANClusterCreateCheck);

            this.dataModelGateway.UnconditionalFrameCreateEvent += new CheckGateway.UnconditionalFrameCreateEvent_Handler(this.LINUnconditionalFrameCreateCheck);
            this.dataModelGateway.LINClusterCreateEvent += new CheckGateway.LINClusterCreateEvent_Handler(this.LINClusterCreateCheck);
            this.dataModelGateway.AssignNadEntryCreateEvent += new CheckGateway.AssignNadEntryCreateEvent_Handler(this.AssignNadEntryCreateCheck);

            // Element connections are checked separately from element creation.
            this.dataModelGateway.ElementConnectEvent += new CheckGateway.ElementConnectEvent_Handler(this.ConnectElementsChecks);
        }

        /// <summary>
        /// Let the checker execute the given check.
        /// The check failure behavior is thereby set to the given behavior.
        /// </summary>
        /// <param name="checkToEnable">The check, which should be executed.</param>
        public void EnableCheck(ECheck checkToEnable, ECheckFailureBehavior failureBehaviour)
        {
            // Enabling an already enabled check only replaces its failure behaviour.
            if (!this.enabledChecks.ContainsKey(checkToEnable))
            {
                this.enabledChecks.Add(checkToEnable, failureBehaviour);
            }
            else
            {
                this.enabledChecks[checkToEnable] = failureBehaviour;
            }
        }

        /// <summary>
        /// Let the checker execute all the available checks.
        /// The check failure behavior is thereby set to MessageAndContinue.
        /// </summary>
        public void EnableAllChecks()
        {
            this.EnableAllChecks(ECheckFailureBehavior.MessageAndContinue);
        }

        /// <summary>
        /// Let the checker execute all the available checks.
        /// The check failure behavior is thereby set to the given behavior.
        /// </summary>
        public void EnableAllChecks(ECheckFailureBehavior failureBehaviour)
        {
            // This covers every ECheck value, including None, so None becomes a key in
            // enabledChecks as well.
            foreach (ECheck check in Enum.GetValues(typeof(ECheck)))
            {
                this.EnableCheck(check, failureBehaviour);
            }
        }

        /// <summary>
        /// Let the checker not execute the given check.
        /// </summary>
        /// <param name="checkToDisable">The check, which should be deactivated.</param>
        public void DisableCheck(ECheck checkToDisable)
        {
            // Disabling a check that is not enabled does nothing.
            if (this.enabledChecks.ContainsKey(checkToDisable))
            {
                this.enabledChecks.Remove(checkToDisable);
            }
        }

        /// <summary>
        /// Let the checker not execute the given checks.
        /// </summary>
        public void DisableAllChecks()
        {
            this.enabledChecks.Clear();
        }

        /// <summary>
        /// This function returns true if all enabledChecks
        /// can be executed with the given entities. Otherwise, if
        /// an entity is missing, it returns false.
        /// </summary>
        /// <param name="availableEntities">
        /// List of all entities, which checks can use. Actually, checker agents are only able
        /// to use elements, which are in the same or "higher" level. The other elements are
        /// not accessible by the agents.
        /// </param>
        /// <returns>
        /// True if all enabledChecks can be executed, false otherwise.
        /// </returns>
        public bool ValidateChecks(IList<EEntity> availableEntities)
        {
            // Find the enabled check with the Entities they require
            foreach (ECheck check in this.enabledChecks.Keys)
            {
                // Is there any entity required by the check?
                if (this.checkedEntities.TryGetValue(check, out var requiredEntities) && requiredEntities != null)
                {
                    // Required entities may be EEntity or EAbstractEntity values, so they are
                    // iterated as object.
                    foreach (object requiredEntity in this.checkedEntities[check])
                    {
                        // Search for this entity in availableEntities
                        if (!this.AvailableEntitiesContainRequiredEntity(requiredEntity, availableEntities))
                        {
                            // return false as soon as availableEntities does not contain requiredEntity
                            return false;
                        }
                    }
                }
            }

            // if not necessary, return true
            return true;
        }
        
        /// <summary>
        /// This function returns true if all enabledChecks
        /// can be executed with the given entities. Otherwise, if
        /// an entity is missing in the set of given entities,
        /// the check in question is disabled. This is done for all
        /// checks, which cannot be executed anymore, due to the
        /// missing entity.
        /// </summary>
        /// <param name="availableEntities">
        /// List of all entities, which checks can use. Actually, checker agents are only able
        /// to use elements, which are in the same or "higher" level. The other elements are
        /// not accessible by the agents.
        /// </param>
        /// <returns>
        /// True if all enabledChecks can be executed, false otherwise.
        /// </returns>
        public bool ValidateChecksWithFiltering(IList<EEntity> availableEntities)
        {
            bool result = true;

            List<ECheck> checksToDisable = new List<ECheck>();

            // Find the enabled check with the Entities they require
            foreach (ECheck check in this.enabledChecks.Keys)
            {
                // Is there any entity required by the check?
                if (this.checkedEntities.TryGetValue(check, out var requiredEntities) && requiredEntities != null)
                {
                    // Required entities may be EEntity or EAbstractEntity values, so they are
                    // iterated as object, as in ValidateChecks.
                    foreach (object requiredEntity in this.checkedEntities[check])
                    {
                        // Search for this entity in availableEntities
                        if (!this.AvailableEntitiesContainRequiredEntity(requiredEntity, availableEntities))
                        {
                            // Only the first missing entity is recorded, so each check is added to
                            // the removal list at most once.
                            checksToDisable.Add(check);
                            result = false;

                            // the check can be disabled already at this point, since
                            // just one missing entity is sufficient to disable the whole
                            // check in question.
                            break;
                        }
                    }
                }
            }

            // Removal happens after the scan, because changing enabledChecks while enumerating its
            // keys would throw.
            foreach (ECheck check in checksToDisable)
            {
                this.enabledChecks.Remove(check);
            }

            return result;
        }
        
        /// <summary>
        /// This function returns true, if the set of availabe Entities contains the required
        /// entity. If the required entity is an EAbstractEntity, it is searched for the elements
        /// representing the abstract entity.
        /// </summary>
        /// <param name="requiredEntity">
        /// Entity in question, which can be an EEntity or an EAbstractEntity.
        /// </param>
        /// <param name="availableEntities">
        /// Available entities, in which the required entity is searched.
        /// </param>
        /// <returns>True if the required entity is among the set of available entities.</returns>
        private bool AvailableEntitiesContainRequiredEntity(object requiredEntity, ICollection<EEntity> availableEntities)
        {
            // Concrete entities must be present themselves. Any non-EEntity is cast to
            // EAbstractEntity and must have a hierarchy entry, or the lookup throws.
            if (requiredEntity is EEntity)
            {
                if (!availableEntities.Contains((EEntity)requiredEntity))
                {
                    return false;
                }
            }
            else
            {
                // An abstract entity is satisfied when any one of its concrete entities is
                // available. An abstract entity with an empty list is never satisfied.
                foreach (EEntity concreteEntity in this.abstractEntityHierarchy[(EAbstractEntity)requiredEntity])
                {
                    if (availableEntities.Contains(concreteEntity))
                    {
                        return true;
                    }
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// Sets the model which should be used as the output model.
        /// </summary>
        /// <param name="model">The output model of the checker.</param>
        public void SetOutputModel(DataModel.IModel model)
        {
            // The output model is forwarded to the gateway, which holds the target of created
            // elements.
            if (this.dataModelGateway != null)
            {
                this.dataModelGateway.TargetModel = model;
            }
        }

        /// <summary>
        /// Returns the checker model which can be used in conjunction with
        /// the builder classes.
        /// </summary>
        public IModelCreate GetCheckerModel()
        {
            // The gateway is the object builders create elements through. Every creation therefore
            // passes the event handlers registered in the constructor.
            return this.dataModelGateway;
        }

        /// <summary>
        /// Checks if computation of element object ID and/or short name can be skipped.
        /// </summary>
        /// <param name="elementType">Type of the element being created.</param>
        /// <param name="elementParams">Parameters of the element being created.</param>
        /// <returns>True if element object IDs and/or short name can be created, false otherwise.</returns>
        public bool GeneralElementCreateCheckFilter(EEntity elementType, object elementParams)
        {
            // Each entity type keeps its OID and short name at a different path in its params
            // type. The cast with `as` assumes elementParams matches elementType; a mismatch gives
            // a NullReferenceException.
            switch (elementType)
            {
                case EEntity.FlexRayCluster:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as FlexRayClusterParams).ClusterParams.OID,
                        (elementParams as FlexRayClusterParams).ClusterParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.CANCluster:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as CANClusterParams).ClusterParams.OID,
                        (elementParams as CANClusterParams).ClusterParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.FlexRayChannel:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as FlexRayChannelParams).ChannelParams.OID,
                        (elementParams as FlexRayChannelParams).ChannelParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.CANChannel:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as CANChannelParams).ChannelParams.OID,
                        (elementParams as CANChannelParams).ChannelParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.ECU:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as ECUParams).OID,
                        (elementParams as ECUParams).RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.FlexRayCommunicationController:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as FlexRayCommunicationControllerParams).CommunicationControllerParams.OID,
                        (elementParams as FlexRayCommunicationControllerParams).CommunicationControllerParams.NamedElementParams.ShortName);
                case EEntity.CANCommunicationController:
                    return this.GeneralElementCreateChecks(elementType, (elementParams as CANCommunicationControllerParams).CommunicationControllerParams.OID,
                        (elementParams as CANCommunicationControllerParams).CommunicationControllerParams.NamedElementParams.ShortName);
                // Frames, PDUs, signals and the other types below have no OID here, so only their
                // short names are checked.
                case EEntity.Frame:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as FrameParams).RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.StandardIPDU:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as StandardIPDUParams).IPDUParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.MultiplexedIPDU:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as MultiplexedIPDUParams).IPDUParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.MuxSwitch:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as MuxSwitchParams).NamedElementParams.ShortName);
                case EEntity.DynamicDataSegment:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as DynamicDataSegmentParams).NamedElementParams.ShortName);
                case EEntity.StaticDataSegment:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as StaticDataSegmentParams).NamedElementParams.ShortName);
                case EEntity.ISignal:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as ISignalParams).ISignalBaseParams.RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.CompuMethod:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as CompuMethodParams).NamedElementParams.ShortName);
                case EEntity.Unit:
                    return this.GeneralElementCreateChecks(elementType, null, 
                        (elementParams as UnitParams).NamedElementParams.ShortName);
                case EEntity.UnitSpec:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as UnitSpecParams).RevisedElementParams.NamedElementParams.ShortName);
                case EEntity.PhysicalDimension:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as PhysicalDimensionParams).NamedElementParams.ShortName);
                case EEntity.ScaleConstraint:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as ScaleConstraintParams).NamedElementParams.ShortName);
                case EEntity.Coding:
                    return this.GeneralElementCreateChecks(elementType, null,
                        (elementParams as CodingParams).RevisedElementParams.NamedElementParams.ShortName);
            }

            // Entity types not listed are created without any name or OID checks.
            return true;
        }

        /// <summary>
        /// Performs checks to detect missing object IDs and duplicate object IDs and short names.
        /// If an object ID and/or short name check fails, check failure behaviour is called to handle
        /// the check failure.
        /// </summary>
        /// <param name="elementType">EEntity type of the element being created.</param>
        /// <param name="oID">OID of the element being created.</param>
        /// <param name="shortName">Short name of the element being created.</param>
        /// <returns>True if check passes. May throw exception if the check fails.</returns>
        private bool GeneralElementCreateChecks(EEntity elementType, string oID, string shortName)
        {
            // Records the last failing check whose behaviour is MessageAndAbort. The exception is
            // thrown only at the end, so every enabled check still reports its message before the
            // abort.
            ECheck terminationCheck = ECheck.None;

            #region OID of the element
            if (oID != null)
            {
                #region Duplicate OID: different entities with the same Object ID
                // An OID already in reportedOIDs is skipped, so a duplicate is announced only once
                // across entity types.
                if (this.enabledChecks.ContainsKey(ECheck.DuplicateOIDOfDifferentEntities)
                    && !this.reportedOIDs.ContainsKey(oID))
                {
                    ECheckFailureBehavior failureBehaviour =
                        this.enabledChecks[ECheck.DuplicateOIDOfDifferentEntities];

                    // The element's own type is skipped: same-type duplicates are the next
                    // check's.
                    foreach (EEntity key in this.objectIDs.Keys)
                    {
                        if (key != elementType && this.objectIDs[key].Contains(oID))
                        {
                            this.FireCheckFailedEvent(ECheck.DuplicateOIDOfDifferentEntities, 30440, failureBehaviour, new string[] { oID });

                            if (failureBehaviour == ECheckFailureBehavior.MessageAndAbort)
                            {
                                terminationCheck = ECheck.DuplicateOIDOfDifferentEntities;
                            }

                            // One report per OID, however many other types hold it.
                            this.reportedOIDs.Add(oID, new List<EEntity>(1));
                            break;
                        }
                    }
                }
                #endregion

                #region Duplicate OID: Same entities with the same Object ID
                // The first element of a type only creates its list; nothing can duplicate against
                // it yet.
                if (this.objectIDs.ContainsKey(elementType))
                {
                    if (this.enabledChecks.ContainsKey(ECheck.DuplicateOIDOfSameEntities)
                            && (!this.reportedOIDs.ContainsKey(oID) || !this.reportedOIDs[oID].Contains(elementType)))
                    {
                        ECheckFailureBehavior failureBehaviour =
                            this.enabledChecks[ECheck.DuplicateOIDOfSameEntities];

                        if (this.objectIDs[elementType].Contains(oID))
                        {
                            this.FireCheckFailedEvent(ECheck.DuplicateOIDOfSameEntities, 30520, failureBehaviour, new string[] { oID });

                            if (failureBehaviour == ECheckFailureBehavior.MessageAndAbort)
                            {
                                terminationCheck = ECheck.DuplicateOIDOfSameEntities;
                            }

                            if (!this.reportedOIDs.ContainsKey(oID))
                            {
                                this.reportedOIDs.Add(oID, new List<EEntity>(1));
                            }

                            this.reportedOIDs[oID].Add(elementType);
                        }
                    }
                }
                else
                {
                    this.objectIDs.Add(elementType, new List<string>());
                }
                #endregion

                #region Save OID
                // The OID is saved whether or not the checks are enabled. This way, enabling a
                // check later still compares against earlier elements. Each OID is kept once per
                // type.
                if (!this.objectIDs[elementType].Contains(oID))
                {
                    this.objectIDs[elementType].Add(oID);
                }
                #endregion
            }
            #endregion

            #region Short Name of the element
            if (shortName != null)
            {
                #region Duplicated short names of different entities
                // This mirrors the OID logic. A short name already reported for any type is not
                // reported again as a cross-type duplicate.
                if (this.enabledChecks.ContainsKey(ECheck.DuplicateShortNameOfDifferentEntities)
                    && !this.reportedShortNames.ContainsKey(shortName))
                {
                    ECheckFailureBehavior failureBehaviour =
                        this.enabledChecks[ECheck.DuplicateShortNameOfDifferentEntities];

                    foreach (EEntity key in this.shortNames.Keys)
                    {
                        if (key != elementType && this.shortNames[key].Contains(shortName))
                        {
                            this.FireCheckFailedEvent(ECheck.DuplicateShortNameOfDifferentEntities, 30460, failureBehaviour, new string[] { shortName });

                            if (failureBehaviour == ECheckFailureBehavior.MessageAndAbort)
                            {
                                terminationCheck = ECheck.DuplicateShortNameOfDifferentEntities;
                            }

                            // The reported entry is created with an empty type list. The same-type
                            // check below can then still report this type once.
                            this.reportedShortNames.Add(shortName, new List<EEntity>(1));
                            break;
                        }
                    }
                }
                #endregion

                #region Duplicated short names of same entities
                if (this.shortNames.ContainsKey(elementType))
                {
                    if (this.enabledChecks.ContainsKey(ECheck.DuplicateShortNameOfSameEntities)
                            && (!this.reportedShortNames.ContainsKey(shortName) || !this.reportedShortNames[shortName].Contains(elementType)))
                    {
                        ECheckFailureBehavior failureBehaviour =
                        this.enabledChecks[ECheck.DuplicateShortNameOfSameEntities];

                        if (this.shortNames[elementType].Contains(shortName))
                        {
                            this.FireCheckFailedEvent(ECheck.DuplicateShortNameOfSameEntities, 30420, failureBehaviour, new string[] { shortName });

                            if (failureBehaviour == ECheckFailureBehavior.MessageAndAbort)
                            {
                                terminationCheck = ECheck.DuplicateShortNameOfSameEntities;
                            }

                            if (!this.reportedShortNames.ContainsKey(shortName))
                            {
                                this.reportedShortNames.Add(shortName, new List<EEntity>(1));
                            }

                            this.reportedShortNames[shortName].Add(elementType);
                        }
                    }
                }
                else
                {
                    this.shortNames.Add(elementType, new List<string>());
                }
                #endregion

                #region Save Short Name
                // Short names are stored per entity type regardless of check state, and without
                // repeats.
                if (!this.shortNames[elementType].Contains(shortName))
                {
                    this.shortNames[elementType].Add(shortName);
                }
                #endregion
            }
            #endregion

            // Throwing here means the caller's element creation never reaches the return value. A
            // check set to MessageAndContinue still returns true.
            if (terminationCheck != ECheck.None)
            {
                throw new CheckTerminationException(terminationCheck);
            }

            return true;
        }

        /// <summary>
        /// Checks that the cluster POC communication parameters are valid.
        /// </summary>
        /// <param name="id">Identification of the cluster (short name) used in possible error message.</param>
        /// <param name="flexRayClusterParams">Parameters of the cluster containing the cluster POC communication parameters.</param>
        /// <returns>True if the check passes. In case of negative check result, the check failure behaviour is called to indicate the failure.</returns>
        public bool FlexRayClusterCreateCheck(string id, FlexRayClusterParams flexRayClusterParams)
        {
            ECheck terminationCheck = ECheck.None;

            #region ClusterPOC check
            if (this.enabledChecks.ContainsKey(ECheck.ClusterPOC))
            {
                ECheckFailureBehavior failureBehaviour =
                    this.enabledChecks[ECheck.ClusterPOC];

                if (flexRayClusterParams.GActionPointOffset_isSet && flexRayClusterParams.GdMinislotActionPoint_isSet)
                {
                    // Only computed when both action point values are set; a negative difference
                    // is clamped to zero, e.g. offset 2 and minislot action point 3 give -1, which
                    // counts as 0 macroticks.
                    int macroticksDynamicSegment = flexRayClusterParams.GActionPointOffset - flexRayClusterParams.GdMinislotActionPoint;
                    if (macroticksDynamicSegment < 0)
                    {
                        macroticksDynamicSegment = 0;
                    }

                    // With zero minislots there is no dynamic segment, so the action point
                    // difference must not add macroticks to the cycle.
                    if (flexRayClusterParams.GNumberOfMinislots_isSet && flexRayClusterParams.GNumberOfMinislots == 0)
                    {
                        macroticksDynamicSegment = 0;
                    }

                    // The cycle length is rebuilt from its parts: static slots, the dynamic
                    // offset, minislots, symbol window and NIT. For example, 10 static slots of
                    // 20, offset 0, 5 minislots of 4, a symbol window of 3 and a NIT of 7 give 200
                    // + 0 + 20 + 3 + 7 = 230, which must equal GMacroPerCycle.
                    int clusterMacroTicksCalculated = (int)(
                        flexRayClusterParams.GdStaticSlot * flexRayClusterParams.GNumberOfStaticSlots +
                        macroticksDynamicSegment +
                        flexRayClusterParams.GdMinislot * flexRayClusterParams.GNumberOfMinislots +
                        flexRayClusterParams.GdSymbolWindow +
                        flexRayClusterParams.GdNIT);

                    // The check only reports when the rebuilt total differs from the configured
                    // macroticks per cycle. Unset timing values still take part in the sum with
                    // whatever they hold.
                    if (clusterMacroTicksCalculated != flexRayClusterParams.GMacroPerCycle)
                    {
                        // If neccessary, throw a check failed event
                        this.FireCheckFailedEvent(ECheck.ClusterPOC, 30040, failureBehaviour, new object[] { id }, new string[] { id });
                        if (failureBehaviour == ECheckFailureBehavior.MessageAndAbort)
                        {
                            terminationCheck = ECheck.ClusterPOC;
                        }
                    }
                }
            }
            #endregion

            #region Bit rate check
            if (this.enabledChecks.ContainsKey(ECheck.BitRate))
            {
                // Boolean set when the bit duration does not match the speed or the sample clock period.
                // A comparison is only made if the parameters involved are set. Otherwise, it is treated as the check has succeeded
                // (i.e. no exeption thrown and no check failure message displayed).
                bool bitRateMismatch = false;

                // Without a set bit time neither comparison is made, and the check counts as
                // passed.
                if (flexRayClusterParams.GdBit_isSet)
                {
                    // The bit time multiplied by the speed, divided by one million and truncated
                    // to int, must be exactly 1. For example, a bit time of 0.1 at a speed of
                    // 10000000 gives 1 and passes. Truncation means any product from 1000000 up to
                    // just under 2000000 also passes.
                    if (flexRayClusterParams.ClusterParams.Speed_isSet && ((int)(((flexRayClusterParams.GdBit * flexRayClusterParams.ClusterParams.Speed) / 1000000))) != 1)
                    {
                        bitRateMismatch = true;
                    }

                    // The bit must last eight sample clock periods. For example, a period of
                    // 0.0125 times 8 is 0.1. The 1E-7 tolerance absorbs floating point rounding.
                    if (flexRayClusterParams.GdSampleClockPeriod_isSet && (Math.Abs((flexRayClusterParams.GdSampleClockPeriod * 8d) - flexRayClusterParams.GdBit) > 1E-7))
                    {
                        bitRateMismatch = true;
                    }
                }

                if (bitRateMismatch)
                {
                    ECheckFailureBehavior failureBehaviour =
                        this.enabledChecks[ECheck.BitRate];

                    // If neccessary, throw a check failed event
                    this.FireCheckFailedEvent(ECheck.BitRate, 30100, failureBehaviour, new object[] { id }, new string[] { id });
                    if (failureBehaviour == ECheckFailureBehavior.MessageAndAbort)
                    {
                        terminationCheck = ECheck.BitRate;
                    }
                }
            }
            #endregion

            if (terminationCheck != ECheck.None)
            {
                throw new CheckTerminationException(terminationCheck);
            }

            return true;
        }
    }
}
