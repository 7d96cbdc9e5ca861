/*
 * Runs consistency checks over the target bus data model: how ECUs relate to their communication
 * controllers and connectors, switched IPDU instances, FlexRay key slots and wakeup channels, slot
 * ID ranges, and frame and IPDU timing. Each method fetches the collections it needs from
 * dataModelGateway.TargetModel and walks them behind null guards. Every violation goes to
 * FireCheckFailedEvent with the check, a message number, the failure behaviour from enabledChecks,
 * the offending objects and their IDs. The methods keep no state between calls beyond these two
 * fields. However, the last method sorts timing lists of the model in place, so if it runs before
 * the frame timing check, that check sees slot IDs already in ascending order.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// Checks the consistency of busses ECUs.
    /// </summary>
    internal partial class CheckManager : IChecker
    {
        /// <summary>
        /// Requires every connector of an ECU with two or more communication controllers to name
        /// its controller; an ECU with a single controller may leave its connectors unassigned.
        /// Each unnamed connector is reported separately as 50260.
        /// </summary>
        private bool CheckConnectorReferencesController()
        {
            Boolean inconsistenciesFound = false;
            ECheckFailureBehavior checkAction = this.enabledChecks[ECheck.E00024_ConnectorReferencesControllerWhenNecessary];

            ICollection<IECU> ecus = this.dataModelGateway.TargetModel.GetECUs();
            if (ecus != null)
            {
                foreach (IECU ecu in ecus)
                {
                    // E00024_ConnectorReferencesControllerWhenNecessary
                    if (ecu.CommunicationControllers != null && ecu.CommunicationControllers.Count > 1 && ecu.EcuConnectors != null)
                    {
                        // Example: an ECU with controllers C1 and C2 and one connector whose
                        // controller is null gives exactly one 50260, for that connector; the same
                        // connector on an ECU with only C1 passes.
                        foreach (IECUConnector ecuConnector in ecu.EcuConnectors)
                        {
                            if (ecuConnector.CommunicationController == null)
                            {
                                inconsistenciesFound = true;
                                this.FireCheckFailedEvent(ECheck.E00024_ConnectorReferencesControllerWhenNecessary, 50260, checkAction, new object[] { ecuConnector }, ecuConnector.ID);
                            }
                        }
                    }
                }
            }

            // Events are raised whatever the behaviour is; only MessageAndAbort turns a finding
            // into a false result, so a message-only setting still lets the caller continue.
            if (inconsistenciesFound && checkAction == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that each communication controller is listed by exactly one ECU and that
        /// connectors only reference controllers of their own ECU. The first pass must complete
        /// before the second, because the connector test reads the full controller-to-ECU map that
        /// the first pass builds.
        /// </summary>
        private bool CheckControllerBelongsToSameECU()
        {
            Boolean inconsistenciesFound = false;
            ECheckFailureBehavior checkAction = this.enabledChecks[ECheck.E00025_CommunicationControllerInECUIsConsistent];
            // Maps each controller to the first ECU that lists it, in the order GetECUs returns
            // them; that ECU counts as the owner in both passes.
            IDictionary<ICommunicationController, IECU> ccToEcuMap = new Dictionary<ICommunicationController, IECU>();

            ICollection<IECU> ecus = this.dataModelGateway.TargetModel.GetECUs();
            if (ecus != null)
            {
                // E00025_CommunicationControllerInECUIsConsistent
                foreach (IECU ecu in ecus)
                {
                    if (ecu.CommunicationControllers != null)
                    {
                        foreach (ICommunicationController cc in ecu.CommunicationControllers)
                        {
                            if (!ccToEcuMap.ContainsKey(cc))
                            {
                                ccToEcuMap.Add(cc, ecu);
                            }
                            else if (ccToEcuMap[cc] != ecu)
                            {
                                // A controller listed again by a different ECU is reported once
                                // per extra listing; the same ECU listing it twice is not a
                                // failure.
                                inconsistenciesFound = true;
                                this.FireCheckFailedEvent(ECheck.E00025_CommunicationControllerInECUIsConsistent, 50270, checkAction, new object[] { cc }, cc.ID);
                            }
                        }
                    }
                }

                foreach (IECU ecu in ecus)
                {
                    if (ecu.EcuConnectors != null)
                    {
                        foreach (IECUConnector ecuConnector in ecu.EcuConnectors)
                        {
                            if (ecuConnector.CommunicationController != null)
                            {
                                // A connector fails if its controller appears in no ECU's
                                // controller list or is owned by another ECU. Example: controller
                                // C listed by ECU A and then by ECU B gives 50270 at B, and a
                                // connector of B pointing to C adds a 50271, since the map holds
                                // A.
                                if (!ccToEcuMap.ContainsKey(ecuConnector.CommunicationController) || ccToEcuMap[ecuConnector.CommunicationController] != ecu)
                                {
                                    inconsistenciesFound = true;
                                    this.FireCheckFailedEvent(ECheck.E00025_CommunicationControllerInECUIsConsistent, 50271, checkAction, new object[] { ecuConnector.CommunicationController, ecuConnector }, ecuConnector.CommunicationController.ID, ecuConnector.ID);
                                }
                            }
                        }
                    }
                }
            }

            if (inconsistenciesFound && checkAction == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Validates the switched IPDU instances of each dynamic data segment against two
        /// independently enabled checks: switch codes must be unique (E00028, message 50300), and
        /// at most one instance may be marked as the initial dynamic part (E00074, message 51030).
        /// Here a check counts as enabled only if its key is present in enabledChecks.
        /// </summary>
        private bool CheckSwitchCodeUniqueness()
        {
            // Records the last check whose failure behaviour is MessageAndAbort; any such value
            // makes the method return false, while failures with other behaviours are only
            // reported.
            ECheck failureOccurred = ECheck.None;
            bool isE00028Check = this.enabledChecks.ContainsKey(ECheck.E00028_SwitchCodeIsUnique);
            bool isE00074Check = this.enabledChecks.ContainsKey(ECheck.E00074_InitialDynamicPartIsUnique);

            ICollection<IDynamicDataSegment> dynamicDataSegments = this.dataModelGateway.TargetModel.GetDynamicDataSegments();
            if (dynamicDataSegments != null)
            {
                foreach (IDynamicDataSegment ddseg in dynamicDataSegments)
                {
                    // These flags are reset for every segment, so each check reports at most once
                    // per segment, against the segment's multiplexed IPDU.
                    bool hasSwitchedIPDUDuplicates = false;
                    bool hasInitialPartDuplicates = false;
                    // Holds the switch codes seen so far in this segment; instances whose switch
                    // code is unset are ignored. Example: codes 1, 2, 1 report at the third
                    // instance and stop further switch-code checks for this segment.
                    ICollection<long> switchCodes = new List<long>(10);
                    bool isInitialPartDefinedOnce = false;

                    foreach (ISwitchedIPDUInstance switchedIPDUInstance in ddseg.SwitchedIPDUInstances)
                    {
                        if (isE00028Check && !hasSwitchedIPDUDuplicates && switchedIPDUInstance.SwitchCode_isSet)
                        {
                            if (switchCodes.Contains(switchedIPDUInstance.SwitchCode))
                            {
                                hasSwitchedIPDUDuplicates = true;
                                if (this.enabledChecks[ECheck.E00028_SwitchCodeIsUnique] == ECheckFailureBehavior.MessageAndAbort)
                                {
                                    failureOccurred = ECheck.E00028_SwitchCodeIsUnique;
                                }
                                this.FireCheckFailedEvent(ECheck.E00028_SwitchCodeIsUnique, 50300, this.enabledChecks[ECheck.E00028_SwitchCodeIsUnique], new object[] { ddseg.MultiplexedIPDU }, ddseg.MultiplexedIPDU.ID);
                            }
                            else
                            {
                                switchCodes.Add(switchedIPDUInstance.SwitchCode);
                            }
                        }

                        // Only instances whose flag is both set and true count; the second such
                        // instance in a segment triggers the report.
                        if (isE00074Check && !hasInitialPartDuplicates && switchedIPDUInstance.IsInitialDynamicPart_isSet && switchedIPDUInstance.IsInitialDynamicPart)
                        {
                            if (isInitialPartDefinedOnce)
                            {
                                hasInitialPartDuplicates = true;
                                if (this.enabledChecks[ECheck.E00074_InitialDynamicPartIsUnique] == ECheckFailureBehavior.MessageAndAbort)
                                {
                                    failureOccurred = ECheck.E00074_InitialDynamicPartIsUnique;
                                }
                                this.FireCheckFailedEvent(ECheck.E00074_InitialDynamicPartIsUnique, 51030, this.enabledChecks[ECheck.E00074_InitialDynamicPartIsUnique], new object[] { ddseg.MultiplexedIPDU }, ddseg.MultiplexedIPDU.ID);
                            }
                            else
                            {
                                isInitialPartDefinedOnce = true;
                            }
                        }

                        // Once both checks have reported for this segment, the remaining instances
                        // cannot add anything, so they are skipped. With only one check enabled,
                        // the second flag never becomes true and the loop runs to the end.
                        if (hasSwitchedIPDUDuplicates)
                        {
                            if (hasInitialPartDuplicates)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            if (failureOccurred != ECheck.None)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires each key slot ID to be used by at most one FlexRay controller within a cluster.
        /// Key slots are gathered per cluster from the controllers attached to the cluster's
        /// channels. A repeated ID is reported as 50340 with the slot ID and the cluster ID.
        /// </summary>
        private bool CheckKeySlotUsageIsUniqueInCluster()
        {
            Boolean inconsistenciesFound = false;
            ECheckFailureBehavior checkAction = this.enabledChecks[ECheck.E00031_KeySlotUsageIsUniqueInCluster];

            ICollection<IFlexRayCluster> clusters = this.dataModelGateway.TargetModel.GetFlexRayClusters();
            if (clusters != null)
            {
                // Keeps one key slot list per cluster, so equal IDs in different clusters never
                // clash.
                IDictionary<ICluster, IList<int>> keySlotLists = new Dictionary<ICluster, IList<int>>(clusters.Count);
                foreach (IFlexRayCluster cluster in clusters)
                {
                    if (cluster.Channels != null)
                    {
                        keySlotLists.Add(cluster, new List<int>());
                        // Example: controller X with key slot 5 on channels A and B, plus
                        // controller Y with key slot 5 on B, give exactly one report, for Y.
                        // Controllers with an unset key slot are not recorded at all.
                        ISet<IFlexRayCommunicationController> countedControllers = new HashSet<IFlexRayCommunicationController>();
                        foreach (IFlexRayChannel channel in cluster.Channels)
                        {
                            if (channel.CommunicationControllers != null)
                            {
                                foreach (IFlexRayCommunicationController fcc in channel.CommunicationControllers)
                                {
                                    if (fcc.PKeySlotId_isSet && countedControllers.Add(fcc))
                                    {
                                        // A controller attached to both channels is counted once,
                                        // so its key slot is not a duplicate of itself.
                                        if (keySlotLists[cluster].Contains(fcc.PKeySlotId))
                                        {
                                            this.FireCheckFailedEvent(ECheck.E00031_KeySlotUsageIsUniqueInCluster, 50340, checkAction, new object[] { fcc, cluster }, fcc.PKeySlotId.ToString(), cluster.ID);
                                            inconsistenciesFound = true;
                                        }
                                        else
                                        {
                                            keySlotLists[cluster].Add(fcc.PKeySlotId);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (inconsistenciesFound && checkAction == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Requires each FlexRay communication controller to have its wakeup flag set on connectors
        /// of exactly one channel. Message 50360 is raised when a further flagged connector names a
        /// different channel, and 50361 when no wakeup channel is found.
        /// </summary>
        private bool CheckExactlyOneWakeupChannelExists()
        {
            Boolean inconsistenciesFound = false;
            ECheckFailureBehavior checkAction = this.enabledChecks[ECheck.E00033_ExactlyOneWakeupChannelExists];

            ICollection<IFlexRayCommunicationController> fccs = this.dataModelGateway.TargetModel.GetFlexRayCommunicationControllers();
            if (fccs != null)
            {
                IChannel wakeupChannel;

                foreach (IFlexRayCommunicationController fcc in fccs)
                {
                    // Reset for every controller: the variable is declared outside the loop and
                    // would otherwise carry the previous controller's channel over.
                    wakeupChannel = null;
                    if (fcc.EcuConnectors != null)
                    {
                        foreach (IFlexRayECUConnector ecuConn in fcc.EcuConnectors)
                        {
                            if (ecuConn.PWakeupChannel_isSet && ecuConn.PWakeupChannel)
                            {
                                // The first flagged connector fixes the wakeup channel. If that
                                // connector's Channel is null, the variable stays null and the
                                // next flagged connector takes over. Repeats of the same channel
                                // are accepted, and each connector with a different non-null
                                // channel produces its own 50360.
                                if (wakeupChannel == null)
                                {
                                    wakeupChannel = ecuConn.Channel;
                                }
                                else if (wakeupChannel != ecuConn.Channel && ecuConn.Channel != null)
                                {
                                    inconsistenciesFound = true;
                                    this.FireCheckFailedEvent(ECheck.E00033_ExactlyOneWakeupChannelExists, 50360, checkAction, new object[] { fcc }, fcc.ID);
                                }
                            }
                        }
                    }

                    // This covers controllers without connectors, controllers without flagged
                    // connectors, and controllers whose flagged connectors all lack a channel.
                    if (wakeupChannel == null)
                    {
                        inconsistenciesFound = true;
                        this.FireCheckFailedEvent(ECheck.E00033_ExactlyOneWakeupChannelExists, 50361, checkAction, new object[] { fcc }, fcc.ID);
                    }
                }
            }

            if (inconsistenciesFound && checkAction == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that every set slot ID of an absolutely scheduled timing lies between 1 and the
        /// cluster's static slot count plus its minislot count. Clusters missing either count are
        /// skipped entirely. Each out-of-range timing is reported as 50410 with its slot ID and the
        /// frame triggering ID.
        /// </summary>
        private bool CheckASTSlotIdIsInRange()
        {
            Boolean inconsistenciesFound = false;
            ECheckFailureBehavior checkAction = this.enabledChecks[ECheck.E00037_ASTSlotIdIsInRange];

            ICollection<IFlexRayCluster> clusters = this.dataModelGateway.TargetModel.GetFlexRayClusters();
            if (clusters != null)
            {
                int maxSlotId;

                foreach (IFlexRayCluster cluster in clusters)
                {
                    if (cluster.GNumberOfStaticSlots_isSet && cluster.GNumberOfMinislots_isSet)
                    {
                        // Example: 60 static slots and 200 minislots give maxSlotId 260, so slot
                        // IDs 0 and 261 are reported while 1 and 260 pass.
                        maxSlotId = cluster.GNumberOfStaticSlots + cluster.GNumberOfMinislots;

                        if (cluster.Channels != null)
                        {
                            foreach (IFlexRayChannel channel in cluster.Channels)
                            {
                                if (channel.FrameTriggerings != null)
                                {
                                    foreach (IFlexRayFrameTriggering ft in channel.FrameTriggerings)
                                    {
                                        if (ft.AbsolutelyScheduledTimings != null)
                                        {
                                            foreach (IAbsolutelyScheduledTiming ast in ft.AbsolutelyScheduledTimings)
                                            {
                                                if (ast.SlotId_isSet)
                                                {
                                                    if (ast.SlotId > maxSlotId || ast.SlotId < 1)
                                                    {
                                                        inconsistenciesFound = true;
                                                        this.FireCheckFailedEvent(ECheck.E00037_ASTSlotIdIsInRange, 50410, checkAction, new object[] { ast, ft }, ast.SlotId.ToString(), ft.ID);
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

            if (inconsistenciesFound && checkAction == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the absolutely scheduled timings of every FlexRay frame triggering against two
        /// checks, each enabled only if its key is in enabledChecks. E00039 applies only to
        /// triggerings with more than one timing. E00075 applies to each timing that leaves the
        /// base cycle or the cycle repetition unset. Each message is raised at most once per
        /// triggering.
        /// </summary>
        private bool CheckFrameTriggeringAndTimingConsistency()
        {
            ECheck failureOccurred = ECheck.None;
            bool isE00039Check = this.enabledChecks.ContainsKey(ECheck.E00039_FrameTimingValuesAreUnique);
            bool isE00075Check = this.enabledChecks.ContainsKey(ECheck.E00075_TimingOfATriggeringIsUnique);

            ICollection<IFlexRayFrameTriggering> frameTriggerings = this.dataModelGateway.TargetModel.GetFlexRayFrameTriggerings();
            if (frameTriggerings != null)
            {
                foreach (IFlexRayFrameTriggering ft in frameTriggerings)
                {
                    if (ft.AbsolutelyScheduledTimings != null)
                    {
                        bool hasAbsoluteScheduledTimingDuplicates = false;
                        bool hasInvalidCycleTiming = false;
                        bool hasUnspecificTimingDuplicates = false;

                        // Computed once per triggering; with E00039 disabled or only one timing,
                        // the slot-order and cycle tests below are skipped.
                        bool areMoreThanOneTimingsDefined = isE00039Check && ft.AbsolutelyScheduledTimings.Count > 1;
                        // Starting at 0 makes a first slot ID of 0 or below fail as well. The test
                        // requires slot IDs to rise strictly in list order: 3, 7, 7 reports at the
                        // second 7, and 7, 3 also reports, so the order of
                        // AbsolutelyScheduledTimings matters.
                        int lastSlotId = 0;

                        foreach (IAbsolutelyScheduledTiming ast in ft.AbsolutelyScheduledTimings)
                        {
                            if (areMoreThanOneTimingsDefined)
                            {
                                // E00039_FrameTimingValuesAreUnique
                                if (!hasAbsoluteScheduledTimingDuplicates && ast.SlotId <= lastSlotId)
                                {
                                    hasAbsoluteScheduledTimingDuplicates = true;
                                    if (this.enabledChecks[ECheck.E00039_FrameTimingValuesAreUnique] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failureOccurred = ECheck.E00039_FrameTimingValuesAreUnique;
                                    }
                                    this.FireCheckFailedEvent(ECheck.E00039_FrameTimingValuesAreUnique, 50430, this.enabledChecks[ECheck.E00039_FrameTimingValuesAreUnique], new object[] { ft }, ft.ID);
                                }

                                // Updated even after a report, although later slot-order reports
                                // for this triggering are already suppressed by the flag.
                                lastSlotId = ast.SlotId;

                                if (!hasInvalidCycleTiming)
                                {
                                    // A triggering with several slot timings may not also repeat
                                    // by cycle: a set base cycle other than 0, or a set cycle
                                    // repetition other than 1, raises 50431.
                                    if ((ast.BaseCycle_isSet && ast.BaseCycle != 0) ||
                                        (ast.CycleRepetition_isSet && ast.CycleRepetition != 1))
                                    {
                                        hasInvalidCycleTiming = true;
                                        if (this.enabledChecks[ECheck.E00039_FrameTimingValuesAreUnique] == ECheckFailureBehavior.MessageAndAbort)
                                        {
                                            failureOccurred = ECheck.E00039_FrameTimingValuesAreUnique;
                                        }
                                        this.FireCheckFailedEvent(ECheck.E00039_FrameTimingValuesAreUnique, 50431, this.enabledChecks[ECheck.E00039_FrameTimingValuesAreUnique], new object[] { ft }, ft.ID);
                                    }
                                }
                            }

                            // E00075_TimingOfATriggeringIsUnique
                            if (isE00075Check && !hasUnspecificTimingDuplicates)
                            {
                                // Timings with both base cycle and cycle repetition set are never
                                // checked here. For the others, a set cycle counter makes the
                                // timing specific, but if the triggering's channel belongs to a
                                // FlexRay cluster, that cluster's number of cycles must also be
                                // set. Without a channel, or with a cluster of another type, the
                                // cycle counter alone decides.
                                if (!ast.BaseCycle_isSet || !ast.CycleRepetition_isSet)
                                {
                                    bool isTimingSpecific = ast.CycleCounter_isSet;
                                    if (isTimingSpecific && ft.Channel != null)
                                    {
                                        IFlexRayCluster flexRayCluster = ft.Channel.Cluster as IFlexRayCluster;
                                        if (flexRayCluster != null)
                                        {
                                            isTimingSpecific = flexRayCluster.NumberOfCycles_isSet;
                                        }
                                    }

                                    if (!isTimingSpecific)
                                    {
                                        hasUnspecificTimingDuplicates = true;
                                        if (this.enabledChecks[ECheck.E00075_TimingOfATriggeringIsUnique] == ECheckFailureBehavior.MessageAndAbort)
                                        {
                                            failureOccurred = ECheck.E00075_TimingOfATriggeringIsUnique;
                                        }
                                        this.FireCheckFailedEvent(ECheck.E00075_TimingOfATriggeringIsUnique, 51050, this.enabledChecks[ECheck.E00075_TimingOfATriggeringIsUnique], new object[] { ft }, ft.ID);
                                    }
                                }
                            }

                            // The loop over this triggering's timings stops early only after both
                            // the slot-order check and E00075 have reported. A cyclic-timing report
                            // (50431) does not count toward this.
                            if (hasAbsoluteScheduledTimingDuplicates)
                            {
                                if (hasUnspecificTimingDuplicates)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            if (failureOccurred != ECheck.None)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// For each FlexRay channel, compares the longest transmission gap of each IPDU carried in
        /// scheduled frames with the maximum repeating time of that IPDU's cyclic controlled
        /// timings, and raises 50470 when the gap is longer. The first phase derives a cycle time
        /// for each frame triggering from its absolutely scheduled timings and keeps the largest
        /// value per IPDU, together with its frame. The second phase checks the standard IPDUs
        /// triggered on the channel against those values.
        /// </summary>
        private bool CheckCyclicAndAbsolutelyScheduledTimingConsistency()
        {
            Boolean inconsistenciesFound = false;
            ECheckFailureBehavior checkAction = this.enabledChecks[ECheck.E00042_TransmissionCycleTimeIsConsistent];

            ICollection<IFlexRayChannel> channels = this.dataModelGateway.TargetModel.GetFlexRayChannels();
            if (channels != null)
            {
                IDictionary<IIPDU, double> ipduToTransCycleTimeMap;
                IDictionary<IIPDU, IFrame> ipduToFrameMap;
                IFlexRayCluster fCluster;
                double currTransCycleTime;
                List<IAbsolutelyScheduledTiming> astsList;
                List<double> slotSpacingList;
                double slotTime;
                int i;
                IFrame frame;
                IIPDU ipdu;
                IStandardIPDU standardIPDU;
                ICyclicControlledTiming cct;
                IFrame frameWithLongestTransCycleTime;

                foreach (IFlexRayChannel channel in channels)
                {
                    // Both maps are rebuilt for every channel, so frames on one channel never
                    // affect the values compared on another.
                    ipduToTransCycleTimeMap = new Dictionary<IIPDU, double>();
                    ipduToFrameMap = new Dictionary<IIPDU, IFrame>();

                    if (channel.FrameTriggerings != null && channel.Cluster != null)
                    {
                        #region collect transmission cycle times from frame triggerings

                        // A FlexRay channel already gives its Cluster as IFlexRayCluster, so no cast
                        // or type test is needed.
                        fCluster = channel.Cluster;

                        foreach (IFlexRayFrameTriggering ft in channel.FrameTriggerings)
                        {
                            // The value -1 marks a triggering without timings; together with the >
                            // 0 test below, it keeps such triggerings, and any result not above
                            // zero, out of the maps.
                            currTransCycleTime = -1;
                            // The explicit cast throws InvalidCastException unless the collection
                            // is a List. The Sort below reorders that list inside the model, which
                            // changes the order any later check of these timings sees.
                            astsList = (List<IAbsolutelyScheduledTiming>)ft.AbsolutelyScheduledTimings;
                            if (astsList != null && astsList.Count > 0)
                            {
                                if (astsList.Count == 1)
                                {
                                    // With a single timing, the cycle time is the cycle length
                                    // times the repetition, scaled by 1/1,000,000. Example:
                                    // GdCycle 5000 and CycleRepetition 4 give 0.02.
                                    currTransCycleTime = (fCluster.GdCycle / 1000000.0) * astsList[0].CycleRepetition;
                                }
                                else
                                {
                                    astsList.Sort(delegate(IAbsolutelyScheduledTiming ast1, IAbsolutelyScheduledTiming ast2) { return ast1.SlotId.CompareTo(ast2.SlotId); });
                                    slotSpacingList = new List<double>(astsList.Count);
                                    // Duration of one static slot, used to turn distances between
                                    // slot IDs into time.
                                    slotTime = fCluster.GdStaticSlot * fCluster.GdMacrotick;

                                    for (i = 0; i < astsList.Count - 1; ++i)
                                    {
                                        slotSpacingList.Add((astsList[i + 1].SlotId - astsList[i].SlotId) * slotTime);
                                    }
                                    // Adds the wrap-around gap from the last slot back to the
                                    // first slot of the next cycle. Example: slotTime 50, slots
                                    // 10, 30 and 60 and GdCycle 5000 give gaps 1000, 1500 and 5000
                                    // - 2500 = 2500, so the result is 2500 / 1,000,000 = 0.0025.
                                    slotSpacingList.Add(fCluster.GdCycle - ((astsList[astsList.Count - 1].SlotId - astsList[0].SlotId) * slotTime));

                                    // The ascending sort puts the largest gap last; that gap
                                    // becomes the triggering's cycle time.
                                    slotSpacingList.Sort();
                                    currTransCycleTime = slotSpacingList[slotSpacingList.Count - 1] / 1000000;
                                }
                            }

                            if (currTransCycleTime > 0)
                            {
                                frame = ft.Frame;
                                if (frame != null && frame.IPDUInstances != null)
                                {
                                    foreach (IIPDUInstance ipduInst in frame.IPDUInstances)
                                    {
                                        ipdu = ipduInst.IPDU;

                                        if (ipdu != null)
                                        {
                                            // An IPDU carried by several frames keeps the largest
                                            // cycle time. ipduToFrameMap is updated in step so it
                                            // names the frame that produced that time; on equal
                                            // times the frame seen first is kept.
                                            if (ipduToTransCycleTimeMap.ContainsKey(ipdu))
                                            {
                                                if (ipduToTransCycleTimeMap[ipdu] < currTransCycleTime)
                                                {
                                                    ipduToTransCycleTimeMap[ipdu] = currTransCycleTime;
                                                    ipduToFrameMap[ipdu] = ft.Frame;
                                                }
                                            }
                                            else
                                            {
                                                ipduToTransCycleTimeMap.Add(ipdu, currTransCycleTime);
                                                ipduToFrameMap.Add(ipdu, ft.Frame);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #endregion

                        // Channels without ECU connectors are skipped here, as are IPDUs that are
                        // not standard IPDUs or that no scheduled frame on this channel carries.
                        if (ipduToTransCycleTimeMap.Count > 0 && channel.EcuConnectors != null)
                        {
                            foreach (IIPDUTriggering ipduTrig in channel.IPDUTriggerings)
                            {
                                standardIPDU = ipduTrig.IPDU as IStandardIPDU;
                                if (standardIPDU != null && ipduToTransCycleTimeMap.ContainsKey(standardIPDU) && 
                                    ipduTrig.CyclicControlledTimings != null && ipduTrig.CyclicControlledTimings.Count > 0)
                                {
                                    #region compare transmission cycle times

                                    ((List<ICyclicControlledTiming>)ipduTrig.CyclicControlledTimings).Sort(delegate(ICyclicControlledTiming cct1, ICyclicControlledTiming cct2)
                                        {
                                            // Orders timings by maximum repeating time, ascending;
                                            // when either side lacks that value, the comparator
                                            // returns 0. Like the frame timings, this sorts the
                                            // model's own list and needs it to be a List.
                                            int retVal = 0;
                                            if (cct1.RepeatingTime_isSet && cct1.RepeatingTime.MaxValue_isSet && 
                                                cct2.RepeatingTime_isSet && cct2.RepeatingTime.MaxValue_isSet)
                                            {
                                                retVal = cct1.RepeatingTime.MaxValue.CompareTo(cct2.RepeatingTime.MaxValue);
                                            }
                                            return retVal;
                                        });
                                    // Only the first entry after the sort is compared; if it has
                                    // no maximum repeating time, this IPDU triggering is not
                                    // checked.
                                    cct = ipduTrig.CyclicControlledTimings[0];

                                    if (cct.RepeatingTime_isSet && cct.RepeatingTime.MaxValue_isSet)
                                    {
                                        // Example: a largest cycle time of 0.02 against a maximum
                                        // repeating time of 0.01 is reported; equal values pass.
                                        if (ipduToTransCycleTimeMap[standardIPDU] > cct.RepeatingTime.MaxValue)
                                        {
                                            inconsistenciesFound = true;

                                            frameWithLongestTransCycleTime = null;
                                            string frameID = string.Empty;
                                            // Entries of the two maps are added and replaced
                                            // together, so the frame is normally found; otherwise
                                            // the report carries a null frame and an empty frame
                                            // ID.
                                            if (ipduToFrameMap.ContainsKey(standardIPDU))
                                            {
                                                frameWithLongestTransCycleTime = ipduToFrameMap[standardIPDU];
                                                frameID = frameWithLongestTransCycleTime.ID;
                                            }

                                            this.FireCheckFailedEvent(ECheck.E00042_TransmissionCycleTimeIsConsistent, 50470, checkAction, new object[] { ipduTrig.IPDU, frameWithLongestTransCycleTime }, ipduTrig.IPDU.ID, frameID);
                                        }
                                    }
                                    #endregion
                                }
                            }
                        }
                    }
                }
            }

            if (inconsistenciesFound && checkAction == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            return true;
        }
    }
}
