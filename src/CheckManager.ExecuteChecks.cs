/*
 * Validates a bus data model against the checks listed in enabledChecks, which maps each enabled
 * ECheck to its failure behaviour. Two checks run when elements are connected: one for CAN frame
 * identifiers and one for linear compu scale numerators. They report each violation and throw
 * CheckTerminationException when the failing check is set to MessageAndAbort. ExecuteChecks runs
 * the enabled whole-model checks in a fixed order and combines their results. Each of those checks
 * walks collections from dataModelGateway.TargetModel, reports every violation through
 * FireCheckFailedEvent with a message number, the objects involved and their IDs, and returns
 * false only when it found a failure under MessageAndAbort.
 */
using System.Collections;
using System.Collections.Generic;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
#pragma warning disable 1591
#pragma warning disable 1570
namespace torneTec.Common.BusData.Checker
{
   /// <summary>
   /// Implementation of IChecker.
   /// </summary>
   // ReSharper disable once ClassNeverInstantiated.Global
   internal partial class CheckManager : IChecker
   {
      /// <summary>
      /// Checks the identifier of a CAN frame triggering that gets connected to a CAN channel.
      /// </summary>
      /// <returns>True if the checks did not request termination.</returns>
      public bool ConnectCANChannelToFrameTriggeringCheck(ICANChannel channel, ICANFrameTriggering triggering)
      {
         // Records which check asked for termination. If both checks fail under MessageAndAbort,
         // the reserved-identifier check overwrites this, so its ECheck is the one thrown.
         ECheck terminatingCheck = ECheck.None;

         // Unset or negative identifiers skip the range check. The non-negative test also keeps
         // the cast to uint below from wrapping a negative long.
         if (enabledChecks.ContainsKey(ECheck.CANIdentifierRange) && triggering.Identifier_isSet && (triggering.Identifier >= 0L))
         {
            uint identifier = (uint) triggering.Identifier;
            // Extended addressing counts only when it is both set and true; otherwise the
            // identifier is treated as an 11-bit standard identifier.
            int identifierBits = (triggering.ExtendedAddressing_isSet && triggering.ExtendedAddressing) ? 29 : 11;
            // Shifting right by the allowed width leaves a nonzero value only if a bit above that
            // width is set. For example, with 11 bits, 0x7FF >> 11 is 0 and passes, while 0x800 >>
            // 11 is 1 and fails.
            if ((identifier >> identifierBits) != 0u)
            {
               ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.CANIdentifierRange];
               // Message 40770 gets the triggering as the affected object and its ID as the
               // message argument.
               FireCheckFailedEvent(ECheck.CANIdentifierRange, 40770, checkFailureBehavior, new object[] { triggering }, new[] { triggering.ID });
               // Other behaviours only report the failure, and the method goes on to the
               // reserved-identifier check either way.
               if (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
               {
                  terminatingCheck = ECheck.CANIdentifierRange;
               }
            }
         }

         if (enabledChecks.ContainsKey(ECheck.CANReservedIdentifier) && triggering.Identifier_isSet && (triggering.Identifier >= 0L))
         {
            uint identifier = (uint) triggering.Identifier;
            // The left shift moves the identifier's top bit to bit 31: 32 − 11 = 21 for standard
            // identifiers and 32 − 29 = 3 for extended ones. Any bits above the identifier width
            // are shifted out, so this check looks only at the low 11 or 29 bits.
            int shift = (triggering.ExtendedAddressing_isSet && triggering.ExtendedAddressing) ? 3 : 21;
            // 32 − 25 = 7, so the right shift keeps exactly the seven top identifier bits. After
            // inversion they are zero only if they were all ones. For example, the standard
            // identifier 0x7F0 is reported, while 0x7EF (bit 4 clear) passes.
            int upperBitsShift = 25;
            // The seven most significant identifier bits must not all be set.
            if ((~(identifier << shift) >> upperBitsShift) == 0u)
            {
               ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.CANReservedIdentifier];
               FireCheckFailedEvent(ECheck.CANReservedIdentifier, 40780, checkFailureBehavior, new object[] { triggering }, new[] { triggering.ID });
               if (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
               {
                  terminatingCheck = ECheck.CANReservedIdentifier;
               }
            }
         }

         // Termination is requested only for MessageAndAbort; the exception is thrown only after
         // all reports are fired.
         if (terminatingCheck != ECheck.None)
         {
            // The exception is thrown after both checks have had the chance to report, so one call
            // can produce two reports before aborting.
            throw new CheckTerminationException(terminatingCheck);
         }
         // The method either throws or returns true; it never returns false.
         return true;
      }

