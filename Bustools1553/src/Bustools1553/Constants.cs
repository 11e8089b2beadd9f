/*
 * Gathers the numeric values shared across the 1553 library as constants: board, platform,
 * address-mode and channel identifiers, setup and option flags, bit layouts for interrupt status,
 * control words, retry conditions, filters and events, register indices, field offsets inside
 * hardware message structures, and status and error return codes. Nothing here runs. Each value is
 * one of three kinds: a single-bit flag that combines with | and tests with &, a mask that pulls a
 * packed field out of a word, or one entry of a numbered list that must be compared with ==. Many
 * names share a value, and several lists reuse the same small numbers, so a stored number only has
 * meaning next to the group it came from.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Bustools1553
{
    /// <summary>
    /// The class holds only const members, which C# treats as static, so callers read them as
    /// Constants.NAME without an instance. A const value is copied into each caller when that
    /// caller is built, so changing a number here reaches an existing caller only after it is
    /// rebuilt.
    /// </summary>
    public class Constants
    {
        // Memory Map Platform IDs
        public const ushort PLATFORM_PC = 0x0000;
        /// <summary>
        /// PLATFORM_PC is 0, so a &amp; test against it is always 0; it can only be recognised by
        /// comparing the whole stored value with ==.
        /// </summary>
        public const ushort PLATFORM_USER = 0x0004;
        public const ushort PLATFORM_VMIC = 0x0001;

        // Board Type IDs
        public const ushort PMC1553 = 0x0020;
        /// <summary>
        /// Board type IDs are compared by value, not tested as flags: several have more than one
        /// bit set, for example 0x0050 and 0x0090 each have two.
        /// </summary>
        public const ushort PCI1553 = 0x0040;
        public const ushort CPCI1553 = 0x0050;
        public const ushort ISA1553 = 0x0080;
        public const ushort DT1553 = 0x0090;
        public const ushort PCC1553 = 0x00A0;
        public const ushort VME1553 = 0x0100;
        public const ushort AMC1553 = 0x0110;
        /// <summary>
        /// Several board IDs share a value: three names are 0x0110, two are 0x0190 and three are
        /// 0x0360. A stored ID cannot tell those boards apart, and a switch cannot use two of them
        /// as case labels because C# rejects duplicate case values.
        /// </summary>
        public const ushort QPM1553 = 0x0110;
        public const ushort QPMC1553 = 0x0110;
        public const ushort IPD1553 = 0x0120;
        public const ushort VXI1553 = 0x0140;
        public const ushort QPCI1553 = 0x0160;
        public const ushort Q1041553 = 0x0170;
        public const ushort Q1041553P = 0x0180;
        public const ushort QVME1553 = 0x0190;
        public const ushort RQVME21553 = 0x0190;
        public const ushort PCCD1553 = 0x0200;
        public const ushort QCP1553 = 0x0210;
        public const ushort QPCX1553 = 0x0220;
        public const ushort R15EC = 0x0230;
        public const ushort R15AMC = 0x0240;
        public const ushort RPCIe1553 = 0x0250;
        public const ushort RXMC1553 = 0x0260;
        public const ushort R15XMC2 = 0x0300;
        public const ushort LPCIE1553 = 0x0320;
        public const ushort RAR15XMCXT = 0x0360;
        public const ushort RAR15XMCIT = 0x0360;
        public const ushort RAR15XMCFIO = 0x0360;
        public const ushort R15PMC = 0x0380;
        public const ushort MPCIE1553 = 0x0400;
        /// <summary>
        /// R15USB at 0x3000 is the largest ID; every board ID in this list has its low four bits
        /// clear, so each one passes through &amp; BOARD_MASK (0xFFF0) further down unchanged.
        /// </summary>
        public const ushort R15USB = 0x3000;

        // Memory Map Address Mode IDs
        public const ushort NATIVE = 0x0000;
        /// <summary>
        /// NATIVE and NATIVE_24 are both 0 and cannot be told apart once assigned; NATIVE_32 is the
        /// only nonzero address mode.
        /// </summary>
        public const ushort NATIVE_24 = 0x0000;
        public const ushort NATIVE_32 = 0x0004;

        // API_ChannelSetup() Flag values
        public const ushort CHANNEL_1 = 0x00;
        /// <summary>
        /// Channel numbers are zero-based: CHANNEL_1 is 0 and CHANNEL_4 is 3, so a one-based
        /// channel n corresponds to the value n - 1.
        /// </summary>
        public const ushort CHANNEL_2 = 0x01;
        public const ushort CHANNEL_3 = 0x02;
        public const ushort CHANNEL_4 = 0x03;

        /// <summary>
        /// Carrier map options are consecutive codes in two runs, 0x00 to 0x02 and 0x10 to 0x18,
        /// not independent bits: CARRIER_MAP_SMALL | CARRIER_MAP_LARGE | CARRIER_MAP_A32 is 0x01 |
        /// 0x02 | 0x10 = 0x13, which is the value of CARRIER_MAP_A24S, so ORing two options gives a
        /// third option rather than both.
        /// </summary>
        public const ushort CARRIER_MAP_DEFAULT = 0x00;
        public const ushort CARRIER_MAP_SMALL = 0x01;
        public const ushort CARRIER_MAP_LARGE = 0x02;
        public const ushort CARRIER_MAP_A32 = 0x10;
        public const ushort CARRIER_MAP_A24 = 0x11;
        public const ushort CARRIER_MAP_A16 = 0x12;
        public const ushort CARRIER_MAP_A24S = 0x13;
        public const ushort CARRIER_MAP_A32S = 0x14;
        public const ushort CARRIER_MAP_A24SP = 0x15;
        public const ushort CARRIER_MAP_A32SP = 0x16;
        public const ushort CARRIER_MAP_A32UP = 0x17;
        public const ushort CARRIER_MAP_A24UP = 0x18;

        // Busy Behavior Flag for Board Read/Write functions
        public const ushort WAIT = 1;
        public const ushort NOWAIT = 0;

        // API_ChannelSetup() Flag values
        public const int API_DEMO_MODE = 0x00;
        /// <summary>
        /// Setup flags pack two fields into one int: an interrupt type in the low bits
        /// (API_DEMO_MODE 0 through API_HW_ONLY_INT 3) and mode bits above it. Example: API_A_MODE
        /// | API_HW_INTERRUPT is 0x82; 0x82 &amp; API_INT_MASK gives 0x02 and 0x82 &amp;
        /// API_MODE_MASK gives 0x80.
        /// </summary>
        public const int API_SW_INTERRUPT = 0x01;
        public const int API_HW_INTERRUPT = 0x02;
        public const int API_HW_ONLY_INT = 0x03;
        /// <summary>
        /// API_INT_MASK is 0x3F, so it also covers API_VXW_HLI (0x10) and API_MANUAL_INT (0x20);
        /// masking keeps those flags next to the interrupt type, for example 0x32 &amp; 0x3F stays
        /// 0x32.
        /// </summary>
        public const int API_INT_MASK = 0x3F;
        /// <summary>
        /// API_B_MODE is 0, so it is only the absence of the API_A_MODE bit 0x80, and flags &amp;
        /// API_B_MODE is 0 for every input.
        /// </summary>
        public const int API_B_MODE = 0x00;
        public const int API_A_MODE = 0x80;
        public const int API_VXW_HLI = 0x10;
        public const int API_MANUAL_INT = 0x20;
        public const int API_CHANNEL_MAP = 0x40;
        /// <summary>
        /// API_MODE_MASK 0xF0 spans API_VXW_HLI, API_MANUAL_INT, API_CHANNEL_MAP and API_A_MODE, so
        /// bits 0x10 and 0x20 fall inside both masks.
        /// </summary>
        public const int API_MODE_MASK = 0xF0;
        /// <summary>
        /// API_NO_MEM_TST (0x0800) and API_CONT_ON_MEM_FAIL (0x0400) lie above both masks; neither
        /// mask keeps them, so they have to be tested on their own with &amp;.
        /// </summary>
        public const int API_NO_MEM_TST = 0x0800;
        public const int API_CONT_ON_MEM_FAIL = 0x0400;

        // A Mode Trigger Out Definition
        public const ushort ITRIGGER_OUT_DIS_7 = 0x0001;
        /// <summary>
        /// The two trigger-out values are separate bits, 0x0001 and 0x0002, and ITRIGGER_OUT_NONE
        /// is 0, so none of them can be detected with &amp; alone when the value is 0.
        /// </summary>
        public const ushort ITRIGGER_OUT_DIS_8 = 0x0002;
        public const ushort ITRIGGER_OUT_NONE = 0x0000;

        // A Mode Trigger In Definition
        public const ushort TRIGGER_IN_NONE = 0x0000;
        /// <summary>
        /// Trigger-in values run 0 to 3 and are not single bits: TRIGGER_IN_485 | TRIGGER_IN_DIS_7
        /// is 0x0003, the value of TRIGGER_IN_DIS_8, so these must be compared with == rather than
        /// combined.
        /// </summary>
        public const ushort TRIGGER_IN_485 = 0x0001;
        public const ushort TRIGGER_IN_DIS_7 = 0x0002;
        public const ushort TRIGGER_IN_DIS_8 = 0x0003;

        // A Mode RS485 Register Definition
        public const uint RS485_TXEN_REG = 0x00000000;
        /// <summary>
        /// RS485 register selectors are the indices 0, 1 and 2, not bit masks.
        /// </summary>
        public const uint RS485_TXDA_REG = 0x00000001;
        public const uint RS485_RXDA_REG = 0x00000002;

        // A Mode External Trigger Enable/Disable
        public const ushort EXT_TRIG_ENABLE = 0x0001;
        public const ushort EXT_TRIG_DISABLE = 0x0000;

        // A Mode External Coupling Shotting Option
        public const uint TRANSFORMER = 0x00000001;
        public const uint DIRECT = 0x00000000;

        // Test bus control
        public const uint TEST_BUS_ENABLE = 0x00001000;
        public const uint TEST_BUS_DISABLE = 0xFFFFEFFF;

        // A Mode PCI Bus Reset Control
        public const uint PCI_RESET_ENABLE = 0x00000001;
        public const uint PCI_RESET_DISABLE = 0x00000000;

        // Q302 VME Reset Control
        public const uint VME_RESET_ENABLE = 0x00000001;
        public const uint VME_RESET_DISABLE = 0x00000000;

        /// <summary>
        /// INTERNAL_BUS is 1 and EXTERNAL_BUS is 0, so only the internal choice shows up in a &amp;
        /// test.
        /// </summary>
        public const uint INTERNAL_BUS = 0x00000001;
        public const uint EXTERNAL_BUS = 0x00000000;

        // API_Bt1553BcSetFrame() Type and Option Flags
        public const uint REL_GAP = 0x00000000;
        /// <summary>
        /// REL_GAP and FRAME_MESSAGING are both 0, so they name the default of their bits and
        /// cannot be detected with &amp;. FIXED_GAP fills the low four bits (0x0F); the other
        /// options are single bits from 0x10 to 0x100, e.g. MSG_SCHD | FRAME_START_TIMING |
        /// MFOVFL_INT_ENA is 0x10 | 0x20 | 0x100 = 0x130.
        /// </summary>
        public const uint FRAME_MESSAGING = 0x00000000;
        public const uint FIXED_GAP = 0x0000000F;
        public const uint MSG_SCHD = 0x00000010;
        public const uint NO_PRED_LOGIC = 0x00000040;
        public const uint FRAME_START_TIMING = 0x00000020;
        public const uint MULTIPLE_BC_BUFFERS = 0x00000080;
        public const uint MFOVFL_INT_ENA = 0x00000100;

        // API_Bt1553BcSetBase() Retry Option Flag
        public const uint NO_BC_RETRY = 0x00000000;
        /// <summary>
        /// Both the retry option and the interrupt option here are 0, so passing either one is the
        /// same as passing no option bits.
        /// </summary>
        public const uint NO_INTERUPT = 0x00000000;

        // Transmit/Receive bit
        public const ushort RECEIVE = 0;
        /// <summary>
        /// RECEIVE 0 and TRANSMIT 1 have the same values as RT_RCV and RT_XMT further down.
        /// </summary>
        public const ushort TRANSMIT = 1;
        
        // BC/RT Event Interrupt Status Bits (returned in IntStatus)
        public const ushort BT1553_INT_HIGH_WORD = 0x0001;
        /// <summary>
        /// Interrupt status spans 32 bits: bits 0x0001 to 0x8000 are declared ushort and bits from
        /// 0x00010000 up are uint, so a full status word needs a uint. For status 0x04000040,
        /// (status &amp; BT1553_INT_NO_RESP) != 0 and (status &amp; BT1553_INT_PARITY) != 0 are
        /// both true. BT1553_INT_HIGH_WORD and BT1553_INT_BIT_COUNT_DATA are the same bit, 0x0001.
        /// </summary>
        public const ushort BT1553_INT_BIT_COUNT_DATA = 0x0001;
        public const ushort BT1553_INT_INVALID_WORD = 0x0002;
        public const ushort BT1553_INT_LOW_WORD = 0x0004;
        public const ushort BT1553_INT_INVERTED_SYNC = 0x0008;
        public const ushort BT1553_INT_MID_BIT = 0x0010;
        public const ushort BT1553_INT_MID_SYNC = 0x0020;
        /// <summary>
        /// BT1553_INT_MID_SYNC and BT1553_INT_TWO_BUS are both 0x0020, so a test with either name
        /// answers for both.
        /// </summary>
        public const ushort BT1553_INT_TWO_BUS = 0x0020;
        public const ushort BT1553_INT_PARITY = 0x0040;
        public const ushort BT1553_INT_NON_CONT_DATA = 0x0080;
        public const ushort BT1553_INT_EARLY_RESP = 0x0100;
        public const ushort BT1553_INT_LATE_RESP = 0x0200;
        public const ushort BT1553_INT_BAD_RTADDR = 0x0400;
        public const ushort BT1553_INT_CHANNEL = 0x0800;
        /// <summary>
        /// No name in this list covers 0x1000; the low half jumps from BT1553_INT_CHANNEL (0x0800)
        /// to BT1553_INT_WRONG_BUS (0x2000).
        /// </summary>
        public const ushort BT1553_INT_WRONG_BUS = 0x2000;
        public const ushort BT1553_INT_BIT_COUNT = 0x4000;
        public const ushort BT1553_INT_NO_IMSG_GAP = 0x8000;
        public const uint BT1553_INT_END_OF_MESS = 0x00010000;
        public const uint BT1553_INT_BROADCAST = 0x00020000;
        public const uint BT1553_INT_RT_RT_FORMAT = 0x00040000;
        public const uint BT1553_INT_RESET_RT = 0x00080000;
        public const uint BT1553_INT_SELF_TEST = 0x00100000;
        public const uint BT1553_INT_MODE_CODE = 0x00200000;
        /// <summary>
        /// From here several uint bits carry two names each: MODE_CODE and BIT_FAILURE,
        /// INVALID_COMM and NOCMD, RT_RT_TIMEOUT and INV_RTRT_TX, NA1000000 and RTRT_RCV_NRSP,
        /// ERROR_BIT and ME_BIT, ALT_BUFFER and ALT_BUS. The status word alone does not say which
        /// name of a pair applies.
        /// </summary>
        public const uint BT1553_INT_BIT_FAILURE = 0x00200000;
        public const uint BT1553_INT_INVALID_COMM = 0x00400000;
        public const uint BT1553_INT_NOCMD = 0x00400000;
        public const uint BT1553_INT_RT_RT_TIMEOUT = 0x00800000;
        public const uint BT1553_INV_RTRT_TX = 0x00800000;
        public const uint BT1553_INT_NA1000000 = 0x01000000;
        public const uint BT1553_RTRT_RCV_NRSP = 0x01000000;
        public const uint BT1553_INT_RETRY = 0x02000000;
        public const uint BT1553_INT_NO_RESP = 0x04000000;
        public const uint BT1553_INT_ERROR_BIT = 0x08000000;
        public const uint BT1553_INT_ME_BIT = 0x08000000;
        public const uint BT1553_INT_TRIG_BEGIN = 0x10000000;
        public const uint BT1553_INT_TRIG_END = 0x20000000;
        public const uint BT1553_INT_BM_OVERFLOW = 0x40000000;
        /// <summary>
        /// BT1553_INT_ALT_BUFFER is bit 31 (0x80000000), which is the sign bit if the status is
        /// ever held in an int.
        /// </summary>
        public const uint BT1553_INT_ALT_BUFFER = 0x80000000;
        public const uint BT1553_INT_ALT_BUS = 0x80000000;

        // BC Message Control Word Structure
        public const ushort BT1553_BUFCOUNT = 34;

        /// <summary>
        /// BC control word: the low three bits (BC_CONTROL_TYPEMASK 0x0007) hold one of eight
        /// types, 0 through 7, all named here, and the bits above are independent options. Example:
        /// BC_CONTROL_MESSAGE | BC_CONTROL_BUSA | BC_CONTROL_INTERRUPT is 0x0481, and 0x0481 &amp;
        /// BC_CONTROL_TYPEMASK gives 1, which is BC_CONTROL_MESSAGE.
        /// </summary>
        public const ushort BC_CONTROL_NOP = 0x0000;
        public const ushort BC_CONTROL_MESSAGE = 0x0001;
        public const ushort BC_CONTROL_BRANCH = 0x0002;
        public const ushort BC_CONTROL_CONDITION = 0x0003;
        public const ushort BC_CONTROL_CONDITION2 = 0x0004;
        public const ushort BC_CONTROL_LAST = 0x0005;
        /// <summary>
        /// BC_CONTROL_HALT is 0x8005: masked with BC_CONTROL_TYPEMASK it reads 0x0005, the same
        /// type as BC_CONTROL_LAST, and only the extra 0x8000 bit separates the two, so a type-only
        /// comparison treats HALT as LAST.
        /// </summary>
        public const ushort BC_CONTROL_HALT = 0x8005;
        public const ushort BC_CONTROL_CONDITION3 = 0x0006;
        public const ushort BC_CONTROL_MSG_NOP = 0x0007;
        /// <summary>
        /// Types must be compared after masking, as in (ctl &amp; BC_CONTROL_TYPEMASK) ==
        /// BC_CONTROL_BRANCH. A plain &amp; test is not enough because type codes share bits:
        /// BC_CONTROL_MSG_NOP (7) contains the bits of MESSAGE (1), BRANCH (2) and CONDITION2 (4).
        /// </summary>
        public const ushort BC_CONTROL_TYPEMASK = 0x0007;
        public const ushort BC_CONTROL_MFRAME_BEG = 0x0008;
        public const ushort BC_CONTROL_MFRAME_END = 0x0010;
        public const ushort BC_CONTROL_RTRTFORMAT = 0x0020;
        public const ushort BC_CONTROL_RETRY = 0x0040;
        public const ushort BC_CONTROL_INTERRUPT = 0x0080;
        public const ushort BC_CONTROL_BUFFERA = 0x0100;
        public const ushort BC_CONTROL_BUFFERB = 0x0200;
        /// <summary>
        /// Option bits carry two names in four places: CHANNELA and BUSA are both 0x0400, CHANNELB
        /// and BUSB are 0x0800, PINGPONG and INTQ_ONLY are 0x1000, and USEBUFFA and TIMED_NOP are
        /// 0x2000. The word itself cannot show which name was used.
        /// </summary>
        public const ushort BC_CONTROL_CHANNELA = 0x0400;
        public const ushort BC_CONTROL_CHANNELB = 0x0800;
        public const ushort BC_CONTROL_BUSA = 0x0400;
        public const ushort BC_CONTROL_BUSB = 0x0800;
        public const ushort BC_CONTROL_PINGPONG = 0x1000;
        public const ushort BC_CONTROL_INTQ_ONLY = 0x1000;
        public const ushort BC_CONTROL_USEBUFFA = 0x2000;
        public const ushort BC_CONTROL_TIMED_NOP = 0x2000;

        // BC Message Trigger Definition
        public const ushort BC_TRIGGER_IMMEDIATE = 0x0000;
        public const ushort BC_TRIGGER_ONESHOT = 0x0001;
        public const ushort BC_TRIGGER_USER = 0x0002;
        /// <summary>
        /// BC_TRIGGER_REPETITIVE is a short set by unchecked((short)0xFFFF), which is -1. The
        /// unchecked cast is needed because 65535 is outside short's range; casting the value back
        /// to ushort gives 65535.
        /// </summary>
        public const short BC_TRIGGER_REPETITIVE = unchecked((short)0xFFFF);

        // BC Message Retry Options Bit Definitions
        public const ushort RETRY_ALTERNATE_BUS = 0x2;
        /// <summary>
        /// RETRY_SAME_BUS (1), RETRY_ALTERNATE_BUS (2) and RETRY_END (0) are small codes, separate
        /// from the BC_RETRY_ bit flags that follow.
        /// </summary>
        public const ushort RETRY_SAME_BUS = 0x1;
        public const ushort RETRY_END = 0x00;

        /// <summary>
        /// BC_RETRY_ flags are single bits from 0x0001 to 0x8000 in the ushort range, continuing as
        /// uint from 0x00010000; ORing them builds a condition set, e.g. BC_RETRY_BUSY |
        /// BC_RETRY_PARITY | BC_RETRY_NO_GAP gives 0x0004 | 0x0400 | 0x00010000 = 0x00010404.
        /// </summary>
        public const ushort BC_RETRY_TF = 0x0001;
        public const ushort BC_RETRY_SSF = 0x0002;
        public const ushort BC_RETRY_BUSY = 0x0004;
        public const ushort BC_RETRY_SRQ = 0x0008;
        public const ushort BC_RETRY_INSTR = 0x0010;
        public const ushort BC_RETRY_ME = 0x0020;
        /// <summary>
        /// BC_RETRY_ALTB is 0x8888, four bits that each equal another flag here (WRONG_BUS 0x8000,
        /// CONT_DATA 0x0800, INV_SYNC 0x0080, SRQ 0x0008), so any word containing one of those four
        /// gives a nonzero &amp; with BC_RETRY_ALTB.
        /// </summary>
        public const ushort BC_RETRY_ALTB = 0x8888;
        public const ushort BC_RETRY_INV_WRD = 0x0040;
        public const ushort BC_RETRY_INV_SYNC = 0x0080;
        public const ushort BC_RETRY_MID_BIT = 0x0100;
        public const ushort BC_RETRY_TWO_BUS = 0x0200;
        public const ushort BC_RETRY_PARITY = 0x0400;
        public const ushort BC_RETRY_CONT_DATA = 0x0800;
        public const ushort BC_RETRY_EARLY_RSP = 0x1000;
        public const ushort BC_RETRY_LATE_RSP = 0x2000;
        public const ushort BC_RETRY_BAD_ADDR = 0x4000;
        public const ushort BC_RETRY_WRONG_BUS = 0x8000;
        public const uint BC_RETRY_NO_GAP = 0x00010000;
        public const uint BC_RETRY_NRSP_RCV = 0x00020000;
        public const uint BC_RETRY_NRSP = 0x00040000;
        /// <summary>
        /// BC_RETRY_NRSP and BC_RETRY_BIT_COUNT are both 0x00040000, so setting either name sets
        /// the same bit.
        /// </summary>
        public const uint BC_RETRY_BIT_COUNT = 0x00040000;

        // BM Structures
        public const ushort BM_ADDRESS_COUNT = 32;
        /// <summary>
        /// The monitor counts multiply out to the subunit count: BM_ADDRESS_COUNT 32 ×
        /// BM_SUBADDR_COUNT 32 × BM_TRANREC_COUNT 2 = 2048, the value of BM_SUBUNIT_COUNT.
        /// </summary>
        public const ushort BM_SUBADDR_COUNT = 32;
        public const ushort BM_TRANREC_COUNT = 2;
        public const ushort BM_SUBUNIT_COUNT = 2048;

        // Command Word Filter Golbal Defines
        public const ushort BM_FILTER_MC_DBC = 0x0001;
        /// <summary>
        /// Filter bits run 0x0001 to 0x0100 as ushort, then 0x00010000 to 0x00200000 as uint; bits
        /// 0x0200 through 0x8000 have no name, so a mask built only from these names leaves them
        /// clear.
        /// </summary>
        public const ushort BM_FILTER_MC_SYNC = 0x0002;
        public const ushort BM_FILTER_MC_TSWS = 0x0004;
        public const ushort BM_FILTER_MC_STST = 0x0008;
        public const ushort BM_FILTER_MC_XSD = 0x0010;
        public const ushort BM_FILTER_MC_OXSD = 0x0020;
        public const ushort BM_FILTER_MC_ITF = 0x0040;
        public const ushort BM_FILTER_MC_OITF = 0x0080;
        public const ushort BM_FILTER_MC_RRT = 0x0100;
        /// <summary>
        /// Mixing the two halves widens to uint in C#, e.g. BM_FILTER_MC_DBC | BM_FILTER_MC_TVWC
        /// gives the uint 0x00010001.
        /// </summary>
        public const uint BM_FILTER_MC_TVWC = 0x00010000;
        public const uint BM_FILTER_MC_SWO = 0x00020000;
        public const uint BM_FILTER_MC_TLC = 0x00040000;
        public const uint BM_FILTER_MC_TBW = 0x00080000;
        public const uint BM_FILTER_MC_SXSD = 0x00100000;
        public const uint BM_FILTER_MC_OSXS = 0x00200000;

        // BM Command buffer organization control
        public const ushort BM_CBUF_ENABLE = 0x0001;
        /// <summary>
        /// Command buffer control values are independent single bits 0x1 to 0x8, so BM_CBUF_ENABLE
        /// | BM_CBUF_RECORD is 0x0005 and each bit still tests on its own.
        /// </summary>
        public const ushort BM_CBUF_INTERACT = 0x0002;
        public const ushort BM_CBUF_RECORD = 0x0004;
        public const ushort BM_CBUF_SBUFF = 0x0008;

        /// <summary>
        /// BT1553_MBUFCOUNT is 32, the same number as BM_ADDRESS_COUNT and RT_ADDRESS_COUNT.
        /// </summary>
        public const ushort BT1553_MBUFCOUNT = 32;

        //Interrupt Queue Pointer Register
        public const ushort INT_QUE_PTR_REG = 0xa6;

        //ILLEGAL EVENT INTERRUPT ERROR NUMBERS AND ERROR

        public const ushort EI_COUNT = 33;

        /// <summary>
        /// Two separate numberings follow: EI_BC_REC to EI_RT_TRANS run 0 to 4, and EI_NONE to
        /// EI_BIPHASE run 0 to 15. The values overlap (EI_BC_TRANS and EI_TWOBUS are both 1), so a
        /// number only means something together with the list it was taken from.
        /// </summary>
        public const ushort EI_BC_REC = 0;
        public const ushort EI_BC_TRANS = 1;
        public const ushort EI_BC_RTTORT = 2;
        public const ushort EI_RT_REC = 3;
        public const ushort EI_RT_TRANS = 4;

        /// <summary>
        /// EI_NONE is 0 and the numbers run without gaps to EI_BIPHASE at 15, so a value above 15
        /// is outside this list; EI_COUNT (33) is a separate figure, not one past EI_BIPHASE.
        /// </summary>
        public const ushort EI_NONE = 0;
        public const ushort EI_TWOBUS = 1;
        public const ushort EI_PARITY = 2;
        public const ushort EI_MIDSYNC = 3;
        public const ushort EI_MIDBIT = 4;
        public const ushort EI_BITCOUNT = 5;
        public const ushort EI_WORDCOUNT = 6;
        public const ushort EI_SYNC = 7;
        public const ushort EI_DATAWORDGAP = 8;
        public const ushort EI_LATERESPONSE = 9;
        public const ushort EI_VAROUTVOLT = 10;
        public const ushort EI_RESPWRONGBUS = 11;
        public const ushort EI_NOINTERMSGGAP = 12;
        public const ushort EI_BADADDR = 13;
        public const ushort EI_MIDPARITY = 14;
        public const ushort EI_BIPHASE = 15;

        //RT Message Definition details

        public const ushort RT_ADDRESS_COUNT = 32;
        /// <summary>
        /// As with the monitor, RT_ADDRESS_COUNT × RT_SUBADDR_COUNT × RT_TRANREC_COUNT = 32 × 32 ×
        /// 2 = 2048 = RT_SUBUNIT_COUNT; the 32 addresses also match the 32 values API_INTTYPE_RT0
        /// to API_INTTYPE_RT31.
        /// </summary>
        public const ushort RT_SUBADDR_COUNT = 32;
        public const ushort RT_TRANREC_COUNT = 2;
        public const ushort RT_SUBUNIT_COUNT = 2048;

        /// <summary>
        /// RT_ABUF_ options are single bits 0x0001, 0x0002, 0x0004, 0x0010, 0x0100 and the top bit
        /// 0x8000; bits 0x0008, 0x0020 to 0x0080 and 0x0200 to 0x4000 have no name.
        /// </summary>
        public const ushort RT_ABUF_MON_ENA = 0x0001;
        public const ushort RT_ABUF_DBC_ENA = 0x0002;
        public const ushort RT_ABUF_ITF = 0x0004;
        public const ushort RT_ABUF_MBUF_BWD = 0x0010;
        public const ushort RT_ABUF_EXT_STATUS = 0x0100;
        public const ushort RT_ABUF_DBC_RT_OFF = 0x8000;

        /// <summary>
        /// REGISTER_FUNCTION and UNREGISTER_FUNCTION are typed int, 1 and 0.
        /// </summary>
        public const int REGISTER_FUNCTION = 1;
        public const int UNREGISTER_FUNCTION = 0;

        // Max number of messages in callback FIFO.
        public const ushort MAX_FIFO_LEN = 256;

        // Callback call
        public const ushort CALL_STARTUP = 1;
        /// <summary>
        /// CALL_STARTUP is 1 and CALL_SHUTDOWN is 4; the values 2 and 3 have no name here.
        /// </summary>
        public const ushort CALL_SHUTDOWN = 4;

        // Register Function
        public const uint EVENT_IMMEDIATE = 0x0000000F;
        /// <summary>
        /// EVENT_IMMEDIATE (0x0F) equals EVENT_EXT_TRIG | EVENT_TIMER_WRAP | EVENT_RT_MESSAGE |
        /// EVENT_BM_MESSAGE (0x01 | 0x02 | 0x04 | 0x08), so a mask holding EVENT_IMMEDIATE gives a
        /// nonzero &amp; with each of those four.
        /// </summary>
        public const uint EVENT_EXT_TRIG = 0x00000001;
        public const uint EVENT_TIMER_WRAP = 0x00000002;
        /// <summary>
        /// EVENT_RT_MESSAGE, EVENT_BM_MESSAGE and EVENT_BC_MESSAGE are int while the events around
        /// them are uint. As non-negative constants they convert implicitly where a uint is
        /// expected, so EVENT_BC_MESSAGE | EVENT_BC_START is the uint 0x0110.
        /// </summary>
        public const int EVENT_RT_MESSAGE = 0x00000004;
        public const int EVENT_BM_MESSAGE = 0x00000008;
        public const int EVENT_BC_MESSAGE = 0x00000010;

        /// <summary>
        /// From 0x00000020 up to EVENT_BM_OVRFLW at 0x00100000 each event is its own bit with no
        /// shared values, so any set of them can be ORed together and tested one by one.
        /// </summary>
        public const uint EVENT_BM_TRIG = 0x00000020;
        public const uint EVENT_BM_START = 0x00000040;
        public const uint EVENT_BM_STOP = 0x00000080;
        public const uint EVENT_BC_START = 0x00000100;
        public const uint EVENT_BC_STOP = 0x00000200;
        public const uint EVENT_RT_START = 0x00000400;
        public const uint EVENT_RT_STOP = 0x00000800;
        public const uint EVENT_RECORDER = 0x00001000;
        public const uint EVENT_MF_OVERFLO = 0x00002000;
        public const uint EVENT_API_OVERFLO = 0x00004000;
        public const uint EVENT_HW_OVERFLO = 0x00008000;

        public const uint EVENT_BC_CONTROL = 0x00010000;

        public const uint EVENT_LP_MF_OVFL = 0x00020000;
        public const uint EVENT_HP_MF_OVFL = 0x00040000;
        public const uint EVENT_BC_BSY_OVFL = 0x00080000;
        public const uint EVENT_BM_OVRFLW = 0x00100000;

        // API 1553 STATUS BIT MAPPING (API_Bt1553RtStatusWordBitPattern())
        public const ushort API_1553_STAT_ME = 0x0400;
        /// <summary>
        /// Status word bits sit at 0x0400, 0x0200, 0x0100, 0x0010 and 0x0008 down to 0x0001; bits
        /// 0x0080 to 0x0020 have no name. Example: API_1553_STAT_SR | API_1553_STAT_BY gives
        /// 0x0108.
        /// </summary>
        public const ushort API_1553_STAT_IN = 0x0200;
        public const ushort API_1553_STAT_SR = 0x0100;
        public const ushort API_1553_STAT_BR = 0x0010;
        public const ushort API_1553_STAT_BY = 0x0008;
        public const ushort API_1553_STAT_SF = 0x0004;
        public const ushort API_1553_STAT_DB = 0x0002;
        public const ushort API_1553_STAT_TF = 0x0001;

        // Address get operation definition
        public const ushort GETADDR_HWREG = 0x0001;
        /// <summary>
        /// GETADDR_ codes are consecutive from 1 to 0x12, and GETADDR_COUNT equals the last one
        /// (GETADDR_DIFF_IO). Covering every code therefore means 1 through GETADDR_COUNT
        /// inclusive, and 0 is not a code.
        /// </summary>
        public const ushort GETADDR_RAMREG = 0x0002;
        public const ushort GETADDR_BCMESS = 0x0003;
        public const ushort GETADDR_BMFILTER = 0x0004;
        public const ushort GETADDR_BMTRIGGER = 0x0005;
        public const ushort GETADDR_BMMESSAGE = 0x0006;
        public const ushort GETADDR_BMCONTROL = 0x0007;
        public const ushort GETADDR_BMDEFCBUF = 0x0008;
        public const ushort GETADDR_RTADDRESS = 0x0009;
        public const ushort GETADDR_RTFILTER = 0x000A;
        public const ushort GETADDR_RTDATA = 0x000B;
        public const ushort GETADDR_EI = 0x000C;
        public const ushort GETADDR_IQ = 0x000D;
        public const ushort GETADDR_RTMBUF_DEF = 0x000E;
        public const ushort GETADDR_RTCBUF_DEF = 0x000F;
        public const ushort GETADDR_RTCBUF_BRO = 0x0010;
        public const ushort GETADDR_PCI_RTDATA = 0x0011;
        public const ushort GETADDR_DIFF_IO = 0x0012;
        public const ushort GETADDR_COUNT = 0x0012;

        // Dump Options
        public const uint DUMP_HWREG = 0x00000002;
        /// <summary>
        /// Each DUMP_ bit is 1 shifted left by the matching GETADDR_ code: GETADDR_HWREG 1 gives
        /// 0x2, GETADDR_RTDATA 0x0B (11) gives 0x800, and GETADDR_DIFF_IO 0x12 (18) gives
        /// 0x00040000. Bit 0x1 has no DUMP_ name.
        /// </summary>
        public const uint DUMP_RAMREG = 0x00000004;
        public const uint DUMP_BCMESS = 0x00000008;
        public const uint DUMP_BMFILTER = 0x00000010;
        public const uint DUMP_BMTRIGGER = 0x00000020;
        public const uint DUMP_BMMESSAGE = 0x00000040;
        public const uint DUMP_BMCONTROL = 0x00000080;
        public const uint DUMP_BMDEFCBUF = 0x00000100;
        public const uint DUMP_RTADDRESS = 0x00000200;
        public const uint DUMP_RTFILTER = 0x00000400;
        public const uint DUMP_RTDATA = 0x00000800;
        public const uint DUMP_EI = 0x00001000;
        public const uint DUMP_IQ = 0x00002000;
        public const uint DUMP_RTMBUF_DEF = 0x00004000;
        public const uint DUMP_RTCBUF_DEF = 0x00008000;
        public const uint DUMP_RTCBUF_BRO = 0x00010000;
        public const uint DUMP_PCI_RTDATA = 0x00020000;
        public const uint DUMP_DIFF_IO = 0x00040000;
        /// <summary>
        /// DUMP_ALL sets all 32 bits, including those above 0x00040000 that no DUMP_ name uses.
        /// </summary>
        public const uint DUMP_ALL = 0xFFFFFFFF;
        /// <summary>
        /// DUMP_RT adds seven distinct single bits, so the sum equals their OR: 0x200 + 0x400 +
        /// 0x800 + 0x4000 + 0x8000 + 0x10000 + 0x20000 = 0x0003CE00. A term that repeated a bit
        /// already in the sum would carry into the next bit, so any new term must be a bit not yet
        /// present.
        /// </summary>
        public const uint DUMP_RT = (DUMP_RTADDRESS + DUMP_RTFILTER + DUMP_RTDATA + DUMP_RTMBUF_DEF + DUMP_RTCBUF_DEF + DUMP_RTCBUF_BRO + DUMP_PCI_RTDATA);

        //P15/P14 Front/Rear IO Connector
        public const uint P1_FRONT_IO_CONNECTOR = 0x00000001;
        /// <summary>
        /// The connector selections are the single bits 1, 2 and 4.
        /// </summary>
        public const uint P14_REAR_IO_CONNECTOR = 0x00000002;
        public const uint P16_READ_IO_CONNECTOR = 0x00000004;

        // V6 Global Registers
        public const uint GLBREG_CSC_OFFSET = 0x0000;
        /// <summary>
        /// Global register indices run 0x0000 to 0x000F, then in groups from 0x0020, 0x0030 and
        /// 0x0050; numbers between the groups, and 0x0035, have no name.
        /// </summary>
        public const uint GLBREG_BD_SPECIFIC = 0x0001;
        public const uint GLBREG_RTADDR1 = 0x0002;
        public const uint GLBREG_RTADDR2 = 0x0003;
        public const uint GLBREG_CH1_OPT = 0x0004;
        public const uint GLBREG_CH2_OPT = 0x0005;
        public const uint GLBREG_CH3_OPT = 0x0006;
        public const uint GLBREG_CH4_OPT = 0x0007;
        public const uint GLBREG_CH5_OPT = 0x0008;
        public const uint GLBREG_CH6_OPT = 0x0009;
        public const uint GLBREG_CH7_OPT = 0x000A;
        public const uint GLBREG_CH8_OPT = 0x000B;
        public const uint GLBREG_BD_SERIAL_NUM = 0x000C;
        public const uint GLBREG_DISCR_OPT = 0x000D;
        public const uint GLBREG_DIFF_OPT = 0x000E;
        public const uint GLBREG_PIO_OPT = 0x000F;
        public const uint GLBREG_FPGA_REV = 0x0020;
        public const uint GLBREG_INT_STAT = 0x0021;
        public const uint GLBREG_RAMSTART = 0x0022;
        public const uint GLBREG_RAMSIZE = 0x0023;
        public const uint GLBREG_LED_CTL = 0x0024;
        public const uint GLBREG_TMP_SEN_READ = 0x0025;
        public const uint GLBREG_TMP_SEN_WRITE = 0x0026;
        public const uint GLBREG_RESET_ENABLE = 0x0027;
        /// <summary>
        /// GLBREG_DISC_OUT through GLBREG_EXT_RT_ADDR and GLBREG_DAC_CTRL hold the same numbers as
        /// V6_DISCRETE_OUT through V6_DAC_CTRL further down (0x30 to 0x34 and 0x36).
        /// </summary>
        public const uint GLBREG_DISC_OUT = 0x0030;
        public const uint GLBREG_DSIC_IN = 0x0031;
        public const uint GLBREG_RS485_CTL = 0x0032;
        public const uint GLBREG_RS485_DATA = 0x0033;
        public const uint GLBREG_EXT_RT_ADDR = 0x0034;
        public const uint GLBREG_DAC_CTRL = 0x0036;
        public const uint GLBREG_PIO_CTRL = 0x0037;
        public const uint GLBREG_IRIG_CTRL = 0x0050;
        public const uint GLBREG_IRIG_TOY = 0x0051;
        public const uint GLBREG_RESET_TT = 0x0052;


        // V6 HW Common Registers

        public const uint HWREG_LPU_V6REVISION = 0x0010;
        /// <summary>
        /// Every HWREG_ index lies below HWREG_V6COUNT (0x100): the common block from 0x10, the BC
        /// block from 0x40, the RT block from 0x60, the BM block from 0xC0 and playback from 0xD4.
        /// </summary>
        public const uint HWREG_BUILD_NUMBER = 0x0011;
        public const uint HWREG_WCS_V6REVISION = 0x0012;
        public const uint HWREG_WCS_BUILD = 0x0013;
        public const uint HWREG_HEART_BEATV6 = 0x0014;
        public const uint HWREG_CONTROL = 0x0016;
        public const uint HWREG_1553A_ENABLE = 0x0018;
        public const uint HWREG_V6RESPONSE = 0x001a;
        public const uint HWREG_FW_CNTRL = 0x0030;
        public const uint HWREG_IQ_BUF_START = 0x003a;
        public const uint HWREG_IQ_BUF_END = 0x003b;
        public const uint HWREG_IQ_HEAD_PTR = 0x003c;

        // 1553 BC Variable Registers

        public const uint HWREG_BCMSG_PTR = 0x0040;
        public const uint HWREG_BC_INT_ENABLE = 0x0041;
        public const uint HWREG_MINOR_FRAMEV6 = 0x0042;
        public const uint HWREG_BC_RETRY = 0x0044;
        public const uint HWREG_DQ_RETRY = 0x0045;
        public const uint HWREG_BC_RETRY_CTL = 0x0046;
        public const uint HWREG_BC_BUS_SWTCH = 0x0048;
        public const uint HWREG_BC_TRIGGER = 0x0049;
        public const uint HWREG_BC_HIGH_PRI_MSG = 0x004a;
        public const uint HWREG_BC_LOW_PRI_MSG = 0x004b;
        public const uint HWREG_BC_APER_FLAG = 0x004d;

        // 1553 RT Variable Registers

        public const uint HWREG_RT_HW_ADDR = 0x0060;
        public const uint HWREG_SRT_V6ADDR = 0x0061;
        public const uint HWREG_RT_ENABLEA = 0x0062;
        public const uint HWREG_RT_ENABLEB = 0x0063;
        public const uint HWREG_RT_FILTER = 0x0064;
        public const uint HWREG_RT_MSG_PTR_XMT = 0x0066;
        public const uint HWREG_RT_MSG_PTR_RCV = 0x0067;
        public const uint HWREG_BCR_REG = 0x0074;
        public const uint HWREG_ME_REG = 0x0075;
        public const uint HWREG_BSY_REG = 0x0078;
        /// <summary>
        /// HWREG_RT_ABUF_ADDR at 0x80 is the highest RT index; nothing is named between it and the
        /// BM block at 0xC0.
        /// </summary>
        public const uint HWREG_RT_ABUF_ADDR = 0x0080;

        // 1553 BM Variable Registers

        public const uint HWREG_BM_BUF_START = 0x00C0;
        public const uint HWREG_BM_BUF_END = 0x00C1;
        public const uint HWREG_BM_HEAD_PTR = 0x00C2;
        public const uint HWREG_BM_TAIL_PTR = 0x00C3;
        public const uint HWREG_BM_FILTER = 0x00C4;
        public const uint HWREG_BM_TRIGGER = 0x00C5;
        public const uint HWREG_BM_INT_ENABLE = 0x00C6;
        public const uint HWREG_BM_OVFL_CTR = 0x00D1;
        public const uint HWREG_BM_CTRL = 0x00D2;

        // 1553 Playback Variable Registers

        public const uint HWREG_PB_V6CONTROL = 0x00D4;
        /// <summary>
        /// The playback pointer and count registers take the eight consecutive indices 0xd8 to
        /// 0xdf, after HWREG_PB_V6CONTROL at 0xD4.
        /// </summary>
        public const uint PB_START_V6POINTER = 0x00d8;
        public const uint PB_END_V6POINTER = 0x00d9;
        public const uint PB_TAIL_V6POINTER = 0x00da;
        public const uint PB_HEAD_V6POINTER = 0x00db;
        public const uint PB_THRSHLD_V6CNT = 0x00dc;
        public const uint PB_INT_V6STATUS = 0x00dd;
        public const uint PB_INT_V6THRSHLD = 0x00de;
        public const uint PB_CURRENT_V6WORD = 0x00df;
        /// <summary>
        /// PB_SET and PB_CLEAR are bits 31 and 30, far above every register index, so they can
        /// share a word with a value in the lower bits, e.g. PB_SET | 0x1234 is 0x80001234.
        /// </summary>
        public const uint PB_SET = 0x80000000;
        public const uint PB_CLEAR = 0x40000000;

        /// <summary>
        /// HWREG_V6COUNT is 0x100 (256), greater than every HWREG_ and PB_ pointer index above.
        /// </summary>
        public const uint HWREG_V6COUNT = 0x100;

        // V6 Resource Accessed Macros

        public const uint V6_DISCRETE_OUT = 0x30;
        /// <summary>
        /// The V6_ values repeat GLBREG_ numbers: V6_DISCRETE_OUT to V6_DAC_CTRL match
        /// GLBREG_DISC_OUT to GLBREG_DAC_CTRL, and V6_TRIGGER_CTRL (0x00) matches
        /// GLBREG_CSC_OFFSET.
        /// </summary>
        public const uint V6_DISCRETE_IN = 0x31;
        public const uint V6_RS485_CTRL = 0x32;
        public const uint V6_RS485_DATA = 0x33;
        public const uint V6_EXT_RTADDR = 0x34;
        public const uint V6_DAC_CTRL = 0x36;
        public const uint V6_TRIGGER_CTRL = 0x00;

        ////////////////////////////////
        // V6 BC Structures
        ////////////////////////////////

        // V6 HW BC Message Control Structure Field Offset Definition

        public const uint BC_MESSNO_OFFSET = 0x0000;
        /// <summary>
        /// Message block offsets mostly step by 4; the steps from BC_MSG_CMD1_OFFSET (0x0C) to
        /// BC_MSG_CMD2_OFFSET (0x0E) and from BC_MSG_REP_RATE_OFFSET (0x1c) to
        /// BC_MSG_STR_FRAME_OFFSET (0x1e) are 2.
        /// </summary>
        public const uint BC_NUM_BUFFERS_OFFSET = 0x0004;
        public const uint BC_CTLWD_OFFSET = 0x0008;
        public const uint BC_MSG_CMD1_OFFSET = 0x000C;
        public const uint BC_MSG_CMD2_OFFSET = 0x000E;
        public const uint BC_MSG_EI_OFFSET = 0x0010;
        public const uint BC_MSG_DATA_OFFSET = 0x0014;
        public const uint BC_MSG_GAP_TIME_OFFSET = 0x0018;
        public const uint BC_MSG_REP_RATE_OFFSET = 0x001c;
        public const uint BC_MSG_STR_FRAME_OFFSET = 0x001e;
        /// <summary>
        /// BC_BRNCH_MSG_OFFSET is defined as BC_MSG_GAP_TIME_OFFSET (0x0018), so both names address
        /// the same field and a write through one changes what the other reads.
        /// </summary>
        public const uint BC_BRNCH_MSG_OFFSET = BC_MSG_GAP_TIME_OFFSET;
        /// <summary>
        /// BC_MSG_NEXT_OFFSET (0x0020) lies just past the last listed field at 0x001e.
        /// </summary>
        public const uint BC_MSG_NEXT_OFFSET = 0x0020;

        // V6 HW BC Data Buffer Field Offset Definition

        public const uint BC_DATA_MSG_OFFSET = 0x0000;
        public const uint BC_DATA_NEXT_OFFSET = 0x0004;
        /// <summary>
        /// BC_DATA_TTIME_OFFSET is 0x08 and the next field starts at 0x10, leaving 8 for that
        /// field, twice the usual step of 4.
        /// </summary>
        public const uint BC_DATA_TTIME_OFFSET = 0x0008;
        public const uint BC_DATA_STATUS_OFFSET = 0x0010;
        public const uint BC_DATA_MSTAT1_OFFSET = 0x0014;
        public const uint BC_DATA_MSTAT2_OFFSET = 0x0016;
        /// <summary>
        /// BC_DATA_DATA_OFFSET (0x18) is the last named offset, so everything from 0x18 onward
        /// falls under it.
        /// </summary>
        public const uint BC_DATA_DATA_OFFSET = 0x0018;

        // V6 HW BC Control Data Structure Field Offset Definition

        public const uint BC_CTRLDATA_MSG_OFFSET = 0x0000;
        /// <summary>
        /// Control data offsets step by 4 from 0x00, except the 8 between BC_CTRLDATA_TTIME_OFFSET
        /// (0x08) and BC_CTRLDATA_TST_WRD_OFFSET (0x10); BC_CTRLDATA_RESERVED at 0x28 is the last
        /// named.
        /// </summary>
        public const uint BC_CTRLDATA_NXT_DATA_OFFSET = 0x0004;
        public const uint BC_CTRLDATA_TTIME_OFFSET = 0x0008;
        public const uint BC_CTRLDATA_TST_WRD_OFFSET = 0x0010;
        public const uint BC_CTRLDATA_DATA_OFFSET = 0x0014;
        public const uint BC_CTRLDATA_BIT_MSK_OFFSET = 0x0018;
        public const uint BC_CTRLDATA_COND_CTR_OFFSET = 0x001c;
        public const uint BC_CTRLDATA_CTR_VAL_OFFSET = 0x0020;
        public const uint BC_CTRLDATA_NXT_MSG_ADDR = 0x0024;
        public const uint BC_CTRLDATA_RESERVED = 0x0028;

        ////////////////////////////////
        // V6 BM Structures
        ////////////////////////////////

        public const uint BM_HEADER_OFFSET = 0x0000;
        /// <summary>
        /// Monitor record offsets: the time tag at 0x08 is followed by BM_CMD1_OFFSET at 0x10, then
        /// steps of 4 through BM_STAT2_OFFSET at 0x24, so BM_DATA_START at 0x28 follows straight
        /// after.
        /// </summary>
        public const uint BM_INT_STATUS_OFFSET = 0x0004;
        public const uint BM_TIME_TAG_OFFSET = 0x0008;
        public const uint BM_CMD1_OFFSET = 0x0010;
        public const uint BM_CMD2_OFFSET = 0x0014;
        public const uint BM_RESP1_OFFSET = 0x0018;
        public const uint BM_STAT1_OFFSET = 0x001c;
        public const uint BM_RESP2_OFFSET = 0x0020;
        public const uint BM_STAT2_OFFSET = 0x0024;
        public const uint BM_DATA_START = 0x28;

        ////////////////////////////////
        // V6 RT Structures
        ////////////////////////////////

        public const uint RT_NXT_MSG_OFFSET = 0x0000;
        /// <summary>
        /// RT_CMD_OFFSET (0x18) and RT_STATUS_OFFSET (0x1a) are 2 apart, then RT_DATA_OFFSET at
        /// 0x1c; RT_EXT_STAT_OFFSET at 0x5c leaves 0x5c - 0x1c = 0x40 (64) between the data start
        /// and the extended status, room for 32 16-bit values.
        /// </summary>
        public const uint RT_EI_PTR_OFFSET = 0x0004;
        public const uint RT_ENABLE_OFFSET = 0x0008;
        public const uint RT_INT_STATUS_OFFSET = 0x000c;
        public const uint RT_TIME_TAG_OFFSET = 0x0010;
        public const uint RT_CMD_OFFSET = 0x0018;
        public const uint RT_STATUS_OFFSET = 0x001a;
        public const uint RT_DATA_OFFSET = 0x001c;
        public const uint RT_EXT_STAT_OFFSET = 0x5c;

        // Time Tag Register Definitions

        public const ushort API_TT_MICRO = 0x0000;
        /// <summary>
        /// API_TT_MICRO is 0 and API_TT_NANO is 0x10; API_TT_DEFAULT is the short -1 from
        /// unchecked((short)0xFFFF), the same pattern as BC_TRIGGER_REPETITIVE.
        /// </summary>
        public const ushort API_TT_NANO = 0x0010;
        public const short API_TT_DEFAULT = unchecked((short)0xFFFF);

        /// <summary>
        /// Three more numberings follow, API_TTD_, API_TTI_ and API_TTM_, each restarting at 0
        /// (API_TTD_RELM, API_TTI_ZERO and API_TTM_FREE are all 0), so a value means something only
        /// together with its group.
        /// </summary>
        public const ushort API_TTD_RELM = 0x0000;
        public const ushort API_TTD_IRIG = 0x0001;
        public const ushort API_TTD_DATE = 0x0002;
        public const ushort API_TTD_REL0 = 0x0003;
        public const ushort API_TTI_ZERO = 0x0000;
        public const ushort API_TTI_DAY = 0x0001;
        public const ushort API_TTI_IRIG = 0x0002;
        public const ushort API_TTI_EXT = 0x0003;
        public const ushort API_TTI_IRIG64 = 0x0004;
        public const ushort API_TTI_DAY64 = 0x0005;
        public const ushort API_TTM_FREE = 0x0000;
        public const ushort API_TTM_RESET = 0x0001;
        public const ushort API_TTM_SYNC = 0x0002;
        public const ushort API_TTM_RELOD = 0x0003;
        public const ushort API_TTM_IRIG = 0x0004;
        public const ushort API_TTM_AUTO = 0x0005;
        public const ushort API_TTM_XCLK = 0x0006;

        /* BusTools API Status Codes */

        /* Successful code return */
        public const ushort BTD_OK = 0x0000;

        /* Specific error returns */
        public const ushort BTD_ERR_PARAM = 0x0001;
        /// <summary>
        /// Status codes are compared with ==, not tested with &amp;, because they are counts rather
        /// than bits: BTD_ERR_INUSE (3) equals BTD_ERR_PARAM | BTD_ERR_NOACCESS (1 | 2). BTD_OK and
        /// API_SUCCESS are both 0.
        /// </summary>
        public const ushort BTD_ERR_NOACCESS = 0x0002;
        public const ushort BTD_ERR_INUSE = 0x0003;
        public const ushort BTD_ERR_BADADDR = 0x0004;
        public const ushort BTD_ERR_NODETECT = 0x0005;
        public const ushort BTD_ERR_BADCFG = 0x0006;
        public const ushort BTD_ERR_NOTSETUP = 0x0007;
        public const ushort BTD_ERR_READFAIL = 0x0008;
        /// <summary>
        /// BTD_ERR_READFAIL and BTD_ERR_FPGALOAD are both 8, BTD_ERR_BADDETECT and
        /// BTD_BAD_DEVICE_ID both 0x0B, and BTD_NO_SUPPORT and BTD_NON_SUPPORT both 0x18; a
        /// returned code cannot show which name of a pair was meant.
        /// </summary>
        public const ushort BTD_ERR_FPGALOAD = 0x0008;
        public const ushort BTD_ERR_WRITEFAIL = 0x0009;
        public const ushort BTD_ERR_NOMEMORY = 0x000A;
        public const ushort BTD_ERR_BADDETECT = 0x000B;
        public const ushort BTD_BAD_DEVICE_ID = 0x000B;
        public const ushort BTD_ERR_BADADDRMAP = 0x000C;
        public const ushort BTD_ERR_BADEXTMEM = 0x000D;
        public const ushort BTD_ERR_BADBOARDTYPE = 0x000E;
        public const ushort BTD_ERR_BADWCS = 0x000F;
        public const ushort BTD_NO_PCI_SERVICES = 0x0010;
        public const ushort BTD_NO_PCI_CARRIER = 0x0011;
        public const ushort BTD_NO_PLATFORM = 0x0012;
        public const ushort BTD_BAD_MANUFACTURER = 0x0013;
        public const ushort BTD_BAD_MODEL = 0x0014;
        public const ushort BTD_BAD_SERIAL_PROM = 0x0015;
        public const ushort BTD_NEW_SERIAL_PROM = 0x0016;
        public const ushort BTD_CHAN_NOT_PRESENT = 0x0017;
        public const ushort BTD_NO_SUPPORT = 0x0018;
        public const ushort BTD_NON_SUPPORT = 0x0018;
        public const ushort BTD_BAD_HW_INTERRUPT = 0x0019;
        public const ushort BTD_FPGA_NOT_CLEAR = 0x001A;
        public const ushort BTD_NEW_PCCARD_FW = 0x001B;
        public const ushort BTD_OLD_PCCARD_FW = 0x001C;
        public const ushort BTD_BAD_CONF_FILE = 0x001D;
        public const ushort BTD_NO_DRV_MOD = 0x001E;
        public const ushort BTD_IOCTL_DEV_ERR = 0x001F;
        public const ushort BTD_IOCTL_SET_REG = 0x0020;
        public const ushort BTD_IOCTL_REG_SIZE = 0x0021;
        public const ushort BTD_IOCTL_GET_REG = 0x0022;
        public const ushort BTD_BAD_SIZE = 0x0023;
        public const ushort BTD_BAD_PROC_ID = 0x0024;
        public const ushort BTD_HASH_ERR = 0x0025;
        public const ushort BTD_NO_HASH_ENTRY = 0x0026;
        public const ushort BTD_WRONG_BOARD = 0x0027;
        public const ushort BTD_MODE_MISMATCH = 0x0028;
        public const ushort BTD_IRIG_NO_LOW_PEAK = 0x0029;
        public const ushort BTD_IRIG_NO_HIGH_PEAK = 0x002A;
        public const ushort BTD_IRIG_LEVEL_ERR = 0x002B;
        public const ushort BTD_IRIG_NO_SIGNAL = 0x002C;
        public const ushort BTD_RTADDR_PARITY = 0x002D;
        public const ushort BTD_BAD_BYTE_COUNT = 0x002F;
        public const ushort BTD_TIMER_FAIL = 0x0030;
        public const ushort BTD_ERR_NOWINRT = 0x0032;
        public const ushort BTD_ERR_BADREGISTER = 0x0033;
        public const ushort BTD_ERR_BADOPEN = 0x0034;
        public const ushort BTD_UNKNOWN_BUS = 0x0035;
        public const ushort BTD_BAD_LL_VERSION = 0x0036;
        public const ushort BTD_BAD_INT_EVENT = 0x0037;
        public const ushort BTD_ISR_SETUP_ERROR = 0x0038;
        public const ushort BTD_CREATE_ISR_THREAD = 0x0039;
        public const ushort BTD_NO_REGIONS_TO_MAP = 0x003a;
        public const ushort BTD_RESOURCE_ERR = 0x003c;
        public const ushort BTD_READ_IODEV_ERR = 0x003d;
        public const ushort BTD_MEMREG_ERR = 0x003e;
        public const ushort BTD_MEM_MAP_ERR = 0x003f;
        public const ushort BTD_CLK_RATE_NOT_SET = 0x0040;
        public const ushort BTD_LL_CLOSE_ERR = 0x0041;
        public const ushort BTD_LL_OPEN_ERR = 0x0042;
        public const ushort BTD_LL_LINK_ERR = 0x0043;
        public const ushort BTD_VIOPEN_FAIL = 0x0046;
        public const ushort BTD_VIMAPADDRESS_FAIL = 0x0047;
        public const ushort BTD_VIOPENDEFAULTRM = 0x0048;
        public const ushort BTD_VIUNMAP_ERR = 0x0049;
        public const ushort BTD_SEM_CREATE = 0x0050;
        public const ushort BTD_TASK_CREATE = 0x0051;
        /// <summary>
        /// BTD_EVENT_WAIT_FAILED, BTD_EVENT_WAIT_ABANDONED and BTD_EVENT_WAIT_UNKNOWN are negative
        /// shorts (-82, -83, -85), while BTD_EVENT_WAIT_TIMEOUT between them is the positive 0x0054
        /// (84). An unsigned value is never negative, so comparing a status against these three
        /// needs a signed type.
        /// </summary>
        public const short BTD_EVENT_WAIT_FAILED = -82;
        public const short BTD_EVENT_WAIT_ABANDONED = -83;
        public const ushort BTD_EVENT_WAIT_TIMEOUT = 0x0054;
        public const short BTD_EVENT_WAIT_UNKNOWN = -85;
        public const ushort BTD_EVENT_SIGNAL_ERR = 0x0056;
        public const ushort BTD_SET_PRIORITY_ERR = 0x0057;
        public const ushort BTD_THRD_CREATE_FAIL = 0x0058;
        public const ushort BTD_CLOSE_ERR = 0x005a;
        public const ushort BTD_OPEN_ERR = 0x005b;
        public const ushort BTD_VBT_OPEN_ERR = 0x005c;
        public const ushort BTD_FIND_DEV_ERR = 0x005d;
        public const ushort BTD_LIST_DEV_ERR = 0x005e;
        public const ushort BTD_ERR_SEM_OBJ = 0x0061;
        public const ushort BTD_ERR_SEM_OPER = 0x0062;
        public const ushort BTD_ERR_EVENT_OBJ = 0x0063;
        public const ushort BTD_ERR_SHMEM_OBJ = 0x0064;
        public const ushort BTD_ERR_SHMEM_MAP = 0x0065;
        public const ushort BTD_ERR_SHMEM_ATTR = 0x0066;
        public const ushort BTD_ERR_MUTEX_OBJ = 0x0067;
        public const ushort BTD_ERR_MUTEX_ATTR = 0x0068;
        public const ushort BTD_ERR_MUTEX_LOCK = 0x0069;
        public const ushort BTD_ERR_COND_OBJ = 0x006A;
        public const ushort BTD_ERR_COND_ATTR = 0x006B;
        public const ushort BTD_ERR_COND_OPER = 0x006C;
        public const ushort BTD_ERR_IPC_KEY = 0x006D;
        public const ushort BTD_ERR_CFGLOCK_OBJ = 0x006E;
        public const ushort BTD_ERR_CFGLOCK_ATTR = 0x006F;
        public const ushort BTD_ERR_CFGLOCK_LOCK = 0x0070;
        public const ushort BTD_ERR_READ_PCI_CFG = 0x0071;
        public const ushort BTD_ERR_LOAD_CEIINST = 0x0072;
        public const ushort BTD_ERR_USB_PROT = 0x0073;
        public const ushort BTD_ERR_USB_OPER = 0x0074;
        public const ushort BTD_ERR_FIFO_OPER = 0x0075;
        /// <summary>
        /// API_SUCCESS equals BTD_OK (0); the API_ codes below start at 0x0078, above the largest
        /// positive BTD_ code (0x0075), so the two families do not share a positive value.
        /// </summary>
        public const ushort API_SUCCESS = 0x0000;

        // API error Returns
        public const ushort API_FEATURE_SUPPORT = 0x0078;
        /// <summary>
        /// API_CONTINUE, API_RETURN_SUCCESS and API_NEVER_CALL_AGAIN are consecutive (0x79 to 0x7B)
        /// and nonzero, unlike API_SUCCESS.
        /// </summary>
        public const ushort API_CONTINUE = 0x0079;
        public const ushort API_RETURN_SUCCESS = 0x007A;
        public const ushort API_NEVER_CALL_AGAIN = 0x007B;
        public const ushort API_INIT_NO_SUPPORT = 0x007C;
        public const ushort API_NO_CHANNEL_MAP = 0x007D;
        public const ushort API_OVER_TEMP_ALARM = 0x0082;

        public const ushort API_BUSTOOLS_INT_USED = 0x00AA;
        public const ushort API_NULL_PTR = 0x00AB;

        public const ushort API_MAX_CHANNELS_INUSE = 0x00B4;
        public const ushort API_CARDNUM_INUSE = 0x00B5;
        public const ushort API_BAD_PRODUCT_LIST = 0x00B6;
        public const ushort API_BAD_DEVICE_ID = 0x00B7;
        public const ushort API_INSTALL_INIT_FAIL = 0x00B8;

        public const ushort API_NO_POLLING = 0x00BE;
        public const ushort API_TIMER_ERR = 0x00BF;
        public const ushort API_DAC_ERROR = 0x00C0;
        public const ushort API_TIMEOUT_ERR = 0x00C1;
        public const ushort API_PARAM_CONFLICT = 0x00C2;
        public const ushort API_NO_INTERRUPT_SUPPORT = 0x00C3;

        // General Error Codes equal to [200+
        public const ushort API_BUSTOOLS_INITED = 0x00C9;
        /// <summary>
        /// The bracketed bases in these headings are decimal: API_BUSTOOLS_INITED 0x00C9 is 201,
        /// API_BC_NOTINITED 0x012D is 301, API_BM_NOTINITED 0x0191 is 401 and API_RT_NOTINITED
        /// 0x01F5 is 501.
        /// </summary>
        public const ushort API_BUSTOOLS_NOTINITED = 0x00CA;
        public const ushort API_BUSTOOLS_BADCARDNUM = 0x00CB;
        public const ushort API_BUSTOOLS_BADINTTYPE = 0x00CC;
        public const ushort API_BUSTOOLS_BADBUFSIZE = 0x00CD;
        public const ushort API_BUSTOOLS_BADCOUPLING = 0x00CE;
        public const ushort API_BUSTOOLS_BADVOLTAGE = 0x00CF;
        public const ushort API_BUSTOOLS_BADSEGNUM = 0x00D0;
        public const ushort API_BUSTOOLS_EVENBCOUNT = 0x00D1;
        public const ushort API_BUSTOOLS_BADMEMORY = 0x00D2;
        public const ushort API_BUSTOOLS_TOO_MANY = 0x00D3;
        public const ushort API_BUSTOOLS_FIFO_BAD = 0x00D4;
        public const ushort API_BUSTOOLS_NO_OBJECT = 0x00D5;
        public const ushort API_BUSTOOLS_BAD_REGS = 0x00D6;
        /// <summary>
        /// API_BUSTOOLS_BAD_REGS and API_BUSTOOLS_EVENADDR share 0x00D6 (214).
        /// </summary>
        public const ushort API_BUSTOOLS_EVENADDR = 0x00D6;
        public const ushort API_BUSTOOLS_NO_FILE = 0x00D7;
        public const ushort API_BUSTOOLS_NO_MEMORY = 0x00D8;
        public const ushort API_HW_IQPTR_ERROR = 0x00D9;
        public const ushort API_BIT_BC_RT_FAIL_PRI = 0x00DA;
        public const ushort API_BIT_BC_RT_FAIL_SEC = 0x00DB;
        public const ushort API_BUSTOOLS_FIFO_DUP = 0x00DC;
        public const ushort API_BIT_BM_RT_FAIL_PRI = 0x00DD;
        public const ushort API_BIT_BM_RT_FAIL_SEC = 0x00DE;
        public const ushort API_STRUCT_ALIGN = 0x00DF;
        public const ushort API_BUSTOOLS_DWORD_SIZE = 0x00E0;
        public const ushort API_HARDWARE_NOSUPPORT = 0x00E1;
        public const ushort API_OUTDATED_FIRMWARE = 0x00E2;
        public const ushort API_NO_OS_SUPPORT = 0x00E3;
        public const ushort API_NO_BUILD_SUPPORT = 0x00E4;
        public const ushort API_CHANNEL_OPEN_OTHER = 0x00E5;
        public const ushort API_SINGLE_FUNCTION_ERR = 0x00E7;
        public const ushort API_CANT_LOAD_USER_DLL = 0x00E8;
        public const ushort API_REGISTERFUNCTION_OFF = 0x00E9;
        public const ushort API_DUAL_FUNCTION_ERR = 0x00EA;
        public const ushort API_SINGLE_RT_MODE_ERR = 0x00EB;

        /// <summary>
        /// API_BAD_PARAM is 0x00F0 (240), and the three API_EI_ codes after it are 0x00FC to 0x00FE
        /// (252 to 254).
        /// </summary>
        public const ushort API_BAD_PARAM = 0x00F0;
        public const ushort API_EI_BADMSGTYPE = 0x00FC;
        public const ushort API_EI_ILLERRORNO = 0x00FD;
        public const ushort API_EI_ILLERRORADDR = 0x00FE;

        public const ushort API_BAD_ADDR_TYPE = 0x010F;
        public const ushort API_BAD_DISCRETE = 0x0118;
        public const ushort API_OUTPUT_DISCRETE = 0x0119;
        public const ushort API_INPUT_DISCRETE = 0x011A;
        public const ushort API_MEM_ALLOC_ERR = 0x011B;
        public const ushort API_BADDATATYPE = 0x011C;
        public const ushort API_BADBCDDATA = 0x011D;
        public const ushort API_BADTRANSLATE = 0x011E;
        public const ushort API_BADFACTORTYPE = 0x011F;
        public const ushort API_CHANNEL_SHARED = 0x0122;
        public const ushort API_CHANNEL_NOTSHARED = 0x0123;
        public const ushort API_SINGLE_FUNCTION = 0x0127;
        public const ushort API_DUAL_FUNCTION = 0x0128;
        public const ushort API_MULTI_FUNCTION = 0x0129;
        public const ushort API_SINGLE_RT = 0x012A;
        public const ushort API_TEMP_SENSOR_ERR = 0x012B;

        // Bus Controller Error Codes equal to [300+
        public const ushort API_BC_NOTINITED = 0x012D;
        public const ushort API_BC_INITED = 0x012E;
        public const ushort API_BC_RUNNING = 0x012F;
        public const ushort API_BC_NOTRUNNING = 0x0130;
        public const ushort API_BC_MEMORY_OFLOW = 0x0131;
        public const ushort API_BC_ILLEGAL_MBLOCK = 0x0132;
        public const ushort API_BC_MBLOCK_NOMATCH = 0x0133;
        public const ushort API_BC_MBUF_NOT_ALLOC = 0x0134;
        public const ushort API_BC_MBUF_ALLOCD = 0x0135;
        public const ushort API_BC_ILLEGAL_NEXT = 0x0136;
        public const ushort API_BC_ILLEGAL_PREV = 0x0137;
        public const ushort API_BC_ILLEGAL_BRANCH = 0x0138;
        public const ushort API_BC_MESS1_COND = 0x0139;
        public const ushort API_BC_BAD_COND_ADDR = 0x013A;
        public const ushort API_BC_BADTIMEOUT1 = 0x013B;
        public const ushort API_BC_BADTIMEOUT2 = 0x013C;
        public const ushort API_BC_BADFREQUENCY = 0x013D;
        public const ushort API_BC_HALTERROR = 0x013E;
        public const ushort API_BC_MCODE3_BUFFER = 0x013F;
        public const ushort API_BC_MCODE3_BUS = 0x0140;
        /// <summary>
        /// API_BC_MCODE3_BUS and API_BC_ILLEGAL_DBLOCK share 0x0140 (320); every other BC code has
        /// its own value.
        /// </summary>
        public const ushort API_BC_ILLEGAL_DBLOCK = 0x0140;
        public const ushort API_BC_MCODE4_PINGPONG = 0x0141;
        public const ushort API_BC_MCODE4_USEBUFFA = 0x0142;
        public const ushort API_BC_BOTHBUFFERS = 0x0143;
        public const ushort API_BC_BOTHBUSES = 0x0144;
        public const ushort API_BC_MCODE4_UPDATE = 0x0145;
        public const ushort API_BC_UPDATEMESSTYPE = 0x0146;
        public const ushort API_BC_ILLEGALMESSAGE = 0x0147;
        public const ushort API_BC_ILLEGALTARGET = 0x0148;
        public const ushort API_BC_NOTMESSAGE = 0x0149;
        public const ushort API_BC_NOTNOOP = 0x014A;
        public const ushort API_BC_APERIODIC_RUNNING = 0x014B;
        public const ushort API_BC_APERIODIC_TIMEOUT = 0x014C;
        public const ushort API_BC_CANT_NOOP = 0x014D;
        /// <summary>
        /// 0x014E has no name; the BC codes jump from API_BC_CANT_NOOP (0x014D) to
        /// API_BC_READ_TIMEOUT (0x014F).
        /// </summary>
        public const ushort API_BC_READ_TIMEOUT = 0x014F;
        public const ushort API_BC_READ_NODATA = 0x0150;
        public const ushort API_BC_AUTOINC_INUSE = 0x0151;
        public const ushort API_BC_IS_RUNNING = 0x0152;
        public const ushort API_BC_IS_STOPPED = 0x0153;
        public const ushort API_BC_MULTI_BUFFER_ERR = 0x0154;
        public const ushort API_BC_BAD_DATA_BUFFER = 0x0155;

        // Bus Monitor Error Codes equal to [400+
        public const ushort API_BM_NOTINITED = 0x0191;
        /// <summary>
        /// The BM codes run without gaps from 0x0191 (401) to API_BM_BAD_HEAD_PTR at 0x01A5 (421).
        /// </summary>
        public const ushort API_BM_INITED = 0x0192;
        public const ushort API_BM_RUNNING = 0x0193;
        public const ushort API_BM_NOTRUNNING = 0x0194;
        public const ushort API_BM_MEMORY_OFLOW = 0x0195;
        public const ushort API_BM_CBUF_EXISTS = 0x0196;
        public const ushort API_BM_CBUF_NOTDEFINED = 0x0197;
        public const ushort API_BM_ILLEGAL_ADDR = 0x0198;
        public const ushort API_BM_ILLEGAL_SUBADDR = 0x0199;
        public const ushort API_BM_ILLEGAL_TRANREC = 0x019A;
        public const ushort API_BM_ILLEGAL_MBUFID = 0x019B;
        public const ushort API_BM_MBUF_NOMATCH = 0x019C;
        public const ushort API_BM_WRAP_AROUND = 0x019D;
        public const ushort API_BM_ILLEGAL_MESSAGE = 0x019E;
        public const ushort API_BM_MSG_ALLOC_CALLED = 0x019F;
        public const ushort API_BM_HW_WRAP_AROUND = 0x01A0;
        public const ushort API_BM_POINTER_REG_BAD = 0x01A1;
        public const ushort API_BM_READ_TIMEOUT = 0x01A2;
        public const ushort API_BM_READ_NODATA = 0x01A3;
        public const ushort API_BM_1760_ERROR = 0x01A4;
        public const ushort API_BM_BAD_HEAD_PTR = 0x01A5;

        // Remote Terminal Error Codes equal to [500+
        public const ushort API_RT_NOTINITED = 0x01F5;
        /// <summary>
        /// The RT codes run without gaps from 0x01F5 (501) to 0x0207 (519), then API_NO_HARDWIRE_RT
        /// 0x0208, API_RT_AUTOINC_INUSE 0x020A and 0x0212 to 0x0213; 0x0209 and 0x020B to 0x0211
        /// have no name.
        /// </summary>
        public const ushort API_RT_INITED = 0x01F6;
        public const ushort API_RT_RUNNING = 0x01F7;
        public const ushort API_RT_NOTRUNNING = 0x01F8;
        public const ushort API_RT_MEMORY_OFLOW = 0x01F9;
        public const ushort API_RT_CBUF_EXISTS = 0x01FA;
        public const ushort API_RT_CBUF_NOTDEFINED = 0x01FB;
        public const ushort API_RT_ILLEGAL_ADDR = 0x01FC;
        public const ushort API_RT_ILLEGAL_SUBADDR = 0x01FD;
        public const ushort API_RT_ILLEGAL_TRANREC = 0x01FE;
        public const ushort API_RT_ILLEGAL_MBUFID = 0x01FF;
        public const ushort API_RT_TOOMANY_MBUFS = 0x0200;
        public const ushort API_RT_CBUF_BROAD = 0x0201;
        public const ushort API_RT_CBUF_NOTBROAD = 0x0202;
        public const ushort API_RT_MBUF_NOMATCH = 0x0203;
        public const ushort API_RT_BROADCAST_DISABLE = 0x0204;
        public const ushort API_RT_SELF_TEST_MODE = 0x0205;
        public const ushort API_RT_READ_TIMEOUT = 0x0206;
        public const ushort API_RT_READ_NODATA = 0x0207;
        public const ushort API_NO_HARDWIRE_RT = 0x0208;
        public const ushort API_RT_AUTOINC_INUSE = 0x020A;
        public const ushort API_SRT_OVERRIDE = 0x0212;
        public const ushort API_BUSTOOLS_NO_SUPPORT = 0x0213;

        // Transformer Coupled Stubs Error Codes equal to [600+
        public const ushort API_ZEROXNG_SET = 0x0258;

        // MIL-STD Minor Frame Calculations Error Codes equal to [600+
        public const ushort API_LOW_MINOR_OFLOW = 0x025D;

        // Labview return equal to [700+
        public const ushort API_LV_BADARRAY = 0x02BC;
        /// <summary>
        /// API_LV_BADARRAY 0x02BC is 700 and API_NO_LV_SUPPORT is 701; API_ZEROXNG_SET (0x0258)
        /// above is 600 and API_LOW_MINOR_OFLOW (0x025D) is 605.
        /// </summary>
        public const ushort API_NO_LV_SUPPORT = 0x02BD;

        // Playback interface functions
        public const ushort API_PLAYBACK_INIT_ERROR = 0x0321;
        /// <summary>
        /// Playback codes start at 0x0321 (801) and run to 0x032E; 0x032D has no name.
        /// </summary>
        public const ushort API_PLAYBACK_BAD_THREAD = 0x0322;
        public const ushort API_PLAYBACK_BAD_FILE = 0x0323;
        public const ushort API_PLAYBACK_BAD_EVENT = 0x0324;
        public const ushort API_PLAYBACK_BUF_EMPTY = 0x0325;
        public const ushort API_PLAYBACK_BAD_EXIT = 0x0326;
        public const ushort API_PLAYBACK_BAD_MEMORY = 0x0327;
        public const ushort API_PLAYBACK_DISK_READ = 0x0328;
        public const ushort API_PLAYBACK_RUNNING = 0x0329;
        public const ushort API_PLAYBACK_BAD_ALLOC = 0x032A;
        public const ushort API_PLAYBACK_TIME_GAP = 0x032B;
        public const ushort API_PLAYBACK_TIME_ORDER = 0x032C;
        public const ushort API_PLAYBACK_FILE_ERR = 0x032E;

        // Time Tag Interface Functions
        public const ushort API_TIMETAG_BAD_DISPLAY = 0x0385;
        /// <summary>
        /// Time tag codes run 0x0385 (901) to 0x038D (909), and API_USB_IF_ERROR below is 0x03E9
        /// (1001). API_INSTALL_ERROR after it is a uint with only bit 31 set, too large for the
        /// ushort type every other code here uses.
        /// </summary>
        public const ushort API_TIMETAG_BAD_INIT = 0x0386;
        public const ushort API_TIMETAG_BAD_MODE = 0x0387;
        public const ushort API_TIMETAG_NO_DLL = 0x0388;
        public const ushort API_TIMETAG_NO_FUNCTION = 0x0389;
        public const ushort API_TIMETAG_USER_ERROR = 0x038A;
        public const ushort API_TIMETAG_WRITE_ERROR = 0x038B;
        public const ushort API_IRIG_NO_SIGNAL = 0x038C;
        public const ushort API_TIMETAG_BAD_PERIOD = 0x038D;

        // API_Bt1553RtMessageAutoEnable bad return value
        public const ushort API_USB_IF_ERROR = 0x03E9;

        //Note:The following could return from installation.exe
        public const uint API_INSTALL_ERROR = 0x80000000;

        public const ushort TST_SA_WRAP = 0x0001;

        /// <summary>
        /// RT_RCV and RT_XMT repeat the values of RECEIVE (0) and TRANSMIT (1).
        /// </summary>
        public const ushort RT_RCV = 0;
        public const ushort RT_XMT = 1;

        public const ushort MAX_BT_USR_ALLOC_ENTRY = 256;

        // Connection Methods
        public const ushort IP1553_ISA = 0x0008;
        /// <summary>
        /// Connection methods are not all single bits: IP1553_VME (3) and IP1553_VXI (5) each have
        /// two bits set, so they must be compared with ==, since a &amp; test against 3 is nonzero
        /// for any value containing 0x1 or 0x2.
        /// </summary>
        public const ushort IP1553_PCI = 0x0010;
        public const ushort IP1553_VME = 0x0003;
        public const ushort IP1553_CP = 0x0004;
        public const ushort IP1553_VXI = 0x0005;

        // IPs

        public const ushort VIPC616_618 = 0x0003;       
        /// <summary>
        /// The first two values of this list, 0x0003 and 0x0005, equal IP1553_VME and IP1553_VXI
        /// above; the two lists overlap in number.
        /// </summary>
        public const ushort VIPC310 = 0x0005;       
        public const ushort MVME162 = 0x0006;       
        public const ushort ADVME9660 = 0x0007;
        /// <summary>
        /// These two repeat values from the board type IDs at the top (0x0120 and 0x0140), so a
        /// bare number does not show which list it came from.
        /// </summary>
        public const ushort IPD1553_PCI = 0x0120;
        public const ushort IPD1553_VME = 0x0140;

        ////////////////////////////////////////////////////////
        // Microcode Revision level equates
        ////////////////////////////////////////////////////////

        public const ushort MCODE_REV_BASIC = 0x0067;
        /// <summary>
        /// MCODE_REV_BCCHANNELSELECT and MCODE_REV_NOPINGPONG are both 0x0068;
        /// MCODE_REV_HW_ERR_TRIG is 6, well below the other values 0x67, 0x68 and 0xc8.
        /// </summary>
        public const ushort MCODE_REV_BCCHANNELSELECT = 0x0068;
        public const ushort MCODE_REV_NOPINGPONG = 0x0068;
        public const ushort MCODE_REV_ERROR_TRIGGER = 0x00c8;
        public const ushort MCODE_REV_HW_ERR_TRIG = 6;

        ////////////////////////////////////////////////////////
        // Slot Selectors
        ////////////////////////////////////////////////////////

        public const ushort SLOT_A = 0x0000;
        public const ushort SLOT_B = 0x0001;
        public const ushort SLOT_C = 0x0002;
        public const ushort SLOT_D = 0x0003;

        /// <summary>
        /// The _CH selectors follow slot × 2 + (channel - 1): SLOT_C (2) with channel 2 gives 2 × 2
        /// + 1 = 5, the value of SLOT_C_CH2, and SLOT_D_CH2 is the largest at 7.
        /// </summary>
        public const ushort SLOT_A_CH1 = 0x0000;
        public const ushort SLOT_A_CH2 = 0x0001;
        public const ushort SLOT_B_CH1 = 0x0002;
        public const ushort SLOT_B_CH2 = 0x0003;
        public const ushort SLOT_C_CH1 = 0x0004;
        public const ushort SLOT_C_CH2 = 0x0005;
        public const ushort SLOT_D_CH1 = 0x0006;
        public const ushort SLOT_D_CH2 = 0x0007;

        /// <summary>
        /// BOARD_MASK clears the low four bits and SLOT_MASK keeps the low three: 0x0165 &amp;
        /// BOARD_MASK is 0x0160 and 0x0165 &amp; SLOT_MASK is 0x0005. ISA_BOARD_MASK clears only
        /// the low three bits, so 0x0169 &amp; ISA_BOARD_MASK is 0x0168 while 0x0169 &amp;
        /// BOARD_MASK is 0x0160.
        /// </summary>
        public const ushort BOARD_MASK = 0xFFF0;
        public const ushort ISA_BOARD_MASK = 0xFFF8;
        public const ushort SLOT_MASK = 0x0007;
        public const ushort MAX_BTA = 16;

        ////////////////////////////////////////////////////////
        // Call Back Types definition for API_Bt1553MFCallback
        ////////////////////////////////////////////////////////

        // 1553 interrupt type definition

        public const ushort API_INTTYPE_RT0 = 0;
        /// <summary>
        /// API_INTTYPE_RTn has value n for n from 0 to 31, API_INTTYPE_BC is 32 and API_INTTYPE_BM
        /// is 33; API_INTTYPE_COUNT (34) is one past the last, so a table with one slot per type
        /// has 34 entries, the same number as BT1553_BUFCOUNT.
        /// </summary>
        public const ushort API_INTTYPE_RT1 = 1;
        public const ushort API_INTTYPE_RT2 = 2;
        public const ushort API_INTTYPE_RT3 = 3;
        public const ushort API_INTTYPE_RT4 = 4;
        public const ushort API_INTTYPE_RT5 = 5;
        public const ushort API_INTTYPE_RT6 = 6;
        public const ushort API_INTTYPE_RT7 = 7;
        public const ushort API_INTTYPE_RT8 = 8;
        public const ushort API_INTTYPE_RT9 = 9;
        public const ushort API_INTTYPE_RT10 = 10;
        public const ushort API_INTTYPE_RT11 = 11;
        public const ushort API_INTTYPE_RT12 = 12;
        public const ushort API_INTTYPE_RT13 = 13;
        public const ushort API_INTTYPE_RT14 = 14;
        public const ushort API_INTTYPE_RT15 = 15;
        public const ushort API_INTTYPE_RT16 = 16;
        public const ushort API_INTTYPE_RT17 = 17;
        public const ushort API_INTTYPE_RT18 = 18;
        public const ushort API_INTTYPE_RT19 = 19;
        public const ushort API_INTTYPE_RT20 = 20;
        public const ushort API_INTTYPE_RT21 = 21;
        public const ushort API_INTTYPE_RT22 = 22;
        public const ushort API_INTTYPE_RT23 = 23;
        public const ushort API_INTTYPE_RT24 = 24;
        public const ushort API_INTTYPE_RT25 = 25;
        public const ushort API_INTTYPE_RT26 = 26;
        public const ushort API_INTTYPE_RT27 = 27;
        public const ushort API_INTTYPE_RT28 = 28;
        public const ushort API_INTTYPE_RT29 = 29;
        public const ushort API_INTTYPE_RT30 = 30;
        public const ushort API_INTTYPE_RT31 = 31;
        public const ushort API_INTTYPE_BC = 32;
        public const ushort API_INTTYPE_BM = 33;
        public const ushort API_INTTYPE_COUNT = 34;

        /// <summary>
        /// START is 1 and STOP is 0, both typed uint.
        /// </summary>
        public const uint START = 1;
        public const uint STOP = 0;

        // Priority for thread priority
        public const int THREAD_PRIORITY_ABOVE_NORMAL = 1;
        /// <summary>
        /// THREAD_PRIORITY_ABOVE_NORMAL (1) and THREAD_PRIORITY_TIME_CRITICAL (15) have the same
        /// values as the Win32 thread priority constants of those names, and INFINITE below is the
        /// Win32 infinite wait value 0xFFFFFFFF.
        /// </summary>
        public const int THREAD_PRIORITY_TIME_CRITICAL = 15;

        // Infinite Time for thread priority
        public const uint INFINITE = 0xFFFFFFFF;

        // Lower level memory core
        public const uint NOINIT = 0;
        /// <summary>
        /// NOINIT and BOARD_TO_HOST are both 0 and HOST_TO_BOARD is 1, so the direction is a single
        /// 0 or 1 value, and NOINIT cannot be told apart from BOARD_TO_HOST by value.
        /// </summary>
        public const uint BOARD_TO_HOST = 0;
        public const uint HOST_TO_BOARD = 1;
    }
}
