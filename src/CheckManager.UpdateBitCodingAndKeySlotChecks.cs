using System;
using System.Collections.Generic;
using System.Linq;
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    internal partial class CheckManager : IChecker
    {
        #region Private update bit checks

        /// <summary>
        /// The update bit of each signal instance must lie inside the payload of its standard
        /// I-PDU. Instances without an update bit, and PDUs without a payload length, are skipped.
        /// </summary>
        /// <returns>False only if something failed and the behavior is MessageAndAbort.</returns>
        private bool CheckSignalUpdateBitPosition()
        {
            bool checkFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.SignalUpdateBitPosition];

            ICollection<ISignalInstance> signalInstances = dataModelGateway.TargetModel.GetSignalInstances();
            if (signalInstances != null)
            {
                foreach (ISignalInstance signalInstance in signalInstances)
                {
                    IStandardIPDU standardIPdu = signalInstance.StandardIPDU;
                    // Mirroring a bit position for another bit order keeps its byte, so the range
                    // test needs no normalization. A PDU's payload length counts bits (as in
                    // GetBitSizeOfPDUInstance), so a 64-bit PDU allows bits 0 to 63.
                    if (signalInstance.UpdateBitPosition_isSet && (standardIPdu != null) && standardIPdu.PayloadLength_isSet
                        && ((signalInstance.UpdateBitPosition < 0) || (signalInstance.UpdateBitPosition >= standardIPdu.PayloadLength)))
                    {
                        FireCheckFailedEvent(ECheck.SignalUpdateBitPosition, 50170, checkFailureBehavior, new object[] { signalInstance, standardIPdu },
                            new[] { signalInstance.ID, standardIPdu.ID, Convert.ToString(signalInstance.UpdateBitPosition) });
                        checkFailed = true;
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
        /// The update bit of each PDU instance must lie inside the payload of its frame. Instances
        /// without an update bit or frame, and frames without a payload length, are skipped.
        /// </summary>
        /// <returns>False only if something failed and the behavior is MessageAndAbort.</returns>
        private bool CheckPduUpdateBitPosition()
        {
            bool checkFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.PduUpdateBitPosition];

            ICollection<IIPDUInstance> pduInstances = dataModelGateway.TargetModel.GetIPDUInstances();
            if (pduInstances != null)
            {
                foreach (IIPDUInstance pduInstance in pduInstances)
                {
                    IFrame frame = pduInstance.Frame;
                    // As for signals, the byte of a bit does not depend on the bit order. A frame's
                    // payload length counts bytes.
                    if (pduInstance.UpdateBitPosition_isSet && (frame != null) && frame.PayloadLength_isSet
                        && ((pduInstance.UpdateBitPosition < 0) || (pduInstance.UpdateBitPosition >= frame.PayloadLength * 8)))
                    {
                        FireCheckFailedEvent(ECheck.PduUpdateBitPosition, 50171, checkFailureBehavior, new object[] { pduInstance, frame },
                            new[] { pduInstance.ID, frame.ID, Convert.ToString(pduInstance.UpdateBitPosition) });
                        checkFailed = true;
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
        /// The update bit of a signal instance must not lie on the bits of another signal instance
        /// of the same standard I-PDU. Bit order and counting policy come from the cluster, so a
        /// PDU is checked once per cluster, as in CheckOverlapping.
        /// </summary>
        /// <returns>False only if something failed and the behavior is MessageAndAbort.</returns>
        private bool CheckOverlappingSignalUpdateBitPositions()
        {
            bool checkFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.OverlappingSignalUpdateBitPositions];

            var checkedPdus = new HashSet<(ICluster, IIPDU)>();
            foreach (var (cluster, frame) in GetFramesOfClusters())
            {
                foreach (IIPDUInstance pduInstance in frame.IPDUInstances)
                {
                    var standardIPdu = pduInstance.IPDU as IStandardIPDU;
                    if ((standardIPdu == null) || (standardIPdu.SignalInstances == null) || !checkedPdus.Add((cluster, standardIPdu)))
                    {
                        continue;
                    }
                    // Every ordered pair is visited: A's update bit on B and B's update bit on A
                    // are separate failures.
                    foreach (ISignalInstance signalInstance in standardIPdu.SignalInstances)
                    {
                        foreach (ISignalInstance otherSignalInstance in standardIPdu.SignalInstances)
                        {
                            if (CheckOverlappingSignalUpdateBitPositionsInternal(signalInstance, otherSignalInstance,
                                cluster.IsHighLowBitOrder, cluster.BitCountingPolicy))
                            {
                                FireCheckFailedEvent(ECheck.OverlappingSignalUpdateBitPositions, 50190, checkFailureBehavior,
                                    new object[] { signalInstance, otherSignalInstance, standardIPdu },
                                    new[] { signalInstance.ID, otherSignalInstance.ID, standardIPdu.ID, Convert.ToString(signalInstance.UpdateBitPosition) });
                                checkFailed = true;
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
        /// Checks whether the update bit of signalInstance lies on the bits of otherSignalInstance.
        /// Nothing is reported here. A signal is never compared with itself, and a missing update
        /// bit, layout or bit length gives false.
        /// </summary>
        /// <param name="isHighLowBitOrder">Concerns only the file format.</param>
        /// <returns>True if the update bit lies on the other signal instance.</returns>
        private bool CheckOverlappingSignalUpdateBitPositionsInternal(ISignalInstance signalInstance, ISignalInstance otherSignalInstance, bool isHighLowBitOrder, EBitCountingPolicy bitCountingPolicy)
        {
            if ((signalInstance == null) || (otherSignalInstance == null) || (signalInstance == otherSignalInstance)
                || !signalInstance.UpdateBitPosition_isSet || !otherSignalInstance.Layout_isSet)
            {
                return false;
            }
            long otherSizeInBits = GetSizeOfSignalInstance(otherSignalInstance);
            return (otherSizeInBits > 0)
                   && CheckerHelper.ElementUsesBitAtPosition(otherSignalInstance, otherSizeInBits, signalInstance.UpdateBitPosition, isHighLowBitOrder, bitCountingPolicy);
        }

        /// <summary>
        /// The update bit of a PDU instance must not lie on the bits of another PDU instance of the
        /// same frame. A frame triggered on several channels of a cluster is checked once.
        /// </summary>
        /// <returns>False only if something failed and the behavior is MessageAndAbort.</returns>
        private bool CheckOverlappingPDUUpdateBitPositions()
        {
            bool checkFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.OverlappingPDUUpdateBitPositions];

            foreach (var (cluster, frame) in GetFramesOfClusters())
            {
                foreach (IIPDUInstance pduInstance in frame.IPDUInstances)
                {
                    if (!pduInstance.UpdateBitPosition_isSet)
                    {
                        continue;
                    }
                    foreach (IIPDUInstance otherPduInstance in frame.IPDUInstances)
                    {
                        long otherSizeInBits = GetBitSizeOfPDUInstance(otherPduInstance);
                        if ((otherPduInstance != pduInstance) && otherPduInstance.Layout_isSet && (otherSizeInBits > 0)
                            && CheckerHelper.ElementUsesBitAtPosition(otherPduInstance, otherSizeInBits, pduInstance.UpdateBitPosition,
                                cluster.IsHighLowBitOrder, cluster.BitCountingPolicy))
                        {
                            FireCheckFailedEvent(ECheck.OverlappingPDUUpdateBitPositions, 50200, checkFailureBehavior,
                                new object[] { pduInstance, otherPduInstance, frame },
                                new[] { pduInstance.ID, otherPduInstance.ID, frame.ID, Convert.ToString(pduInstance.UpdateBitPosition) });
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

        /// <summary>
        /// Gets each frame with PDU instances that is triggered in a cluster, once per cluster,
        /// together with that cluster, whose bit order and counting policy apply to the frame.
        /// </summary>
        private IEnumerable<(ICluster, IFrame)> GetFramesOfClusters()
        {
            ICollection<ICluster> clusters = dataModelGateway.TargetModel.GetClusters();
            foreach (ICluster cluster in clusters ?? new List<ICluster>())
            {
                var frames = new HashSet<IFrame>();
                foreach (IChannel channel in cluster.Channels ?? new List<IChannel>())
                {
                    foreach (IFrameTriggering frameTriggering in channel.FrameTriggerings ?? new List<IFrameTriggering>())
                    {
                        IFrame frame = frameTriggering.Frame;
                        if ((frame != null) && (frame.IPDUInstances != null) && frames.Add(frame))
                        {
                            yield return (cluster, frame);
                        }
                    }
                }
            }
        }

        #endregion //Private update bit checks

        #region Private coding checks

        /// <summary>
        /// Checks every coding of the model: its base data type, its bit lengths, the IEEE 754
        /// lengths of floating types, its compu method and its internal and physical constraints.
        /// The compu method is then checked by the CompuMethod helpers, each under its own check.
        /// Every enabled check runs; the result is false only if a MessageAndAbort check failed.
        /// </summary>
        private bool CheckCodings()
        {
            var failedCheck = ECheck.None;

            var checkBaseDataType = enabledChecks.ContainsKey(ECheck.CodingBaseDataType);
            var checkBitLength = enabledChecks.ContainsKey(ECheck.CodingBitLength);
            var checkEncoding = enabledChecks.ContainsKey(ECheck.CodingEncoding);
            var checkCompuMethod = enabledChecks.ContainsKey(ECheck.CodingCompuMethod);
            var checkInternalRange = enabledChecks.ContainsKey(ECheck.CodingInternalRange);
            var checkPhysicalRange = enabledChecks.ContainsKey(ECheck.CodingPhysicalRange);
            var checkCodingConstraintLimitsExists = enabledChecks.ContainsKey(ECheck.CheckCompuMethodLimits_CheckCodingConstraintLimitsExists);
            var checkScaleLimits = enabledChecks.ContainsKey(ECheck.CheckCompuMethodLimits_CheckScaleLimits);
            var checkScaleConstraints = enabledChecks.ContainsKey(ECheck.CheckCompuMethodLimits_CheckScaleConstraints);
            var checkScaleConstraintsWithEqualValidity = enabledChecks.ContainsKey(ECheck.CheckScaleConstraintsWithEqualValidity);
            var checkOverlappingCompuScales = enabledChecks.ContainsKey(ECheck.CheckOverlappingCompuScales);

            // The checks that depend on the compu method alone run once per compu method, even
            // when several codings share it.
            var checkedCompuMethods = new HashSet<ICompuMethod>();

            ICollection<ICoding> codings = dataModelGateway.TargetModel.GetCodings();
            if (codings != null)
            {
                foreach (ICoding coding in codings)
                {
                    CodedTypeStruct codedType = coding.CodedType;
                    ICompuMethod compuMethod = coding.CompuMethod;

                    // A coding without coded type has no base data type either.
                    long dataTypeSize = 0;
                    bool isDataTypeSizeKnown = coding.CodedType_isSet && codedType.BaseDataType_isSet
                                               && GetDataTypeSize(codedType.BaseDataType, out dataTypeSize);
                    if (checkBaseDataType && !isDataTypeSizeKnown)
                    {
                        FireCodingCheckFailedEvent(ECheck.CodingBaseDataType, 50390, new object[] { coding }, ref failedCheck, coding.ShortName);
                    }

                    // Every set length must be positive (a minimum may be 0) and fit the base data
                    // type, and the minimum must not exceed the maximum. An unknown base data type
                    // sets no upper bound.
                    if (checkBitLength && coding.CodedType_isSet)
                    {
                        long maxLength = isDataTypeSizeKnown ? dataTypeSize : long.MaxValue;
                        if ((codedType.BitLength_isSet && ((codedType.BitLength < 1) || (codedType.BitLength > maxLength)))
                            || (codedType.MinBitLength_isSet && ((codedType.MinBitLength < 0) || (codedType.MinBitLength > maxLength)))
                            || (codedType.MaxBitLength_isSet && ((codedType.MaxBitLength < 1) || (codedType.MaxBitLength > maxLength)))
                            || (codedType.MinBitLength_isSet && codedType.MaxBitLength_isSet && (codedType.MinBitLength > codedType.MaxBitLength)))
                        {
                            FireCodingCheckFailedEvent(ECheck.CodingBitLength, 50620, new object[] { coding }, ref failedCheck, coding.ShortName);
                        }
                    }

                    // SINGLE and DOUBLE are IEEE 754 encoded and need exactly their 32 or 64 bits.
                    if (checkEncoding && isDataTypeSizeKnown
                        && ((codedType.BaseDataType == EDataType.SINGLE) || (codedType.BaseDataType == EDataType.DOUBLE))
                        && ((codedType.BitLength_isSet && (codedType.BitLength != dataTypeSize))
                            || (codedType.MinBitLength_isSet && (codedType.MinBitLength != dataTypeSize))
                            || (codedType.MaxBitLength_isSet && (codedType.MaxBitLength != dataTypeSize))))
                    {
                        FireCodingCheckFailedEvent(ECheck.CodingEncoding, 51080, new object[] { coding }, ref failedCheck, coding.ShortName, codedType.BaseDataType.ToString());
                    }

                    if (checkCompuMethod && (compuMethod == null))
                    {
                        FireCodingCheckFailedEvent(ECheck.CodingCompuMethod, 50712, new object[] { coding }, ref failedCheck, coding.ShortName);
                    }

                    double codedMin = double.NaN;
                    double codedMax = double.NaN;
                    bool isCodedRangeKnown = isDataTypeSizeKnown && GetCodedRange(codedType, dataTypeSize, out codedMin, out codedMax);
                    if (checkInternalRange)
                    {
                        CheckCodingConstraintRange(coding, coding.InternalConstraints, ECheck.CodingInternalRange, "internal", isCodedRangeKnown, codedMin, codedMax, ref failedCheck);
                    }
                    if (checkPhysicalRange)
                    {
                        // The physical range is the image of the coded range under the compu
                        // method. A negative factor swaps its ends.
                        double physical1 = double.NaN;
                        double physical2 = double.NaN;
                        bool isPhysicalRangeKnown = isCodedRangeKnown && TryCodedToPhysical(compuMethod, codedMin, out physical1)
                                                    && TryCodedToPhysical(compuMethod, codedMax, out physical2);
                        CheckCodingConstraintRange(coding, coding.PhysicalConstraints, ECheck.CodingPhysicalRange, "physical", isPhysicalRangeKnown,
                            Math.Min(physical1, physical2), Math.Max(physical1, physical2), ref failedCheck);
                    }

                    if (compuMethod != null)
                    {
                        // The coded maximum bounds the compu method's constraints and scales. With
                        // an unknown coded range no value lies above it, so only the limit
                        // existence and order checks can fail.
                        CheckCompuMethodLimitsInternal(compuMethod, coding, isCodedRangeKnown ? codedMax : double.PositiveInfinity, ref failedCheck,
                            checkCodingConstraintLimitsExists, checkScaleLimits, checkScaleConstraints);
                        if (checkedCompuMethods.Add(compuMethod))
                        {
                            CheckScaleConstraintsWithEqualValidity(compuMethod, ref failedCheck, checkScaleConstraintsWithEqualValidity);
                            CheckOverlappingCompuScales(compuMethod, coding, ref failedCheck, checkOverlappingCompuScales);
                        }
                    }
                }
            }

            if (failedCheck != ECheck.None)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reports each constraint of a coding whose lower limit exceeds its upper limit, or whose
        /// set limits leave [minValue, maxValue] when that range is known. All are reported under
        /// code 50621; constraintKind names the side of the compu method.
        /// </summary>
        private void CheckCodingConstraintRange(ICoding coding, IList<IScaleConstraint> constraints, ECheck check, string constraintKind,
            bool isRangeKnown, double minValue, double maxValue, ref ECheck failedCheck)
        {
            if (constraints != null)
            {
                foreach (IScaleConstraint constraint in constraints)
                {
                    if ((constraint.LowerLimit_isSet && constraint.UpperLimit_isSet && (constraint.LowerLimit > constraint.UpperLimit))
                        || (isRangeKnown
                            && ((constraint.LowerLimit_isSet && ((constraint.LowerLimit < minValue) || (constraint.LowerLimit > maxValue)))
                                || (constraint.UpperLimit_isSet && ((constraint.UpperLimit < minValue) || (constraint.UpperLimit > maxValue))))))
                    {
                        FireCodingCheckFailedEvent(check, 50621, new object[] { coding, constraint }, ref failedCheck, coding.ShortName, constraintKind);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the range of values a coded type can hold, from its bit length (else its maximum
        /// bit length, else the size of its base data type) and its base data type. Lengths above
        /// the data type size are cut to it; they are reported by CodingBitLength.
        /// </summary>
        /// <returns>True if the range could be determined, otherwise false.</returns>
        private bool GetCodedRange(CodedTypeStruct codedType, long dataTypeSize, out double minValue, out double maxValue)
        {
            minValue = double.NaN;
            maxValue = double.NaN;
            long bitLength = codedType.BitLength_isSet ? codedType.BitLength : (codedType.MaxBitLength_isSet ? codedType.MaxBitLength : dataTypeSize);
            bitLength = Math.Min(bitLength, dataTypeSize);
            if (bitLength < 1)
            {
                return false;
            }
            switch (codedType.BaseDataType)
            {
                // Floating types cover their whole type range.
                case EDataType.SINGLE:
                    minValue = float.MinValue;
                    maxValue = float.MaxValue;
                    break;
                case EDataType.DOUBLE:
                    minValue = double.MinValue;
                    maxValue = double.MaxValue;
                    break;
                // Signed types use two's complement, so 8 bits give -128 to 127.
                case EDataType.INT8:
                case EDataType.INT16:
                case EDataType.INT32:
                case EDataType.INT64:
                    minValue = -Math.Pow(2, bitLength - 1);
                    maxValue = Math.Pow(2, bitLength - 1) - 1;
                    break;
                // All other types are unsigned, so 8 bits give 0 to 255.
                default:
                    minValue = 0;
                    maxValue = Math.Pow(2, bitLength) - 1;
                    break;
            }
            return true;
        }

        /// <summary>
        /// Converts a coded value to its physical value for the compu method categories the
        /// CompuMethod checks convert (Identical, Linear and SCALE_LINEAR).
        /// </summary>
        /// <returns>True if the conversion was possible, otherwise false.</returns>
        private bool TryCodedToPhysical(ICompuMethod compuMethod, double codedValue, out double physicalValue)
        {
            physicalValue = double.NaN;
            ECheckerCalculator result = ECheckerCalculator.ConversionNotSupported;
            if ((compuMethod != null) && compuMethod.InterpretedCategory_isSet)
            {
                if (compuMethod.InterpretedCategory == ECompuMethodCategory.Identical)
                {
                    physicalValue = codedValue;
                    result = ECheckerCalculator.ConversionPossible;
                }
                else if (compuMethod.InterpretedCategory == ECompuMethodCategory.Linear)
                {
                    result = CheckerCalculator.CodedToPhysicalLinear(compuMethod, codedValue, ref physicalValue);
                }
                else if (compuMethod.InterpretedCategory == ECompuMethodCategory.SCALE_LINEAR)
                {
                    result = CheckerCalculator.CodedToPhysicalScaleLinear(compuMethod, codedValue, ref physicalValue);
                }
            }
            return result == ECheckerCalculator.ConversionPossible;
        }

        /// <summary>
        /// Fires the check failed event of a coding check and notes the check in failedCheck when
        /// its behavior is MessageAndAbort.
        /// </summary>
        private void FireCodingCheckFailedEvent(ECheck check, int messageId, object[] affectedObjects, ref ECheck failedCheck, params string[] messageParameters)
        {
            if (enabledChecks[check] == ECheckFailureBehavior.MessageAndAbort)
            {
                failedCheck = check;
            }
            FireCheckFailedEvent(check, messageId, enabledChecks[check], affectedObjects, messageParameters);
        }

        #endregion //Private coding checks

        #region Private key slot checks

        /// <summary>
        /// A key slot that is set must be a static slot: 1 up to the static slot count of every
        /// cluster the FlexRay controller's channels belong to. Clusters without a static slot
        /// count only enforce the lower bound. Availability and uniqueness of the key slot are
        /// checked by CheckKeySlotIdIsAvailable and CheckKeySlotUsageIsUniqueInCluster.
        /// </summary>
        /// <returns>False only if something failed and the behavior is MessageAndAbort.</returns>
        private bool CheckControllerKeySlotIds()
        {
            bool checkFailed = false;
            ECheckFailureBehavior checkFailureBehavior = enabledChecks[ECheck.ControllerKeySlotIds];

            ICollection<IFlexRayCommunicationController> controllers = dataModelGateway.TargetModel.GetFlexRayCommunicationControllers();
            if (controllers != null)
            {
                foreach (IFlexRayCommunicationController controller in controllers)
                {
                    if (!controller.PKeySlotId_isSet)
                    {
                        continue;
                    }
                    int keySlotId = controller.PKeySlotId;
                    // Slot ids count from 1. The first cluster that rules the slot out is named in
                    // the report; one report per controller is enough.
                    bool isOutOfRange = keySlotId < 1;
                    IFlexRayCluster reportedCluster = null;
                    if (controller.Channels != null)
                    {
                        foreach (IChannel channel in controller.Channels)
                        {
                            var cluster = channel.Cluster as IFlexRayCluster;
                            if ((cluster != null) && cluster.GNumberOfStaticSlots_isSet && (isOutOfRange || (keySlotId > cluster.GNumberOfStaticSlots)))
                            {
                                isOutOfRange = true;
                                reportedCluster = cluster;
                                break;
                            }
                        }
                    }
                    if (isOutOfRange)
                    {
                        FireCheckFailedEvent(ECheck.ControllerKeySlotIds, 50510, checkFailureBehavior, new object[] { controller, reportedCluster },
                            new[] { keySlotId.ToString(), controller.ID, (reportedCluster != null) ? reportedCluster.ID : "Unknown" });
                        checkFailed = true;
                    }
                }
            }

            if (checkFailed && (checkFailureBehavior == ECheckFailureBehavior.MessageAndAbort))
            {
                return false;
            }
            return true;
        }

        #endregion //Private key slot checks
    }
}
