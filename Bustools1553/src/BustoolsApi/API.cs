/*
 * Exposes the native functions of busapi32.DLL to C# as static extern methods. Each method is
 * bound by EntryPoint to an export, mostly the method name with BusTools_ in front. The class
 * keeps no state and adds no logic: every call marshals its arguments, runs the native export and
 * hands back its result, most often an int that nothing here inspects. Data moves through
 * caller-owned objects, arrays, ref and out parameters that native code fills in place, with the
 * buffer types coming from DataTypes through the using static directive. Most calls name the
 * target card by number, as uint in most declarations and int in some.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using static Bustools1553.DataTypes;
namespace Bustools1553
{
    /// <summary>
    /// Holds only static extern declarations and one constant, so it has no instance state. It is
    /// not marked static, so it can still be instantiated, but an instance carries nothing.
    /// </summary>
    public class API
    {
        /// <summary>
        /// The runtime loads this library by name on the first call to a method declared with it.
        /// If the library is missing, a DllNotFoundException is thrown at that call; an absent
        /// export raises EntryPointNotFoundException. Only the first three declarations use this
        /// constant and every other one repeats the name as a literal, so a rename must change each
        /// occurrence.
        /// </summary>
        private const string dllPath = "busapi32.DLL";

        /// <summary>
        /// No declaration here sets CallingConvention or CharSet, so each uses the DllImport
        /// defaults: the platform's default calling convention and ANSI string marshaling. The
        /// native exports must match that convention.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "BusTools_SetInterrupts")]
        public static extern int SetInterrupts(uint cardnum, int wInterrup, int wFlag);

        /// <summary>
        /// Both strings are copied into null-terminated ANSI buffers for the call and nothing is
        /// copied back, so changes the native side makes to them never reach the caller.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "BusTools_DumpMemory")]
        public static extern int DumpMemory(uint cardnum, uint region_mask, string file_name, string heading);

        /// <summary>
        /// Arrays cross as a pointer to their first element, and their length is not sent. A ushort
        /// array is blittable, so it is pinned and native code writes straight into the caller's
        /// storage. The caller must size it for everything the call writes, because native code
        /// learns no size from the array itself.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "BusTools_BC_MessageReadData")]
        public static extern int BC_MessageReadData(uint cardnum, uint messno,[In, Out] ushort[] buffer);

        // Core Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_API_Close")]
        public static extern int API_Close(uint cardnum);

        /// <summary>
        /// flag is passed by reference, so native code reads the caller's value and can overwrite
        /// it. The other eight uints go in by value and are not changed for the caller.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_API_InitExtended")]
        public static extern int API_InitExtended(uint cardnum,
            uint base_address,
            uint ioaddr,
            ref uint flag,
            uint platform,
            uint boardType,
            uint carrier,
            uint slot,
            uint mapping);

        /// <summary>
        /// start and end1 are written through pointers to the caller's variables, while memtype
        /// goes in by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetAddr")]
        public static extern int GetAddr(uint cardnum, uint memtype, ref uint start, ref uint end1);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetRevision")]
        public static extern int GetRevision(uint cardnum, ref uint ucode_rev, ref uint api_rev);

        /// <summary>
        /// Here, as everywhere in this class, a failure shows only in the returned int. The
        /// marshaler never turns it into an exception, and SetLastError is left false, so
        /// Marshal.GetLastWin32Error holds nothing reliable after these calls.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_InterruptDone")]
        public static extern int InterruptDone(uint cardnum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_InterruptRegister")]
        public static extern int InterruptRegister(uint cardnum, int inttype, int hwnd, int message_id, int flag);

        /// <summary>
        /// The allocation result comes back through addr by reference. addr is a uint, so this
        /// declaration cannot carry an address wider than 32 bits.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_MemoryAlloc")]
        public static extern int MemoryAlloc(uint cardnum, uint segnum, uint bcount, ref uint addr);

        /// <summary>
        /// bcount is the only size argument native code receives. The byte array is pinned and
        /// filled in place, so it must be at least as long as the amount bcount asks for.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_MemoryRead")]
        public static extern int MemoryRead(uint cardnum, uint addr, uint bcount, [In, Out] byte[] buffer);

        /// <summary>
        /// [In, Out] changes nothing for a byte array. byte is blittable, so the array is pinned
        /// and native code sees the caller's bytes directly.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_MemoryWrite")]
        public static extern int MemoryWrite(uint cardnum, uint addr, uint bcount, [In, Out] byte[] buffer);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RecordDone")]
        public static extern int RecordDone(uint cardnum);

        /// <summary>
        /// flag is an int passed by reference: its starting value is visible to native code, which
        /// writes its result into the same variable.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RecordGetFlag")]
        public static extern int RecordGetFlag(uint cardnum, ref int flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RecordRegister")]
        public static extern int RecordRegister(uint cardnum, int hwnd, int flag);

        /// <summary>
        /// intFIFO has the same IntPtr type that CreateIntFifo returns further down. wFlag goes in
        /// by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RegisterFunction")]
        public static extern int RegisterFunction(uint cardnum, IntPtr intFIFO, uint wFlag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetBroadcast")]
        public static extern int SetBroadcast(uint cardnum, uint bcast);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetInternalBus")]
        public static extern int SetInternalBus(uint cardnum, uint busflag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetNRLRTimeout")]
        public static extern int SetNRLRTimeout(uint cardnum, uint wTimeout1, uint wTimeout2);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetOptions")]
        public static extern int SetOptions(
            uint cardnum,
            uint intFlag,
            uint resettimer,
            uint trig_on_sync,
            uint enable_rt);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetSa31")]
        public static extern int SetSa31(uint cardnum, uint sa31);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetVoltage")]
        public static extern int SetVoltage(uint cardnum, uint voltage, uint voltflag);

        // BC Function Prototypes
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_AperiodicRun")]
        public static extern int BC_AperiodicRun(uint cardnum, uint messageid, uint Hipriority, uint WaitFlag, uint WaitTime);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_AperiodicTest")]
        public static extern int BC_AperiodicTest(uint cardnum, uint Hipriority);

        /// <summary>
        /// Eight uints are passed by position. P/Invoke matches exports by name only, so a wrong
        /// order or count goes undetected and shifts every later argument.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_Init")]
        public static extern int BC_Init(uint cardnum,
            uint bc_options,
            uint enable,
            uint wRetry,
            uint wTimeout1,
            uint wTimeout2,
            uint frame_period,
            uint num_buffers);

        /// <summary>
        /// The answer comes back through flag by reference. The int return is a separate value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_IsRunning")]
        public static extern int BC_IsRunning(uint cardnum, ref uint flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageAlloc")]
        public static extern int BC_MessageAlloc(uint cardnum, uint count);

        /// <summary>
        /// BC_MessageGetaddr and BC_MessageGetid mirror each other. One takes messageid and writes
        /// addr, the other takes addr and writes messageid, both through a ref uint.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageGetaddr")]
        public static extern int BC_MessageGetaddr(uint cardnum, uint messageid, ref uint addr);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageGetid")]
        public static extern int BC_MessageGetid(uint cardnum, uint addr, ref uint messageid);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageNoop")]
        public static extern int BC_MessageNoop(uint cardnum, uint messageid, uint NoopFlag, uint WaitFlag);

        /// <summary>
        /// The array is marked [In] only. A blittable ushort array is pinned and shared, so the
        /// attribute does not stop native writes from landing in the caller's array.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageUpdate")]
        public static extern int BC_MessageUpdate(uint cardnum, uint mblock_id, [In] ushort[] buffer);

        /// <summary>
        /// cardnum, rt_addr, subaddress and tr are int in the ReadLastMessage and ReadNextMessage
        /// declarations, while most others use uint, so callers holding uint values must cast. The
        /// buffer is passed without ref; native writes reach the caller through the [In, Out]
        /// copy-back when the type is a formatted class.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_ReadLastMessage")]
        public static extern int BC_ReadLastMessage(int cardnum, 
            int rt_addr,
            int subaddress,
            int tr, [In, Out] API_BC_MBUF pBC_mbuf);

        /// <summary>
        /// mcount travels both ways by reference. The structure array is marked [In, Out], so
        /// element values written natively are copied back even when the elements must be marshaled
        /// by copy rather than pinned. The array must hold as many elements as native code may
        /// fill.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_ReadLastMessageBlock")]
        public static extern int BC_ReadLastMessageBlock(int cardnum,
            int rt_addr_mask,
            int subaddr_mask,
            int tr,
            ref uint mcount,
            [In, Out] API_BC_MBUF_STRUCT[] pBC_mbuf);

        /// <summary>
        /// Unlike BC_ReadLastMessage, this call takes a uint timeout before the address arguments,
        /// so the argument positions of the two differ.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_ReadNextMessage")]
        public static extern int BC_ReadNextMessage(int cardnum,
            uint timeout,
            int rt_addr, int subaddress, int tr, [In, Out] API_BC_MBUF pBC_mbuf);

        /// <summary>
        /// There are no direction attributes here. A ushort array is blittable, so it is still
        /// pinned and passed as a pointer to the caller's current contents.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_RetryInit")]
		public static extern int BC_RetryInit(uint cardnum, ushort[] bc_retry);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_Start")]
        public static extern int BC_Start(uint cardnum, uint message_num);

        /// <summary>
        /// BC_StartStop, BM_StartStop and RT_StartStop share one shape: a card number plus a single
        /// uint flag by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_StartStop")]
        public static extern int BC_StartStop(uint cardnum, uint flag);

        /// <summary>
        /// trigger_mode is a signed int, so negative values reach native code unchanged as 32-bit
        /// signed integers.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_Trigger")]
        public static extern int BC_Trigger(uint cardnum, int trigger_mode);

        // BIT Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BIT_InternalBit")]
        public static extern int BIT_InternalBit(uint cardnum, int NumMessages);

        /// <summary>
        /// This is the only declaration in the class that takes two card numbers, FirstCard and
        /// SecondCard. Five ints by value follow them.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BIT_TwoBoardWrap")]
        public static extern int BIT_TwoBoardWrap(uint FirstCard,
            uint SecondCard,
            int TestPrimary,
            int TestSecondary,
            int NumMessages,
            int rt_addr,
            int RT_subaddr);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BIT_CableWrap")]
        public static extern int BIT_CableWrap(uint cardnum, int NumMessages);

        // BM Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_Init")]
        public static extern int BM_Init(uint cardnum, uint bm_ctrl1, uint bm_ctrl2);

        /// <summary>
        /// mbuf_count goes in by value, and native code reports a count back separately through
        /// mbuf_actual by reference.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_MessageAlloc")]
        public static extern int BM_MessageAlloc(uint cardnum, uint mbuf_count, ref uint mbuf_actual, uint enable);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_MessageGetid")]
        public static extern int BM_MessageGetid(uint cardnum, uint addr, ref uint messageid);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_StartStop")]
        public static extern int BM_StartStop(uint cardnum, uint flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_ReadLastMessage")]
        public static extern int BM_ReadLastMessage(int cardnum,
            int rt_addr,
            int subaddress,
            int tr,
            [In, Out] API_BM_MBUF pBM_mbuf);

        /// <summary>
        /// The BM read declarations follow the BC ones above in argument order and types, differing
        /// only in the buffer types API_BM_MBUF and API_BM_MBUF_STRUCT.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_ReadLastMessageBlock")]
        public static extern int BM_ReadLastMessageBlock(int cardnum,
            int rt_addr_mask,
            int subaddr_mask,
            int tr,
            ref uint mcount,
            [In, Out] API_BM_MBUF_STRUCT[] pBM_mbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_ReadNextMessage")]
        public static extern int BM_ReadNextMessage(int cardnum,
            uint timeout,
            int rt_addr, int subaddress, int tr, [In, Out] API_BM_MBUF pBM_mbuf);

        // EI Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_EI_Getaddr")]
        public static extern int EI_Getaddr(uint cardnum, uint errorid, ref uint addr);

        /// <summary>
        /// EI_Getaddr and EI_Getid convert in opposite directions between errorid and addr, each
        /// writing its output through a ref uint.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_EI_Getid")]
        public static extern int EI_Getid(uint cardnum, uint addr, ref uint errorid);

        // Error Counter Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ErrorCountClear")]
        public static extern int ErrorCountClear(uint cardnum);

        /// <summary>
        /// Both trailing arguments carry results: count by reference, and buffer as a pinned uint
        /// array whose length is not passed. The array must be large enough for everything native
        /// code writes.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ErrorCountGet")]
        public static extern int ErrorCountGet(uint cardnum, ref uint count, [In, Out] uint[] buffer);

        // Playback functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_Playback")]
        public static extern int Playback(uint cardnum, [In, Out] API_PLAYBACK playbackdata);

        /// <summary>
        /// Playback, declared just above, passes API_PLAYBACK with [In, Out], so fields written
        /// natively are copied back when the type is a formatted class. Playback_Stop takes only
        /// the card number.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_Playback_Stop")]
        public static extern int Playback_Stop(uint cardnum);

        // VME Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ReadVMEConfig")]
        public static extern int ReadVMEConfig(int cardnum, [In, Out] ushort[] vdata);

        // RT Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_AbufRead")]
        public static extern int RT_AbufRead(uint cardnum,
            uint rtaddress,
            [In, Out] API_RT_ABUF abuf);

        /// <summary>
        /// RT_AbufRead and RT_AbufWrite share one signature, and both mark the buffer [In, Out].
        /// The marshaler copies the object both ways for either call, so the direction of data flow
        /// is set by which export is called, not by the attributes.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_AbufWrite")]
        public static extern int RT_AbufWrite(uint cardnum,
            uint rtaddress,
            [In, Out] API_RT_ABUF abuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_CbufbroadRead")]
        public static extern int RT_CbufbroadRead(uint cardnum,
            uint subaddr,
            uint tr,
            [In, Out] API_RT_CBUFBROAD apicbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_CbufbroadWrite")]
        public static extern int RT_CbufbroadWrite(uint cardnum,
            uint subaddr,
            uint tr,
            [In, Out] API_RT_CBUFBROAD apicbuf);

        /// <summary>
        /// mbuf_count is a ref uint here, while RT_CbufWrite below takes it as a plain int by
        /// value. The read can therefore report a count back, but the write only sends one.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_CbufRead")]

        public static extern int RT_CbufRead(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            ref uint mbuf_count, [In, Out] API_RT_CBUF apicbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_CbufWrite")]
        public static extern int RT_CbufWrite(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            int mbuf_count, [In, Out] API_RT_CBUF apicbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_Init")]
        public static extern int RT_Init(uint cardnum, uint testflag);

        /// <summary>
        /// One addr goes in and four results come back, each through its own ref uint. C# requires
        /// all four variables to be assigned before the call, because they are ref rather than out.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MessageGetid")]
        public static extern int RT_MessageGetid(uint cardnum,
            uint addr,
            ref uint rtaddr,
            ref uint subaddr,
            ref uint tr,
            ref uint mbuf_id);

        /// <summary>
        /// wStatusWord is the only 16-bit argument, passed as ushort by value; the rest are uint.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MessageWriteStatusWord")]
        public static extern int RT_MessageWriteStatusWord(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            uint mbuf_id,
            ushort wStatusWord,
            uint wFlag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MonitorEnable")]
        public static extern int RT_MonitorEnable(uint cardnum, uint rtaddress, uint mode);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_ReadLastMessage")]
        public static extern int RT_ReadLastMessage(int cardnum,
            int rt_addr,
            int subaddress,
            int tr,
            [In, Out] API_RT_MBUF_READ pRT_mbuf);

        /// <summary>
        /// The RT read declarations follow the BC and BM ones in argument order, using
        /// API_RT_MBUF_READ and API_RT_MBUF_READ_STRUCT as the buffer types.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_ReadLastMessageBlock")]
        public static extern int RT_ReadLastMessageBlock(int cardnum,
            int rt_addr_mask,
            int subaddr_mask,
            int tr,
            ref uint mcount,
            [In, Out] API_RT_MBUF_READ_STRUCT[] pRT_mbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_ReadNextMessage")]
        public static extern int RT_ReadNextMessage(int cardnum,
            uint timeout,
            int rt_addr,
            int subaddress,
            int tr,
            [In, Out] API_RT_MBUF_READ pRT_mbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_StartStop")]
        public static extern int RT_StartStop(uint cardnum, uint flag);

        // Direct calls from BM_API.h
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageRead")]
        public static extern int BC_MessageRead(uint cardnum, uint messno, [In, Out] API_BC_MBUF bcMessage);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageWrite")]
        public static extern int BC_MessageWrite(uint cardnum, uint messno, [In, Out] API_BC_MBUF bcMessage);

        /// <summary>
        /// BM_FilterRead and BM_FilterWrite take rtaddr, subaddr and tr as uint, unlike the int
        /// addressing of the ReadLastMessage family.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_FilterRead")]
        public static extern int BM_FilterRead(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            [In, Out] API_BM_CBUF cbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_FilterWrite")]
        public static extern int BM_FilterWrite(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            [In, Out] API_BM_CBUF cbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_MessageRead")]
        public static extern int BM_MessageRead(uint cardnum, uint mbuf_id, [In, Out] API_BM_MBUF mbuf);

        /// <summary>
        /// The structure array comes first, followed by size and curpos by value. ret_count is
        /// written back by reference, and the array's own length is never passed.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_MessageReadBlock")]
        public static extern int BM_MessageReadBlock(uint cardnum, [In, Out] API_BM_MBUF_STRUCT[] api_mbuf, uint size, uint curpos, ref uint ret_count);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_TriggerRead")]
        public static extern int BM_TriggerRead(uint cardnum, [In, Out] API_BM_TBUF tbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_TriggerWrite")]
        public static extern int BM_TriggerWrite(uint cardnum, [In, Out] API_BM_TBUF tbuf);

        /// <summary>
        /// InterMessageGap receives no card number, so it works only from the two message buffers
        /// passed to it.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_InterMessageGap")]
        public static extern int InterMessageGap([In, Out] API_BM_MBUF first, [In, Out] API_BM_MBUF second);

        /// <summary>
        /// Takes the same two buffers as InterMessageGap, preceded by a uint flag by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_InterMessageGap2")]
        public static extern int InterMessageGap2(
            uint flag,
            [In, Out] API_BM_MBUF first,
            [In, Out] API_BM_MBUF second);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_IRIG_Calibration")]
        public static extern int IRIG_Calibration(uint cardnum, int flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_IRIG_Config")]
        public static extern int IRIG_Config(uint cardnum, uint intFlag, uint outFlag);

        /// <summary>
        /// timedate is a 64-bit ulong and IRIGTime a uint. Both go in by value, so nothing comes
        /// back through them.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_IRIG_SetTime")]
        public static extern int IRIG_SetTime(uint cardnum, ulong timedate, uint IRIGTime);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_IRIG_Valid")]
        public static extern int IRIG_Valid(uint cardnum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_EI_EbufRead")]
        public static extern int EI_EbufRead(uint cardnum, uint errorid, [In, Out] API_EIBUF ebuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_EI_EbufWrite")]
        public static extern int EI_EbufWrite(uint cardnum, uint errorid, [In, Out] API_EIBUF ebuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MessageRead")]
        public static extern int RT_MessageRead(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            uint mbuf_id, [In, Out] API_RT_MBUF_READ mbuf);

        /// <summary>
        /// mbuf_id is updated here by reference. It is the same uint that RT_MessageRead and
        /// RT_MessageWrite take by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MessageBufferNext")]
        public static extern int RT_MessageBufferNext(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            ref uint mbuf_id);

        /// <summary>
        /// The attribute and the method share one line here; the binding works as it does for the
        /// others.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MessageWrite")] public static extern int RT_MessageWrite(uint cardnum,
            uint rtaddr,
            uint subaddr,
            uint tr,
            uint mbuf_id, [In, Out] API_RT_MBUF_WRITE mbuf);

        /// <summary>
        /// Only the card and rtaddr come before the buffer; subaddr, tr and mbuf_id are not passed.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_MessageWriteDef")]
        public static extern int RT_MessageWriteDef(uint cardnum,
            uint rtaddr, [In, Out] API_RT_MBUF_WRITE mbuf);

        /// <summary>
        /// The marshaler passes a StringBuilder as a writable buffer sized by its Capacity and
        /// copies the text back afterwards. Native code gets no length, so the caller must create
        /// it with enough capacity for the text.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_StatusGetStringLV")]
        public static extern int StatusGetStringLV(int status,
            StringBuilder string1);

        /// <summary>
        /// curtime goes by ref as a pointer to the caller's BT1553_TIME. string1 needs enough
        /// capacity before the call, as in StatusGetStringLV.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_TimeGetString")]
        public static extern int TimeGetString(ref BT1553_TIME curtime, StringBuilder string1);
        // Time Tag Functions

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_TimeTagInit")]
        public static extern int TimeTagInit(uint cardnum);

        /// <summary>
        /// DLLname is copied in as an ANSI string only; all other arguments go in by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_TimeTagMode")]
public static extern int TimeTagMode(uint cardnum, int TTDisplay, int TTInit, int TTMode, string DLLname, uint TTPeriod, uint  lParm1, uint lParm2);
        /// <summary>
        /// TimeTagRead fills the caller's BT1553_TIME through ref. TimeTagWrite below passes the
        /// same type by ref, plus an int flag.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_TimeTagRead")]
        public static extern int TimeTagRead(uint cardnum, ref BT1553_TIME timetag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_TimeTagWrite")]
        public static extern int TimeTagWrite(uint cardnum, ref BT1553_TIME timetag, int flag);

        // VME functions

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_WriteVMEConfig")]
        public static extern int WriteVMEConfig(int cardnum, uint offset, ushort vdata);
		// MORE API Functions

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetTestBus")]
        public static extern int SetTestBus(uint cardnum, uint busflag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiscreteSetIO")]
        public static extern int DiscreteSetIO(uint cardnum, uint disflag, uint mask);

        /// <summary>
        /// disSel is an int by value, and disValue is written back by reference as a uint.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiscreteRead")]
        public static extern int DiscreteRead(uint cardnum, int disSel, ref uint disValue);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiscreteWrite")]
        public static extern int DiscreteWrite(uint cardnum, int disSel, uint disflag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_GetRTAddr")]
        public static extern int RT_GetRTAddr(uint cardnum, ref int rtaddr);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiscreteGetIO")]
        public static extern int DiscreteGetIO(uint cardnum, ref uint disDirValue);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiscreteTriggerOut")]
        public static extern int DiscreteTriggerOut(uint cardnum, int disflag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiscreteTriggerIn")]
        public static extern int DiscreteTriggerIn(uint cardnum, int trigflag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DiffTriggerOut")]
        public static extern int DiffTriggerOut(uint cardnum, int chflag, int diffen);

        // New most recent API Calls
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_AutoIncrMessageData")]
        public static extern int BC_AutoIncrMessageData(int cardnum,
            int messno,
            int data_wrd,
            short start,
            short incr,
            int rate1,
            ushort max,
            int sflag);

        /// <summary>
        /// In this RT variant start and incr are ushort, whereas BC_AutoIncrMessageData above takes
        /// them as signed short. A value such as 40000 fits here but must be cast to short there.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_AutoIncrMessageData")]
        public static extern int RT_AutoIncrMessageData(int cardnum,
            int rtaddr,
            int subaddr,
            int data_wrd, ushort start, ushort incr, int rate1, ushort max, int sflag);

        /// <summary>
        /// No card number is passed; the checksum is written into chksum by reference.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_Checksum1760")]
        public static extern int BM_Checksum1760([In, Out] API_BM_MBUF mbuf, ref ushort chksum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RT_Checksum1760")]
        public static extern int RT_Checksum1760([In, Out] API_RT_MBUF_WRITE mbuf, ref ushort chksum, int vdcnt);

        /// <summary>
        /// A ref ushort passes the address of that one value in pinned managed memory. If native
        /// code reads further words, the caller must pass ref to the first element of an array long
        /// enough for them.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_Checksum1760")]
        public static extern int Checksum1760(ref ushort mbuf, int vdcnt);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BM_SetRT_RT_INT")]
        public static extern int BM_SetRT_RT_INT(uint cardnum, uint iflag);

        // New calls for PXI boards

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_API_OpenChannel")]
        public static extern int OpenChannel(ref uint chnd, uint mode, int devid, uint channel);

        /// <summary>
        /// No card number is passed, and the result comes back only as the int return.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_FindDevice")]
        public static extern int FindDevice(int device_type, int instance);

        /// <summary>
        /// Native code fills the caller's DEVICE_LIST object, and its writes are copied back under
        /// [In, Out] when that type is a formatted class.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ListDevices")]
        public static extern int ListDevices([In, Out] DEVICE_LIST list);

        /// <summary>
        /// The single uint applies without naming any card.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetPolling")]
        public static extern int SetPolling(uint polling);

        /// <summary>
        /// out parameters need no prior assignment. The marshaler passes pointers, and each
        /// variable holds what native code wrote when the call returns.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetFWRevision")]
        public static extern int GetFWRevision(uint cardnum, out float wrev, out float lrev, out int build);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetPulse")]
        public static extern int GetPulse(uint cardnum, out uint beat);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetChannelStatus")]
        public static extern int GetChannelStatus(uint cardnum, ref int cstat);

        /// <summary>
        /// BC_MessageReadDataBuffer and BC_MessageUpdateBuffer share one signature. Each passes a
        /// pinned ushort array with no length, along with mblock_id and buffer_id by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageReadDataBuffer")]
        public static extern int BC_MessageReadDataBuffer(uint cardnum, uint mblock_id, uint buffer_id, [In, Out] ushort[] buffer);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageUpdateBuffer")]
        public static extern int BC_MessageUpdateBuffer(uint cardnum, uint mblock_id, uint buffer_id, [In, Out] ushort[] buffer);

        /// <summary>
        /// wControlWord is a 16-bit ushort by value, followed by WaitFlag as uint.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_ControlWordUpdate")]
        public static extern int BC_ControlWordUpdate(uint cardnum, uint messageid, ushort wControlWord, uint WaitFlag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ExtTriggerOut")]
        public static extern int ExtTriggerOut(uint cardnum, ushort pwidth);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_SetFrameRate")]
		public static extern int BC_SetFrameRate(uint cardnum, uint frame);

        /// <summary>
        /// No card number is passed: only an ANSI string copied in and a uint by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_Playback_Check")]
public static extern int Playback_Check(string arg1, uint arg2);

        // New calls to support new c++ API calls
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetDevInfo")]
        public static extern int GetDevInfo(uint cardnum, [In, Out] DEVICE_INFO Info);
        /// <summary>
        /// RS485_TX_Enable and RS485_Set_TX_Data both pair a ushort value with a ushort mask,
        /// passed by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RS485_TX_Enable")]
        public static extern int RS485_TX_Enable(uint cardnum, ushort enable, ushort mask);

        //New calls to support  xMc/PCIe-1553 module
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RS485_Set_TX_Data")]
        public static extern int RS485_Set_TX_Data(uint cardnum, ushort rsdata, ushort mask);

        /// <summary>
        /// rsdata is out, so native code assigns it; regval goes in by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RS485_ReadRegs")]
        public static extern int RS485_ReadRegs(uint cardnum, int regval, out uint rsdata);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ExtTrigIntEnable")]
        public static extern int ExtTrigIntEnable(uint cardnum, uint flag);

        /// <summary>
        /// GetBoardType and the board and channel queries below carry their answer only in the int
        /// return, with no out parameter.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetBoardType")]
        public static extern int GetBoardType(uint cardnum);

        /// <summary>
        /// csc and acr are both written through ref ushort.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetCSCRegs")]
		public static extern int GetCSCRegs(uint cardnum, ref ushort csc, ref ushort acr);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BoardIsUSBMon")]
		public static extern int BoardIsUSBMon(uint cardnum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BoardIsV6")]
		public static extern int BoardIsV6(uint cardnum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BoardHasIRIG")]
        public static extern int BoardHasIRIG(uint cardnum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BoardIsMultiFunction")]
        public static extern int BoardIsMultiFunction(uint cardnum);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetChannelCount")]
        public static extern int GetChannelCount(uint cardnum);

        //New calls to support xMc/PCIe-4405,-4429,-4430
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_PCI_Reset")]
        public static extern int PCI_Reset(int cardnum, uint reset_flag);

        /// <summary>
        /// All addresses and byte_count are uint, so host_addr can carry only a 32-bit value.
        /// DMA_Start below takes the same cardnum and dma_channel pair.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DMA_setup")]
        public static extern int DMA_setup(uint cardnum, uint dma_channel, uint host_addr, uint board_addr, uint byte_count, uint dma_flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_DMA_Start")]
        public static extern int DMA_Start(uint cardnum, uint dma_channel);

        //New Prototype Functions
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_CreateIntFifo")]
        public static extern IntPtr CreateIntFifo(API_INT_FIFO_Callback callbackFunc);

        /// <summary>
        /// UpdateIntFifo and UpdateTailPTR work on the IntPtr returned by CreateIntFifo above.
        /// CreateIntFifo is given an API_INT_FIFO_Callback delegate, and the function pointer
        /// native code receives does not keep that delegate alive. The caller must therefore hold a
        /// reference to the delegate for as long as native code may call it. No declaration in this
        /// class releases the returned pointer.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_UpdateIntFifo")]
        public static extern int UpdateIntFifo(IntPtr oldIntFifo, API_INT_FIFO newIntFifo);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_UpdateTailPTR")]
        public static extern int UpdateTailPTR(IntPtr intFifo, int newTail);

        /// <summary>
        /// SetTermEnable sends a ushort, while GetTermEnable reads the value back through a ref
        /// uint that is 32 bits wide.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetTermEnable")]
        public static extern int SetTermEnable(uint cardnum, ushort tEnable);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetTermEnable")]
        public static extern int GetTermEnable(uint cardnum, ref uint tEnable);

        /// <summary>
        /// cardnum is an int here. location goes in as uint, and temperature comes back through ref
        /// int.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_ReadBoardTemp")]
        public static extern int ReadBoardTemp(int cardnum, uint location, ref int temperature);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_Set1553Mode")]
        public static extern int Set1553Mode(uint cardnum, uint rtMode);

        //New calls to support xCe-288 conformance module
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageBlockAlloc")]
        public static extern int BC_MessageBlockAlloc(uint cardnum, uint bufID, uint count);

        /// <summary>
        /// Takes an addr where BC_MessageRead takes a message number; the buffer marshals the same
        /// way.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_MessageBufferRead")]
        public static extern int BC_MessageBufferRead(uint cardnum, uint addr, [In, Out] API_BC_MBUF pBC_mbuf);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_DataBufferUpdate")]
        public static extern int BC_DataBufferUpdate(uint cardnum, uint bufAddr, uint count, [In, Out] ushort[] buffer);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetV6TrigOut")]
        public static extern int SetV6TrigOut(uint cardnum, int trigOpt, uint trigVal);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SetV6TrigIn")]
        public static extern int SetV6TrigIn(uint cardnum, int trigOpt, uint trigVal);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_MemoryAvailable")]
        public static extern int MemoryAvailable(uint cardnum, ref uint BytesAvailable);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_ReadDataBuffer")]
        public static extern int BC_ReadDataBuffer(uint cardnum, uint bufAddr, [In, Out] ushort[] buffer);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_SelectBufferRead")]
        public static extern int BC_SelectBufferRead(uint cardnum, uint messageNumber, uint bufNumber, [In, Out] ushort[] buffer);

        /// <summary>
        /// Unlike BC_SelectBufferRead above, this call passes a uint count between bufNumber and
        /// the array; the array's own length is still not sent.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_SelectBufferUpdate")]
        public static extern int BC_SelectBufferUpdate(uint cardnum, uint messageNumber, uint bufNumber, uint count, [In, Out] ushort[] buffer);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_BC_GetBufferCount")]
        public static extern int BC_GetBufferCount(uint cardnum, uint bufNumber, ref uint count);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_TimeTagReset")]
        public static extern int TimeTagReset(uint cardnum, uint flag);

        /// <summary>
        /// GetValidDiscrete, GetValidPio and GetValidDiff share one shape, each writing its result
        /// through flag by reference.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetValidDiscrete")]
        public static extern int GetValidDiscrete(uint cardnum, ref uint flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetValidPio")]
        public static extern int GetValidPio(uint cardnum, ref uint flag);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_GetValidDiff")]
        public static extern int GetValidDiff(uint cardnum, ref uint flag);

        /// <summary>
        /// byteArray is marked [Out] only, but a byte array is blittable and pinned, so native code
        /// still sees the caller's bytes.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SharedMemoryWrite")]
        public static extern int SharedMemoryWrite(uint cardnum, uint addr, uint byteCount, [Out] byte[] byteArray);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_SharedMemoryRead")]
        public static extern int SharedMemoryRead(uint cardnum, uint addr, uint byteCount, [In, Out] byte[] byteArray);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RS485_V6Ctrl")]
        public static extern int RS485_V6Ctrl(uint cardnum, uint channel, uint data, uint txEnable, uint termination);

        /// <summary>
        /// dData is passed by reference, so its starting value reaches native code and can be
        /// replaced; difFlag goes in as int.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RS485_V6Data")]
        public static extern int RS485_V6Data(uint cardnum, int difFlag, ref uint dData);

        /// <summary>
        /// RelAddr and RamAddr each take addr by value and give their answer only as the int
        /// return.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RelAddr")]
        public static extern int RelAddr(uint cardnum, uint addr);

        [DllImport("busapi32.DLL", EntryPoint = "BusTools_RamAddr")]
        public static extern int RamAddr(uint cardnum, uint addr);

        /// <summary>
        /// discreteValue is a single uint passed by value.
        /// </summary>
        [DllImport("busapi32.DLL", EntryPoint = "BusTools_V6_SetDiscreteBlock")]
        public static extern int V6_SetDiscreteBlock(uint cardnum, uint discreteValue);                  
}
}
