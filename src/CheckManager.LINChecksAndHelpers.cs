/*
 * Runs LIN and end-to-end protection consistency checks over the target model from
 * dataModelGateway, and holds the helpers those checks share. Each check method reads its
 * configured failure behavior from enabledChecks and walks the model. It reports every violation
 * through FireCheckFailedEvent, which raises CheckFailed with a message number, string parameters
 * and the affected model objects. Reporting never stops a walk: all violations are fired first,
 * and a check method returns false only when a violation with behavior MessageAndAbort was found.
 * The remaining helpers compute bit sizes, test powers of two and map the model's source-format
 * text to ESourceFormat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// This class performs the checks.
    /// </summary>
    internal partial class CheckManager : IChecker
    {
        #region Private members

        /// <summary>
        /// Checks the frame identifiers of LIN frame triggerings.
        /// </summary>
        /// <returns>True, if the checks passed, otherwise false.</returns>
        private bool CheckLINFrameIdentifier()
        {
            // Set only by violations whose behavior is MessageAndAbort, and later ones overwrite
            // earlier ones. Only whether it is still None decides the result, so Information-level
            // failures fire messages but leave the return value true.
            ECheck firstFailedCheck = ECheck.None;

            // Each sub-check runs only if its key is present in enabledChecks. The flags are read
            // once, so the per-channel loop only tests booleans.
            bool checkMastersAndSlaves = enabledChecks!.ContainsKey(ECheck.LIN_Channel_MastersAndSlaves_MustBeValid);
            bool checkIdentifierValid = enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_MustBeValid);
            bool checkScheduleTablePositionUnique = enabledChecks.ContainsKey(ECheck.LIN_ScheduleTableEntryPosition_MustBeUnique);
            bool checkIdentifierPduType = enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_ValidPDUType);
            bool checkIdentifierSet = enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_MustBeSet);
            bool checkDiagnosticNotSporadic = enabledChecks.ContainsKey(ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame);
            // All four sub-checks below run per channel, so a model with several LIN channels
            // reports each channel's violations separately.
            ICollection<ILINChannel>? linChannels = dataModelGateway.TargetModel!.GetLINChannels();
            foreach (var linChannel in linChannels)
            {
                //Check the number of masters and slaves of the channel:
                if (checkMastersAndSlaves == true)
                {
                    ECheck check = ECheck.LIN_Channel_MastersAndSlaves_MustBeValid;

                    // Controllers that are neither ILINMaster nor ILINSlave are not counted. A
                    // null controller list leaves both counts at zero, which is then reported as a
                    // missing master.
                    int numMasters = 0;
                    int numSlaves = 0;
                    IList<ICommunicationController>? communicationControllers = linChannel.CommunicationControllers;
                    if (communicationControllers != null)
                    {
                        foreach (var communicationController in communicationControllers)
                        {
                            if (communicationController is ILINMaster)
                            {
                                numMasters++;
                            }
                            else if (communicationController is ILINSlave)
                            {
                                numSlaves++;
                            }
                        }
                    }

                    // -1 means the master count is fine: zero masters gives 50890, two or more
                    // gives 50891, and exactly one leaves it at -1.
                    int internalErrorCode = -1;
                    if (numMasters == 0)
                    {
                        internalErrorCode = 50890;
                    }
                    else if (numMasters > 1)
                    {
                        internalErrorCode = 50891;
                    }

                    if (internalErrorCode > -1)
                    {
                        // The channel is the affected object and its ID the only message
                        // parameter.
                        FireCheckFailedEvent(check, internalErrorCode, enabledChecks[check], new object[] { linChannel }, linChannel.ID);

                        if (enabledChecks[check] == ECheckFailureBehavior.MessageAndAbort)
                        {
                            firstFailedCheck = check;
                        }
                    }

                    // Tested independently of the master count, so one channel can raise both a
                    // master message and 50892. For example, 0 masters and 17 slaves fires 50890
                    // and then 50892.
                    if (numSlaves > 16)
                    {
                        FireCheckFailedEvent(check, 50892, enabledChecks[check], new object[] { linChannel }, linChannel.ID);

                        if (enabledChecks[check] == ECheckFailureBehavior.MessageAndAbort)
                        {
                            firstFailedCheck = check;
                        }
                    }
                }

                // Frame triggerings are walked only if at least one identifier-related check is
                // enabled.
                if (checkIdentifierValid || checkIdentifierPduType || checkIdentifierSet || checkDiagnosticNotSporadic)
                {
                    ICollection<IFrameTriggering>? frameTriggerings = linChannel.FrameTriggerings;
                    if (frameTriggerings != null)
                    {
                        // The foreach casts each element to ILINFrameTriggering, so a triggering
                        // of any other type on a LIN channel throws InvalidCastException here.
                        foreach (ILINFrameTriggering frameTriggering in frameTriggerings)
                        {
                            // Identifier-dependent checks run only when the identifier is set. The
                            // MustBeSet check lives in the else branch, so one triggering is never
                            // checked both ways.
                            if (frameTriggering.Identifier_isSet == true)
                            {
                                // Read once and shared by the three identifier-dependent
                                // sub-checks below.
                                long? frameTriggeringIdentifier = frameTriggering.Identifier;
                                if (checkIdentifierValid)
                                {
                                    // Valid identifiers are 0 through 63. For example, 64 fires
                                    // 50910 with the identifier, the triggering ID and the channel
                                    // ID as parameters.
                                    if (frameTriggeringIdentifier! < 0 ||
                                        frameTriggeringIdentifier! > 63)
                                    {
                                        FireCheckFailedEvent(ECheck.LIN_FrameTriggering_Identifier_MustBeValid, 50910, enabledChecks[ECheck.LIN_FrameTriggering_Identifier_MustBeValid], new object[] { frameTriggering, linChannel }, frameTriggeringIdentifier.ToString()!, frameTriggering.ID, linChannel.ID);

                                        if (enabledChecks[ECheck.LIN_FrameTriggering_Identifier_MustBeValid] == ECheckFailureBehavior.MessageAndAbort)
                                        {
                                            firstFailedCheck = ECheck.LIN_FrameTriggering_Identifier_MustBeValid;
                                        }
                                    }
                                }
                                if (checkIdentifierPduType)
                                {
                                    IFrame? tmpFrame = frameTriggering.Frame;
                                    // Frames with no frame, an unset type or type Unknown are
                                    // skipped, so only typed frames are compared against their
                                    // identifier.
                                    if ((tmpFrame != null) && (tmpFrame.FrameType_isSet == true) && (tmpFrame.FrameType != EPDUType.Unknown))
                                    {
                                        //PDU type part of check:
                                        if
                                        (
                                            ((frameTriggeringIdentifier == 0x3c) && (tmpFrame.FrameType != EPDUType.MasterRequest)) ||
                                            ((frameTriggeringIdentifier != 0x3c) && (tmpFrame.FrameType == EPDUType.MasterRequest)) ||
                                            ((frameTriggeringIdentifier == 0x3d) && (tmpFrame.FrameType != EPDUType.SlaveResponse)) ||
                                            ((frameTriggeringIdentifier != 0x3d) && (tmpFrame.FrameType == EPDUType.SlaveResponse))
                                        )
                                        {
                                            // 0x3C must carry a MasterRequest and 0x3D a
                                            // SlaveResponse, and those types may appear under no
                                            // other identifier. 0x3C with SlaveResponse fails the
                                            // first and fourth clauses, 0x20 with MasterRequest
                                            // fails the second, and 0x3C with MasterRequest
                                            // passes. The message lists the frame type, the
                                            // identifier and the frame ID.
                                            FireCheckFailedEvent(ECheck.LIN_FrameTriggering_Identifier_ValidPDUType, 50940, enabledChecks[ECheck.LIN_FrameTriggering_Identifier_ValidPDUType], new object[] { tmpFrame }, tmpFrame.FrameType.ToString()!, frameTriggeringIdentifier.ToString()!, tmpFrame.ID);

                                            if (enabledChecks[ECheck.LIN_FrameTriggering_Identifier_ValidPDUType] == ECheckFailureBehavior.MessageAndAbort)
                                            {
                                                firstFailedCheck = ECheck.LIN_FrameTriggering_Identifier_ValidPDUType;
                                            }
                                        }
                                    }
                                }
                                // A sporadic frame is reported when its triggering carries the
                                // diagnostic request (0x3C) or response (0x3D) identifier.
                                if (checkDiagnosticNotSporadic)
                                {
                                    IFrame? tmpFrame = frameTriggering.Frame;
                                    if ((tmpFrame != null) && (tmpFrame is ISporadicFrame) && ((frameTriggeringIdentifier == 0x3c) || (frameTriggeringIdentifier == 0x3d)))
                                    {
                                        // The message names the triggering and the sporadic frame.
                                        // A sporadic frame under an ordinary identifier such as
                                        // 0x10 passes.
                                        FireCheckFailedEvent(ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame, 50960, enabledChecks[ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame], new object[] { frameTriggering, tmpFrame }, frameTriggering.ID, tmpFrame.ID);

                                        if (enabledChecks[ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame] == ECheckFailureBehavior.MessageAndAbort)
                                        {
                                            firstFailedCheck = ECheck.LIN_FrameTriggering_Identifier_DiagnosticRequestResponse_MustNotBeSporadicFrame;
                                        }
                                    }
                                }
                            }
                            else if (checkIdentifierSet)
                            {
                                IFrame? tmpFrame = frameTriggering.Frame;
                                // A missing identifier is accepted for sporadic frames and for
                                // triggerings without a frame; every other frame fires 50950.
                                if ((tmpFrame != null) && (tmpFrame is ISporadicFrame == false))
                                {
                                    FireCheckFailedEvent(ECheck.LIN_FrameTriggering_Identifier_MustBeSet, 50950, enabledChecks[ECheck.LIN_FrameTriggering_Identifier_MustBeSet], new object[] { frameTriggering, tmpFrame }, frameTriggering.ID, tmpFrame.ID);

                                    if (enabledChecks[ECheck.LIN_FrameTriggering_Identifier_MustBeSet] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        firstFailedCheck = ECheck.LIN_FrameTriggering_Identifier_MustBeSet;
                                    }
                                }
                            }
                        }
                    }
                }

                //The following check do not depend on the identifier being set:
                if (checkScheduleTablePositionUnique)
                {
                    // Runs even when the identifier checks are disabled or identifiers are
                    // missing, since it looks only at schedule tables.
                    ECheck check = ECheck.LIN_ScheduleTableEntryPosition_MustBeUnique;
                    ICollection<ILINScheduleTable>? linScheduleTables = linChannel.ScheduleTables;
                    if (linScheduleTables != null)
                    {
                        foreach (var linScheduleTable in linScheduleTables)
                        {
                            IList<ILINScheduleTableEntry>? linScheduleTableEntries = linScheduleTable.ScheduleTableEntries;
                            if (linScheduleTableEntries != null)
                            {
                                //Create helper dictionary for positions:
                                IDictionary<int, List<string>> positionListDict = new Dictionary<int, List<string>>();
                                // Groups entry IDs by PositionInTable within this one table. The
                                // dictionary is rebuilt per table, so equal positions in different
                                // tables are not reported, and entries without a set position are
                                // ignored.
                                foreach (var linScheduleTableEntry in linScheduleTableEntries)
                                {
                                    if (linScheduleTableEntry.PositionInTable_isSet == true)
                                    {
                                        int positionInTable = linScheduleTableEntry.PositionInTable;
                                        if (!positionListDict.ContainsKey(positionInTable))
                                        {
                                            positionListDict.Add(positionInTable, new List<string>() { linScheduleTableEntry.ID });
                                        }
                                        else
                                        {
                                            positionListDict[positionInTable].Add(linScheduleTableEntry.ID);
                                        }
                                    }
                                }
                                // Each position held by more than one entry fires one message, not
                                // one message per duplicate entry.
                                foreach (var pair in positionListDict)
                                {
                                    if (pair.Value != null)
                                    {
                                        int count = pair.Value.Count;
                                        if (count > 1)
                                        {
                                            StringBuilder sbAssignedEntries = new StringBuilder();
                                            // c counts entries from 1, so the separator follows
                                            // every ID except the last. IDs A, B and C at position
                                            // 4 give "A, B, C".
                                            int c = 1;
                                            foreach (var id in pair.Value)
                                            {
                                                sbAssignedEntries.Append(id);
                                                if (c < count)
                                                {
                                                    sbAssignedEntries.Append(", ");
                                                }
                                                c++;
                                            }

                                            // Parameters are the position, the table ID, the
                                            // channel ID and the joined entry IDs.
                                            FireCheckFailedEvent(check, 50920, enabledChecks[check], new object[] { linScheduleTable, linChannel }, pair.Key.ToString(), linScheduleTable.ID, linChannel.ID, sbAssignedEntries.ToString());

                                            if (enabledChecks[check] == ECheckFailureBehavior.MessageAndAbort)
                                            {
                                                firstFailedCheck = check;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (firstFailedCheck != ECheck.None)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the references of LIN unconditional frames.
        /// </summary>
        /// <returns>True, if the checks passed, otherwise false.</returns>
        private bool CheckLINUnconditionalFrameReferences()
        {
            // Records whether any failure occurred and applies the single configured behavior once
            // at the end.
            bool checkFailed = false;
            ECheck check = ECheck.LIN_UnconditionalFrame_References_MustMatch;
            // Read with the indexer before any model access, so the check has to be present in
            // enabledChecks when this runs.
            ECheckFailureBehavior checkFailureBehavior = enabledChecks![check];
            ICollection<ILINCluster>? linClusters = dataModelGateway.TargetModel!.GetLINClusters();
            if (linClusters != null)
            {
                foreach (var linCluster in linClusters)
                {
                    // Only the first channel of each cluster is examined. Clusters without
                    // channels, or whose first channel is not an ILINChannel, are skipped.
                    if ((linCluster.Channels != null) && (linCluster.Channels.Count > 0))
                    {
                        ILINChannel? tmpChannel = linCluster.Channels[0] as ILINChannel;
                        if ((tmpChannel != null) && (tmpChannel.FrameTriggerings != null))
                        {
                            // Holds the substituting frames already examined on this channel. A
                            // new list per cluster means a frame shared by several clusters is
                            // checked once in each.
                            IList<IFrame>? frameList = new List<IFrame>();
                            foreach (ILINFrameTriggering frameTriggering in tmpChannel.FrameTriggerings!)
                            {
                                IFrame? tmpFrame = frameTriggering.Frame;
                                if ((tmpFrame is ISporadicFrame) || (tmpFrame is IEventTriggeredFrame))
                                {
                                    // Besides saving work, this keeps a sporadic or
                                    // event-triggered frame that is triggered several times on the
                                    // channel from being reported more than once.
                                    if (!frameList.Contains(tmpFrame))
                                    {
                                        //Add sporadic or event-triggered frame to list. This prevents unnecessary
                                        //iterations of the following nested loop.
                                        frameList.Add(tmpFrame);

                                        IList<IUnconditionalFrame>? unconditionalFrameList = null;
                                        // Both frame kinds expose SubstitutedFrames; the type test
                                        // picks which interface to read it through.
                                        if (tmpFrame is ISporadicFrame)
                                        {
                                            unconditionalFrameList = ((ISporadicFrame)tmpFrame).SubstitutedFrames;
                                        }
                                        else if (tmpFrame is IEventTriggeredFrame)
                                        {
                                            unconditionalFrameList = ((IEventTriggeredFrame)tmpFrame).SubstitutedFrames;
                                        }

                                        if (unconditionalFrameList != null)
                                        {
                                            foreach (var unconditionalFrame in unconditionalFrameList)
                                            {
                                                // Each substituted unconditional frame needs its own
                                                // triggering on the same channel as the sporadic or
                                                // event-triggered frame. Otherwise 50970 fires with
                                                // the unconditional frame, channel and substituting
                                                // frame IDs.
                                                if (!CheckIfFrameIsSentOnChannel(unconditionalFrame, tmpChannel))
                                                {
                                                    checkFailed = true;

                                                    FireCheckFailedEvent(check, 50970, enabledChecks[check], new object[] { unconditionalFrame, tmpChannel, tmpFrame }, unconditionalFrame.ID, tmpChannel.ID, tmpFrame.ID);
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
            // A failure under any behavior other than MessageAndAbort still returns true after its
            // messages were fired.
            if ((checkFailed == true) && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks if a frame is sent on a channel.
        /// </summary>
        /// <param name="frame">The frame.</param>
        /// <param name="channel">The channel.</param>
        /// <returns>True, if frame is sent on channel, otherwise false.</returns>
        private bool CheckIfFrameIsSentOnChannel(IFrame? frame, IChannel? channel)
        {
            // Scans the frame's own triggerings for one whose Channel is the given channel. A null
            // frame, null channel or null triggering list returns false, which the caller reports
            // as a mismatch.
            bool frameSentOnChannel = false;
            if ((frame != null) && (channel != null) && (frame.FrameTriggerings != null))
            {
                foreach (IFrameTriggering tmpFrameTriggering in frame.FrameTriggerings)
                {
                    if ((tmpFrameTriggering.Channel != null) && (tmpFrameTriggering.Channel == channel))
                    {
                        frameSentOnChannel = true;
                        break;
                    }
                }
            }
            return frameSentOnChannel;
        }

        /// <summary>
        /// Checks if an E2E protection I-signal is within its I-PDU.
        /// </summary>
        /// <returns>True, if the checks passed, otherwise false.</returns>
        private bool CheckE2EISignalGroupInIPDU()
        {
            // Walks every E2E-protection I-PDU entry that names an I-signal group and reports two
            // cases: the group is not carried by its I-PDU (51070), or there is no I-PDU at all
            // (51071). Entries without a group are skipped.
            bool checkFailed = false;
            ECheck check = ECheck.E2E_ISignalGroup_MustBeInside_ISignalIPDU;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks![check];
            ICollection<IEndToEndProtectionISignalIPDU>? endProtectionISignalIPDUs = dataModelGateway.TargetModel!.GetEndToEndProtectionISignalIPDUs();
            if (endProtectionISignalIPDUs != null)
            {
                foreach (var endProtectionISignalIPDU in endProtectionISignalIPDUs)
                {
                    if (endProtectionISignalIPDU.ISignalGroup != null)
                    {
                        //Check if I-signal group is within I-PDU:
                        if (endProtectionISignalIPDU.ISignalIPdu != null)
                        {
                            bool signalGroupIsInsideIPDU = false;
                            // A null SignalInstances list leaves the flag false, so the group is
                            // reported as missing from the I-PDU.
                            if (endProtectionISignalIPDU.ISignalIPdu.SignalInstances != null)
                            {
                                // The group passes if any signal instance of the I-PDU refers to
                                // it through its Signal property.
                                signalGroupIsInsideIPDU = endProtectionISignalIPDU.ISignalIPdu.SignalInstances.Any(signalInstance => { return signalInstance.Signal == endProtectionISignalIPDU.ISignalGroup; });
                            }
                            if (signalGroupIsInsideIPDU == false)
                            {
                                FireCheckFailedEvent(check, 51070, enabledChecks[check], new object[] { endProtectionISignalIPDU.ISignalGroup, endProtectionISignalIPDU.ISignalIPdu }, endProtectionISignalIPDU.ISignalGroup.ID, endProtectionISignalIPDU.ISignalIPdu.ID);
                                checkFailed = true;
                            }
                        }
                        else
                        {
                            // With no I-PDU to name, the message uses the E2E protection ID, or
                            // the literal "Unknown" when that is missing too.
                            string endProtectionID = endProtectionISignalIPDU.EndToEndProtection != null ? endProtectionISignalIPDU.EndToEndProtection.ID : "Unknown";
                            // The affected-object array carries the group and the null I-PDU
                            // entry.
                            FireCheckFailedEvent(check, 51071, enabledChecks[check], new object[] { endProtectionISignalIPDU.ISignalGroup, endProtectionISignalIPDU.ISignalIPdu }, endProtectionID, endProtectionISignalIPDU.ISignalGroup.ID);
                            checkFailed = true;
                        }
                    }
                }
            }
            if ((checkFailed == true) && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fires the check failed event if a message event handler was added.
        /// </summary>
        /// <param name="checkThatFailed">The check enum value of the check that failed.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="checkFailureBehavior">Indicator informing about the check failure behavior.</param>
        /// <param name="messageParameters">Array of strings containing the message parameters.</param>
        private void FireCheckFailedEvent(ECheck checkThatFailed,
                                          int messageId,
                                          ECheckFailureBehavior checkFailureBehavior,
                                          params string[] messageParameters)
        {
            // Nothing is built when no handler is subscribed. The calling check still computes and
            // returns its result.
            if (CheckFailed != null)
            {
                EMessageSeverity messageSeverity = EMessageSeverity.Information;
                // Any behavior other than Information, including MessageAndAbort, is shown as a Warning; no
                // error severity is raised here.
                if (checkFailureBehavior != ECheckFailureBehavior.Information)
                {
                    messageSeverity = EMessageSeverity.Warning;
                }

                // Calls whose extra arguments are all strings bind to this overload and pass null
                // as affected objects. Calls that begin the extra arguments with an object array
                // bind to the overload below.
                CheckFailed.Invoke(this, new CheckFailureEventArguments(messageId,
                                                              CheckerConstants.MainModuleNumber,
                                                              CheckerConstants.SubModuleNumber,
                                                              messageParameters,
                                                              messageSeverity,
                                                              checkThatFailed,
                                                              null)
                );
            }
        }

        /// <summary>
        /// Fires the check failed event if a message event handler was added.
        /// </summary>
        /// <param name="checkThatFailed">The check enum value of the check that failed.</param>
        /// <param name="messageId">The message identifier.</param>
        /// <param name="checkFailureBehavior">Indicator informing about the check failure behavior.</param>
        /// <param name="affectedObjects">Array of data model objects for which the check failed, e.g. the bus entity.</param>
        /// <param name="messageParameters">Array of strings containing the message parameters.</param>
        private void FireCheckFailedEvent(ECheck checkThatFailed,
                                          int messageId,
                                          ECheckFailureBehavior checkFailureBehavior,
                                          object?[]? affectedObjects,
                                          params string[] messageParameters)
        {
            // Same handler test and severity mapping as the overload above, but affectedObjects is
            // forwarded into the event arguments.
            if (CheckFailed != null)
            {
                EMessageSeverity messageSeverity = EMessageSeverity.Information;
                if (checkFailureBehavior != ECheckFailureBehavior.Information)
                {
                    messageSeverity = EMessageSeverity.Warning;
                }

                CheckFailed.Invoke(this, new CheckFailureEventArguments(messageId,
                                                              CheckerConstants.MainModuleNumber,
                                                              CheckerConstants.SubModuleNumber,
                                                              messageParameters,
                                                              messageSeverity,
                                                              checkThatFailed,
                                                              affectedObjects)
                );
            }
        }

        /// <summary>
        /// Returns the size of the given data type in bit.
        /// </summary>
        /// <param name="dataType">The data type.</param>
        /// <param name="dataTypeSize">The size of the data type in bit.</param>
        /// <returns>True, if the given data type is valid, otherwise false.</returns>
        private bool GetDataTypeSize(EDataType dataType, out long dataTypeSize)
        {
            // Sizes are in bits: BOOLEAN is 1; UINT8, INT8, CHAR and BYTE are 8; 16-bit integers
            // are 16; 32-bit integers and SINGLE are 32; 64-bit integers and DOUBLE are 64. For
            // example, INT16 returns true with 16.
            dataTypeSize = 0;
            bool valid = true;
            switch (dataType)
            {
                case EDataType.BOOLEAN:
                    dataTypeSize = 1;
                    break;
                case EDataType.UINT8:
                case EDataType.INT8:
                case EDataType.CHAR:
                case EDataType.BYTE:
                    dataTypeSize = 8;
                    break;
                case EDataType.UINT16:
                case EDataType.INT16:
                    dataTypeSize = 16;
                    break;
                case EDataType.UINT32:
                case EDataType.INT32:
                case EDataType.SINGLE:
                    dataTypeSize = 32;
                    break;
                case EDataType.UINT64:
                case EDataType.INT64:
                case EDataType.DOUBLE:
                    dataTypeSize = 64;
                    break;
                // Any other value returns false, and dataTypeSize stays 0.
                default:
                    valid = false;
                    break;
            }
            return valid;
        }

        /// <summary>
        /// Gets the size of a signal instance in bits.
        /// </summary>
        /// <param name="instance">The signal instance.</param>
        /// <returns>The size of the signal instance in bits if the size is specified, otherwise 0.</returns>
        private long GetSizeOfSignalInstance(ISignalInstance? instance)
        {
            // 0 is returned for a null instance, a signal that is not an IISignal, or an unset
            // BitLength. Callers therefore cannot tell these cases from a declared length of 0.
            long instanceSize = 0;
            if (instance != null)
            {
                //Check if the signal has a bit length specified:
                IISignal? signal = instance.Signal as IISignal;
                if ((signal != null) && (signal.BitLength_isSet == true))
                {
                    instanceSize = signal.BitLength;
                }
            }
            return instanceSize;
        }

        /// <summary>
        /// Gets the size of an I-PDU instance in bits.
        /// </summary>
        /// <param name="instance">The I-PDU instance.</param>
        /// <returns>The size of the I-PDU instance in bits if the size is specified, otherwise 0.</returns>
        private long GetBitSizeOfPDUInstance(IIPDUInstance? instance)
        {
            // Returns PayloadLength as stored on the I-PDU, without conversion. A null instance, a
            // null IPDU or an unset PayloadLength returns 0.
            long pduInstanceSize = 0;
            if ((instance != null) &&
                (instance.IPDU != null) &&
                (instance.IPDU.PayloadLength_isSet == true))
            {
                pduInstanceSize = instance.IPDU.PayloadLength;
            }
            return pduInstanceSize;
        }

        /// <summary>
        /// Checks if a number is a power of two.
        /// </summary>
        /// <param name="x">The number</param>
        /// <returns>True, if number is a power of two, otherwise false.</returns>
        bool IsPowerOfTwo(ulong x)
        {
            // x & (x - 1) clears the lowest set bit, which leaves zero only when a single bit is
            // set: 8 & 7 is 0, so true; 6 & 5 is 4, so false. The x != 0 test is needed because 0
            // & ulong.MaxValue is also 0.
            return (x != 0) && ((x & (x - 1)) == 0);
        }

        /// <summary>
        /// Returns the valid source format, if a source format is
        /// available in the model.
        /// </summary>
        /// <returns>The source format or ESourceFormat.Unknown if the source format was not found.</returns>
        private ESourceFormat GetSourceFormat()
        {
            // Unknown is returned when the gateway or target model is null, when there is not
            // exactly one meta information, when SourceFormat is unset or empty, or when the text
            // matches none of the four names.
            ESourceFormat sourceFormat = ESourceFormat.Unknown;
            if ((dataModelGateway != null) && (dataModelGateway.TargetModel != null))
            {
                var metaInformations = dataModelGateway.TargetModel.GetMetaInformations();
                if ((metaInformations != null) && (metaInformations.Count == 1))
                {
                    var metaInformation = metaInformations.FirstOrDefault<IMetaInformation>();
                    if ((metaInformation != null) && (metaInformation.SourceFormat_isSet == true))
                    {
                        string? sourceFormatString = metaInformation.SourceFormat;
                        if (string.IsNullOrEmpty(sourceFormatString) == false)
                        {
                            // ToUpper makes the match case-insensitive, so "ldf" and "Ldf" both
                            // map to Ldf, while "xml" stays Unknown.
                            switch (sourceFormatString!.ToUpper())
                            {
                                case "AUTOSAR":
                                    sourceFormat = ESourceFormat.Autosar;
                                    break;
                                case "LDF":
                                    sourceFormat = ESourceFormat.Ldf;
                                    break;
                                case "FIBEX":
                                    sourceFormat = ESourceFormat.Fibex;
                                    break;
                                case "DBC":
                                    sourceFormat = ESourceFormat.Dbc;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            return sourceFormat;
        }

        #endregion
    }
}
