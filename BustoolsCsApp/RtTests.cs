/*
 * Drives a MIL-STD-1553 bus test on two channels of one device through the Bustools1553 API and
 * writes every result to the main form's output text box. Init opens both channels, picks the
 * internal, external or test bus, then sets up the bus monitor, RT addresses 1 and 2, and finally
 * the bus controller. Each of these is placed on channel 1 or 2 by the form's combo boxes. When
 * the interrupt-FIFO option is chosen, each role registers a FIFO whose callback drains queued
 * events. Otherwise a 500 ms timer polls the last BC, BM and RT message blocks instead. One shared
 * mutex keeps the callbacks' and the timer's output blocks from interleaving.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections;
using System.Windows.Forms;

using static Bustools1553.API;
using static Bustools1553.Constants;
using static Bustools1553.DataTypes;

namespace BustoolsCsApp
{
    public static class RtTests
    {
        /// <summary>
        /// Signature used with Control.Invoke so that AddStringToOutput can run on the text box's
        /// UI thread.
        /// </summary>
        public delegate void AddToOutputDelegate(string s);

        /// <summary>
        /// Every method here reads controls from this form, so it must be assigned before Init or
        /// any callback runs.
        /// </summary>
        public static Form1 mainForm;

        /// <summary>
        /// Channel handles that OpenChannel fills in for channel indices 0 and 1 of the selected
        /// device; the combo boxes choose between them.
        /// </summary>
        public static UInt32 gCardnumCh1;
        public static UInt32 gCardnumCh2;
        /// <summary>
        /// EXTERNAL_BUS when either the external or the test-bus radio button is checked, otherwise
        /// INTERNAL_BUS.
        /// </summary>
        public static UInt32 gInternalExternalBus;
        public static UInt32 gTestBusEnableDisable;

        // the channels that the user timer reads the BC, BM and RT messages from
        public static UInt32 gCardnumBc;
        /// <summary>
        /// Taken from the BM channel and from RT2's channel, because the timer reads the RT block
        /// for the RT that transmits.
        /// </summary>
        public static UInt32 gCardnumBm;
        public static UInt32 gCardnumRt;

        /// <summary>
        /// Keys are channel handles on which RT_Init has already run, so a channel shared by RT1
        /// and RT2 is initialised only once.
        /// </summary>
        public static Hashtable rtStartStop = new Hashtable();

        /// <summary>
        /// Holding the timer in a static field keeps it referenced, so it is not garbage-collected
        /// and it keeps firing.
        /// </summary>
        public static System.Threading.Timer m_UserTimer = null;

        /// <summary>
        /// Taken by all four FIFO callbacks and by the timer callback for their whole run, so each
        /// one's banner and data lines come out as one block.
        /// </summary>
        public static Mutex mutex = new Mutex();

        public static AddToOutputDelegate addDelegate = new AddToOutputDelegate(AddStringToOutput);

        /// <summary>
        /// Target of the Invoke call in OutputMessage, so it runs on the thread that owns the text
        /// box.
        /// </summary>
        public static void AddStringToOutput(string s)
        {
            mainForm.tbOutput.AppendText(s);
        }

        /// <summary>
        /// Callbacks and the timer run off the UI thread. InvokeRequired routes those calls through
        /// a synchronous Invoke, while calls already on the UI thread append directly.
        /// </summary>
        public static void OutputMessage(string s)
        {
            if (mainForm.tbOutput.InvokeRequired)
            {
                mainForm.tbOutput.Invoke(addDelegate, s);
            }
            else
            {
                mainForm.tbOutput.AppendText(s);
            }
        }

        /// <summary>
        /// Reads the form's selections and initialises everything in a fixed order: channels, bus
        /// mode, BM, RT1, RT2, BC. The BC is started last, so the monitor and both RTs are already
        /// running when it starts sending.
        /// </summary>
        public static void Init()
        {
            Int32 status;
            int cardnum = mainForm.cbDeviceNum.SelectedIndex;
            UInt32 bcgap = 1;

            UInt32 revNum = 0;
            UInt32 apiRevNum = 0;

            /* If there aren't any devices in the system, you will get an error here */
            bcgap = 1;
            // Both handles use the same device index from cbDeviceNum, with channel index 0 and 1.
            // The status is only printed, and setup carries on even when it is non-zero.
            status = OpenChannel(ref gCardnumCh1, bcgap, cardnum, 0);
            OutputMessage(string.Format("BusTools_API_OpenChannel for gCardnumCh1({0}) = {1}\r\n", gCardnumCh1, status));
            status = OpenChannel(ref gCardnumCh2, bcgap, cardnum, 1);
            OutputMessage(string.Format("BusTools_API_OpenChannel for gCardnumCh2({0}) = {1}\r\n", gCardnumCh2, status));

            gInternalExternalBus = (mainForm.rbExternal.Checked || mainForm.rbTestBus.Checked) ? EXTERNAL_BUS : INTERNAL_BUS;
            gTestBusEnableDisable = mainForm.rbTestBus.Checked ? TEST_BUS_ENABLE : TEST_BUS_DISABLE;

            //Set some parameters
            status = SetInternalBus(gCardnumCh1, gInternalExternalBus);
            OutputMessage(string.Format("SetInternalBus CH1 status = {0}\r\n", status));

            status = SetInternalBus(gCardnumCh2, gInternalExternalBus);
            OutputMessage(string.Format("SetInternalBus CH2 status = {0}\r\n", status));

            // SetTestBus is called only in test-bus mode, so gTestBusEnableDisable is applied here
            // only as TEST_BUS_ENABLE.
            if (mainForm.rbTestBus.Checked)
            {
                status = SetTestBus(gCardnumCh1, gTestBusEnableDisable);
                OutputMessage(string.Format("SetTestBus CH1 status = {0}\r\n", status));

                status = SetTestBus(gCardnumCh2, gTestBusEnableDisable);
                OutputMessage(string.Format("SetTestBus CH2 status = {0}\r\n", status));
            }

            UInt32 channelToTest;
            bool bUseIntFifo = mainForm.rbIntFifo.Checked;
            // Combo index 0 selects channel 1 and any other index selects channel 2; the same rule
            // applies to RT1, RT2 and the BC below.
            channelToTest = mainForm.cbBmChannel.SelectedIndex == 0 ? gCardnumCh1 : gCardnumCh2;
            Init_BM(channelToTest, bUseIntFifo);
            gCardnumBm = channelToTest;

            channelToTest = mainForm.cbRt1Channel.SelectedIndex == 0 ? gCardnumCh1 : gCardnumCh2;
            // RT1's channel is not kept in a global, so the polling timer never reads RT1's
            // messages.
            Init_RT(channelToTest, 1, bUseIntFifo);

            channelToTest = mainForm.cbRt2Channel.SelectedIndex == 0 ? gCardnumCh1 : gCardnumCh2;
            Init_RT(channelToTest, 2, bUseIntFifo);
            gCardnumRt = channelToTest; // RT2 answers the transmit message

            channelToTest = mainForm.cbBcChannel.SelectedIndex == 0 ? gCardnumCh1 : gCardnumCh2;
            Init_BC(channelToTest, bUseIntFifo);
            gCardnumBc = channelToTest;

            // Without interrupt FIFOs, nothing reports messages unless the polling timer is
            // started.
            if (!bUseIntFifo)
            {
                SetupUserTimer();
            }

            /* get the firmware revision and api library version */
            status = GetRevision(gCardnumCh1, ref revNum, ref apiRevNum);

            OutputMessage(string.Format("LPU Revison = {0} -- API Revision = {1}\r\n", revNum, apiRevNum));
        }

        /// <summary>
        /// Initialises the bus monitor, requests 200 message buffers with end-of-message
        /// interrupts, and starts it. The FIFO is registered only after the start. Always returns 0
        /// whatever the API statuses were.
        /// </summary>
        public static int Init_BM(UInt32 cardnum, bool bUseIntFifo)
        {
            Int32 status;
            UInt32 memorySize = 0;

            status = BM_Init(cardnum, 1, 1);
            OutputMessage(string.Format("BM Init status = {0}\r\n", status));

            // memorySize is passed by reference and receives the value printed as "actual".
            status = BM_MessageAlloc(cardnum, 200, ref memorySize, BT1553_INT_END_OF_MESS);
            OutputMessage(string.Format("BM_MessageAlloc status = {0}, actual = {1}\r\n", status, memorySize));

            status = BM_StartStop(cardnum, START);

            if (bUseIntFifo)
            {
                SetupBmIntFifo(cardnum);
            }

            return 0;
        }

        /// <summary>
        /// Builds a two-message chain in which message 0 names 1 as next and message 1 names 0 as
        /// next, so the BC repeats the pair. Message 0 begins the frame and message 1 ends it.
        /// Returns 0 regardless of status.
        /// </summary>
        public static int Init_BC(UInt32 cardnum, bool bUseIntFifo)
        {
            Int32 status;

            status = BC_Init(cardnum,
                0,
                BT1553_INT_END_OF_MESS,
                0,
                16,
                14,
                1000000,
                1
                );
            OutputMessage(string.Format("BC Init status = {0}\r\n", status));

            // Room for 50 messages is allocated, though only IDs 0 and 1 are written.
            status = BC_MessageAlloc(cardnum, 50);
            OutputMessage(string.Format("BC_MessageAlloc status = {0}\r\n", status));

            UInt16 messid = 0;

            API_BC_MBUF MBuf;
            MBuf = new API_BC_MBUF();

            MBuf.messno = messid;
            MBuf.messno_next = (UInt16)(messid + 1);
            MBuf.control = BC_CONTROL_MESSAGE;
            MBuf.control |= BC_CONTROL_BUFFERA;
            MBuf.control |= BC_CONTROL_CHANNELA;
            // BC_CONTROL_INTERRUPT on each message lets both produce interrupt events for the BC
            // FIFO.
            MBuf.control |= BC_CONTROL_INTERRUPT;
            MBuf.control |= BC_CONTROL_MFRAME_BEG;
            MBuf.mess_command1.rtaddr = 1;
            MBuf.mess_command1.subaddr = 1;
            MBuf.mess_command1.wcount = 1;
            // BC to RT 1, subaddress 1, receive with a single data word.
            MBuf.mess_command1.tran_rec = RECEIVE;
            MBuf.errorid = 0;
            MBuf.gap_time = 10;
            MBuf.long_gap = 0;

            status = BC_MessageWrite(cardnum, messid, MBuf);
            OutputMessage(string.Format("BusTools_BC_MessageWrite {0} status = {1}\r\n", messid, status));

            messid = 1;

            // A fresh buffer, so nothing from message 0, such as the frame-begin flag, carries
            // into message 1.
            MBuf = new API_BC_MBUF();

            MBuf.messno = messid;
            MBuf.messno_next = 0;
            MBuf.control = BC_CONTROL_MESSAGE;
            MBuf.control |= BC_CONTROL_BUFFERA;
            MBuf.control |= BC_CONTROL_CHANNELA;
            MBuf.control |= BC_CONTROL_INTERRUPT;
            MBuf.control |= BC_CONTROL_MFRAME_END;
            MBuf.mess_command1.rtaddr = 2;
            MBuf.mess_command1.subaddr = 2;
            // RT 2, subaddress 2, transmit with 32 words. This is the only message whose data the
            // callbacks and timer dump.
            MBuf.mess_command1.wcount = 32;
            MBuf.mess_command1.tran_rec = TRANSMIT;
            MBuf.errorid = 0;
            MBuf.gap_time = 10;
            status = BC_MessageWrite(cardnum, messid, MBuf);
            OutputMessage(string.Format("BusTools_BC_MessageWrite {0} status = {1}\r\n", messid, status));

            status = BC_StartStop(cardnum, START);
            OutputMessage(string.Format("BC StartStop status = {0}\r\n", status));

            if (bUseIntFifo)
            {
                SetupBcIntFifo(cardnum);
            }

            return 0;
        }

        /// <summary>
        /// Configures RT address rt_addr on a channel. It sets its address buffer, gives each
        /// subaddress and direction a circular buffer of num_mbufs (4) message buffers, fills each
        /// of those with a 32-word pattern, and then starts the RT. It returns 0 whatever the
        /// statuses were.
        /// </summary>
        public static int Init_RT(UInt32 cardnum, UInt32 rt_addr, bool bUseIntFifo)
        {
            API_RT_CBUF CircularBuffer = new API_RT_CBUF();
            API_RT_MBUF_WRITE MBuf = new API_RT_MBUF_WRITE();
            API_RT_ABUF AbufBuffer = new API_RT_ABUF();

            Int32 status = 0;
            Int32 i, num_mbufs;
            UInt32 tr;
            UInt32 subaddr;
            UInt32 mbuf_id;
            UInt16 val;

            UInt32 max_subaddr = RT_SUBADDR_COUNT;

            num_mbufs = 4;

            // When RT1 and RT2 share a channel, the second call skips RT_Init, and the status
            // printed below stays at its initial 0.
            if (rtStartStop.ContainsKey(cardnum) == false)
            {
                status = RT_Init(cardnum, 0);
                rtStartStop[cardnum] = true;
            }
            OutputMessage(string.Format("RT init status = {0}\r\n", status));



            // Enables the RT on both bus A and bus B, with 0 as its status value.
            AbufBuffer.enable_a = 1;
            AbufBuffer.enable_b = 1;
            AbufBuffer.status = 0;

            status = RT_AbufWrite(cardnum, rt_addr, AbufBuffer);
            OutputMessage(string.Format("RT_AbufWrite status = {0}\r\n", status));

            // Every bit of the 32-bit word is set in this one buffer description, which is reused
            // for every subaddress and direction.
            CircularBuffer.legal_wordcount = 0xffffffff;

            for (tr = 0; tr < RT_TRANREC_COUNT; tr++)
            {
                for (subaddr = 0; subaddr < max_subaddr; subaddr++)
                {
                    // for circular buffer one rt addr for all subaddresses
                    status = RT_CbufWrite(cardnum, rt_addr, subaddr, tr, num_mbufs, CircularBuffer);
                }
            }

            MBuf.enable = BT1553_INT_END_OF_MESS;
            MBuf.error_inj_id = 0;

            for (subaddr = 0; subaddr < max_subaddr; subaddr++)
            {
                for (mbuf_id = 0; mbuf_id < num_mbufs; mbuf_id++)
                {
                    for (tr = 0; tr < RT_TRANREC_COUNT; tr++)
                    {
                        for (i = 0; i < 32; i++)
                        {
                            // Tags each word with its RT, subaddress, buffer and word index. For
                            // example, rt_addr 2, subaddr 2, mbuf_id 1, i 3 gives
                            // 0x2000|0x200|0x20|3 = 0x2223.
                            val = (UInt16)((rt_addr << 12) |
                                (subaddr << 8) |
                                (mbuf_id << 5) | (UInt32)i);
                            // The same data is written for both directions, because tr varies only
                            // in the loop around this write.
                            MBuf.mess_data[i] = val;

                        }

                        status = RT_MessageWrite(
                            cardnum,
                            rt_addr,
                            subaddr,
                            tr,
                            mbuf_id,
                            MBuf);

                        // Only failing writes are reported, which keeps the output short across
                        // all buffers.
                        if (status != 0)
                        {
                            OutputMessage(string.Format("RT_MessageWrite 0 status = {0}\r\n", status));
                        }

                    }

                }

            }

            // RT_StartStop(START) runs on every call, including the second call for a shared
            // channel.
            status = RT_StartStop(cardnum, START);

            if (bUseIntFifo)
            {
                SetupRtIntFifo(cardnum, rt_addr);
            }

            return 0;
        }

        /// <summary>
        /// Drains the BM interrupt FIFO from tail_index up to head_index. It reads each queued BM
        /// buffer by ID and dumps the 32 data words of any RT2/SA2 command.
        /// </summary>
        public static int Callback_BM(UInt32 cardnum, IntPtr intFifoAddr)
        {
            mutex.WaitOne();
            OutputMessage(string.Format("=========================\n"));
            OutputMessage(string.Format("Entering BM IntFifo Callback\r\n\r\n"));

            // PtrToStructure returns a managed copy, so changes to intfifo stay local until
            // UpdateTailPTR passes the final tail back with the native address.
            API_INT_FIFO intfifo = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));

            API_BM_MBUF bmbuf = new API_BM_MBUF();

            int tail = intfifo.tail_index;

            // An empty FIFO (tail equal to head) skips the loop, and the callback still prints its
            // banners and writes the unchanged tail.
            while (tail != intfifo.head_index)
            {
                UInt32 bufferID = intfifo.fifo[tail].bufferID;

                BM_MessageRead(cardnum, bufferID, bmbuf);

                OutputMessage(string.Format("Cardnum: {0}, BM Buffer ID: {1}, RT: {2}, SA: {3}\r\n",
                    cardnum, intfifo.fifo[tail].bufferID, intfifo.fifo[tail].rtaddress, intfifo.fifo[tail].subaddress));

                if (bmbuf.command1.rtaddr == 2 && bmbuf.command1.subaddr == 2)
                {
                    DumpMbuf(string.Format("Dumping Databuffer of BM message {0} \n", bmbuf.messno), bmbuf.value);
                }

                tail++;
                // Wraps the index with a mask. For example, if mask_index were 255, a tail of 255
                // would become 256 & 255 = 0.
                tail &= intfifo.mask_index;
                intfifo.tail_index = tail;
            }

            UpdateTailPTR(intFifoAddr, tail);

            OutputMessage(string.Format("\r\nExiting BM IntFifo Callback\n"));
            OutputMessage(string.Format("=========================\r\n\r\n"));

            mutex.ReleaseMutex();
            return 0;
        }

        /// <summary>
        /// Lists each queued RT1 event's buffer ID, RT and subaddress without reading message data,
        /// then writes back the final tail.
        /// </summary>
        public static int Callback_RT1(UInt32 cardnum, IntPtr intFifoAddr)
        {
            mutex.WaitOne();
            OutputMessage(string.Format("=========================\n"));
            OutputMessage(string.Format("Entering RT1 IntFifo Callback\r\n\r\n"));

            API_INT_FIFO intfifo = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));

            int tail = intfifo.tail_index;

            while (tail != intfifo.head_index)
            {
                OutputMessage(string.Format("Cardnum: {0}, RT Buffer ID: {1}, RT: {2}, SA: {3}\r\n",
                    cardnum, intfifo.fifo[tail].bufferID, intfifo.fifo[tail].rtaddress, intfifo.fifo[tail].subaddress));

                tail++;
                tail &= intfifo.mask_index;
                intfifo.tail_index = tail;
            }

            UpdateTailPTR(intFifoAddr, tail);

            OutputMessage(string.Format("\r\nExiting RT1 IntFifo Callback\n"));
            OutputMessage(string.Format("=========================\r\n\r\n"));
            mutex.ReleaseMutex();

            return 0;
        }

        /// <summary>
        /// Same drain as Callback_RT1, registered for RT address 2, and it also reads no message
        /// data.
        /// </summary>
        public static int Callback_RT2(UInt32 cardnum, IntPtr intFifoAddr)
        {
            mutex.WaitOne();
            OutputMessage(string.Format("=========================\n"));
            OutputMessage(string.Format("Entering RT2 IntFifo Callback\r\n\r\n"));

            API_INT_FIFO intfifo = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));

            int tail = intfifo.tail_index;

            while (tail != intfifo.head_index)
            {
                OutputMessage(string.Format("Cardnum: {0}, RT Buffer ID: {1}, RT: {2}, SA: {3}\r\n",
                    cardnum, intfifo.fifo[tail].bufferID, intfifo.fifo[tail].rtaddress, intfifo.fifo[tail].subaddress));

                tail++;
                tail &= intfifo.mask_index;
                intfifo.tail_index = tail;
            }

            UpdateTailPTR(intFifoAddr, tail);

            OutputMessage(string.Format("\r\nExiting RT2 IntFifo Callback\n"));
            OutputMessage(string.Format("=========================\r\n\r\n"));

            mutex.ReleaseMutex();
            return 0;
        }

        /// <summary>
        /// Drains the BC FIFO and prints each entry. For entries whose event_type has the
        /// EVENT_BC_MESSAGE bit and address RT2/SA2, it reads the BC message by ID and dumps its
        /// received data.
        /// </summary>
        public static int Callback_BC(UInt32 cardnum, IntPtr intFifoAddr)
        {
            mutex.WaitOne();
            OutputMessage(string.Format("=========================\n"));
            OutputMessage(string.Format("Entering BC IntFifo Callback\r\n\r\n"));

            API_INT_FIFO intfifo = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));

            API_BC_MBUF mbuf = new API_BC_MBUF();
            int tail;
            int eventCount = 0;

            tail = intfifo.tail_index;

            while (tail != intfifo.head_index)
            {
                OutputMessage(string.Format("Cardnum: {0}, BC Message ID: {1}, RT: {2}, SA: {3}\r\n",
                    cardnum, intfifo.fifo[tail].bufferID, intfifo.fifo[tail].rtaddress, intfifo.fifo[tail].subaddress));

                if ((intfifo.fifo[tail].event_type & EVENT_BC_MESSAGE) != 0)
                {
                    if(intfifo.fifo[tail].rtaddress == 2 && intfifo.fifo[tail].subaddress == 2)
                    {
                        UInt32 bufferID = intfifo.fifo[tail].bufferID;

                        BC_MessageRead(cardnum, bufferID, mbuf);

                        // The label shows the FIFO index tail, not the message ID held in
                        // bufferID.
                        DumpMbuf(string.Format("Dumping Databuffer of BC message {0} \n", tail), mbuf.ReceiveData);
                    }
                }
                
                eventCount++;
                tail++;
                tail &= intfifo.mask_index;
                intfifo.tail_index = tail;
            }

            UpdateTailPTR(intFifoAddr, tail);

            OutputMessage(string.Format("\r\nExiting BC IntFifo Callback\n"));
            OutputMessage(string.Format("=========================\r\n\r\n"));

            mutex.ReleaseMutex();
            return 0;
        }

        /// <summary>
        /// The first tick is after 500 ms and ticks repeat every 500 ms on a thread-pool thread, so
        /// output goes through OutputMessage's Invoke path.
        /// </summary>
        public static void SetupUserTimer()
        {
            m_UserTimer = new System.Threading.Timer(Callback_UserTimer, null, 500, 500);
        }

        /// <summary>
        /// Polling alternative to the FIFOs. It reads the last BC, BM and RT message blocks into
        /// arrays of 296 pre-built structures, prints the RT/SA of the first rVal entries, and
        /// dumps RT2/SA2 data.
        /// </summary>
        public static void Callback_UserTimer(object stateInfo)
        {
            mutex.WaitOne();
            OutputMessage(string.Format("=========================\n"));
            OutputMessage(string.Format("Entering User Timer\r\n\r\n"));

            int i;
            UInt32 rVal = 0;

            API_BC_MBUF_STRUCT[] bcMbufStruct = new API_BC_MBUF_STRUCT[296];
            for (i = 0; i < 296; i++)
            {
                bcMbufStruct[i] = new API_BC_MBUF_STRUCT(0);
            }

            // rVal is passed by reference and receives the count of entries read. The loop trusts
            // that count to stay within the 296-entry array.
            BC_ReadLastMessageBlock((int)gCardnumBc, -1, -1, -1, ref rVal, bcMbufStruct);
            OutputMessage(string.Format("Read {0} BC MBUFS\n", rVal));

            for (i = 0; i < rVal; i++)
            {
                OutputMessage(string.Format("RT/SA = {0}/{1}\n", bcMbufStruct[i].mess_command1.rtaddr, bcMbufStruct[i].mess_command1.subaddr));

                if(bcMbufStruct[i].mess_command1.rtaddr == 2 && bcMbufStruct[i].mess_command1.subaddr == 2)
                {
                    DumpMbuf(string.Format("Dumping Databuffer of BC message {0} \n", i), bcMbufStruct[i].ReceiveData);
                }
            }

            API_BM_MBUF_STRUCT[] bmMbufStruct = new API_BM_MBUF_STRUCT[296];
            for (i = 0; i < 296; i++)
            {
                bmMbufStruct[i] = new API_BM_MBUF_STRUCT(0);
            }

            // rVal is reused, and this call replaces the BC count with the BM count.
            BM_ReadLastMessageBlock((int)gCardnumBm, -1, -1, -1, ref rVal, bmMbufStruct);
            OutputMessage(string.Format("\r\nRead {0} BM MBUFS\n", rVal));

            for (i = 0; i < rVal; i++)
            {
                OutputMessage(string.Format("RT/SA = {0}/{1}\n", bmMbufStruct[i].command1.rtaddr, bmMbufStruct[i].command1.subaddr));

                if (bmMbufStruct[i].command1.rtaddr == 2 && bmMbufStruct[i].command1.subaddr == 2)
                {
                    DumpMbuf(string.Format("Dumping Databuffer of BM message {0} \n", i), bmMbufStruct[i].value);
                }
            }


            API_RT_MBUF_READ_STRUCT[] rtMbufStruct = new API_RT_MBUF_READ_STRUCT[296];
            for (i = 0; i < 296; i++)
            {
                rtMbufStruct[i] = new API_RT_MBUF_READ_STRUCT(0);
            }

            // Reads from gCardnumRt, the channel holding RT2, and passes 1 where the BC and BM
            // reads pass -1.
            RT_ReadLastMessageBlock((int)gCardnumRt, -1, -1, 1, ref rVal, rtMbufStruct);
            OutputMessage(string.Format("\r\nRead {0} RT MBUFS\n", rVal));

            for (i = 0; i < rVal; i++)
            {
                OutputMessage(string.Format("RT/SA = {0}/{1}\n", rtMbufStruct[i].mess_command.rtaddr, rtMbufStruct[i].mess_command.subaddr));

                if (rtMbufStruct[i].mess_command.rtaddr == 2 && rtMbufStruct[i].mess_command.subaddr == 2)
                {
                    DumpMbuf(string.Format("Dumping Databuffer of BM message {0} \n", i), rtMbufStruct[i].mess_data);
                }
            }


            OutputMessage(string.Format("\r\nExiting User Timer\n"));
            OutputMessage(string.Format("=========================\r\n\r\n"));
            mutex.ReleaseMutex();
        }

        /// <summary>
        /// Prints a heading, then 32 words as four rows of eight 4-digit hex values; buf must hold
        /// at least 32 entries. RT2/SA2 buffer 0's pattern would print 2200 through 221F.
        /// </summary>
        public static void DumpMbuf(string message, UInt16[] buf)
        {
            OutputMessage(string.Format("{0} \n", message));

            for (int j = 0; j < 4; j++)
            {
                for (int i = 0; i < 8; i++)
                {
                    UInt16 Value = buf[j * 8 + i];
                    OutputMessage(string.Format("{0} ", Value.ToString("X4")));
                }

                OutputMessage("\n");
            }
        }

        /// <summary>
        /// Creates a FIFO bound to Callback_BC and edits a managed copy of it: priority, wait
        /// value, a BC message filter, and every mask bit set for every RT address, direction and
        /// subaddress. UpdateIntFifo copies those edits back before RegisterFunction attaches the
        /// FIFO to the channel.
        /// </summary>
        public static void SetupBcIntFifo(UInt32 cardnum)
        {
            IntPtr intFifoAddr = CreateIntFifo(bcIntFifoDelegate);
            API_INT_FIFO intFifoStruct = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));
            intFifoStruct.iPriority = THREAD_PRIORITY_ABOVE_NORMAL;
            intFifoStruct.dwMilliseconds = UInt32.MaxValue;
            intFifoStruct.FilterType = EVENT_BC_MESSAGE;

            int rtaddr;
            int tr;
            for (rtaddr = 0; rtaddr < RT_ADDRESS_COUNT; rtaddr++)
            {
                for (tr = 0; tr < RT_TRANREC_COUNT; tr++)
                {
                    for (int subaddr = 0; subaddr < RT_SUBADDR_COUNT; subaddr++)
                    {
                        intFifoStruct.SetFilterMask(rtaddr, tr, subaddr, UInt32.MaxValue);
                    }
                }
            }

            // Must come before RegisterFunction, because the copy's edits are not in the native
            // FIFO until this call.
            Int32 rval = UpdateIntFifo(intFifoAddr, intFifoStruct);

            rval = RegisterFunction(cardnum, intFifoAddr, REGISTER_FUNCTION);

            OutputMessage(string.Format("BusTools_RegisterFunction BC status = {0}\r\n", rval));
        }

        /// <summary>
        /// Same sequence as SetupBcIntFifo, but bound to Callback_BM with EVENT_BM_MESSAGE
        /// filtering and time-critical priority.
        /// </summary>
        public static void SetupBmIntFifo(UInt32 cardnum)
        {
            IntPtr intFifoAddr = CreateIntFifo(bmIntFifoDelegate);
            API_INT_FIFO intFifoStruct = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));
            intFifoStruct.iPriority = THREAD_PRIORITY_TIME_CRITICAL;
            intFifoStruct.dwMilliseconds = UInt32.MaxValue;
            intFifoStruct.FilterType = EVENT_BM_MESSAGE;

            int rtaddr;
            int tr;
            for (rtaddr = 0; rtaddr < RT_ADDRESS_COUNT; rtaddr++)
            {
                for (tr = 0; tr < RT_TRANREC_COUNT; tr++)
                {
                    for (int subaddr = 0; subaddr < RT_SUBADDR_COUNT; subaddr++)
                    {
                        intFifoStruct.SetFilterMask(rtaddr, tr, subaddr, UInt32.MaxValue);
                    }
                }
            }

            Int32 rval = UpdateIntFifo(intFifoAddr, intFifoStruct);

            rval = RegisterFunction(cardnum, intFifoAddr, REGISTER_FUNCTION);

            OutputMessage(string.Format("BusTools_RegisterFunction BM status = {0}\r\n", rval));
        }

        /// <summary>
        /// rtNum 1 binds Callback_RT1 and any other value binds Callback_RT2. The mask is opened
        /// only for that one RT address, across all subaddresses and directions.
        /// </summary>
        public static void SetupRtIntFifo(UInt32 cardnum, UInt32 rtNum)
        {
            IntPtr intFifoAddr = IntPtr.Zero;

            if (rtNum == 1)
            {
                intFifoAddr = CreateIntFifo(rt1IntFifoDelegate);
            }
            else
            {
                intFifoAddr = CreateIntFifo(rt2IntFifoDelegate);
            }

            API_INT_FIFO intFifoStruct = (API_INT_FIFO)Marshal.PtrToStructure(intFifoAddr, typeof(API_INT_FIFO));
            intFifoStruct.iPriority = THREAD_PRIORITY_TIME_CRITICAL;
            intFifoStruct.dwMilliseconds = UInt32.MaxValue;
            intFifoStruct.FilterType = EVENT_RT_MESSAGE;

            int subaddr;
            int tr;
            for (subaddr = 0; subaddr < RT_SUBADDR_COUNT; subaddr++)
            {
                for (tr = 0; tr < RT_TRANREC_COUNT; tr++)
                {
                    intFifoStruct.SetFilterMask((int)rtNum, tr, subaddr, UInt32.MaxValue);
                }
            }

            Int32 rval = UpdateIntFifo(intFifoAddr, intFifoStruct);

            rval = RegisterFunction(cardnum, intFifoAddr, REGISTER_FUNCTION);

            OutputMessage(string.Format("BusTools_RegisterFunction RT status = {0}\r\n", rval));
        }

        /// <summary>
        /// Static fields keep these delegates reachable for the life of the class, so the garbage
        /// collector does not reclaim them while native code may still call through them.
        /// </summary>
        private static API_INT_FIFO_Callback bcIntFifoDelegate = new API_INT_FIFO_Callback(Callback_BC);
        private static API_INT_FIFO_Callback bmIntFifoDelegate = new API_INT_FIFO_Callback(Callback_BM);
        private static API_INT_FIFO_Callback rt1IntFifoDelegate = new API_INT_FIFO_Callback(Callback_RT1);
        private static API_INT_FIFO_Callback rt2IntFifoDelegate = new API_INT_FIFO_Callback(Callback_RT2);
    }
}
