/*
 * Provides static helpers for model checks in two groups. The first finds elements by id by
 * calling Get methods on the model access object through reflection. An abstract entity type is
 * expanded into its concrete types, and each concrete type is tried in turn. The second group
 * tests where PDUs and signals sit in a bit field. Each start bit is first brought into one
 * numbering by the two Normalize methods, which may mirror the bit within its byte through
 * ConvertBitPosition. The checks then compare half-open ranges [start, start + size). An element
 * whose layout lacks endianness or start bit yields MissingLayoutInformation, and no check reports
 * that element as a finding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using torneTec.Common.BusData.Model.Interfaces;

namespace torneTec.Common.BusData.Checker
{
    internal static class CheckerHelper
    {
        /// <summary>
        /// Maps each abstract entity type to the concrete entity types that can stand for it. It is
        /// filled on first use by TryGetAbstractElement, through CheckInitializer, and kept for
        /// every later call.
        /// </summary>
        private static IDictionary<EAbstractEntity, ICollection<EEntity>> abstractEntityHierarchy = null;

        #region Internal

        /// <summary>
        /// Tries to get an element of given type from the source.
        /// </summary>
        /// <param name="model">The source.</param>
        /// <param name="elementId">The element Id.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="element">The element.</param>
        /// <returns><c>true</c> if successful, else <c>false</c>.</returns>
        internal static bool TryGetAbstractElement(IModelAccess model, string elementId, EAbstractEntity elementType, out object element)
        {
            // The map is built lazily, so the first lookup pays the set-up cost. It is passed by
            // ref so that CheckInitializer can assign or fill the shared field.
            if (abstractEntityHierarchy == null)
            {
                CheckInitializer.DefineEntityHierarchy(ref abstractEntityHierarchy);
            }
            element = null;
            // Concrete types are tried in the order the hierarchy gives them, and the first
            // non-null hit wins. If two concrete types hold the same id, the earlier one is
            // returned. A null from GetElementOfType counts as "not found" and moves on to the
            // next type.
            foreach (EEntity entityType in abstractEntityHierarchy[elementType])
            {
                element = GetElementOfType(model, entityType, elementId);
                if (element != null)
                {
                    return true;
                }
            }
            // No concrete type produced an element, so element stays null.
            return false;
        }

        /// <summary>
        /// Tries to get an element from the provided source, which may be of abstract or concrete type.
        /// </summary>
        /// <param name="model">The source.</param>
        /// <param name="elementId">The element Id.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="element">The element.</param>
        /// <returns><c>true</c> if successful, else <c>false</c>.</returns>
        internal static bool TryGetElement(IModelAccess model, string elementId, object elementType, out object element)
        {
            // The type test picks the path: an EAbstractEntity goes through the hierarchy. Any
            // other value is cast to EEntity, so passing an object of neither enum type makes that
            // cast throw.
            if (elementType is EAbstractEntity)
            {
                return TryGetAbstractElement(model, elementId, (EAbstractEntity)elementType, out element);
            }
            else
            {
                element = GetElementOfType(model, (EEntity)elementType, elementId);
                return element != null;
            }
        }

        /// <summary>
        /// Gets all elements of the given type.
        /// </summary>
        internal static ICollection GetElementsOfType(IModelAccess target, EEntity entityType)
        {
            // The getter name is "Get" + the enum value's name + "s". For example, a value named X
            // resolves to a public method "GetXs" on target's runtime type. That method is invoked
            // with no arguments, and its result is cast to ICollection.
            StringBuilder methodName = new StringBuilder("Get");
            methodName.Append(entityType.ToString() + "s");
            // GetMethod matches by name only. If no such public method exists, getMethod is null
            // and the Invoke call throws. An overloaded name makes GetMethod throw
            // AmbiguousMatchException.
            MethodInfo getMethod = target.GetType().GetMethod(methodName.ToString());
            return (ICollection)getMethod.Invoke(target, null);
        }

        /// <summary>
        /// Gets an element by its Id and type.
        /// </summary>
        internal static object GetElementOfType(IModelAccess target, EEntity entityType, string id)
        {
            // The getter name is "Get" + the enum value's name, with no plural. It is invoked with
            // the id as its single argument. TryGetElement and TryGetAbstractElement treat a null
            // return as "no element with that id".
            StringBuilder methodName = new StringBuilder("Get");
            methodName.Append(entityType.ToString());
            MethodInfo getMethod = target.GetType().GetMethod(methodName.ToString());
            return getMethod.Invoke(target, new object[] { id });
        }

        /// <summary>
        /// Checks if two elements would overlap in their container. Returns true if they overlap.
        /// </summary>
        /// <param name="isDecreasingBitOrder">Concerns only the file format.</param>
        internal static bool ElementsOverlap(object element1, long size1, object element2, long size2, bool isDecreasingBitOrder, EBitCountingPolicy bitCountingPolicy)
        {
            // Both start positions begin at 0 with NoConversion. Only the branches below, for two
            // PDU instances or two signal instances, set them.
            long startPos1 = 0, startPos2 = 0;
            EConversionState cs1 = EConversionState.NoConversion;
            EConversionState cs2 = EConversionState.NoConversion;

            // Mixed pairs, such as a PDU with a signal, and any other types fall through to "no
            // overlap".
            if ((element1 is IIPDUInstance) && (element2 is IIPDUInstance))
            {
                IIPDUInstance pdu1 = element1 as IIPDUInstance;
                IIPDUInstance pdu2 = element2 as IIPDUInstance;
                startPos1 = NormalizePDUStartBitPositionInFrame(pdu1, size1, bitCountingPolicy, isDecreasingBitOrder, out cs1);
                startPos2 = NormalizePDUStartBitPositionInFrame(pdu2, size2, bitCountingPolicy, isDecreasingBitOrder, out cs2);
            }
            else if ((element1 is ISignalInstance) && (element2 is ISignalInstance))
            {
                ISignalInstance signal1 = element1 as ISignalInstance;
                ISignalInstance signal2 = element2 as ISignalInstance;
                startPos1 = NormalizeLayoutStartBitPositionInPDU(signal1.Layout, isDecreasingBitOrder, bitCountingPolicy, out cs1);
                startPos2 = NormalizeLayoutStartBitPositionInPDU(signal2.Layout, isDecreasingBitOrder, bitCountingPolicy, out cs2);
            }
            else
            {
                return false;
            }

            // If either element lacks layout data, its position is unknown and the pair is
            // reported as not overlapping.
            if (cs1 != EConversionState.MissingLayoutInformation && cs2 != EConversionState.MissingLayoutInformation)
            {
                // The ranges are half-open: [startPos, startPos + size). With startPos1=0,
                // size1=8, startPos2=4, the test is 4 < 8, so they overlap. With startPos2=8 the
                // test is 8 < 8, which is false, so the ranges are adjacent and do not overlap.
                // Equal starts take the else branch and overlap whenever size2 > 0.
                if (startPos1 < startPos2)
                {
                    return startPos2 < (startPos1 + size1);
                }
                else
                {
                    return startPos1 < (startPos2 + size2);
                }
            }

            return false;
        }

        /// <summary>
        /// Check whether or not the multiplexer's parts overlap or if some part is outside the payload of the multiplexer.
        /// </summary>
        /// <param name="isDecreasingBitOrder">Concerns only the file format.</param>
        internal static bool MultiplexerPartsOverlap(IMultiplexedIPDU multiplexer, bool isDecreasingBitOrder, EBitCountingPolicy bitCountingPolicy)
        {
            // A null multiplexer is reported as having no overlap.
            if (multiplexer != null)
            {
                // Collects every part into one list in this order: the mux switch, then static
                // segment positions, then dynamic segment positions. The pairwise loop below can
                // then treat all parts alike and still know each part's kind.
                IList<MultiplexerSubElementLayout> subElements = new List<MultiplexerSubElementLayout>();
                MultiplexerSubElementLayout subElementLayout;
                if (multiplexer.MuxSwitch != null)
                {
                    subElementLayout = new MultiplexerSubElementLayout();
                    subElementLayout.SubElementType = EMultiplexerSubElementType.MuxSwitch;
                    // StartBit is filled only when a layout exists and normalization found both
                    // endianness and start bit. Otherwise IsStartBitSet stays false, and the part
                    // is skipped in every comparison.
                    if (multiplexer.MuxSwitch.Layout_isSet)
                    {
                        EConversionState cst;
                        subElementLayout.StartBit = NormalizeLayoutStartBitPositionInPDU(multiplexer.MuxSwitch.Layout, isDecreasingBitOrder, bitCountingPolicy, out cst);
                        subElementLayout.IsStartBitSet = !(cst == EConversionState.MissingLayoutInformation);
                    }
                    subElementLayout.BitLength = multiplexer.MuxSwitch.BitLength;
                    subElementLayout.IsBitLengthSet = multiplexer.MuxSwitch.BitLength_isSet;
                    subElements.Add(subElementLayout);
                }
                MultiplexerSubElementLayout dsSubElementLayout;
                EConversionState dscst;
                // Each static segment position becomes its own part. A null segment or a null
                // position list just adds nothing.
                if (multiplexer.StaticDataSegment != null && multiplexer.StaticDataSegment.DataSegmentPositions != null)
                {
                    foreach (IDataSegmentPosition dsPos in multiplexer.StaticDataSegment.DataSegmentPositions)
                    {
                        dsSubElementLayout = new MultiplexerSubElementLayout();
                        dsSubElementLayout.SubElementType = EMultiplexerSubElementType.StaticSegmentPosition;
                        if (dsPos.Layout_isSet)
                        {
                            dsSubElementLayout.StartBit = NormalizeLayoutStartBitPositionInPDU(dsPos.Layout, isDecreasingBitOrder, bitCountingPolicy, out dscst);
                            dsSubElementLayout.IsStartBitSet = !(dscst == EConversionState.MissingLayoutInformation);
                        }
                        dsSubElementLayout.BitLength = dsPos.BitLength;
                        dsSubElementLayout.IsBitLengthSet = dsPos.BitLength_isSet;
                        subElements.Add(dsSubElementLayout);
                    }
                }
                MultiplexerSubElementLayout ddsSubElementLayout;
                EConversionState ddscst;
                // Dynamic positions are collected the same way as the static ones.
                if (multiplexer.DynamicDataSegment != null && multiplexer.DynamicDataSegment.DataSegmentPositions != null)
                {
                    foreach (IDataSegmentPosition ddsPos in multiplexer.DynamicDataSegment.DataSegmentPositions)
                    {
                        ddsSubElementLayout = new MultiplexerSubElementLayout();
                        ddsSubElementLayout.SubElementType = EMultiplexerSubElementType.DynamicSegmentPosition;
                        if (ddsPos.Layout_isSet)
                        {
                            ddsSubElementLayout.StartBit = NormalizeLayoutStartBitPositionInPDU(ddsPos.Layout, isDecreasingBitOrder, bitCountingPolicy, out ddscst);
                            ddsSubElementLayout.IsStartBitSet = !(ddscst == EConversionState.MissingLayoutInformation);
                        }
                        ddsSubElementLayout.BitLength = ddsPos.BitLength;
                        ddsSubElementLayout.IsBitLengthSet = ddsPos.BitLength_isSet;
                        subElements.Add(ddsSubElementLayout);
                    }
                }

                // Every unordered pair is compared once (j > i). A part lacking start bit or bit
                // length is left out of both the pair tests and the payload test. The method
                // returns at the first overlap or overflow it finds.
                for (int i = 0; i < subElements.Count; i++)
                {
                    MultiplexerSubElementLayout sub1 = subElements[i];
                    if (sub1.IsStartBitSet && sub1.IsBitLengthSet)
                    {
                        long start1 = sub1.StartBit;
                        long length1 = sub1.BitLength;
                        EMultiplexerSubElementType type1 = sub1.SubElementType;
                        if (i < (subElements.Count - 1))
                        {
                            for (int j = i + 1; j < subElements.Count; j++)
                            {
                                MultiplexerSubElementLayout sub2 = subElements[j];
                                if (sub2.IsStartBitSet && sub2.IsBitLengthSet)
                                {
                                    EMultiplexerSubElementType type2 = sub2.SubElementType;
                                    // A static and a dynamic segment position are never tested
                                    // against each other, so they may share bits. Static-static,
                                    // dynamic-dynamic and switch-to-any pairs are still tested.
                                    if ((type1 == EMultiplexerSubElementType.StaticSegmentPosition && type2 == EMultiplexerSubElementType.DynamicSegmentPosition) ||
                                        (type1 == EMultiplexerSubElementType.DynamicSegmentPosition && type2 == EMultiplexerSubElementType.StaticSegmentPosition))
                                    {
                                        continue;
                                    }
                                    long start2 = sub2.StartBit;
                                    long length2 = sub2.BitLength;
                                    // This is the same half-open range test as in ElementsOverlap,
                                    // with the lower start decided first. For example, start1=0,
                                    // length1=4, start2=3 gives 4 > 3, which is an overlap.
                                    if (start1 < start2)
                                    {
                                        if ((start1 + length1) > start2)
                                        {
                                            return true; // there is an overlap
                                        }
                                    }
                                    else
                                    {
                                        if ((start2 + length2) > start1)
                                        {
                                            return true; // there is an overlap
                                        }
                                    }
                                }
                            }
                        }
                        // PayloadLength is compared directly with the part's end bit. For example,
                        // payload 64 with start 60 and length 8 gives 68 > 64, so the part does
                        // not fit. The test runs for each complete part after its pair tests.
                        if (multiplexer.PayloadLength_isSet && multiplexer.PayloadLength < (start1 + length1))
                        {
                            return true; // does not fit into the payload any more
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Checks if an element would exceed the boundaries of its container.
        /// </summary>
        /// <param name="isDecreasingBitOrder">Concerns only the file format.</param>
        internal static bool ElementExceedsLimits(object element, long elementSize, long containerSize, bool isDecreasingBitOrder, EBitCountingPolicy bitCountingPolicy)
        {
            long elementStartPos = 0;
            EConversionState cs = EConversionState.NoConversion;
            if (element is IIPDUInstance)
            {
                elementStartPos = NormalizePDUStartBitPositionInFrame(element as IIPDUInstance, elementSize, bitCountingPolicy, isDecreasingBitOrder, out cs);
            }
            else if (element is ISignalInstance)
            {
                ISignalInstance signal = element as ISignalInstance;
                elementStartPos = NormalizeLayoutStartBitPositionInPDU(signal.Layout, isDecreasingBitOrder, bitCountingPolicy, out cs);
            }
            else
            {
                return false;
            }
            // Without layout data the element cannot be placed, so no limit violation is reported.
            if (cs == EConversionState.MissingLayoutInformation)
            {
                return false;
            }
            // A negative start can come from the "- size + 1" step in
            // NormalizePDUStartBitPositionInFrame, and it counts as exceeding. Otherwise the end
            // must not pass containerSize. For example, start 56, size 16 and container 64 give 72
            // > 64, which exceeds.
            return (elementStartPos < 0 || (elementStartPos + elementSize) > containerSize);
        }

        /// <summary>
        /// Checks if a bit is used inside a bitfield by a provided element.
        /// </summary>
        /// <param name="isDecreasingBitOrder">Concerns only the file format.</param>
        internal static bool ElementUsesBitAtPosition(object element, long elementSize, long bitPosition, bool isDecreasingBitOrder, EBitCountingPolicy bitCountingPolicy)
        {
            long elementStartPos = 0;
            EConversionState cs = EConversionState.NoConversion;
            if (element is IIPDUInstance)
            {
                elementStartPos = NormalizePDUStartBitPositionInFrame(element as IIPDUInstance, elementSize, bitCountingPolicy, isDecreasingBitOrder, out cs);
            }
            else if (element is ISignalInstance)
            {
                ISignalInstance signal = element as ISignalInstance;
                elementStartPos = NormalizeLayoutStartBitPositionInPDU(signal.Layout, isDecreasingBitOrder, bitCountingPolicy, out cs);
            }
            else
            {
                return false;
            }
            // When the element's start was mirrored within its byte, the queried bit is mirrored
            // the same way, so both are in one numbering before the range test.
            if (cs == EConversionState.ConversionExecuted)
            {
                EConversionState cst; // unused here
                bitPosition = ConvertBitPosition(bitPosition, out cst);
            }
            // The range test is half-open: a bit equal to elementStartPos + elementSize is outside
            // the element. Missing layout always gives false.
            return (cs != EConversionState.MissingLayoutInformation && (bitPosition >= elementStartPos && bitPosition < (elementStartPos + elementSize)));
        }

        /// <summary>
        /// Returns the start bit position (in bit order in file) independent of chosen endianness.
        /// </summary>
        /// <param name="isDecreasingBitOrder">Concerns only the file format.</param>
        internal static long NormalizeLayoutStartBitPositionInPDU(LayoutStruct layout, bool isDecreasingBitOrder, EBitCountingPolicy bitCountingPolicy, out EConversionState conversionState)
        {
            // Without both endianness and start bit, the method returns 0 with
            // MissingLayoutInformation. Callers must check the state before trusting the 0.
            conversionState = EConversionState.NoConversion;
            long startPos = 0;
            if (layout.Endianness_isSet && layout.StartBitPosition_isSet)
            {
                EEndianness endianness = layout.Endianness;
                int startBitPos = layout.StartBitPosition;
                startPos = startBitPos;
                // Which combinations of endianness, policy and IsStartBitLsb need mirroring
                // depends on the file's bit order. In each case only two combinations convert, and
                // every other combination keeps the raw start bit with NoConversion.
                if (isDecreasingBitOrder)
                {
                    if ((endianness == EEndianness.EEndiannessLittle && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyMsb && layout.IsStartBitLsb) ||
                        (endianness == EEndianness.EEndiannessBig && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyLsb && !layout.IsStartBitLsb))
                    {
                        startPos = ConvertBitPosition(startBitPos, out conversionState);
                    }
                }
                else
                {
                    if ((endianness == EEndianness.EEndiannessLittle && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyLsb && layout.IsStartBitLsb) ||
                        (endianness == EEndianness.EEndiannessBig && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyMsb && !layout.IsStartBitLsb))
                    {
                        startPos = ConvertBitPosition(startBitPos, out conversionState);
                    }
                }
                // With the monotone policy, big endian always mirrors, recomputing from the raw
                // start bit. The two branches above only match Msb or Lsb policies, so with the
                // monotone policy they do not convert.
                if (bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyMonotone && layout.Endianness == EEndianness.EEndiannessBig)
                {
                    startPos = ConvertBitPosition(startBitPos, out conversionState);
                }
            }
            else
            {
                conversionState = EConversionState.MissingLayoutInformation;
            }
            return startPos;
        }
        #endregion

        #region Private

        /// <summary>
        /// Returns the start bit position (in bit order in file) independent of chosen endianness.
        /// </summary>
        /// <param name="isDecreasingBitOrder">Concerns only the file format.</param>
        private static long NormalizePDUStartBitPositionInFrame(IIPDUInstance pduInstance, long size, EBitCountingPolicy bitCountingPolicy, bool isDecreasingBitOrder, out EConversionState conversionState)
        {
            // A null instance or a missing layout, endianness or start bit gives
            // MissingLayoutInformation and 0.
            conversionState = EConversionState.NoConversion;
            long startPos = 0;
            if (pduInstance != null && pduInstance.Layout_isSet && pduInstance.Layout.Endianness_isSet && pduInstance.Layout.StartBitPosition_isSet)
            {
                EEndianness endianness = pduInstance.Layout.Endianness;
                int startBitPos = pduInstance.Layout.StartBitPosition;
                startPos = startBitPos;
                if (isDecreasingBitOrder)
                {
                    // In these cases the mirrored position is taken as the last bit of the PDU, so
                    // size - 1 is subtracted to reach its first bit. For example, start bit 0 with
                    // size 8: ConvertBitPosition gives 7, then 7 - 8 + 1 = 0. The result can go
                    // negative, for example start bit 7 with size 16 gives 0 - 15 = -15.
                    if (endianness == EEndianness.EEndiannessLittle && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyMsb && !pduInstance.Layout.IsStartBitLsb)
                    {
                        startPos = ConvertBitPosition(startBitPos, out conversionState) - size + 1;
                    }
                    else if (endianness == EEndianness.EEndiannessBig && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyLsb && pduInstance.Layout.IsStartBitLsb)
                    {
                        startPos = ConvertBitPosition(startBitPos, out conversionState) - size + 1;
                    }
                    else if (endianness == EEndianness.EEndiannessBig && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyLsb)
                    {
                        startPos = ConvertBitPosition(startBitPos, out conversionState);
                    }
                }
                else
                {
                    // For increasing bit order, two combinations mirror and shift by size. All
                    // other combinations keep the raw start bit.
                    if ((endianness == EEndianness.EEndiannessLittle && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyLsb && !pduInstance.Layout.IsStartBitLsb) ||
                        (endianness == EEndianness.EEndiannessBig && bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyMsb && pduInstance.Layout.IsStartBitLsb))
                    {
                        startPos = ConvertBitPosition(startBitPos, out conversionState) - size + 1;
                    }
                }
                // As in the layout variant, monotone big endian mirrors without the size shift. It
                // overrides any value computed above.
                if (bitCountingPolicy == EBitCountingPolicy.EBitCountingPolicyMonotone && pduInstance.Layout.Endianness == EEndianness.EEndiannessBig)
                {
                    startPos = ConvertBitPosition(startBitPos, out conversionState);
                }
            }
            else
            {
                conversionState = EConversionState.MissingLayoutInformation;
            }
            return startPos;
        }

        /// <summary>
        /// Convert a bit position for decreasing representation.
        /// </summary>
        private static long ConvertBitPosition(long bitPosition, out EConversionState conversionState)
        {
            // Every call reports ConversionExecuted. Callers use that state to learn that a mirror
            // happened.
            conversionState = EConversionState.ConversionExecuted;
            // Mirrors the bit within its byte: the byte base (bitPosition - bitPosition % 8) plus
            // 7 - bitPosition % 8. For example, 0 becomes 7, 3 becomes 4, and 10 becomes 8 + 5 =
            // 13. Applying it twice gives back the input for non-negative positions.
            return bitPosition - (bitPosition % 8) + (8 - ((bitPosition % 8) + 1));
        }
        #endregion
    }
}