      /// <summary>
      /// Checks the numerators of a compu scale that gets connected to a linear compu method.
      /// </summary>
      /// <returns>True if the check did not request termination.</returns>
      private bool ConnectCompuMethodToCompuScaleCheck(ICompuMethod compuMethod, ICompuScale compuScale)
      {
         // When this check is disabled, any compu scale is accepted without inspection.
         if (enabledChecks.ContainsKey(ECheck.LinearCompuScaleNumerators))
         {
            bool terminate = false;
            // An explicitly set Category string takes precedence and is compared with the enum
            // names. Only when it is unset is InterpretedCategory used. A set Category with any
            // other text makes the method non-linear, whatever it would be interpreted as.
            bool isLinearCategory =
               (!compuMethod.Category_isSet
                && ((compuMethod.InterpretedCategory == ECompuMethodCategory.SCALE_LINEAR) || (compuMethod.InterpretedCategory == ECompuMethodCategory.SCALE_LINEAR_AND_TEXTTABLE)))
               || (compuMethod.Category_isSet
                   && ((compuMethod.Category == ECompuMethodCategory.SCALE_LINEAR.ToString()) || (compuMethod.Category == ECompuMethodCategory.SCALE_LINEAR_AND_TEXTTABLE.ToString())));

            if (isLinearCategory)
            {
               // A linear scale must have exactly two numerators. An unset array, or any other
               // length such as 0, 1 or 3, is reported with message 40290.
               if (!compuScale.CompuNumerators_V_isSet || (compuScale.CompuNumerators_V.Length != 2))
               {
                  ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.LinearCompuScaleNumerators];
                  FireCheckFailedEvent(ECheck.LinearCompuScaleNumerators, 40290, checkFailureBehavior, new object[] { compuMethod }, new[] { compuMethod.ShortName });
                  if (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
                  {
                     terminate = true;
                  }
               }
               else if (compuScale.CompuNumerators_V_isSet && (compuScale.CompuNumerators_V.Length == 2) && (compuScale.CompuNumerators_V[1] == 0d))
               {
                  ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.LinearCompuScaleNumerators];
                  FireCheckFailedEvent(ECheck.LinearCompuScaleNumerators, 40291, checkFailureBehavior, new object[] { compuMethod }, new[] { compuMethod.ShortName });
                  if (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
                  {
                     terminate = true;
                  }
               }

               if (terminate)
               {
                  // Thrown only after the report has been fired.
                  throw new CheckTerminationException(ECheck.LinearCompuScaleNumerators);
               }
            }
         }
         // Reached when the check is disabled, the method is not linear, the numerators are valid,
         // or the behaviour does not abort.
         return true;
      }

