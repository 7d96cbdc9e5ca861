using System;

namespace torneTec.Common.BusData.Checker.Messaging
{
    public static class Messages
    {
        /// <summary>
        /// Generic failure code; it sits outside the numbered ranges below.
        /// </summary>
        public const int E_CheckFailed = 1;

        // create methods:
        // ---------------

        // AbsScheduledTiming:

        public const int Create_004 = 30040; // (E) schedule duration > timing period
        /// <summary>
        /// Codes follow a scheme: a leading digit for the phase (3 create, 4 connect, 5 post), then
        /// the message number times ten, plus 0, 1, 2 for suffix a, b, c; Create_099 gives 30990.
        /// </summary>
        public const int Create_099 = 30990; // (E) negative timing period

        // ApplEntry:

        public const int Create_035 = 30350; // (E) negative time

        // AssignFrameID-Assign:

        public const int Create_028a = 30280; // (E) command line: negative value
        /// <summary>
        /// Suffix b adds one to the base code, 30280 + 1 = 30281.
        /// </summary>
        public const int Create_028b = 30281; // (E) command line: value > BL_MAX_SF_LEN
        /// <summary>
        /// Suffix c adds two, 30280 + 2 = 30282.
        /// </summary>
        public const int Create_028c = 30282; // (E) command line: value for standard frame ID > BL_MAX_SF_ID
        /// <summary>
        /// Bracketed letters in these comments give severity: E error, W warning, CE and CGE
        /// further error classes.
        /// </summary>
        public const int Create_052 = 30520; // (E) FlexRay: negative value
        public const int Create_063 = 30630; // (E) FlexRay: value > BL_MAX_ID_FLEX

        // AssignNAD-Assign:

        public const int Create_044 = 30440; // (E) command line: negative value
        /// <summary>
        /// Shares the 044 to 046 group with the negative-value case above.
        /// </summary>
        public const int Create_046 = 30460; // (E) command line: value not allowed

        // CANChannel:

        public const int Create_090 = 30900; // (W) no baud rate

        // CANCluster:

        public const int Create_076 = 30760; // (E) bit rate = 0
        /// <summary>
        /// Zero counts as an error here as well as negative values.
        /// </summary>
        public const int Create_079 = 30790; // (E) negative or null sample point

        // CANController:

        public const int Create_024 = 30240; // (W) negative max. FIFO length

        // Coding:

        public const int Create_074a = 30740; // (E) scale type not CODE
        /// <summary>
        /// The a and b variants are opposite cases of the same scale type check.
        /// </summary>
        public const int Create_074b = 30741; // (E) scale type CODE
        public const int Create_075 = 30750; // (E) coding type unknown

        // CompuMethod:

        public const int Create_010 = 30100; // (E) category (type) missing

        // CompuScale:

        public const int Create_042 = 30420; // (E) negative denumerator offset

        // DynamicDataSegment:

        public const int Create_023 = 30230; // (E) Events not supported

        // FlexRayCluster:

        public const int Create_088 = 30880; // (E) value <= 0

        // connect CompuMethod and CompuScale:

        public const int Connect_002 = 40020; // (E) method or scale null

        // connect ElementA and ElementB:

        public const int Connect_009a = 40090; // (E) scale type CODE in compu method
        /// <summary>
        /// Mirror of Connect_009a: one rejects CODE in a compu method, the other rejects non CODE
        /// in a coding.
        /// </summary>
        public const int Connect_009b = 40091; // (E) scale type not CODE in coding

        // connect FlexRay Controller and OscillatorConfiguration:

        public const int Connect_011 = 40110; // value range

        // connect Invalid/Valid signal group:

        public const int Connect_029a = 40290; // (E) negative NoVSG ID
        /// <summary>
        /// Connect codes start with 4, 40290 = 4 then 029 times ten.
        /// </summary>
        public const int Connect_029b = 40291; // (E) negative VSG ID

        // connect System signal and SystemSignalGroup:

        public const int Connect_077 = 40770; // (E) System signal: LengthOrdering duplicate Index
        /// <summary>
        /// Index rules for length ordering, duplicate and out of range, have consecutive numbers.
        /// </summary>
        public const int Connect_078 = 40780; // (E) System signal: LengthOrdering invalid Index

        // Post methods:
        // -------------

        // Bus:

        public const int Post_003 = 50030; // (E) Identifier null, BusElement type not found

        // CAN-bus - AP communication (start baud rate option):

        public const int Post_006a = 50060; // (CGE) No port baud rates found
        /// <summary>
        /// Post codes start with 5; a and b variants differ by one.
        /// </summary>
        public const int Post_006b = 50061; // (CGE) No supported port baud rate found
        public const int Post_007a = 50070; // (CGE) No device baud rates found
        public const int Post_007b = 50071; // (CGE) No supported device baud rate found
        public const int Post_008 = 50080; // (CGE) No implicit start/stop option set or detected

        // optional warning when no missing BL properties are detected (should never be visible)

        public const int Post_012 = 50120; // (W) None of the missing properties set in file

        // CAN-bus - AP communication (data rate option):

        public const int Post_013a = 50130; // (CGE) No port data rates found
        public const int Post_013b = 50131; // (CGE) No supported port data rate found
        public const int Post_014 = 50140; // (CGE) No device data rates found
        public const int Post_015 = 50150; // (CGE) No data rates match

        // CAN-bus - AP communication (timeout option):

