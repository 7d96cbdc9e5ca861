/*
 * Declares the checker's internal constants and enumerations, plus a small layout record for
 * multiplexer sub-elements; the file holds no logic of its own.
 */
using torneTec.Common.BusData.Checker.Interfaces;
using torneTec.Common.BusData.Checker.Messaging;

namespace torneTec.Common.BusData.Checker
{
    internal static class CheckerConstants
    {
        public const int MainModuleNumber = 2;
        public const int SubModuleNumber = 305;
    }

    public enum ECheckerCalculator
    {
        ConversionPossible,
        ConversionNotPossible,
        ConversionNotSupported,
        InfiniteValueWarning,
        DivisionByZero,
        OverflowError,
    }

    internal enum EMultiplexerSubElementType
    {
        MuxSwitch,
        StaticSegmentPosition,
        DynamicSegmentPosition,
    }

    /// <summary>
    /// StartBit and BitLength each carry their own Is...Set flag, so a field that was never set can
    /// be told apart from a real zero; a default instance has both flags false and both values 0.
    /// </summary>
    internal struct MultiplexerSubElementLayout
    {
        public long StartBit;
        public bool IsStartBitSet;
        public long BitLength;
        public bool IsBitLengthSet;
        public EMultiplexerSubElementType SubElementType;
    }

	internal enum ESourceFormat
	{
		Unknown,
		Fibex,
		Autosar,
		Dbc,
		Ldf,
	}

	public enum EConversionState
	{
		NoConversion,
		ConversionExecuted,
		MissingLayoutInformation,
	}
}