      /// <summary>
      /// Executes all enabled checks and returns a result code.
      /// </summary>
      /// <returns>
      /// True: everything was checked successfully.
      /// False: checks were completed, but some errors were found.
      /// </returns>
      public bool ExecuteChecks()
      {
         // Each enabled check is combined with &=, which does not short-circuit on bool. Every
         // enabled check therefore still runs after an earlier one returned false.
         bool result = true;

         if (enabledChecks.ContainsKey(ECheck.ChannelNotConnectedToAnyCluster))
         {
            result &= CheckChannelNotConnectedToAnyCluster();
         }
         if (enabledChecks.ContainsKey(ECheck.ASTCollisions))
         {
            result &= CheckASTCollisions();
         }
         if (enabledChecks.ContainsKey(ECheck.FrameTriggeringDefinedInChannel))
         {
            result &= CheckFrameTriggeringDefinedInChannel();
         }
         if (enabledChecks.ContainsKey(ECheck.MaxDynPayloadLength))
         {
            result &= CheckMaxDynPayloadLength();
         }
         if (enabledChecks.ContainsKey(ECheck.FrameTriggeringHasSender))
         {
            result &= CheckFrameTriggeringHasSender();
         }
         if (enabledChecks.ContainsKey(ECheck.E00024_ConnectorReferencesControllerWhenNecessary))
         {
            result &= CheckConnectorReferencesController();
         }
         if (enabledChecks.ContainsKey(ECheck.E00025_CommunicationControllerInECUIsConsistent))
         {
            result &= CheckControllerBelongsToSameECU();
         }
         if (enabledChecks.ContainsKey(ECheck.E00031_KeySlotUsageIsUniqueInCluster))
         {
            result &= CheckKeySlotUsageIsUniqueInCluster();
         }
         if (enabledChecks.ContainsKey(ECheck.E00033_ExactlyOneWakeupChannelExists))
         {
            result &= CheckExactlyOneWakeupChannelExists();
         }
         if (enabledChecks.ContainsKey(ECheck.E00037_ASTSlotIdIsInRange))
         {
            result &= CheckASTSlotIdIsInRange();
         }
         // One method serves both timing checks and runs once if either key is enabled.
         if (enabledChecks.ContainsKey(ECheck.E00039_FrameTimingValuesAreUnique) || enabledChecks.ContainsKey(ECheck.E00075_TimingOfATriggeringIsUnique))
         {
            result &= CheckFrameTriggeringAndTimingConsistency();
         }
         if (enabledChecks.ContainsKey(ECheck.E00042_TransmissionCycleTimeIsConsistent))
         {
            result &= CheckCyclicAndAbsolutelyScheduledTimingConsistency();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckKeySlotIdIsAvailable))
         {
            result &= CheckKeySlotIdIsAvailable();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckCommControllerChannelReferences))
         {
            result &= CheckCommControllerChannelReferences();
         }
         // The switch-code and initial-dynamic-part checks share one method, called once if either
         // is enabled.
         if (enabledChecks.ContainsKey(ECheck.E00028_SwitchCodeIsUnique) || enabledChecks.ContainsKey(ECheck.E00074_InitialDynamicPartIsUnique))
         {
            result &= CheckSwitchCodeUniqueness();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckDynamicMultiplexersOnly))
         {
            result &= CheckDynamicMultiplexersOnly();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckPDULength) || enabledChecks.ContainsKey(ECheck.CheckFrameLength))
         {
            result &= CheckPDUAndSignalLength();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckStaticFrameLength))
         {
            result &= CheckStaticFrameLength();
         }
         if (enabledChecks.ContainsKey(ECheck.PduUpdateBitPosition))
         {
            result &= CheckPduUpdateBitPosition();
         }
         if (enabledChecks.ContainsKey(ECheck.SignalUpdateBitPosition))
         {
            result &= CheckSignalUpdateBitPosition();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckCANClusterChannels))
         {
            result &= CheckCANClusterChannels();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckCANFrameTriggeringUniqueness))
         {
            result &= CheckCANFrameTriggeringUniqueness();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckCANFrameLength))
         {
            result &= CheckCANFrameLength();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckDynamicFrameLength))
         {
            result &= CheckDynamicFrameLength();
         }
         // CheckCodings covers eleven coding and compu-method keys and is called once if any of
         // them is enabled.
         if (enabledChecks.ContainsKey(ECheck.CodingBitLength)
             || enabledChecks.ContainsKey(ECheck.CodingPhysicalRange)
             || enabledChecks.ContainsKey(ECheck.CodingInternalRange)
             || enabledChecks.ContainsKey(ECheck.CodingEncoding)
             || enabledChecks.ContainsKey(ECheck.CodingCompuMethod)
             || enabledChecks.ContainsKey(ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists)
             || enabledChecks.ContainsKey(ECheck.CheckCompuMethodLimits_CheckScaleLimits)
             || enabledChecks.ContainsKey(ECheck.CheckCompuMethodLimits_CheckScaleConstraints)
             || enabledChecks.ContainsKey(ECheck.CheckScaleConstraintsWithEqualValidity)
             || enabledChecks.ContainsKey(ECheck.CheckOverlappingCompuScales)
             || enabledChecks.ContainsKey(ECheck.CodingBaseDataType))
         {
            result &= CheckCodings();
         }
         if (enabledChecks.ContainsKey(ECheck.ControllerKeySlotIds))
         {
            result &= CheckControllerKeySlotIds();
         }
         // CheckOverlapping runs once if any of these six overlap and size-range keys is enabled.
         if (enabledChecks.ContainsKey(ECheck.UpdateBitsOverlapping)
             || enabledChecks.ContainsKey(ECheck.OverlappingIPduInstancesInFrame)
             || enabledChecks.ContainsKey(ECheck.IPduSizesInFramesSizeRange)
             || enabledChecks.ContainsKey(ECheck.OverlappingSignalOccurrences)
             || enabledChecks.ContainsKey(ECheck.SignalsInIpduSizesRange)
             || enabledChecks.ContainsKey(ECheck.MultiplexerOverlap))
         {
            result &= CheckOverlapping();
         }
         // These three multiplexer-related keys share one method, called once if any is enabled.
         if (enabledChecks.ContainsKey(ECheck.MultiplexerSizeCheck)
             || enabledChecks.ContainsKey(ECheck.SwitcherCodeSizeCheck)
             || enabledChecks.ContainsKey(ECheck.SwitchedIPduTriggeringCheck))
         {
            result &= CheckElementLengthsInMultiplexers();
         }
         if (enabledChecks.ContainsKey(ECheck.CheckPDUReferencesConnector) || enabledChecks.ContainsKey(ECheck.CheckSignalReferencesConnector))
         {
            result &= CheckConnectorReferencesIPDU();
         }
         if (enabledChecks.ContainsKey(ECheck.OverlappingSignalUpdateBitPositions))
         {
            result &= CheckOverlappingSignalUpdateBitPositions();
         }
         if (enabledChecks.ContainsKey(ECheck.OverlappingPDUUpdateBitPositions))
         {
            result &= CheckOverlappingPDUUpdateBitPositions();
         }
         // All six LIN identifier keys are handled by a single call to CheckLINFrameIdentifier.
         if (enabledChecks.ContainsKey(ECheck.LIN_Channel_MastersAndSlaves_MustBeValid)
             || enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_MustBeValid)
             || enabledChecks.ContainsKey(ECheck.LIN_ScheduleTableEntryPosition_MustBeUnique)
             || enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_ValidPDUType)
             || enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_MustBeSet)
             || enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame))
         {
            result &= CheckLINFrameIdentifier();
         }
         if (enabledChecks.ContainsKey(ECheck.LIN_UnconditionalFrame_References_MustMatch))
         {
            result &= CheckLINUnconditionalFrameReferences();
         }
         if (enabledChecks.ContainsKey(ECheck.E2E_ISignalGroup_MustBeInside_ISignalIPDU))
         {
            result &= CheckE2EISignalGroupInIPDU();
         }

         // False when at least one enabled check returned false; true when none did or when no
         // checks are enabled.
         return result;
      }

      /// <summary>
      /// Executes the check that every channel is connected to a cluster.
      /// </summary>
      /// <returns>
      /// True: everything was checked successfully.
      /// False: checks were completed, but some errors were found.
      /// </returns>
      private bool CheckChannelNotConnectedToAnyCluster()
      {
         bool checkFailed = false;
         // The indexer is used without a ContainsKey test. This relies on ExecuteChecks calling
         // the method only when the key is present, and the same holds for the other whole-model
         // checks.
         ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.ChannelNotConnectedToAnyCluster];

         ICollection<IChannel> channels = dataModelGateway.TargetModel.GetChannels();
         // A null channel collection means there is nothing to check, so the result is true.
         if (channels != null)
         {
            foreach (IChannel channel in channels)
            {
               // Each channel without a cluster gets its own report with message 50030.
               if (channel.Cluster == null)
               {
                  FireCheckFailedEvent(ECheck.ChannelNotConnectedToAnyCluster, 50030, checkFailureBehavior, new[] { channel }, new[] { channel.ID });
                  checkFailed = true;
               }
            }
         }

         // False is returned only under MessageAndAbort; with other behaviours failures are
         // reported but the result stays true.
         if (checkFailed && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
         {
            // Under any behaviour other than MessageAndAbort, failures are only reported and the
            // method still returns true.
            return false;
         }
         return true;
      }

      /// <summary>
      /// Executes the check that absolutely scheduled timings sharing a slot do not collide.
      /// </summary>
      /// <returns>
      /// True: everything was checked successfully.
      /// False: checks were completed, but some errors were found.
      /// </returns>
      private bool CheckASTCollisions()
      {
         bool checkFailed = false;
         ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.ASTCollisions];

         ICollection<IFlexRayChannel> channels = dataModelGateway.TargetModel.GetFlexRayChannels();
         if (channels != null)
         {
            foreach (IFlexRayChannel channel in channels)
            {
               // The cluster's cycle count is used only as the fallback repetition for timings
               // that have just a cycle counter. It stays null if the channel has no cluster or
               // the count is unset.
               int? numberOfCycles = null;
               if ((channel.Cluster != null) && channel.Cluster.NumberOfCycles_isSet)
               {
                  numberOfCycles = channel.Cluster.NumberOfCycles;
               }

               // Initial capacity of 50 should be completely sufficient to avoid the need for dictionary resizing.
               IDictionary<int, IList<IAbsolutelyScheduledTiming>> slotIDs = new Dictionary<int, IList<IAbsolutelyScheduledTiming>>(50);
               // Slot IDs are collected per channel, so only timings on the same channel are
               // compared with each other.
               foreach (IFlexRayFrameTriggering frameTriggering in channel.FrameTriggerings)
               {
                  foreach (IAbsolutelyScheduledTiming ast in frameTriggering.AbsolutelyScheduledTimings)
                  {
                     if (!ast.SlotId_isSet) // We can't do anything without slot id...
                     {
                        continue;
                     }

                     // A slot already seen means every earlier timing in that slot on this channel
                     // is tested against the current one, so each pair is tested once.
                     if (slotIDs.ContainsKey(ast.SlotId))
                     {
                        // Computed once per timing, because it depends only on the current
                        // triggering's frame.
                        var firstFrameTypeIsXCP = CheckIfFrameTypeIsXCP(frameTriggering.Frame);

                        foreach (var astInList in slotIDs[ast.SlotId])
                        {
                           // The overlap test is skipped only when both frames are XCP. A pair
                           // with just one XCP frame is still tested.
                           if (firstFrameTypeIsXCP && CheckIfFrameTypeIsXCP(astInList.FlexRayFrameTriggering.Frame))
                           {
                              // Both frames are XCP. Skip the overlap test.
                              continue;
                           }

                           bool checkIsRelevant = false;
                           int base1 = 0;
                           int repetition1 = 0;
                           int base2 = 0;
                           int repetition2 = 0;
                           // Base cycle and repetition are preferred, but only when both timings
                           // have both values.
                           if (ast.BaseCycle_isSet && ast.CycleRepetition_isSet
                            && astInList.BaseCycle_isSet && astInList.CycleRepetition_isSet)
                           {
                              base1 = ast.BaseCycle;
                              repetition1 = ast.CycleRepetition;
                              base2 = astInList.BaseCycle;
                              repetition2 = astInList.CycleRepetition;
                              checkIsRelevant = true;
                           }
                           else if (numberOfCycles.HasValue
                                    && ast.CycleCounter_isSet && astInList.CycleCounter_isSet)
                           {
                              base1 = ast.CycleCounter;
                              repetition1 = numberOfCycles.Value;
                              base2 = astInList.CycleCounter;
                              repetition2 = numberOfCycles.Value;
                              checkIsRelevant = true;
                           }

                           if (checkIsRelevant)
                           {
                              bool collision = false;
                              // Equal bases meet at the base cycle, and a repetition of 1 occupies
                              // every cycle, so both cases collide. Equal repetitions with
                              // different bases never meet and fall through with no collision.
                              if ((base1 == base2) || (repetition1 == 1) || (repetition2 == 1))
                              {
                                 collision = true;
                              }
                              else if (repetition1 != repetition2)
                              {
                                 // These variables hold the repetition and start cycle of each
                                 // timing, sorted by which repetition is larger.
                                 int largerRepetition;
                                 int smallerRepetition;
                                 int largerRepetitionStartPoint;
                                 int smallerRepetitionStartPoint;
                                 if (repetition1 > repetition2)
                                 {
                                    largerRepetition = repetition1;
                                    smallerRepetition = repetition2;
                                    largerRepetitionStartPoint = base1;
                                    smallerRepetitionStartPoint = base2;
                                 }
                                 else
                                 {
                                    largerRepetition = repetition2;
                                    smallerRepetition = repetition1;
                                    largerRepetitionStartPoint = base2;
                                    smallerRepetitionStartPoint = base1;
                                 }

                                 // Walks the occurrences of the timing with the larger repetition,
                                 // up to the product of both repetitions. An occurrence collides
                                 // when it falls at or after the other start and a whole number of
                                 // smaller repetitions from it. Example: base 1 repeating every 4
                                 // and base 3 repeating every 2 give a limit of 8. At i = 1 the
                                 // offset is −2 (ignored); at i = 5 the offset is 2, and 2 % 2 ==
                                 // 0, so both occupy cycle 5.
                                 for (int i = largerRepetitionStartPoint; i < largerRepetition * smallerRepetition; i = i + largerRepetition)
                                 {
                                    int offset = i - smallerRepetitionStartPoint;
                                    if ((offset >= 0) && (offset % smallerRepetition == 0))
                                    {
                                       collision = true;
                                    }
                                 }
                              }

                              if (collision)
                              {
                                 checkFailed = true;
                                 FireCheckFailedEvent(ECheck.ASTCollisions, 50120, checkFailureBehavior, new object[] { channel, frameTriggering, ast, astInList }, new[] { ast.SlotId.ToString() });
                                 // After the first collision found for this timing, it is not
                                 // compared with the remaining timings in the slot. Each new
                                 // timing therefore produces at most one report with message
                                 // 50120.
                                 break;
                              }
                           }
                        }
                     }
                     else
                     {
                        // A slot seen for the first time has nothing to compare against, so it
                        // only gets a new list.
                        slotIDs.Add(ast.SlotId, new List<IAbsolutelyScheduledTiming>(3));
                     }
                     // The timing is added in both branches, so later timings in the same slot are
                     // compared against it too.
                     slotIDs[ast.SlotId].Add(ast);
                  }
               }
            }
         }

         if (checkFailed && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// True only for a non-null frame whose type is set and is either of the two XCP PDU types.
      /// </summary>
      private bool CheckIfFrameTypeIsXCP(IFrame frame)
      {
         return ((frame != null)
                 && frame.FrameType_isSet
                 && ((frame.FrameType == EPDUType.XCPplusPdu) || (frame.FrameType == EPDUType.XCPminusPdu)));
      }

      /// <summary>
      /// Executes the check that the frame triggerings of the connector ports are defined in the connector's channel.
      /// </summary>
      /// <returns>
      /// True: everything was checked successfully.
      /// False: checks were completed, but some errors were found.
      /// </returns>
      private bool CheckFrameTriggeringDefinedInChannel()
      {
         bool checkFailed = false;
         ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.FrameTriggeringDefinedInChannel];

         ICollection<IECUConnector> connectors = dataModelGateway.TargetModel.GetECUConnectors();
         if (connectors != null)
         {
            foreach (IECUConnector connector in connectors)
            {
               IChannel channelOfTheConnector = connector.Channel;

               // In-ports are reported with message 50130 and out-ports with 50131. The |=
               // operator lets both calls run and keeps any failure found by either one.
               checkFailed |= CheckFrameTriggeringDefinedInChannelInternal(channelOfTheConnector, connector.InPorts, 50130, checkFailureBehavior);
               checkFailed |= CheckFrameTriggeringDefinedInChannelInternal(channelOfTheConnector, connector.OutPorts, 50131, checkFailureBehavior);
            }
         }

         if (checkFailed && checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Checks that the frame triggerings of the given ports are defined in the given channel.
      /// </summary>
      /// <returns>
      /// True: some errors were found.
      /// False: no errors were found.
      /// </returns>
      private bool CheckFrameTriggeringDefinedInChannelInternal<T>(IChannel channelOfConnector, ICollection<T> ports, int messageID, ECheckFailureBehavior checkFailureBehavior) where T : IECUPort
      {
         // Unlike the other check methods, this helper returns true when it found an error. The
         // caller combines results with |= before applying the MessageAndAbort rule.
         bool checkFailed = false;

         if (ports != null)
         {
            foreach (T typedPort in ports)
            {
               // The typed port is viewed as IECUPort so its FrameTriggerings can be read for any
               // port type T.
               IECUPort port = typedPort;
               if (port.FrameTriggerings != null)
               {
                  foreach (IFrameTriggering frameTriggering in port.FrameTriggerings)
                  {
                     // A triggering with no channel is not reported. Interface-typed != compares
                     // references, so only a triggering assigned to a different channel object
                     // counts. If the connector itself has no channel, every triggering that has
                     // one is reported.
                     if ((frameTriggering.Channel != null) && (frameTriggering.Channel != channelOfConnector))
                     {
                        FireCheckFailedEvent(ECheck.FrameTriggeringDefinedInChannel, messageID, checkFailureBehavior, new object[] { port, frameTriggering, channelOfConnector }, new[] { port.ID, frameTriggering.ID });
                        checkFailed = true;
                     }
                  }
               }
            }
         }

         return checkFailed;
      }

      /// <summary>
      /// Executes the check that frames sent in dynamic slots do not exceed the maximum dynamic payload length.
      /// </summary>
      /// <returns>
      /// True: everything was checked successfully.
      /// False: checks were completed, but some errors were found.
      /// </returns>
      private bool CheckMaxDynPayloadLength()
      {
         bool checkFailed = false;
         ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.MaxDynPayloadLength];

         ICollection<IFlexRayCommunicationController> communicationControllers = dataModelGateway.TargetModel.GetFlexRayCommunicationControllers();
         if (communicationControllers != null)
         {
            foreach (IFlexRayCommunicationController communicationController in communicationControllers)
            {
               if (communicationController.PPayloadLengthDynMax_isSet)
               {
                  // The controller's dynamic payload maximum is doubled to get the byte limit that
                  // frame payload lengths are compared against; for example, 127 becomes 254
                  // bytes.
                  uint maxPayloadLengthInBytes = (uint) (2 * communicationController.PPayloadLengthDynMax);

                  // −1 marks an unknown static slot count. Controllers without one, or without
                  // connectors, are skipped entirely.
                  int numberOfStaticSlots = -1;
                  if ((communicationController.Channels != null) && (communicationController.Channels.Count > 0))
                  {
                     // The static slot count is taken from the cluster of the controller's first
                     // channel only.
                     IFlexRayCluster flexRayCluster = communicationController.Channels[0].Cluster as IFlexRayCluster;
                     if ((flexRayCluster != null) && flexRayCluster.GNumberOfStaticSlots_isSet)
                     {
                        numberOfStaticSlots = flexRayCluster.GNumberOfStaticSlots;
                     }
                  }

                  if ((numberOfStaticSlots > -1) && (communicationController.EcuConnectors != null))
                  {
                     foreach (IECUConnector connector in communicationController.EcuConnectors)
                     {
                        if (connector.OutPorts != null) // Dynamic and NM messages only get sent by the ECU
                        {
                           foreach (IOutPort port in connector.OutPorts)
                           {
                              foreach (IFrameTriggering frameTriggering in port.FrameTriggerings)
                              {
                                 var flexFrameTriggering = frameTriggering as IFlexRayFrameTriggering;
                                 // The cast filters out non-FlexRay triggerings; frames with no
                                 // payload length set are also skipped.
                                 if ((flexFrameTriggering != null) && (frameTriggering.Frame != null) && frameTriggering.Frame.PayloadLength_isSet)
                                 {
                                    long payloadLength = frameTriggering.Frame.PayloadLength;
                                    if (flexFrameTriggering.AbsolutelyScheduledTimings != null)
                                    {
                                       foreach (IAbsolutelyScheduledTiming timing in flexFrameTriggering.AbsolutelyScheduledTimings)
                                       {
                                          // Slot IDs above the static slot count are treated as
                                          // dynamic. For example, with 60 static slots, slot 61 is
                                          // checked against the byte limit. Each offending timing
                                          // is reported with message 50210, the frame ID and the
                                          // slot ID.
                                          if (timing.SlotId_isSet && (timing.SlotId > numberOfStaticSlots) && (payloadLength > maxPayloadLengthInBytes))
                                          {
                                             FireCheckFailedEvent(ECheck.MaxDynPayloadLength, 50210, checkFailureBehavior, new[] { frameTriggering.Frame }, new[] { frameTriggering.Frame.ID, timing.SlotId.ToString() });
                                             checkFailed = true;
                                          }
                                       }
                                    }
                                 }
                              }
                           }
                        }
                     }
                  }
               }
            }
         }

         if (checkFailed && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
         {
            return false;
         }
         return true;
      }

      /// <summary>
      /// Executes the check that every frame triggering has a sender.
      /// </summary>
      /// <returns>
      /// True: everything was checked successfully.
      /// False: checks were completed, but some errors were found.
      /// </returns>
      private bool CheckFrameTriggeringHasSender()
      {
         bool checkFailed = false;
         ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.FrameTriggeringHasSender];

         ICollection<IFrameTriggering> frameTriggerings = dataModelGateway.TargetModel.GetFrameTriggerings();
         if (frameTriggerings != null)
         {
            foreach (IFrameTriggering frameTriggering in frameTriggerings)
            {
               // A triggering without out-ports, whether the collection is null or empty, has no
               // sender.
               if (frameTriggering.OutPorts == null || frameTriggering.OutPorts.Count == 0)
               {
                  IFrame frame = frameTriggering.Frame;

                  // Sporadic and event-triggered frames are exempt, and a triggering with no frame
                  // is not reported. Every other sender-less triggering gets message 50220.
                  bool senderRequired = ((frame != null) && !(frame is ISporadicFrame) && !(frame is IEventTriggeredFrame));
                  if (senderRequired)
                  {
                     FireCheckFailedEvent(ECheck.FrameTriggeringHasSender, 50220, checkFailureBehavior, new[] { frameTriggering }, new[] { frameTriggering.ID });
                     checkFailed = true;
                  }
               }
            }
         }

         if (checkFailed && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
         {
            return false;
         }
         return true;
      }
   }
}