        public const int Post_016a = 50160; // (CGE) No port timeouts found
        public const int Post_016b = 50161; // (CGE) No supported port timeout found
        public const int Post_017a = 50170; // (CGE) No device timeouts found
        public const int Post_017b = 50171; // (CGE) No match between device timeouts found
        public const int Post_018 = 50180; // (CGE) No repetition option found

        // CAN-bus - AP communication (namespace option):

        public const int Post_019 = 50190; // (W) No namespaces found
        public const int Post_020 = 50200; // (W) No match found between namespaces

        // CAN-bus - AP communication (send size option):

        public const int Post_021 = 50210; // (CGE) No port send sizes found
        public const int Post_022 = 50220; // (CGE) No supported send sizes match

        // CAN Channel:

        public const int Post_025 = 50250; // (W) No start baud rate option found

        // CAN controller:

        public const int Post_026 = 50260; // (W) No controller max. FIFO length option found

        // CAN controller - CAN controller:

        public const int Post_027a = 50270; // (CGE) Controller send size > lower controller send size
        public const int Post_027b = 50271; // (CGE) Controller send size > preferred controller send size

        // CAN - AP communication:

        public const int Post_030 = 50300; // (W) No CAN channel baud rate
        public const int Post_031 = 50310; // (W) No CAN Channel send size

        // Channels:

        public const int Post_032 = 50320; // (CE) No send size found - taking maximum value instead

        // FlexRay - AP communication:

        public const int Post_034 = 50340; // (CE) Assigned frame ID not available at controller

        // FlexRay - AP configuration - parse:

        public const int Post_036a = 50360; // (CE) No timeout found
        public const int Post_036b = 50361; // (CE) No match between timeouts
        public const int Post_037a = 50370; // (CE) No port timeout found
        public const int Post_037b = 50371; // (CE) No controller timeout found
        public const int Post_038 = 50380; // (CE) No repetition count found
        public const int Post_039 = 50390; // (CE) No LockKey value found
        public const int Post_041 = 50410; // (CE) Parse failed

        public const int Post_043a = 50430; // (CE) Port send size > lower device send size
        public const int Post_043b = 50431; // (CE) Port send size < lower device send size
        public const int Post_047 = 50470; // (CE) No FlexRay channel send size found
        public const int Post_048 = 50480; // (CE) FlexRay controller send size > lower FlexRay controller send size
        /// <summary>
        /// Named without the leading zero, but the value still follows the scheme, 5 then 049 times
        /// ten.
        /// </summary>
        public const int Post_49a = 50490; // (CE) No global channel send size found.
        public const int Post_49b = 50491; // (W) Global channel A or B send size set.
        public const int Post_050 = 50500; // (CE) Inconsistent send sizes detected
        public const int Post_051a = 50510; // (CE) NAD not consistent with ECU
        public const int Post_051b = 50511; // (CE) No default NAD assigned
        public const int Post_062a = 50620; // (CE) Value <= 0
        /// <summary>
        /// Paired with Post_062a, the two ends of the allowed range.
        /// </summary>
        public const int Post_062b = 50621; // (CE) > 10000.0
        public const int Post_066a = 50660; // (CGE) Power on wait time too small
        public const int Post_066b = 50661; // (CGE) Power on wait time not reached
        public const int Post_069 = 50690; // (CE) No acc. primary time clock master exists
        public const int Post_070 = 50700; // (CGE) > 2 acc. backup time clock masters exist

        public const int Post_071a = 50710; // (CGE) Sixth secondary time clock master exists
        public const int Post_071b = 50711; // (CGE) Ninth secondary time clock master exists
        public const int Post_071c = 50712; // (CGE) Same acc. secondary and primary/backup clock master

        public const int Post_072a = 50720; // (CE) Same acc. primary and backup time clock master
        public const int Post_072b = 50721; // (CE) Same acc. backup and primary time clock master
        public const int Post_073 = 50730; // (CE) Value <= 1
        public const int Post_080 = 50800; // (CGE) No value
        public const int Post_084 = 50840; // (CE) No Wakeup Pattern entry
        public const int Post_089a = 50890; // (CE) Number of channels <= 0
        public const int Post_089b = 50891; // (CE) Number of channels > 2
        /// <summary>
        /// Post_089a to c are three bounds on the channel count with codes 50890 to 50892.
        /// </summary>
        public const int Post_089c = 50892; // (CGE) Number of channels <= 1

        public const int Post_091 = 50910; // (CE) PCodeByte2 nearly exceeds BL_MAX_NA_VALUE
        public const int Post_092 = 50920; // (CE) Start of coldstart search
        public const int Post_094 = 50940; // (CGE) Data port send size < lower device send size
        public const int Post_095 = 50950; // (CE) Value not supported
        public const int Post_096 = 50960; // (CE) Static send size too small
        public const int Post_097 = 50970; // (CE) No match found between combined FIBEX entries

        // general:

        public const int Post_103 = 51030; // (CGE) Application exception
        /// <summary>
        /// Warning rather than error, so an unchecked element does not fail the run by itself.
        /// </summary>
        public const int Post_105 = 51050; // (W) Checking of element not implemented
        public const int Post_106 = 51060; // (E) Fetching target model objects failed.
        public const int Post_107a = 51070; // (W) Promoted navigable could not be loaded
        public const int Post_107b = 51071; // (W) Promoted navigable could not be created
        public const int Post_108 = 51080; // (W) 'Display debug output' not supported
        public const int Post_109 = 51090; // (W) No target model object found
    }
}
