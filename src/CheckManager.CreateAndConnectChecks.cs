namespace torneTec.Common.BusData.Checker
{
    using System.Diagnostics.CodeAnalysis;
    using System;
    using Interfaces;

    using torneTec.Common.BusData.Model.Interfaces;
    
    /// <summary>
    /// Implementation of basic checks concerning the communication data.
    /// The class implements check methods and fires check error events if the check failed.
    /// </summary>
    internal partial class CheckManager : IChecker
    {
        #region ConcreteChecks
        /// <summary>
        /// Concrete check on the correct attribute values of cluster physical layer.
        /// </summary>
        /// <param name="id">The id of the parameter to check.</param>
        /// <param name="clusterParams">Cluster parameter parameter set.</param>
        /// <returns>True if the method has finished without error.</returns>
        public bool CANClusterCreateCheck(string id, CANClusterParams clusterParams)
        {
            // Cleared only when a failure's behaviour is MessageAndAbort; the throw below happens when
            // the flag is false.
            bool continueExecution = true;
            // Stays None unless this check fails, so it always names this check when the
            // exception is thrown.
            ECheck exceptionCheck = ECheck.None;

            // The check is skipped unless it is enabled and both physical layer and speed are set;
            // speed alone is not range-checked here.
            if (this.enabledChecks.ContainsKey(ECheck.CANCheckClusterPhysicalLayer)
                && clusterParams.ClusterParams.Physical_isSet
                && clusterParams.ClusterParams.Speed_isSet)
            {
                // Check requested, params set
                bool invalidSpeed = false;
                bool invalidPhysicalLayer = false;
                long speed = clusterParams.ClusterParams.Speed;
                // The physical layer is matched as an exact, case-sensitive string, so any other
                // spelling falls to the default branch.
                switch (clusterParams.ClusterParams.Physical)
                {
                    case "ISO_11898-2":
                        // High-speed layer: any speed up to 1000000 passes, including zero and
                        // negative values.
                        if (speed > 1000000)
                        {
                            invalidSpeed = true;
                        }

                        break;

                    case "ISO_11898-3":
                        // Fault-tolerant layer: the speed must lie within 40000 to 125000
                        // inclusive, so 125000 passes and 125001 fails.
                        if (speed < 40000 ||
                            speed > 125000)
                        {
                            invalidSpeed = true;
                        }

                        break;

                    default:
                        // An unknown physical layer is reported with its own code and is not
                        // range-checked.
                        invalidPhysicalLayer = true;
                        break;
                }

                if (invalidPhysicalLayer || invalidSpeed)
                {
                    exceptionCheck = ECheck.CANCheckClusterPhysicalLayer;
                    ECheckFailureBehavior failureBehaviorLevel = 
                        this.enabledChecks[ECheck.CANCheckClusterPhysicalLayer];
                    // A speed error and an unknown layer are exclusive here, so exactly one event
                    // is fired per failure.
                    if (invalidSpeed)
                    {
                        this.FireCheckFailedEvent(
                            ECheck.CANCheckClusterPhysicalLayer,
                            30740,
                            failureBehaviorLevel,
 new object[] { id },
 new string[] { id, speed.ToString() });
                    }
                    else
                    {
                        this.FireCheckFailedEvent(
                            ECheck.CANCheckClusterPhysicalLayer,
                            30741,
                            failureBehaviorLevel,
 new object[] { id },
 new string[] { clusterParams.ClusterParams.Physical, id });
                    }

                    // Termination happens only for the MessageAndAbort behaviour; other behaviours
                    // report and continue.
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        continueExecution = false;
                    }
                }
            }

            if (!continueExecution)
            {
                // The flag is cleared only after a failure whose behaviour is MessageAndAbort, so this
                // throw happens only then and carries the failing check; a passing or skipped
                // check returns true.
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }

        /// <summary>
        /// Concrete check on absolutely scheduled parameters.
        /// </summary>
        /// <param name="id">The id of the parameter to check.</param>
        /// <param name="absolutelyScheduledTimingParams">AbsolutelyScheduledTiming parameter set.</param>
        /// <returns>True if the method has finished without error.</returns>
        public bool AbsolutelyScheduledTimingCreateCheck(
            string id, AbsolutelyScheduledTimingParams absolutelyScheduledTimingParams)
        {
            // check AbsolutelyScheduledTimingCheckBaseCycle
            ECheckFailureBehavior failureBehaviorLevel;
            // Base cycle and cycle repetition checks are independent; the first may throw before
            // the second runs.
            if (this.enabledChecks.ContainsKey(ECheck.AbsolutelyScheduledTimingCheckBaseCycle))
            {
                failureBehaviorLevel = this.enabledChecks[ECheck.AbsolutelyScheduledTimingCheckBaseCycle];

                // The base cycle must be strictly less than the repetition, so base 4 with
                // repetition 4 fails while base 3 passes.
                if (absolutelyScheduledTimingParams.BaseCycle_isSet
                    && absolutelyScheduledTimingParams.CycleRepetition_isSet
                    && absolutelyScheduledTimingParams.BaseCycle >= absolutelyScheduledTimingParams.CycleRepetition)
                {
                    // Check requested, params set, base cycle is error
                    this.FireCheckFailedEvent(
                        ECheck.AbsolutelyScheduledTimingCheckBaseCycle, 
                        30350,
                        failureBehaviorLevel,
 new object[] { id },
 new string[] { absolutelyScheduledTimingParams.SlotId.ToString() });
                    // This check throws at once, unlike the deferred pattern used by the coding
                    // and controller checks.
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        // Break or Error execution
                        throw new CheckTerminationException(ECheck.AbsolutelyScheduledTimingCheckBaseCycle);
                    }
                }
            }

            // check AbsolutelyScheduledTimingCheckCycleRepetition
            ECheckFailureBehavior repetitionFailureBehaviorLevel;
            // Runs only if the base cycle check did not terminate.
            if (this.enabledChecks.ContainsKey(ECheck.AbsolutelyScheduledTimingCheckCycleRepetition))
            {
                repetitionFailureBehaviorLevel = this.enabledChecks[ECheck.AbsolutelyScheduledTimingCheckCycleRepetition];

                // An unset repetition is not reported by this check.
                if (absolutelyScheduledTimingParams.CycleRepetition_isSet)
                {
                    // A negative value is rejected before the cast, because casting it to ulong
                    // would give a huge number whose power-of-two result does not reflect the
                    // signed value.
                    if (absolutelyScheduledTimingParams.CycleRepetition < 0 || 
                        !IsPowerOfTwo((ulong)absolutelyScheduledTimingParams.CycleRepetition))
                    {
                        // Check requested, params set, CycleRepetition is invalid
                        this.FireCheckFailedEvent(
                            ECheck.AbsolutelyScheduledTimingCheckCycleRepetition, 
                            51060,
                            repetitionFailureBehaviorLevel,
 new object[] { id },
 new string[] { absolutelyScheduledTimingParams.SlotId.ToString() });
                        if (repetitionFailureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                        {
                            // Break or Error execution
                            throw new CheckTerminationException(
                                ECheck.AbsolutelyScheduledTimingCheckCycleRepetition);
                        }
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// Concrete check of length values of coding parameter set.
        /// </summary>
        /// <param name="id">The id of the parameter to check.</param>
        /// <param name="codingParams">Coding parameter set.</param>
        /// <returns>True if the method has finished without error or no coded type was provided.</returns>
        private bool CheckCodingLength(string id, CodingParams codingParams)
        {
            ECheck exceptionCheck = ECheck.None;
            
            // Without a coded type none of the coding checks run and the method returns true.
            if (codingParams.CodedType_isSet)
            {
                CodedTypeStruct codedType = codingParams.CodedType;
                
                // CodingCheckIsolatedLength
                if (this.enabledChecks.ContainsKey(ECheck.CodingCheckIsolatedLength)
                    && codedType.Category == ECodedTypeCategory.Isolated 
                    && codedType.MinBitLength_isSet
                    && codedType.MaxBitLength_isSet
                    && codedType.MinBitLength > codedType.MaxBitLength)
                {
                    // CheckRequested, Category is Isolated, value set AND MinBitLength>MaxBitLength so IsError
                    if (this.enabledChecks[ECheck.CodingCheckIsolatedLength] 
                        == ECheckFailureBehavior.MessageAndAbort)
                    {
                        exceptionCheck = ECheck.CodingCheckIsolatedLength;
                    }

                    this.FireCheckFailedEvent(
                        ECheck.CodingCheckIsolatedLength,
                        30230,
                        this.enabledChecks[ECheck.CodingCheckIsolatedLength],
 new object[] { id },
 new string[] { id });
                }

                // CodingCheckBaseDataType
                if (this.enabledChecks.ContainsKey(ECheck.CodingCheckBaseDataType) 
                    && !codedType.BaseDataType_isSet)
                {
                    if (this.enabledChecks[ECheck.CodingCheckBaseDataType]
                        == ECheckFailureBehavior.MessageAndAbort)
                    {
                        exceptionCheck = ECheck.CodingCheckBaseDataType;
                    }

                    this.FireCheckFailedEvent(
                        ECheck.CodingCheckBaseDataType,
                        30240,
                        this.enabledChecks[ECheck.CodingCheckBaseDataType],
 new object[] { id },
 new[] { id });
                }

                // CodingCheckBitLength
                long dataTypeBitLength = 0;
                // The bit length check needs a base data type whose size is known; if
                // GetDataTypeSize returns false the check is skipped.
                if (this.enabledChecks.ContainsKey(ECheck.CodingCheckBitLength)
                    && codedType.BaseDataType_isSet
                    && this.GetDataTypeSize(codingParams.CodedType.BaseDataType, out dataTypeBitLength))
                {
                    // CheckRequested and all needed parameters are set and errors occur
                    if (codedType.BitLength_isSet)
                    {
                        if (codedType.BitLength > dataTypeBitLength)
                        {
                            // CheckRequested and BitLength>DataTypeBitLength so IsError
                            if (this.enabledChecks[ECheck.CodingCheckBitLength]
                                == ECheckFailureBehavior.MessageAndAbort)
                            {
                                exceptionCheck = ECheck.CodingCheckBitLength;
                            }

                            this.FireCheckFailedEvent(
                                ECheck.CodingCheckBitLength,
                                30280,
                                this.enabledChecks[ECheck.CodingCheckBitLength],
 new object[] { id },
 new string[] { id });
                        }
                    }
                    else
                    {
                        // Min and max are checked separately, so both exceeding the type size
                        // fires 30281 and 30282.
                        if (codedType.MinBitLength_isSet
                            && codedType.MinBitLength > dataTypeBitLength)
                        {
                            // CheckRequested and MinBitLength>DataTypeBitLength so IsError
                            if (this.enabledChecks[ECheck.CodingCheckBitLength] 
                                == ECheckFailureBehavior.MessageAndAbort)
                            {
                                exceptionCheck = ECheck.CodingCheckBitLength;
                            }

                            this.FireCheckFailedEvent(
                                ECheck.CodingCheckBitLength,
                                30281,
                                this.enabledChecks[ECheck.CodingCheckBitLength],
 new object[] { id },
 new string[] { id });
                        }

                        if (codedType.MaxBitLength_isSet
                            && codedType.MaxBitLength > dataTypeBitLength)
                        {
                            // CheckRequested and MaxBitLength>DataTypeBitLength so IsError
                            if (this.enabledChecks[ECheck.CodingCheckBitLength]
                                == ECheckFailureBehavior.MessageAndAbort)
                            {
                                exceptionCheck = ECheck.CodingCheckBitLength;
                            }

                            this.FireCheckFailedEvent(
                                ECheck.CodingCheckBitLength,
                                30282,
                                this.enabledChecks[ECheck.CodingCheckBitLength],
 new object[] { id },
 new string[] { id });
                        }
                    }
                }
            }

            // All coding checks run and fire their events before any termination, so one call can
            // report several failures; if more than one failing check has behaviour MessageAndAbort, the
            // exception names the last one set.
            if (exceptionCheck != ECheck.None)
            {
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }

        /// <summary>
        /// Concrete check on mux switch parameters.
        /// </summary>
        /// <param name="id">The id of the parameter to check.</param>
        /// <param name="muxSwitchParams">MuxSwitch parameter set.</param>
        /// <returns>True if the method has finished without error.</returns>
        private bool CheckMuxSwitchLength(string id, MuxSwitchParams muxSwitchParams)
        {
            // More than 32 bits fails; exactly 32 passes.
            if (this.enabledChecks.ContainsKey(ECheck.MuxSwitchCheckBitLength)
                && muxSwitchParams.BitLength_isSet
                && muxSwitchParams.BitLength > 32)
            {
                // CheckRequested, BitLength is set AND BitLength>MaxBitLength so IsError
                ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.MuxSwitchCheckBitLength];

                this.FireCheckFailedEvent(
                    ECheck.MuxSwitchCheckBitLength,
                    30630,
                    failureBehaviorLevel,
 new object[] { id },
 new string[] { id });
                if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                {
                    // Break or Error execution
                    throw new CheckTerminationException(ECheck.MuxSwitchCheckBitLength);
                }
            }

            return true;
        }

        /// <summary>
        /// Concrete check on can communication controller parameters.
        /// Creates checks if enabled and required parameters are set.
        /// </summary>
        /// <param name="id">The id of the parameter to check.</param>
        /// <param name="controllerParams">CAN communication controller parameter set.</param>
        /// <returns>True if the method has finished without error.</returns>
        public bool CANCommunicationControllerCreateCheck(
            string id, CANCommunicationControllerParams controllerParams)
        {
            ECheck exceptionCheck = ECheck.None;

            // check CANCheckNumberOfSamples
            if (this.enabledChecks.ContainsKey(ECheck.CANCheckNumberOfSamples)
                && controllerParams.NumberOfSamples_isSet
                && controllerParams.NumberOfSamples
                != 1
                && controllerParams.NumberOfSamples
                != 3)
            {
                // CheckRequested, NumberOfSamples is set AND NumberOfSamples != allowed value so IsError
                ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.CANCheckNumberOfSamples];
                
                this.FireCheckFailedEvent(
                    ECheck.CANCheckNumberOfSamples,
                    30750,
                    failureBehaviorLevel,
 new object[] { id },
 new[] { id });
                if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                {
                    // Break or Error execution
                    exceptionCheck = ECheck.CANCheckNumberOfSamples;
                }
            }

            // check CANCheckSJW
            if (this.enabledChecks.ContainsKey(ECheck.CANCheckSJW)
                && controllerParams.SyncJumpWidth_isSet 
                && controllerParams.TimeSeg0_isSet
                && controllerParams.TimeSeg1_isSet)
            {
                if (controllerParams.SyncJumpWidth > controllerParams.TimeSeg0
                    || controllerParams.SyncJumpWidth > controllerParams.TimeSeg1)
                {
                    // Check requested, parameters are set, SJW above TimeSeg0 or TimeSeg1 so IsError
                    ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.CANCheckSJW];
                    
                    this.FireCheckFailedEvent(
                        ECheck.CANCheckSJW,
                        30760,
                        failureBehaviorLevel,
 new object[] { id },
 new[] { id });
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        // Break or Error execution
                        exceptionCheck = ECheck.CANCheckSJW;
                    }
                }
            }

            // check CANCheckTimeSeg1
            if (this.enabledChecks.ContainsKey(ECheck.CANCheckTimeSeg1)
                && controllerParams.TimeSeg1_isSet 
                && controllerParams.TimeSeg0_isSet
                && controllerParams.TimeSeg1 > controllerParams.TimeSeg0)
            {
                // Check requested, parameters are set, TimeSeg1 > TimeSeg0 so IsError
                ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.CANCheckTimeSeg1];

                this.FireCheckFailedEvent(
                    ECheck.CANCheckTimeSeg1,
                    30790,
                    failureBehaviorLevel,
 new object[] { id },
 new[] { id });
                if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                {
                    // Break or Error execution
                    exceptionCheck = ECheck.CANCheckTimeSeg1;
                }
            }

            // Termination is deferred until all three controller checks have fired their events;
            // the exception names the last failing check whose behaviour is MessageAndAbort, with
            // TimeSeg1 winning over SJW and SJW over NumberOfSamples.
            if (exceptionCheck != ECheck.None)
            {
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }

        /// <summary>
        /// Concrete check on the length of unconditional frame, only enabled and affected if this is a Lin frame.
        /// </summary>
        /// <param name="id">The id of the parameter to check.</param>
        /// <param name="unconditionalFrameParams">Unconditional frame parameter set.</param>
        /// <returns>True if the method has finished without error.</returns>
        private bool LINUnconditionalFrameCreateCheck(string id, UnconditionalFrameParams unconditionalFrameParams)
        {
            ECheck exceptionCheck = ECheck.None;

            // check LINCheckFrameSize
            if (this.enabledChecks.ContainsKey(ECheck.LINCheckFrameSize)
                && unconditionalFrameParams.LINFrameParams.FrameParams.PayloadLength_isSet)
            {
                // Valid payload lengths are 1 to 8 inclusive.
                if (unconditionalFrameParams.LINFrameParams.FrameParams.PayloadLength
                    < 1 
                    || unconditionalFrameParams.LINFrameParams.FrameParams.PayloadLength
                    > 8)
                {
                    // Check requested, parameter is set, PayloadLength out of range so IsError
                    ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.LINCheckFrameSize];
                    
                    this.FireCheckFailedEvent(
                        ECheck.LINCheckFrameSize,
                        30880,
                        failureBehaviorLevel,
 new object[] { id },
 new [] { id });
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        // Break or Error execution
                        exceptionCheck = ECheck.LINCheckFrameSize;
                    }
                }
            }

            if (exceptionCheck != ECheck.None)
            {
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }

        /// <summary>
        /// Concrete check of lin parameters to create lin cluster on correct speed.
        /// </summary>
        /// <param name="id">The id to check.</param>
        /// <param name="linClusterParams">LinClusterParameters.</param>
        /// <returns>True if the method has finished without error.</returns>
        private bool LINClusterCreateCheck(string id, LINClusterParams linClusterParams)
        {
            ECheck exceptionCheck = ECheck.None;

            // check LINCheckClusterSpeed
            if (this.enabledChecks.ContainsKey(ECheck.LINCheckClusterSpeed)
                && linClusterParams.ClusterParams.Speed_isSet)
            {
                // Valid LIN speeds are 1000 to 20000 inclusive.
                if (linClusterParams.ClusterParams.Speed < 1000 
                    || linClusterParams.ClusterParams.Speed > 20000)
                {
                    // Check requested, parameter is set, speed out of range so IsError
                    ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.LINCheckClusterSpeed];
                    
                    this.FireCheckFailedEvent(
                        ECheck.LINCheckClusterSpeed,
                        30900,
                        failureBehaviorLevel,
 new object[] { id },
 new[] { id });
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        // Break or Error execution
                        exceptionCheck = ECheck.LINCheckClusterSpeed;
                    }
                }
            }

            if (exceptionCheck != ECheck.None)
            {
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }

        /// <summary>
        /// Concrete check of lin parameters to create assign nad entry on correct NAD.
        /// </summary>
        /// <param name="id">The id to check.</param>
        /// <param name="assignNadEntryParams">assignNadEntryParams.</param>
        /// <returns>True if the method has finished without error.</returns>
        private bool AssignNadEntryCreateCheck(string id, AssignNadEntryParams assignNadEntryParams)
        {
            ECheck exceptionCheck = ECheck.None;

            // check LINCheckNAD
            if (this.enabledChecks.ContainsKey(ECheck.LINCheckNAD))
            {
                // Valid NADs are 1 to 126 inclusive, so 0 and 127 fail.
                if (!assignNadEntryParams.NewNAD_isSet || assignNadEntryParams.NewNAD < 1
                    || assignNadEntryParams.NewNAD > 126)
                {
                    // Check requested, NewNAD not set or out of range (invalid) so IsError
                    ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.LINCheckNAD];

                    // The NAD is formatted with the invariant culture so the message text does not
                    // depend on the current culture.
                    this.FireCheckFailedEvent(
                        ECheck.LINCheckNAD,
                        30990,
                        failureBehaviorLevel,
 new object[] { id },
 new string[] { assignNadEntryParams.NewNAD.ToString(System.Globalization.CultureInfo.InvariantCulture), id });
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        // Break or Error execution
                        exceptionCheck = ECheck.LINCheckNAD;
                    }
                }
            }

            if (exceptionCheck != ECheck.None)
            {
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }
        #endregion ConcreteChecks

        #region GeneralChecks
        /// <summary>
        /// General check of element types if should be connected along the provided IDs.
        /// </summary>
        /// <param name="parentId">Parent id value.</param>
        /// <param name="parentType">Parent type value.</param>
        /// <param name="childId">Child id value.</param>
        /// <param name="childType">Child type value.</param>
        /// <returns>True if the method has finished without error.</returns>
        public bool ConnectElementsChecks(string parentId, object parentType, string childId, object childType)
        {
            ECheck exceptionCheck = ECheck.None;
            object parent;
            object child;
            // Both lookups happen before any check so their results can be reused by the valid-id
            // check and by the type-specific checks below.
            bool parentExist = CheckerHelper.TryGetElement(this.dataModelGateway.TargetModel, parentId, parentType, out parent);
            bool childExist = CheckerHelper.TryGetElement(this.dataModelGateway.TargetModel, childId, childType, out child);

            // general check for valid ID
            if (this.enabledChecks.ContainsKey(ECheck.ConnectCheckValidID))
            {
                if (!parentExist)
                {
                    ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.ConnectCheckValidID];
                    this.FireCheckFailedEvent(ECheck.ConnectCheckValidID, 40110, failureBehaviorLevel, new[] { parentId });
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        exceptionCheck = ECheck.ConnectCheckValidID;
                    }
                }

                if (!childExist)
                {
                    ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.ConnectCheckValidID];
                    this.FireCheckFailedEvent(ECheck.ConnectCheckValidID, 40110, failureBehaviorLevel, new[] { childId });
                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                    {
                        exceptionCheck = ECheck.ConnectCheckValidID;
                    }
                }

                // Both ids are reported before termination, so a call with two unknown ids fires
                // two 40110 events and then throws once.
                if (exceptionCheck != ECheck.None)
                {
                    throw new CheckTerminationException(exceptionCheck);
                }
            }

            // The type-specific connection checks run only when both elements resolve, whether or
            // not the valid-id check is enabled.
            if (parentExist)
            {
                if (childExist)
                {
                    // both elements exists so do special checks for special types
                    if (parent is ICluster && child is IChannel)
                    {
                        this.ConnectClusterToChannelCheck((ICluster)parent, (IChannel)child);
                    }

                    if (parent is ICANChannel && child is ICANFrameTriggering)
                    {
                        this.ConnectCANChannelToFrameTriggeringCheck(
                            (ICANChannel)parent, (ICANFrameTriggering)child);
                    }

                    if (parent is ICompuMethod && child is ICompuScale)
                    {
                        this.ConnectCompuMethodToCompuScaleCheck(
                            (ICompuMethod)parent, (ICompuScale)child);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// General check of element types if should be connected along the provided IDs.
        /// </summary>
        /// <param name="cluster">Cluster value.</param>
        /// <param name="channel">Channel value.</param>
        /// <returns>True if the method has finished without error.</returns>
        public bool ConnectClusterToChannelCheck(ICluster cluster, IChannel channel)
        {
            ECheck exceptionCheck = ECheck.None;

            // check FrMapConnectClusterWithChannel
            if (this.enabledChecks.ContainsKey(ECheck.FrMapConnectClusterWithChannel) 
                && channel != null 
                && channel.Cluster != null
                && channel.Cluster.ID != cluster.ID)
            {   
                // Check requested and cluster not allow channel since wrong cluster currently assigned
                ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.FrMapConnectClusterWithChannel];
 
                this.FireCheckFailedEvent(
                    ECheck.FrMapConnectClusterWithChannel,
                    40020,
                    failureBehaviorLevel,
 new object[] { channel, channel.Cluster, cluster },
 new string[] { channel.ID });
                if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                {
                    // Break or Error execution
                    exceptionCheck = ECheck.FrMapConnectClusterWithChannel;
                }
            }

            // The name consistency check runs only when both cluster and channel are FlexRay
            // types.
            if (this.enabledChecks.ContainsKey(ECheck.FrMapCheckFrChannelNameConsistency)
                && cluster is IFlexRayCluster 
                && channel is IFlexRayChannel)
            {
                ECheckFailureBehavior failureBehaviorLevel = this.enabledChecks[ECheck.FrMapCheckFrChannelNameConsistency];
                // The count reflects channels already attached to the cluster before this
                // connection.
                if (cluster.Channels != null)
                {
                    // Zero channels or more than two fire nothing.
                    switch (cluster.Channels.Count)
                    {
                        case 1:
                            {
                                // With one channel attached, connecting a channel of the same name
                                // is reported.
                                if (((IFlexRayChannel)cluster.Channels[0]).ChannelName
                                                       == ((IFlexRayChannel)channel).ChannelName)
                                {
                                    // Check requested, Cluster and Channels are FlexRay defined and for cluster
                                    // one Channel is already set, with same ChannelName so do warning
                                    if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        exceptionCheck = ECheck.FrMapCheckFrChannelNameConsistency;
                                    }

                                    this.FireCheckFailedEvent(
                                        ECheck.FrMapCheckFrChannelNameConsistency,
                                        40090,
                                        failureBehaviorLevel,
 new object[] { cluster, channel },
 new string[] { ((IFlexRayChannel)channel).ChannelName.ToString(), cluster.ID });
                                }

                                break;
                            }
                                
                        // With two channels already attached, any further channel is reported
                        // regardless of name.
                        case 2:
                            {
                                // Check requested, Cluster and Channels are FlexRay defined and for cluster
                                // two Channels are already set so do warning.
                                if (failureBehaviorLevel == ECheckFailureBehavior.MessageAndAbort)
                                {
                                    exceptionCheck = ECheck.FrMapCheckFrChannelNameConsistency;
                                }

                                this.FireCheckFailedEvent(
                                        ECheck.FrMapCheckFrChannelNameConsistency,
                                        40091,
                                        failureBehaviorLevel,
 new object[] { channel, cluster },
 new string[] { channel.ID, cluster.ID });
                                break;
                            }
                    }
                }
            }

            // The membership and name checks both fire before termination; the name check is set
            // later, so it is the one named if both fail with behaviour MessageAndAbort.
            if (exceptionCheck != ECheck.None)
            {
                throw new CheckTerminationException(exceptionCheck);
            }

            return true;
        }
        #endregion GeneralChecks
    }
}
