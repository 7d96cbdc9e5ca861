/*
 * Validates a bus data model's conversion methods (CompuMethods) and its bus communication
 * settings, and reports each problem through FireCheckFailedEvent with a message number, the
 * behavior configured in enabledChecks, the offending objects and their names. The CompuMethod
 * checks receive one CompuMethod and report through a ref failedCheck, which they overwrite only
 * when the configured behavior is MessageAndAbort. The bus checks read FlexRay and CAN clusters
 * and channels from dataModelGateway.TargetModel, and they return false only when something failed
 * under MessageAndAbort. To compare a coded value against physical limits, the code converts it
 * through CheckerCalculator, and it does so only for the Identical, Linear and SCALE_LINEAR
 * categories. No check uses another's result, apart from the shared failedCheck.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace torneTec.Common.BusData.Checker
{
    /// <summary>
    /// In this class all checks that were configured are registered to be executed at the right time.
    /// </summary>
    internal partial class CheckManager : IChecker
    {
        #region Private methods for CompuMethod checks

        #region Private CheckCompuMethodLimits methods

        /// <summary>
        /// This runs the limit checks on a CompuMethod's internal and physical ScaleConstraints and
        /// then on its CompuScales. The codedLimit is compared against the internal constraints
        /// directly; for the physical constraints it is first converted to physical. Each check
        /// reports at most once per call. failedCheck is overwritten only for checks whose behavior
        /// is MessageAndAbort, so the last such failure wins.
        /// </summary>
        private void CheckCompuMethodLimitsInternal(ICompuMethod compuMethod, ICoding coding, double codedLimit, ref ECheck failedCheck, bool isCheckCodingConstraintLimitsExistEnabled, bool isCheckScaleLimitsEnabled, bool isCheckScaleConstraintsEnabled)
        {
            // A null CompuMethod leaves failedCheck untouched and fires no event.
            if (compuMethod != null)
            {
                // These three flags are shared by the internal pass and the physical pass through
                // ref. A check that has already fired on an internal constraint is therefore not
                // reported again for a physical one. A disabled check never sets its flag.
                bool checkCurrentCodingConstraintLimitsExistFailed = false;
                bool checkCurrentScaleLimitsFailed = false;
                bool checkCurrentScaleConstraintsFailed = false;

                if (compuMethod.InternalConstraints != null)
                {
                    foreach (IScaleConstraint internalScaleConstraint in compuMethod.InternalConstraints)
                    {
                        CheckScaleConstraintLimitsInternal(compuMethod, coding, internalScaleConstraint, codedLimit, ref failedCheck, isCheckCodingConstraintLimitsExistEnabled, isCheckScaleLimitsEnabled, isCheckScaleConstraintsEnabled, ref checkCurrentCodingConstraintLimitsExistFailed, ref checkCurrentScaleLimitsFailed, ref checkCurrentScaleConstraintsFailed);
                        // The early exit happens only when all three checks are enabled and all
                        // have fired, because a disabled check's flag stays false.
                        if (checkCurrentCodingConstraintLimitsExistFailed && checkCurrentScaleLimitsFailed && checkCurrentScaleConstraintsFailed)
                        {
                            break;
                        }
                    }
                }

                // The physical pass is skipped only if every one of the three checks has already
                // fired on the internal constraints.
                if (!checkCurrentCodingConstraintLimitsExistFailed || !checkCurrentScaleLimitsFailed || !checkCurrentScaleConstraintsFailed)
                {
                    // NaN marks "no physical value". For any category other than the three handled
                    // below, it stays NaN and the physical constraints are not checked at all.
                    double codedLimitForPhys = double.NaN;
                    if (compuMethod.InterpretedCategory == ECompuMethodCategory.Identical)
                    {
                        codedLimitForPhys = codedLimit;
                    }
                    else if (compuMethod.InterpretedCategory == ECompuMethodCategory.Linear)
                    {
                        CheckerCalculator.CodedToPhysicalLinear(compuMethod, codedLimit, ref codedLimitForPhys);
                    }
                    else if (compuMethod.InterpretedCategory == ECompuMethodCategory.SCALE_LINEAR)
                    {
                        CheckerCalculator.CodedToPhysicalScaleLinear(compuMethod, codedLimit, ref codedLimitForPhys);
                    }

                    // A conversion that still leaves NaN also skips the physical constraints. A
                    // null PhysicalConstraints list is treated like an empty one.
                    if (!double.IsNaN(codedLimitForPhys) && compuMethod.PhysicalConstraints != null)
                    {
                        foreach (IScaleConstraint physicalScaleConstraint in compuMethod.PhysicalConstraints)
                        {
                            CheckScaleConstraintLimitsInternal(compuMethod, coding, physicalScaleConstraint, codedLimitForPhys, ref failedCheck, isCheckCodingConstraintLimitsExistEnabled, isCheckScaleLimitsEnabled, isCheckScaleConstraintsEnabled, ref checkCurrentCodingConstraintLimitsExistFailed, ref checkCurrentScaleLimitsFailed, ref checkCurrentScaleConstraintsFailed);
                            if (checkCurrentCodingConstraintLimitsExistFailed && checkCurrentScaleLimitsFailed && checkCurrentScaleConstraintsFailed)
                            {
                                break;
                            }
                        }
                    }
                }

                // The CompuScale pass does not use the coding-constraint-exists check, so it runs
                // only when one of the other two checks is enabled.
                if (isCheckScaleLimitsEnabled || isCheckScaleConstraintsEnabled)
                {
                    if (compuMethod.CompuScales != null)
                    {
                        // These are separate from the scale constraint flags, so a CompuScale
                        // failure is still reported even if the same check already fired on a
                        // ScaleConstraint. It uses its own message numbers, 50371 and 50661,
                        // instead of 50370 and 50660.
                        bool checkScaleLimitsFailed = false;
                        bool checkScaleConstraintsFailed = false;
                        foreach (ICompuScale compuScale in compuMethod.CompuScales)
                        {
                            if (isCheckScaleLimitsEnabled && !checkScaleLimitsFailed)
                            {
                                // Only reversed limits count as a failure, and only when both
                                // limits are set. For example, lower 10 with upper 5 fires, while
                                // lower 5 with upper 5 passes.
                                if (compuScale.LowerLimit_isSet && compuScale.UpperLimit_isSet && compuScale.LowerLimit > compuScale.UpperLimit)
                                {
                                    if (enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleLimits] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failedCheck = ECheck.CheckCompuMethodLimits_CheckScaleLimits;
                                    }

                                    checkScaleLimitsFailed = true;

                                    // At most one event per CompuMethod, however many CompuScales
                                    // have reversed limits.
                                    FireCheckFailedEvent(ECheck.CheckCompuMethodLimits_CheckScaleLimits, 50371, enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleLimits], new object[] { compuMethod, coding }, new string[] { compuMethod.ShortName, coding.ShortName });
                                }
                            }

                            if (isCheckScaleConstraintsEnabled && !checkScaleConstraintsFailed)
                            {
                                // The scale is compared against the coded limit, never the
                                // physical one. The check fires when either set limit is above it.
                                // With codedLimit 255, a scale from 0 to 300 fires because 300 >
                                // 255, while a scale from 0 to 200 does not.
                                if ((compuScale.LowerLimit_isSet && compuScale.LowerLimit > codedLimit) || (compuScale.UpperLimit_isSet && compuScale.UpperLimit > codedLimit))
                                {
                                    if (enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleConstraints] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failedCheck = ECheck.CheckCompuMethodLimits_CheckScaleConstraints;
                                    }

                                    checkScaleConstraintsFailed = true;

                                    FireCheckFailedEvent(ECheck.CheckCompuMethodLimits_CheckScaleConstraints, 50661, enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleConstraints], new object[] { compuMethod, coding }, new string[] { compuMethod.ShortName, coding.ShortName });
                                }
                            }

                            // Stop scanning scales once both CompuScale checks have fired, since
                            // neither can report again in this call.
                            if (checkScaleLimitsFailed && checkScaleConstraintsFailed)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the three limit checks against one ScaleConstraint, comparing against the given
        /// limit, which is coded or physical depending on the caller. Each check is gated by its
        /// enabled flag and by its ref flag, so across all constraints of one
        /// CheckCompuMethodLimitsInternal call each check fires at most once. A fired check sets
        /// its ref flag so the caller can stop early.
        /// </summary>
        private void CheckScaleConstraintLimitsInternal(
            ICompuMethod compuMethod, ICoding coding, IScaleConstraint scaleConstraint, double limit, ref ECheck failedCheck,
            bool isCheckCodingConstraintLimitsExistEnabled, bool isCheckScaleLimitsEnabled, bool isCheckScaleConstraintsEnabled,
            ref bool checkCurrentCodingConstraintLimitsExistFailed, ref bool checkCurrentScaleLimitsFailed, ref bool checkCurrentScaleConstraintsFailed)
        {
            if (isCheckCodingConstraintLimitsExistEnabled && !checkCurrentCodingConstraintLimitsExistFailed)
            {
                // A constraint missing either limit fails this check.
                if (!scaleConstraint.LowerLimit_isSet || !scaleConstraint.UpperLimit_isSet)
                {
                    if (enabledChecks[ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists] == ECheckFailureBehavior.MessageAndAbort)
                    {
                        failedCheck = ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists;
                    }

                    checkCurrentCodingConstraintLimitsExistFailed = true;

                    FireCheckFailedEvent(ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists, 50250, enabledChecks[ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists], new object[] { compuMethod, coding }, new string[] { compuMethod.ShortName, coding.ShortName });

                    // Returning here skips the two remaining checks for this constraint, because a
                    // missing limit would make them meaningless. Later constraints are still
                    // examined.
                    return;
                }
            }

            if (isCheckScaleLimitsEnabled && !checkCurrentScaleLimitsFailed)
            {
                // Both limits must be set before their order is compared. Equal limits pass.
                if (scaleConstraint.LowerLimit_isSet && scaleConstraint.UpperLimit_isSet && scaleConstraint.LowerLimit > scaleConstraint.UpperLimit)
                {
                    if (enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleLimits] == ECheckFailureBehavior.MessageAndAbort)
                    {
                        failedCheck = ECheck.CheckCompuMethodLimits_CheckScaleLimits;
                    }

                    checkCurrentScaleLimitsFailed = true;

                    FireCheckFailedEvent(ECheck.CheckCompuMethodLimits_CheckScaleLimits, 50370, enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleLimits], new object[] { compuMethod, coding }, new string[] { compuMethod.ShortName, coding.ShortName });
                }
            }

            if (isCheckScaleConstraintsEnabled && !checkCurrentScaleConstraintsFailed)
            {
                // Fires when either set limit exceeds the given limit. With limit 100, a
                // constraint from 0 to 120 fires and one from 0 to 100 does not. An unset limit is
                // simply ignored here.
                if ((scaleConstraint.LowerLimit_isSet && scaleConstraint.LowerLimit > limit) || (scaleConstraint.UpperLimit_isSet && scaleConstraint.UpperLimit > limit))
                {
                    if (enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleConstraints] == ECheckFailureBehavior.MessageAndAbort)
                    {
                        failedCheck = ECheck.CheckCompuMethodLimits_CheckScaleConstraints;
                    }

                    checkCurrentScaleConstraintsFailed = true;

                    FireCheckFailedEvent(ECheck.CheckCompuMethodLimits_CheckScaleConstraints, 50660, enabledChecks[ECheck.CheckCompuMethodLimits_CheckScaleConstraints], new object[] { compuMethod, coding }, new string[] { compuMethod.ShortName, coding.ShortName });
                }
            }
        }
        #endregion //Private CheckCompuMethodLimits methods

        #region Private CheckScaleConstraintsWithEqualValidity method

        /// <summary>
        /// For each physical ScaleConstraint, this finds the internal constraint with the same
        /// validity type, converts the internal lower and upper limits to physical through the
        /// CompuMethod, and reports 50380 whenever a converted limit differs from the physical one.
        /// The whole check is skipped if it is disabled, the CompuMethod is null, or its category
        /// is unset.
        /// </summary>
        private void CheckScaleConstraintsWithEqualValidity(ICompuMethod compuMethod, ref ECheck failedCheck, bool isCheckScaleConstraintsWithEqualValidityEnabled)
        {
            if (isCheckScaleConstraintsWithEqualValidityEnabled && compuMethod != null && compuMethod.InterpretedCategory_isSet)
            {
                // Keyed by validity type so each physical constraint can find its internal partner
                // with a single lookup.
                IDictionary<EScaleConstraintValidityType, IScaleConstraint> internalConstraintsDict = new Dictionary<EScaleConstraintValidityType, IScaleConstraint>();
                ECompuMethodCategory interpretedCategory = compuMethod.InterpretedCategory;

                //Add internal ScaleConstraints to the dictionary
                if (compuMethod.InternalConstraints != null)
                {
                    foreach (IScaleConstraint scaleConstraint in compuMethod.InternalConstraints)
                    {
                        // If several internal constraints share a validity type, only the first is
                        // kept. Constraints without a validity type cannot be paired and are left
                        // out.
                        if (scaleConstraint.ValidityType_isSet && !internalConstraintsDict.ContainsKey(scaleConstraint.ValidityType))
                        {
                            internalConstraintsDict.Add(scaleConstraint.ValidityType, scaleConstraint);
                        }
                    }
                }

                //Go through all physical ScaleConstraints and check if the internal ScaleConstraint values are correctly interpreted by the CompuMethod
                if (compuMethod.PhysicalConstraints != null)
                {
                    // A physical constraint can fire twice, once for its lower limit and once for
                    // its upper limit, and every mismatching physical constraint reports
                    // separately.
                    foreach (IScaleConstraint scaleConstraint in compuMethod.PhysicalConstraints)
                    {
                        //Check if for the validity type of the current ScaleConstraint an internal ScaleConstraint exists
                        if (scaleConstraint.ValidityType_isSet && internalConstraintsDict.ContainsKey(scaleConstraint.ValidityType))
                        {
                            // Lower and upper limits are compared independently, so a pair where
                            // only one side has both limits set is checked on that side alone.
                            IScaleConstraint internalConstraint = internalConstraintsDict[scaleConstraint.ValidityType];

                            //Check lower limits
                            if (internalConstraint.LowerLimit_isSet && scaleConstraint.LowerLimit_isSet)
                            {
                                double codedLowerLimit = internalConstraint.LowerLimit;
                                // Starts as NaN so that, for a category without a conversion, the
                                // comparison below is skipped instead of reporting a false
                                // mismatch.
                                double physicalLowerLimitForCoded = double.NaN;

                                //Calculate the physical limit using the CompuMethod and check if it is the same as the physical one
                                if (interpretedCategory == ECompuMethodCategory.Identical)
                                {
                                    //If the CompuMethod is Identical, then its coded and physical values are the same.
                                    physicalLowerLimitForCoded = internalConstraint.LowerLimit;
                                }
                                else if (interpretedCategory == ECompuMethodCategory.Linear)
                                {
                                    CheckerCalculator.CodedToPhysicalLinear(compuMethod, codedLowerLimit, ref physicalLowerLimitForCoded);
                                }
                                else if (interpretedCategory == ECompuMethodCategory.SCALE_LINEAR)
                                {
                                    CheckerCalculator.CodedToPhysicalScaleLinear(compuMethod, codedLowerLimit, ref physicalLowerLimitForCoded);
                                }

                                // The comparison uses exact double equality. A linear conversion
                                // giving 12.5 against a physical limit of 12.5 passes, while 12.5
                                // against 12.4 fires.
                                if (!double.IsNaN(physicalLowerLimitForCoded) && scaleConstraint.LowerLimit != physicalLowerLimitForCoded)
                                {
                                    if (enabledChecks[ECheck.CheckScaleConstraintsWithEqualValidity] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failedCheck = ECheck.CheckScaleConstraintsWithEqualValidity;
                                    }

                                    FireCheckFailedEvent(ECheck.CheckScaleConstraintsWithEqualValidity, 50380, enabledChecks[ECheck.CheckScaleConstraintsWithEqualValidity], new object[] { compuMethod }, new string[] { compuMethod.ShortName, scaleConstraint.ValidityType.ToString() });
                                }
                            }

                            //Check upper limits
                            if (internalConstraint.UpperLimit_isSet && scaleConstraint.UpperLimit_isSet)
                            {
                                double codedUpperLimit = internalConstraint.UpperLimit;
                                // Same NaN sentinel as for the lower limit: unhandled categories
                                // yield no report.
                                double physicalUpperLimitForCoded = double.NaN;

                                //Calculate the physical limit using the CompuMethod and check if it is the same as the physical one
                                if (interpretedCategory == ECompuMethodCategory.Identical)
                                {
                                    //If the CompuMethod is Identical, then its coded and physical values are the same.
                                    physicalUpperLimitForCoded = internalConstraint.UpperLimit;
                                }
                                else if (interpretedCategory == ECompuMethodCategory.Linear)
                                {
                                    CheckerCalculator.CodedToPhysicalLinear(compuMethod, codedUpperLimit, ref physicalUpperLimitForCoded);
                                }
                                else if (interpretedCategory == ECompuMethodCategory.SCALE_LINEAR)
                                {
                                    CheckerCalculator.CodedToPhysicalScaleLinear(compuMethod, codedUpperLimit, ref physicalUpperLimitForCoded);
                                }

                                // Same exact comparison as the lower limit, with the same message
                                // number, 50380. Only the validity type in the message arguments
                                // tells the reports apart.
                                if (!double.IsNaN(physicalUpperLimitForCoded) && scaleConstraint.UpperLimit != physicalUpperLimitForCoded)
                                {
                                    if (enabledChecks[ECheck.CheckScaleConstraintsWithEqualValidity] == ECheckFailureBehavior.MessageAndAbort)
                                    {
                                        failedCheck = ECheck.CheckScaleConstraintsWithEqualValidity;
                                    }

                                    FireCheckFailedEvent(ECheck.CheckScaleConstraintsWithEqualValidity, 50380, enabledChecks[ECheck.CheckScaleConstraintsWithEqualValidity], new object[] { compuMethod }, new string[] { compuMethod.ShortName, scaleConstraint.ValidityType.ToString() });
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion //Private CheckScaleConstraintsWithEqualValidity method

        #region Private CheckOverlappingCompuScales methods

        /// <summary>
        /// Compares every unordered pair of CompuScales once and reports 50500 a single time per
        /// CompuMethod if any pair overlaps. The scan stops at the first overlapping pair found.
        /// </summary>
        private void CheckOverlappingCompuScales(ICompuMethod compuMethod, ICoding coding, ref ECheck failedCheck, bool isCheckOverlappingCompuScalesEnabled)
        {
            if (isCheckOverlappingCompuScalesEnabled && compuMethod != null)
            {
                IList<ICompuScale> compuScales = compuMethod.CompuScales;
                if (compuScales != null)
                {
                    bool hasOverlappingCompuScales = false;
                    // After its increment, this counter equals the current foreach position plus
                    // one, so the inner loop starts at the next scale. With three scales, the
                    // pairs checked are (0,1), (0,2) and (1,2).
                    int compuScaleToStartWith = 0;
                    // The count is read once, so the index range stays fixed for the whole scan.
                    int compuScalesCount = compuScales.Count;
                    foreach (ICompuScale compuScale1 in compuScales)
                    {
                        compuScaleToStartWith++;
                        for (int j = compuScaleToStartWith; j < compuScalesCount; j++)
                        {
                            // Overwritten on each comparison, but the loop breaks as soon as it is
                            // true, so a true result is never lost.
                            hasOverlappingCompuScales = CompareOverlappingCompuScales(compuScale1, compuScales[j]);
                            if (hasOverlappingCompuScales)
                            {
                                break;
                            }
                        }

                        // Ends the outer loop as well, because one overlap is enough to report.
                        if (hasOverlappingCompuScales)
                        {
                            break;
                        }
                    }

                    if (hasOverlappingCompuScales)
                    {
                        if (enabledChecks[ECheck.CheckOverlappingCompuScales] == ECheckFailureBehavior.MessageAndAbort)
                        {
                            failedCheck = ECheck.CheckOverlappingCompuScales;
                        }

                        FireCheckFailedEvent(ECheck.CheckOverlappingCompuScales, 50500, enabledChecks[ECheck.CheckOverlappingCompuScales], new object[] { compuMethod, coding }, new string[] { compuMethod.ShortName, coding.ShortName });
                    }
                }
            }
        }

        /// <summary>
        /// Checks for two <see cref="ICompuScale"/> instances if two values are within the range of both. Both compuScales must have their lower as well as their upper limits set.
        /// </summary>
        /// <param name="compuScale1">The first compu scale to check.</param>
        /// <param name="compuScale2">The second compu scale to check.</param>
        /// <returns>False if there are no values which are within both limits, true if there is at least one.</returns>
        private bool CompareOverlappingCompuScales(ICompuScale compuScale1, ICompuScale compuScale2)
        {
            // A pair where either scale lacks any limit or interval type is treated as not
            // overlapping.
            bool hasOverlappingCompuScales = false;
            
            if (compuScale1.LowerLimit_isSet && compuScale1.LowerLimitIntervalType_isSet && compuScale1.UpperLimit_isSet && compuScale1.UpperLimitIntervalType_isSet
                    && compuScale2.LowerLimit_isSet && compuScale2.LowerLimitIntervalType_isSet && compuScale2.UpperLimit_isSet && compuScale2.UpperLimitIntervalType_isSet)
            {
                double compuScale1UpperLimit = compuScale1.UpperLimit;
                double compuScale2UpperLimit = compuScale2.UpperLimit;
                double compuScale1LowerLimit = compuScale1.LowerLimit;
                double compuScale2LowerLimit = compuScale2.LowerLimit;

                // The ranges share at least one number unless one ends strictly before the other
                // begins. For example, [0,5] with [6,9] is rejected here, while [0,10] with [5,20]
                // goes on to the checks below.
                if (!(compuScale1UpperLimit < compuScale2LowerLimit) && !(compuScale2UpperLimit < compuScale1LowerLimit))
                {
                    // When the ranges touch at a single point, they overlap unless either side
                    // is open there. By that rule, [0,10] with (10,20] and [0,10) with (10,20]
                    // do not overlap, while [0,10] with [10,20] does.
                    if (compuScale1UpperLimit == compuScale2LowerLimit)
                    {
                        if (compuScale1.UpperLimitIntervalType != EIntervalType.Open && compuScale2.LowerLimitIntervalType != EIntervalType.Open)
                        {
                            hasOverlappingCompuScales = true;
                        }
                    }
                    else if (compuScale2UpperLimit == compuScale1LowerLimit)
                    {
                        if (compuScale2.UpperLimitIntervalType != EIntervalType.Open && compuScale1.LowerLimitIntervalType != EIntervalType.Open)
                        {
                            hasOverlappingCompuScales = true;
                        }
                    }
                    else
                    {
                        // The ranges cross over more than a single shared endpoint, so interval
                        // types don't matter.
                        hasOverlappingCompuScales = true;
                    }
                }
            }

            return hasOverlappingCompuScales;
        }

        #endregion //Private CheckOverlappingCompuScales methods

        #endregion //Private methods for CompuMethod checks

        #region Private methods for Bus Communication checks

        #region Private Dynamic length checks

        /// <summary>
        /// This reports frames in FlexRay dynamic slots, meaning slot IDs above the cluster's
        /// static slot count, whose payload length exceeds 254. It returns false only if something
        /// failed and the behavior is MessageAndAbort.
        /// </summary>
        private bool CheckDynamicFrameLength()
        {
            bool dynamicFrameLengthFailed = false;
            // The behavior is read once and used for every event and for the return value.
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.CheckDynamicFrameLength];

            // A frame counts as dynamic when any of its slot IDs is above the cluster's static
            // slot count. For example, with 60 static slots, slot 61 is dynamic and slot 60 is
            // not.
            ICollection<IFlexRayCluster> flexRayClusters = dataModelGateway.TargetModel.GetFlexRayClusters();
            if (flexRayClusters != null)
            {
                int numberOfStaticSlots;
                foreach (IFlexRayCluster flexRayCluster in flexRayClusters)
                {
                    // Clusters without a static slot count or without channels are skipped.
                    if (flexRayCluster.GNumberOfStaticSlots_isSet && flexRayCluster.Channels != null)
                    {
                        numberOfStaticSlots = flexRayCluster.GNumberOfStaticSlots;
                        // A negative static slot count skips the cluster. With zero, every set
                        // slot ID above zero counts as dynamic.
                        if (0 <= numberOfStaticSlots)
                        {
                            foreach (IFlexRayChannel flexRayChannel in flexRayCluster.Channels)
                            {
                                if (flexRayChannel.FrameTriggerings != null)
                                {
                                    foreach (IFlexRayFrameTriggering frameTriggering in flexRayChannel.FrameTriggerings)
                                    {
                                        IFrame frame = frameTriggering.Frame;
                                        // A frame triggering is checked only when it has a frame
                                        // with a set payload length and a list of timings.
                                        if (frame != null && frame.PayloadLength_isSet && frameTriggering.AbsolutelyScheduledTimings != null)
                                        {
                                            long frameLength = frame.PayloadLength;
                                            foreach (IAbsolutelyScheduledTiming absolutelyScheduledTiming in frameTriggering.AbsolutelyScheduledTimings)
                                            {
                                                if (absolutelyScheduledTiming.SlotId_isSet)
                                                {
                                                    // Only the first timing with a dynamic slot matters.
                                                    // The loop breaks there whether the length passes or
                                                    // fails, so each frame triggering reports at most
                                                    // once.
                                                    if (numberOfStaticSlots < absolutelyScheduledTiming.SlotId)
                                                    {
                                                        // A length of 254 or less passes, and a length of
                                                        // 255 fails.
                                                        if (254 >= frameLength)
                                                            break;
                                                        // The report is per frame triggering, so a frame
                                                        // used by several triggerings on dynamic slots can
                                                        // be reported more than once.
                                                        FireCheckFailedEvent(ECheck.CheckDynamicFrameLength, 50700, checkFailureBehavior, new object[] { frameTriggering.Frame }, new string[] { frameTriggering.Frame.ID });
                                                        dynamicFrameLengthFailed = true;
                                                        break;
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

            // Failures under any behavior other than MessageAndAbort are still reported through
            // events, but they let the caller continue.
            if (dynamicFrameLengthFailed && checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion //Private Dynamic length checks

        #region Private CAN checks

        /// <summary>
        /// Every CAN cluster must have exactly one channel. Zero channels reports 50720 and more
        /// than one reports 50721, with one event per bad cluster. It returns false only if some
        /// cluster failed and the behavior is MessageAndAbort.
        /// </summary>
        private bool CheckCANClusterChannels()
        {
            bool canclusterChannelsFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.CheckCANClusterChannels];

            ICollection<ICANCluster> canClusters = dataModelGateway.TargetModel.GetCANClusters();
            if (canClusters != null)
            {
                foreach (ICANCluster canCluster in canClusters)
                {
                    if (canCluster.Channels.Count < 1)
                    {
                        canclusterChannelsFailed = true;
                        FireCheckFailedEvent(ECheck.CheckCANClusterChannels, 50720, checkFailureBehavior, new object[] { canCluster }, new string[] { canCluster.ID });
                    }
                    else if (canCluster.Channels.Count > 1)
                    {
                        canclusterChannelsFailed = true;
                        FireCheckFailedEvent(ECheck.CheckCANClusterChannels, 50721, checkFailureBehavior, new object[] { canCluster }, new string[] { canCluster.ID });
                    }
                }
            }

            if (canclusterChannelsFailed && checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Within each CAN channel, every frame triggering identifier must be unique. The one
        /// exception is that triggerings whose frames are all XCP may share an identifier. Each
        /// conflicting triggering after the first fires 50730. The method returns false only if
        /// something failed and the behavior is MessageAndAbort.
        /// </summary>
        private bool CheckCANFrameTriggeringUniqueness()
        {
            bool canFrameTriggeringUniquenessFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.CheckCANFrameTriggeringUniqueness];

            ICollection<ICANChannel> canChannels = dataModelGateway.TargetModel.GetCANChannels();
            if (canChannels != null)
            {
                // Maps an identifier to true while every triggering seen with it so far carries an
                // XCP frame, and to false once a non-XCP frame has used it.
                IDictionary<long, bool> frameTriggeringDict;
                IFrame frame;
                bool isXcpFrameType;
                long id;
                foreach (ICANChannel canChannel in canChannels)
                {
                    // A fresh dictionary per channel, so the same identifier on two different
                    // channels is not a conflict.
                    frameTriggeringDict = new Dictionary<long, bool>();

                    foreach (IFrameTriggering canFrameTriggering in canChannel.FrameTriggerings)
                    {
                        frame = canFrameTriggering.Frame;
                        // Triggerings without a frame or without an identifier take no part in the
                        // uniqueness check.
                        if (frame != null && canFrameTriggering.Identifier_isSet)
                        {
                            isXcpFrameType = CheckIfFrameTypeIsXCP(frame);
                            id = canFrameTriggering.Identifier;

                            if (frameTriggeringDict.ContainsKey(id))
                            {
                                // Trace for identifier 256: an XCP frame stores true, and a second
                                // XCP frame passes silently. A following non-XCP frame fires and
                                // flips the entry to false. After that, every later frame with 256
                                // fires, XCP or not.
                                if (!frameTriggeringDict[id] || !isXcpFrameType)
                                {
                                    canFrameTriggeringUniquenessFailed = true;
                                    FireCheckFailedEvent(ECheck.CheckCANFrameTriggeringUniqueness, 50730, checkFailureBehavior, new object[] { canFrameTriggering, canChannel }, new string[] { id.ToString(), canChannel.ID });
                                    // Once the entry is false it stays false. A non-XCP frame
                                    // arriving first stores false directly, so a later XCP frame
                                    // with the same identifier also fires.
                                    if (frameTriggeringDict[id] && !isXcpFrameType)
                                    {
                                        frameTriggeringDict[id] = false;
                                    }
                                }
                            }
                            else
                            {
                                // The first triggering with an identifier is never reported
                                // itself. Only later duplicates are.
                                frameTriggeringDict.Add(id, isXcpFrameType);
                            }
                        }
                    }
                }
            }

            if (canFrameTriggeringUniquenessFailed && checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Checks that every CAN frame's payload length lies within 0 to 8 inclusive, and reports
        /// 50800 once per frame triggering that falls outside. It returns false only if something
        /// failed and the behavior is MessageAndAbort.
        /// </summary>
        private bool CheckCANFrameLength()
        {
            bool canframeLengthFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.CheckCANFrameLength];

            ICollection<ICANChannel> canChannels = dataModelGateway.TargetModel.GetCANChannels();
            if (canChannels != null)
            {
                foreach (ICANChannel canChannel in canChannels)
                {
                    foreach (IFrameTriggering canFrameTriggering in canChannel.FrameTriggerings)
                    {
                        // Triggerings without a frame, or frames with an unset payload length, are
                        // not checked.
                        if (canFrameTriggering.Frame != null && canFrameTriggering.Frame.PayloadLength_isSet)
                        {
                            // For example, a payload length of 8 passes, while 9 or 12 fires. A
                            // frame shared by several triggerings is reported once for each of
                            // them.
                            if (canFrameTriggering.Frame.PayloadLength < 0 || canFrameTriggering.Frame.PayloadLength > 8)
                            {
                                canframeLengthFailed = true;
                                FireCheckFailedEvent(ECheck.CheckCANFrameLength, 50800, checkFailureBehavior, new object[] { canFrameTriggering.Frame }, new string[] { canFrameTriggering.Frame.ID });
                            }
                        }
                    }
                }
            }

            if (canframeLengthFailed && checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        #endregion //Private CAN checks

        #endregion //Private methods for Bus Communication checks
    }
}
