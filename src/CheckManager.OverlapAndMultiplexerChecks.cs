/*
 * Runs layout checks over the bus data model reached through dataModelGateway and reports each
 * violation through FireCheckFailedEvent, with a numeric message code, the objects involved and
 * their IDs. CheckOverlapping goes down from clusters through channels, frame triggerings and
 * frames to data-unit instances and their signal instances, and uses CheckerHelper to compare bit
 * ranges in pairs. CheckElementLengthsInMultiplexers walks every multiplexed data unit of the
 * model, sums its switch and segment bit lengths, and hands each segment fit test to
 * CheckIPduInMultiplexerPart. All three read the shared enabledChecks map. Its keys decide which
 * checks run, and its values decide whether a failure also makes the result false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    internal partial class CheckManager : IChecker
    {
        #region Check local members

        /// <summary>
        /// Walks every cluster and reports overlaps and size overruns of data units in frames,
        /// signals in standard data units, and multiplexer parts. Reporting never stops the walk:
        /// every enabled check still runs after a failure. The method returns false only if at
        /// least one failure was configured as MessageAndAbort.
        /// </summary>
        private bool CheckOverlapping()
        {
            // None works here as a "nothing failed yet" marker. Any other value at
            // the end means some check asked for MessageAndAbort. A check that only reports never
            // changes this value.
            var failedCheck = ECheck.None;

            // Each flag is read once from enabledChecks, and a check runs only if its key is
            // present. Every later enabledChecks[...] lookup sits behind the matching flag, so the
            // indexer never meets a missing key.
            var checkUpdateBitsOverlapping = enabledChecks.ContainsKey(ECheck.UpdateBitsOverlapping);
            var checkOverlappingIPduInstancesInFrame = enabledChecks.ContainsKey(ECheck.OverlappingIPduInstancesInFrame);
            var checkIPduSizesInFramesSizeRange = enabledChecks.ContainsKey(ECheck.IPduSizesInFramesSizeRange);
            var checkOverlappingSignalOccurrences = enabledChecks.ContainsKey(ECheck.OverlappingSignalOccurrences);

            var checkSignalsInIpduSizeRange = enabledChecks.ContainsKey(ECheck.SignalsInIpduSizesRange);
            var checkMultiplexerOverlap = enabledChecks.ContainsKey(ECheck.MultiplexerOverlap);

            // When the model returns no cluster collection, the whole walk is skipped and the
            // method returns true.
            var clusters = this.dataModelGateway.TargetModel.GetClusters();
            if (clusters != null)
            {
                foreach (var cluster in clusters)
                {
                    // Both sets are new for each cluster. A frame or data unit reached through
                    // several channels or triggerings of one cluster is checked once there, but
                    // again in every other cluster that reaches it.
                    var frames = new HashSet<IFrame>();
                    // Holds every data unit whose inner checks have already run in this cluster.
                    // Despite its name, it also receives multiplexed data units after the
                    // multiplexer check, so each kind is handled once per cluster.
                    var standardIPdus = new HashSet<IIPDU>();

                    // Bit order and counting policy come from the cluster and go into every
                    // CheckerHelper comparison below, so all positions in one cluster are read the
                    // same way.
                    var isHighLowBitOrder = cluster.IsHighLowBitOrder;
                    var bitCountingPolicy = cluster.BitCountingPolicy;

                    // Checking IPDU instances in frames and signal instances in PDUs

                    // Iterate over frames across all channels and PDU instances within these frames
                    foreach (IChannel channel in cluster.Channels)
                    {
                        foreach (IFrameTriggering frameTriggering in channel.FrameTriggerings)
                        {
                            // A frame triggering may carry no frame.
                            var frame = frameTriggering.Frame;

                            // The set test skips a frame already reached through another channel
                            // or triggering of this cluster.
                            if (frame != null && !frames.Contains(frame))
                            {
                                frames.Add(frame);

                                // PayloadLength is multiplied by 8 to give the frame capacity in
                                // bits, so 8 gives 64. The value is used only by the size-range
                                // check, and only when PayloadLength_isSet.
                                var frameSizeInBits = frame.PayloadLength * 8;

                                // Count is read once before the loops, which then index the list
                                // directly.
                                var pduInstances = frame.IPDUInstances;
                                var pduInstancesCount = pduInstances.Count;
                                // i marks the instance under test. Overlap pairs use j > i, so
                                // each unordered pair is compared once: three instances give the
                                // pairs (0,1), (0,2) and (1,2).
                                for (var i = 0; i < pduInstancesCount; ++i)
                                {
                                    // Iterate over all PDU instances that are placed i in the frame, check the size and overlapping
                                    // of the PDU instance layout with other PDU instances

                                    var pduInstance1 = pduInstances[i];
                                    // This bit size is reused three ways: for the overlap test,
                                    // for the frame range test, and as the limit for this data
                                    // unit's signals.
                                    var pduInstance1SizeInBits = GetBitSizeOfPDUInstance(pduInstance1);

                                    // A size of 0 skips every pair that starts from this instance.
                                    if (( checkOverlappingIPduInstancesInFrame ) && pduInstance1SizeInBits != 0)
                                    {
                                        // Iterate over all combinations of PDU instances in frames and check the layout overlapping

                                        for (var j = ( i + 1 ); j < pduInstancesCount; ++j)
                                        {
                                            var pduInstance2 = pduInstances[j];
                                            // A zero-size second instance is skipped too, so
                                            // zero-size instances never take part in overlap
                                            // reports.
                                            var pduInstance2SizeInBits = GetBitSizeOfPDUInstance(pduInstance2);

                                            // CheckerHelper decides overlap from both instances,
                                            // their sizes and the cluster's bit settings. Each
                                            // overlapping pair gives one event with code 50180,
                                            // naming both data units and the frame.
                                            if (( pduInstance2SizeInBits != 0 ) && CheckerHelper.ElementsOverlap(pduInstance1,
                                                    pduInstance1SizeInBits, pduInstance2, pduInstance2SizeInBits, isHighLowBitOrder,
                                                    bitCountingPolicy))
                                            {
                                                // The failure is still reported when the behavior is
                                                // not MessageAndAbort. That behavior only affects
                                                // the return value.
                                                if (enabledChecks[ECheck.OverlappingIPduInstancesInFrame] ==
                                                    ECheckFailureBehavior.MessageAndAbort)
                                                {
                                                    // failedCheck keeps only the last MessageAndAbort
                                                    // failure. The return value depends only on whether
                                                    // one was set, not on which.
                                                    failedCheck = ECheck.OverlappingIPduInstancesInFrame;
                                                }

                                                FireCheckFailedEvent(ECheck.OverlappingIPduInstancesInFrame,
                                                    50180,
                                                    enabledChecks[ECheck.OverlappingIPduInstancesInFrame], new object[] {
                                                        pduInstance1.IPDU, pduInstance2.IPDU, frameTriggering.Frame}, new[] {
                                                        pduInstance1.IPDU.ID, pduInstance2.IPDU.ID, frameTriggering.Frame.ID});
                                            }
                                        }
                                    }

                                    // The instance, its data unit and a set frame length are all
                                    // required; otherwise frameSizeInBits does not come from a set
                                    // length. CheckerHelper then tests the instance's bit range
                                    // against frameSizeInBits.
                                    if (checkIPduSizesInFramesSizeRange && pduInstance1 != null && pduInstance1.IPDU != null
                                        && frame.PayloadLength_isSet && CheckerHelper.ElementExceedsLimits(pduInstance1,
                                            pduInstance1SizeInBits, frameSizeInBits, isHighLowBitOrder, bitCountingPolicy))
                                    {
                                        // Check, if the PDU instance is too big to fit into the frame it is assigned to

                                        if (enabledChecks[ECheck.IPduSizesInFramesSizeRange] == ECheckFailureBehavior.MessageAndAbort)
                                        {
                                            failedCheck = ECheck.IPduSizesInFramesSizeRange;
                                        }

                                        // Code 50310 names the data unit and the frame, once per
                                        // offending instance.
                                        FireCheckFailedEvent(ECheck.IPduSizesInFramesSizeRange,
                                            50310,
                                            enabledChecks[ECheck.IPduSizesInFramesSizeRange], new object[] {
                                                pduInstance1.IPDU, frame
                                            }, new[] {pduInstance1.IPDU.ID, frame.ID});
                                    }

                                    // The signal block runs if any of the three signal-level
                                    // checks is on, and each inner check tests its own flag again.
                                    if (checkSignalsInIpduSizeRange || checkOverlappingSignalOccurrences
                                        || checkUpdateBitsOverlapping)
                                    {
                                        // Check signals inside the IPDU instances

                                        if (pduInstance1 != null && pduInstance1.IPDU is IStandardIPDU
                                            && !standardIPdus.Contains(pduInstance1.IPDU))
                                        {
                                            // Signal checks run once per standard data unit per
                                            // cluster, with the first instance met supplying the
                                            // size limit. Later instances of the same data unit,
                                            // even in other frames of the cluster, are not checked
                                            // again.
                                            var standardIPdu = pduInstance1.IPDU as IStandardIPDU;
                                            var signalInstances = standardIPdu.SignalInstances;

                                            // A null signal list skips all signal checks, but the
                                            // data unit is still marked as handled below.
                                            if (signalInstances != null)
                                            {
                                                var signalInstanceCount = signalInstances.Count;
                                                // j counts the signals already taken as
                                                // signalInstance1. After the increment at the top of
                                                // the loop, it equals the index of the next signal,
                                                // where the pair loop starts. With four signals, the
                                                // first pairs with indexes 1 to 3 and the last pairs
                                                // with none.
                                                var j = 0;

                                                foreach (var signalInstance1 in signalInstances)
                                                {
                                                    ++j;

                                                    // This range check needs the data unit's payload
                                                    // length to be set, but it compares against the
                                                    // instance bit size computed earlier.
                                                    if (checkSignalsInIpduSizeRange && standardIPdu.PayloadLength_isSet)
                                                    {
                                                        var signalInstance1SizeInBits = GetSizeOfSignalInstance(signalInstance1);
                                                        // A zero signal size ends this iteration through
                                                        // continue. That skips the range check and also the
                                                        // update-bit and overlap pair checks that start from
                                                        // this signal.
                                                        if (signalInstance1SizeInBits == 0)
                                                        {
                                                            continue;
                                                        }

                                                        if (CheckerHelper.ElementExceedsLimits(signalInstance1, signalInstance1SizeInBits,
                                                            pduInstance1SizeInBits, isHighLowBitOrder, bitCountingPolicy))
                                                        {
                                                            if (enabledChecks[ECheck.SignalsInIpduSizesRange] ==
                                                                ECheckFailureBehavior.MessageAndAbort)
                                                            {
                                                                failedCheck = ECheck.SignalsInIpduSizesRange;
                                                            }

                                                            // Code 50320 names the signal and the data unit.
                                                            FireCheckFailedEvent(ECheck.SignalsInIpduSizesRange,
                                                                50320,
                                                                enabledChecks[ECheck.SignalsInIpduSizesRange], new object[] {
                                                                signalInstance1.Signal, standardIPdu
                                                            }, new[] {signalInstance1.Signal.ID, standardIPdu.ID});
                                                        }
                                                    }

                                                    // Pairs start at k = j, so a signal is never
                                                    // compared with itself and each unordered pair is
                                                    // compared once.
                                                    if (checkUpdateBitsOverlapping || checkOverlappingSignalOccurrences)
                                                    {
                                                        // Iterate over all combinations of signal instances and check, if they have
                                                        // the same update bit position (configurable) or if they overlap

                                                        for (var k = j; k < signalInstanceCount; ++k)
                                                        {
                                                            var signalInstance2 = signalInstances[k];

                                                            if (checkUpdateBitsOverlapping)
                                                            {
                                                                // Equal set update bit positions give code 50160.
                                                                // The else branch runs its two one-way tests only
                                                                // when the positions differ or either one is unset.
                                                                if (signalInstance1.UpdateBitPosition_isSet &&
                                                                    signalInstance2.UpdateBitPosition_isSet &&
                                                                    ( signalInstance1.UpdateBitPosition == signalInstance2.UpdateBitPosition ))
                                                                {
                                                                    // Signals have the same update bit position

                                                                    if (enabledChecks[ECheck.UpdateBitsOverlapping] ==
                                                                        ECheckFailureBehavior.MessageAndAbort)
                                                                    {
                                                                        failedCheck = ECheck.UpdateBitsOverlapping;
                                                                    }

                                                                    // The position is turned into text for the message
                                                                    // arguments. The objects here are signal instances,
                                                                    // not signals.
                                                                    FireCheckFailedEvent(ECheck.UpdateBitsOverlapping,
                                                                        50160,
                                                                        enabledChecks[ECheck.UpdateBitsOverlapping], new object[] {
                                                                            signalInstance1, signalInstance2, standardIPdu
                                                                        }, new[] {
                                                                            signalInstance1.ID, signalInstance2.ID, standardIPdu.ID,
                                                                            Convert.ToString(signalInstance1.UpdateBitPosition)
                                                                        });
                                                                }
                                                                else
                                                                {
                                                                    // Iterate over both signals and check, if signal B overlaps signal As
                                                                    // update bit position or vice versa.

                                                                    if (CheckOverlappingSignalUpdateBitPositionsInternal(signalInstance1,
                                                                        signalInstance2, isHighLowBitOrder, bitCountingPolicy))
                                                                    {
                                                                        if (enabledChecks[ECheck.UpdateBitsOverlapping] ==
                                                                            ECheckFailureBehavior.MessageAndAbort)
                                                                        {
                                                                            failedCheck = ECheck.UpdateBitsOverlapping;
                                                                        }

                                                                        FireCheckFailedEvent(ECheck.UpdateBitsOverlapping,
                                                                            50161,
                                                                            enabledChecks[ECheck.UpdateBitsOverlapping], new object[] {
                                                                                signalInstance1, signalInstance2, standardIPdu
                                                                        }, new[] { signalInstance1.ID, signalInstance2.ID, standardIPdu.ID });
                                                                    }

                                                                    // The same helper runs again with the arguments
                                                                    // swapped, so each direction is reported on its own
                                                                    // as 50161, naming first the signal passed first.
                                                                    // Both reports can fire for one pair.
                                                                    if (CheckOverlappingSignalUpdateBitPositionsInternal(signalInstance2,
                                                                        signalInstance1, isHighLowBitOrder, bitCountingPolicy))
                                                                    {
                                                                        if (enabledChecks[ECheck.UpdateBitsOverlapping] ==
                                                                            ECheckFailureBehavior.MessageAndAbort)
                                                                        {
                                                                            failedCheck = ECheck.UpdateBitsOverlapping;
                                                                        }

                                                                        FireCheckFailedEvent(ECheck.UpdateBitsOverlapping,
                                                                            50161,
                                                                            enabledChecks[ECheck.UpdateBitsOverlapping], new object[] {
                                                                                signalInstance2, signalInstance1, standardIPdu
                                                                            }, new[] {
                                                                                signalInstance2.ID, signalInstance1.ID, standardIPdu.ID
                                                                            });
                                                                    }
                                                                }
                                                            }

                                                            if (checkOverlappingSignalOccurrences)
                                                            {
                                                                // Sizes are worked out again for each pair. A zero
                                                                // size on either signal skips the overlap test, as
                                                                // it does for data-unit instances.
                                                                var signalSize1InBits = GetSizeOfSignalInstance(signalInstance1);
                                                                var signalSize2InBits = GetSizeOfSignalInstance(signalInstance2);
                                                                if (( signalSize1InBits != 0 ) && ( signalSize2InBits != 0 ) &&
                                                                    CheckerHelper.ElementsOverlap(signalInstance1, signalSize1InBits,
                                                                        signalInstance2, signalSize2InBits, isHighLowBitOrder,
                                                                        bitCountingPolicy))
                                                                {
                                                                    if (enabledChecks[ECheck.OverlappingSignalOccurrences] ==
                                                                        ECheckFailureBehavior.MessageAndAbort)
                                                                    {
                                                                        failedCheck = ECheck.OverlappingSignalOccurrences;
                                                                    }

                                                                    // Code 50480 names the two signals and their data
                                                                    // unit, not the instances.
                                                                    FireCheckFailedEvent(ECheck.OverlappingSignalOccurrences,
                                                                        50480,
                                                                        enabledChecks[ECheck.OverlappingSignalOccurrences], new object[] {
                                                                            signalInstance1.Signal, signalInstance2.Signal, standardIPdu
                                                                    }, new[] {
                                                                            signalInstance1.Signal.ID, signalInstance2.Signal.ID, standardIPdu.ID
                                                                    });
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The data unit is marked as handled even when it has
                                            // no signal instances, so its signals are not visited
                                            // again in this cluster.
                                            standardIPdus.Add(pduInstance1.IPDU);
                                        }
                                    }

                                    // The membership test uses the same set as the signal checks,
                                    // so a multiplexed data unit reached through several instances
                                    // in the cluster is checked once.
                                    if (checkMultiplexerOverlap && pduInstance1 != null && pduInstance1.IPDU is IMultiplexedIPDU
                                        && !standardIPdus.Contains(pduInstance1.IPDU))
                                    {
                                        var multiplexerIpdu = pduInstance1.IPDU as IMultiplexedIPDU;

                                        // CheckerHelper decides from the multiplexed data unit
                                        // alone whether its parts overlap, and a hit gives code
                                        // 50840.
                                        if (CheckerHelper.MultiplexerPartsOverlap(multiplexerIpdu, isHighLowBitOrder,
                                            bitCountingPolicy))
                                        {
                                            if (enabledChecks[ECheck.MultiplexerOverlap] == ECheckFailureBehavior.MessageAndAbort)
                                            {
                                                failedCheck = ECheck.MultiplexerOverlap;
                                            }

                                            FireCheckFailedEvent(ECheck.MultiplexerOverlap,
                                                50840,
                                                enabledChecks[ECheck.MultiplexerOverlap], new object[] {
                                                        multiplexerIpdu
                                                }, new[] {multiplexerIpdu.ID});
                                        }

                                        // The data unit is added whether or not an overlap was
                                        // found, which stops later instances of the same
                                        // multiplexer from being checked again.
                                        standardIPdus.Add(pduInstance1.IPDU);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Any failure configured as MessageAndAbort gives false. A failure that only reports
            // leaves the result true.
            if (failedCheck != ECheck.None)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks each multiplexed data unit in the whole model: whether its switch and segments
        /// fit its payload, whether the selector field is wide enough for its switch codes, and
        /// whether timings are attached to its triggerings. As in CheckOverlapping, only
        /// MessageAndAbort failures make the result false.
        /// </summary>
        private bool CheckElementLengthsInMultiplexers()
        {
            // failedCheck is also passed by reference into CheckIPduInMultiplexerPart, so segment
            // failures found there count toward this method's result.
            var failedCheck = ECheck.None;
            // The source format is read once. Inside CheckIPduInMultiplexerPart, it decides how a
            // data unit's size is measured.
            var sourceFormat = GetSourceFormat();

            // As in CheckOverlapping, each enabledChecks lookup below sits behind its flag, so the
            // key exists when the indexer reads it.
            var checkMultiplexerSize = enabledChecks.ContainsKey(ECheck.MultiplexerSizeCheck);
            var checkSwitcherCodeSize = enabledChecks.ContainsKey(ECheck.SwitcherCodeSizeCheck);
            var checkSwitchedIPdusAssignment = enabledChecks.ContainsKey(ECheck.SwitchedIPduTriggeringCheck);

            // This pass is not per cluster. Every multiplexed data unit the model returns is
            // checked once, whether or not any frame carries it.
            var multiplexedIPdus = dataModelGateway.TargetModel.GetMultiplexedIPDUs();
            if (multiplexedIPdus != null)
            {
                foreach (var multiplexedIPDU in multiplexedIPdus)
                {
                    // The size check needs a set payload length to compare against; without one,
                    // none of the switch and segment sums below are computed.
                    if (checkMultiplexerSize && multiplexedIPDU.PayloadLength_isSet)
                    {
                        // Calculate the element by element total bit length of the multiplexer and check,
                        // if the complete content of the multiplexer element fits into the IPDU (Multiplexer Size Check)

                        var multiplexerSize = multiplexedIPDU.PayloadLength;
                        // The running total is switch bits plus static and dynamic segment bits,
                        // minus the bits the switch shares with dynamic segment positions.
                        var multiplexerContentSize = 0L;
                        // Kept separately because the shared-bit correction below runs only when
                        // the switch has a set, positive length.
                        var multiplexerSwitchSize = 0L;

                        // A missing switch or an unset bit length adds nothing and leaves
                        // multiplexerSwitchSize at 0, which turns off the shared-bit correction
                        // later.
                        if (multiplexedIPDU.MuxSwitch != null && multiplexedIPDU.MuxSwitch.BitLength_isSet)
                        {
                            multiplexerSwitchSize = multiplexedIPDU.MuxSwitch.BitLength;

                            multiplexerContentSize += multiplexerSwitchSize;
                        }

                        if (multiplexedIPDU.StaticDataSegment != null && multiplexedIPDU.StaticDataSegment.DataSegmentPositions != null
                            && multiplexedIPDU.StaticDataSegment.DataSegmentPositions.Count > 0)
                        {
                            // Positions without a set BitLength are left out of the sum. A total
                            // of zero leaves the static segment uncounted and its data unit
                            // unchecked.
                            var staticDataSegmentSize = multiplexedIPDU.StaticDataSegment.DataSegmentPositions.Where(
                                dataSegmentPosition => dataSegmentPosition.BitLength_isSet).Sum(
                                dataSegmentPosition => dataSegmentPosition.BitLength);

                            if (staticDataSegmentSize > 0L)
                            {
                                multiplexerContentSize += staticDataSegmentSize;

                                var staticSegmentInstance = multiplexedIPDU.StaticDataSegment.StaticIPDUInstance;
                                // The static data unit is checked against the summed static
                                // position lengths. For example, positions of 8 and 8 bits give a
                                // limit of 16.
                                if (staticSegmentInstance != null)
                                {
                                    // Checking IPDUInstance in the static segment

                                    CheckIPduInMultiplexerPart(staticSegmentInstance.IPDU, multiplexedIPDU, staticDataSegmentSize,
                                        sourceFormat, ref failedCheck);
                                }
                            }
                        }

                        if (multiplexedIPDU.DynamicDataSegment != null && multiplexedIPDU.DynamicDataSegment.DataSegmentPositions != null
                            && multiplexedIPDU.DynamicDataSegment.DataSegmentPositions.Count > 0)
                        {
                            // Summed the same way as the static segment. Each switched data unit
                            // is then checked against the whole dynamic total, not against a
                            // single position.
                            var dynamicDataSegmentSize = multiplexedIPDU.DynamicDataSegment.DataSegmentPositions.Where(
                                dataSegmentPosition => dataSegmentPosition.BitLength_isSet).Sum(
                                dataSegmentPosition => dataSegmentPosition.BitLength);

                            if (dynamicDataSegmentSize > 0L)
                            {
                                multiplexerContentSize += dynamicDataSegmentSize;

                                // Checking IPDUInstances in switched segments

                                foreach (var switchedIpduInstance in multiplexedIPDU.DynamicDataSegment.SwitchedIPDUInstances)
                                {
                                    // One event per switched data unit that does not fit;
                                    // failedCheck is updated inside the helper.
                                    CheckIPduInMultiplexerPart(switchedIpduInstance.IPDU, multiplexedIPDU, dynamicDataSegmentSize,
                                        sourceFormat, ref failedCheck);
                                }

                                // The shared-bit correction needs a switch of positive length with
                                // a set layout. Without it, switch bits and dynamic bits are
                                // simply added together.
                                if (( multiplexerSwitchSize > 0L ) && ( multiplexedIPDU.MuxSwitch != null )
                                    && multiplexedIPDU.MuxSwitch.Layout_isSet)
                                {
                                    // The switch and each dynamic position are normalized with the
                                    // same fixed arguments and LsbFirstConsecutive policy, so
                                    // their bit indexes can be compared directly.
                                    var normalizedStartPos =
                                        CheckerHelper.NormalizeLayoutStartBitPositionInPDU(multiplexedIPDU.MuxSwitch.Layout, true,
                                            EBitCountingPolicy.LsbFirstConsecutive, out var conversionErrorMux);

                                    // Only MissingLayoutInformation skips the correction; any
                                    // other conversion state still uses the returned start
                                    // position.
                                    if (conversionErrorMux != EConversionState.MissingLayoutInformation)
                                    {
                                        // The switch covers consecutive indexes from its
                                        // normalized start, so a 4-bit switch starting at 0 covers
                                        // 0, 1, 2 and 3.
                                        var bitIndexesOfSwitch = new long[multiplexerSwitchSize];
                                        for (var i = 0L; i < multiplexerSwitchSize; i++)
                                        {
                                            bitIndexesOfSwitch[i] = normalizedStartPos + i;
                                        }

                                        foreach (var dataSegmentPosition in multiplexedIPDU.DynamicDataSegment.DataSegmentPositions)
                                        {
                                            // A position with a length but no layout or start
                                            // position stays in the total without any correction.
                                            if (dataSegmentPosition.BitLength_isSet && dataSegmentPosition.Layout_isSet &&
                                                dataSegmentPosition.Layout.StartBitPosition_isSet)
                                            {
                                                var normalizedStartPosOfElement =
                                                    CheckerHelper.NormalizeLayoutStartBitPositionInPDU(dataSegmentPosition.Layout, true,
                                                        EBitCountingPolicy.LsbFirstConsecutive, out var conversionError);

                                                if (conversionError != EConversionState.MissingLayoutInformation)
                                                {
                                                    // BitLength sets the array size directly, so a zero
                                                    // length gives an empty array and no shared bits.
                                                    var bitIndexesOfElement = new long[dataSegmentPosition.BitLength];
                                                    for (var i = 0L; i < dataSegmentPosition.BitLength; i++)
                                                    {
                                                        bitIndexesOfElement[i] = normalizedStartPosOfElement + i;
                                                    }

                                                    // Shared bits are subtracted so they count once. A
                                                    // 4-bit switch at 0 and an 8-bit position at 2
                                                    // (indexes 2 to 9) share indexes 2 and 3, which
                                                    // lowers the content size by 2.
                                                    var sharedBitIndexes = bitIndexesOfSwitch.Intersect(bitIndexesOfElement).ToArray();
                                                    multiplexerContentSize -= sharedBitIndexes.Length;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The multiplexer fails with code 50071 only when the corrected content is
                        // greater than PayloadLength; an equal size passes.
                        if (multiplexerContentSize > multiplexerSize)
                        {
                            FireCheckFailedEvent(ECheck.MultiplexerSizeCheck,
                                50071,
                                enabledChecks[ECheck.MultiplexerSizeCheck], new object[] { multiplexedIPDU },
                                new[] { multiplexedIPDU.ID });

                            if (enabledChecks[ECheck.MultiplexerSizeCheck] == ECheckFailureBehavior.MessageAndAbort)
                            {
                                failedCheck = ECheck.MultiplexerSizeCheck;
                            }
                        }
                    }

                    // Runs on its own, apart from the size check, and needs only a switch with a
                    // set bit length.
                    if (checkSwitcherCodeSize)
                    {
                        var multiplexerSwitch = multiplexedIPDU.MuxSwitch;
                        // A switch of n bits can encode 2^n codes, so 3 bits give 8 codes,
                        // numbered 0 to 7.
                        if (multiplexerSwitch != null && multiplexerSwitch.BitLength_isSet)
                        {
                            // Determine maximum number of entries supported by selector field based on
                            // number of bits
                            var maxSelectorFieldEntries = (int) Math.Pow(2, multiplexerSwitch.BitLength);

                            var dynamicSegment = multiplexedIPDU.DynamicDataSegment;
                            if (dynamicSegment != null && dynamicSegment.SwitchedIPDUInstances != null)
                            {
                                // Code 50490 fires when there are more switched data units than
                                // codes, such as nine units for a 3-bit switch. This count test
                                // and the per-code test below can both fire.
                                if (maxSelectorFieldEntries < dynamicSegment.SwitchedIPDUInstances.Count)
                                {
                                    FireCheckFailedEvent(ECheck.SwitcherCodeSizeCheck,
                                        50490,
                                        enabledChecks[ECheck.SwitcherCodeSizeCheck], new object[] { multiplexerSwitch },
                                        new[] { multiplexerSwitch.ID });
                                    if (enabledChecks[ECheck.SwitcherCodeSizeCheck] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failedCheck = ECheck.SwitcherCodeSizeCheck;
                                    }
                                }

                                foreach (var switchedIpduInstance in dynamicSegment.SwitchedIPDUInstances)
                                {
                                    // Each set switch code must be below the code count, so with 3
                                    // bits a code of 8 gives 50491. Units without a set code are
                                    // not tested.
                                    if (switchedIpduInstance.SwitchCode_isSet
                                        && ( switchedIpduInstance.SwitchCode >= maxSelectorFieldEntries ))
                                    {
                                        FireCheckFailedEvent(ECheck.SwitcherCodeSizeCheck,
                                            50491,
                                            enabledChecks[ECheck.SwitcherCodeSizeCheck], new object[] {
                                                switchedIpduInstance, maxSelectorFieldEntries
                                            }, new[] {switchedIpduInstance.ID, multiplexerSwitch.ID});
                                        if (enabledChecks[ECheck.SwitcherCodeSizeCheck] == ECheckFailureBehavior.MessageAndAbort)
                                        {
                                            failedCheck = ECheck.SwitcherCodeSizeCheck;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Runs apart from the other two checks and needs neither a switch nor a
                    // payload length.
                    if (checkSwitchedIPdusAssignment)
                    {
                        if (multiplexedIPDU.IPDUTriggerings != null)
                        {
                            foreach (var iPDUTriggering in multiplexedIPDU.IPDUTriggerings)
                            {
                                // Gives one event for each triggering with at least one cyclic,
                                // event or request timing; a null list and an empty list count the
                                // same.
                                if (( iPDUTriggering.CyclicControlledTimings != null &&
                                      iPDUTriggering.CyclicControlledTimings.Count > 0 )
                                    || ( iPDUTriggering.EventControlledTimings != null &&
                                         iPDUTriggering.EventControlledTimings.Count > 0 )
                                    || ( iPDUTriggering.RequestControlledTimings != null &&
                                         iPDUTriggering.RequestControlledTimings.Count > 0 ))
                                {
                                    // IpduTriggerings with timings are not allowed on multiplexers used as SwitchedIpdus

                                    FireCheckFailedEvent(ECheck.SwitchedIPduTriggeringCheck,
                                        51090,
                                        enabledChecks[ECheck.SwitchedIPduTriggeringCheck], new object[] {
                                            iPDUTriggering, multiplexedIPDU
                                        }, new[] {iPDUTriggering.ID, multiplexedIPDU.ID});
                                    if (enabledChecks[ECheck.SwitchedIPduTriggeringCheck] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failedCheck = ECheck.SwitchedIPduTriggeringCheck;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // As in CheckOverlapping, failures that only report leave the result true.
            if (failedCheck != ECheck.None)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks whether one data unit fits into a multiplexer segment of segmentSize. Failures go
        /// out as MultiplexerSizeCheck with code 50070. failedCheck is passed by reference so that
        /// an MessageAndAbort failure here reaches the caller's result.
        /// </summary>
        private void CheckIPduInMultiplexerPart(IIPDU ipdu, IMultiplexedIPDU parentMultiplexedIpdu, long segmentSize, 
            ESourceFormat sourceFormat, ref ECheck failedCheck)
        {
            // For Autosar sources, a standard data unit is measured by the sum of its signals' bit
            // lengths. Every other case uses the data unit's payload length as it stands.
            if (sourceFormat == ESourceFormat.Autosar && ipdu is IStandardIPDU)
            {
                var standardIPdu = ipdu as IStandardIPDU;
                var signalInstancesSize = 0L;
                if (standardIPdu.SignalInstances != null)
                {
                    foreach (var signalInstance in standardIPdu.SignalInstances)
                    {
                        // Only signals that are IISignal with a set BitLength add to the sum, and
                        // the rest count as zero. A data unit with no such signals therefore never
                        // fails here.
                        var signal = signalInstance.Signal as IISignal;
                        if (signal != null && signal.BitLength_isSet)
                        {
                            signalInstancesSize += signal.BitLength;
                        }
                    }
                }

                // Signals of 8, 8 and 4 bits give 20, which fails against a 16-bit segment but
                // passes against a 20-bit one.
                if (signalInstancesSize > segmentSize)
                {
                    // Both branches raise the same code 50070, naming the data unit and its
                    // multiplexer. Callers invoke this helper only while MultiplexerSizeCheck is
                    // enabled, so the indexer finds its key.
                    FireCheckFailedEvent(ECheck.MultiplexerSizeCheck,
                        50070,
                        enabledChecks[ECheck.MultiplexerSizeCheck], new object[] {
                            ipdu, parentMultiplexedIpdu
                        }, new[] {ipdu.ID, parentMultiplexedIpdu.ID});

                    // Writes the caller's variable through ref. A later failure may overwrite it
                    // again, which does not change the false result.
                    if (enabledChecks[ECheck.MultiplexerSizeCheck] == ECheckFailureBehavior.MessageAndAbort)
                    {
                        failedCheck = ECheck.MultiplexerSizeCheck;
                    }
                }
            }
            else if (ipdu.PayloadLength_isSet && ipdu.PayloadLength > segmentSize)
            {
                // Reached for non-Autosar sources and for data units that are not standard. An
                // unset payload length gives no report.
                FireCheckFailedEvent(ECheck.MultiplexerSizeCheck,
                    50070,
                    enabledChecks[ECheck.MultiplexerSizeCheck], new object[] {
                        ipdu, parentMultiplexedIpdu
                    }, new[] {ipdu.ID, parentMultiplexedIpdu.ID});

                if (enabledChecks[ECheck.MultiplexerSizeCheck] == ECheckFailureBehavior.MessageAndAbort)
                {
                    failedCheck = ECheck.MultiplexerSizeCheck;
                }
            }
        }

        #endregion
    }
}
