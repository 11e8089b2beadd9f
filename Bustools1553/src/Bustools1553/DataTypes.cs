/*
 * Declares the data layouts that 1553 command words, BC, BM and RT message buffers and the
 * interrupt fifo take when they are marshalled between managed and native code. Every nested type
 * uses sequential layout, so fields cross in declaration order, and reordering or retyping one
 * changes what the other side reads. Fixed 32-word data blocks go inline through ByValArray. The
 * message buffer classes that carry data words allocate those arrays in field initializers, while
 * the struct forms need their int constructor to do so. SetFilterMask is the only method; it
 * flattens an RT, direction and subaddress triple into an index in API_INT_FIFO's filter mask
 * array.
 */
using System;
using System.Runtime.InteropServices;

namespace Bustools1553
{
    public class DataTypes
    {
        /// <summary>
        /// Callback shape taking a card number and an IntPtr and returning an int. Any instance
        /// handed to native code must stay referenced on the managed side while native code may
        /// still call it, or the garbage collector can reclaim it.
        /// </summary>
        public delegate int API_INT_FIFO_Callback(uint cardnum, IntPtr intFifoAddr);

        // 1553 command word
        [StructLayout(LayoutKind.Sequential)]
        public struct BT1553_COMMAND
        {
            public ushort rtaddr;
            public ushort subaddr;
            public ushort tran_rec;
            public ushort wcount;
        }

        // BC Structures
        [StructLayout(LayoutKind.Sequential)]
        public class API_BC_MBUF
        {
            public uint messno;
            public uint messno_next;
            public uint control;
            public BT1553_COMMAND mess_command1;
            public ushort errorid;
            public ushort gap_time;
            public uint long_gap;
            /// <summary>
            /// The 32 words are marshalled inline after long_gap, and the initializer gives each
            /// new instance an array of exactly that length.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] ReceiveData = new ushort[32];
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct API_BC_MBUF_STRUCT
        {
            public BT1553_COMMAND mess_command1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] ReceiveData;

            /// <summary>
            /// The int argument only selects this constructor and its value is never read;
            /// default(API_BC_MBUF_STRUCT) leaves ReceiveData null, so create values through this
            /// constructor.
            /// </summary>
            public API_BC_MBUF_STRUCT(int init)
            {
                mess_command1 = new BT1553_COMMAND();
                ReceiveData = new ushort[32];
            }
        }

        // BM Structures
        [StructLayout(LayoutKind.Sequential)]
        public class API_BM_MBUF
        {
            public BT1553_COMMAND command1;
            public uint messno;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] value = new ushort[32];
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct API_BM_MBUF_STRUCT
        {
            public BT1553_COMMAND command1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] value;

            /// <summary>
            /// As with API_BC_MBUF_STRUCT, any int works here; it only gets value allocated with 32
            /// words.
            /// </summary>
            public API_BM_MBUF_STRUCT(int init)
            {
                command1 = new BT1553_COMMAND();
                value = new ushort[32];
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_BM_CBUF
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_BM_TBUF
        {
        }

        // Error injection and playback
        [StructLayout(LayoutKind.Sequential)]
        public class API_EIBUF
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_PLAYBACK
        {
        }

        // RT Structures
        [StructLayout(LayoutKind.Sequential)]
        public class API_RT_ABUF
        {
            public ushort enable_a;
            public ushort enable_b;
            public ushort status;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_RT_CBUF
        {
            public uint legal_wordcount;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_RT_CBUFBROAD
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_RT_MBUF_READ
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct API_RT_MBUF_READ_STRUCT
        {
            public BT1553_COMMAND mess_command;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] mess_data;

            /// <summary>
            /// Same pattern: any int, and mess_data gets its 32 words.
            /// </summary>
            public API_RT_MBUF_READ_STRUCT(int init)
            {
                mess_command = new BT1553_COMMAND();
                mess_data = new ushort[32];
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_RT_MBUF_WRITE
        {
            public uint enable;
            public uint error_inj_id;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public ushort[] mess_data = new ushort[32];
        }

        // Interrupt fifo
        [StructLayout(LayoutKind.Sequential)]
        public struct API_INT_FIFO_ENTRY
        {
            public uint bufferID;
            public int rtaddress;
            public int subaddress;
            public int event_type;
        }

        [StructLayout(LayoutKind.Sequential)]
        public class API_INT_FIFO
        {
            public int iPriority;
            public uint dwMilliseconds;
            public uint FilterType;
            /// <summary>
            /// One uint for each RT address, direction and subaddress, kept as a single flat array;
            /// SetFilterMask fixes the index order.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.RT_ADDRESS_COUNT * Constants.RT_TRANREC_COUNT * Constants.RT_SUBADDR_COUNT)]
            public uint[] FilterMask = new uint[Constants.RT_ADDRESS_COUNT * Constants.RT_TRANREC_COUNT * Constants.RT_SUBADDR_COUNT];
            public int head_index;
            public int tail_index;
            public int mask_index;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.MAX_FIFO_LEN)]
            public API_INT_FIFO_ENTRY[] fifo;

            // FilterMask[rt][tr][sa] holds one bit for each word count
            public void SetFilterMask(int rt, int tr, int sa, uint mask)
            {
                // Row-major with sa varying fastest: with 2 directions and 32 subaddresses, as the
                // tests assume, rt 2, tr 1, sa 3 lands at (2*2+1)*32+3 = 163. Indices are not
                // checked against the counts, so an out-of-range sa writes into a neighbouring
                // triple's slot, and an index past the end throws IndexOutOfRangeException.
                FilterMask[(rt * Constants.RT_TRANREC_COUNT + tr) * Constants.RT_SUBADDR_COUNT + sa] = mask;
            }
        }

        // Time tag
        [StructLayout(LayoutKind.Sequential)]
        public struct BT1553_TIME
        {
        }

        // Device enumeration
        [StructLayout(LayoutKind.Sequential)]
        public class DEVICE_LIST
        {
        }

        [StructLayout(LayoutKind.Sequential)]
        public class DEVICE_INFO
        {
        }
    }
}
