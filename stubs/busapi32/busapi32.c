/*
 * busapi32.DLL stand-in: a plain software replacement for the BusTools
 * MIL-STD-1553 board driver, so that the sample program runs with no board.
 * It is not the real driver: one board (device 0) with two channels, and only
 * the BusTools_* entry points that the project's own code calls. The
 * structures are laid out field for field as Bustools1553.DataTypes marshals
 * them. Built by the Makefile into busapi32.DLL, found on LD_LIBRARY_PATH.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* status codes, as in Constants.cs */
#define API_SUCCESS             0x0000
#define API_BAD_DEVICE_ID       0x00B7
#define API_BUSTOOLS_BADCARDNUM 0x00CB
#define API_BC_NOTINITED        0x012D
#define API_BC_ILLEGAL_MBLOCK   0x0132
#define API_BM_NOTINITED        0x0191
#define API_BM_ILLEGAL_MBUFID   0x019B
#define API_RT_NOTINITED        0x01F5
#define API_RT_ILLEGAL_ADDR     0x01FC
#define API_RT_ILLEGAL_MBUFID   0x01FF

#define RT_ADDRESS_COUNT 32
#define RT_TRANREC_COUNT 2
#define RT_SUBADDR_COUNT 32
#define MAX_FIFO_LEN     256

#define EVENT_RT_MESSAGE 0x04
#define EVENT_BM_MESSAGE 0x08
#define EVENT_BC_MESSAGE 0x10

#define CHANNELS    2
#define BLOCK_MAX   296 /* entries the sample hands to *_ReadLastMessageBlock */
#define LPU_REVISION 1  /* the stand-in's own revision numbers */
#define API_REVISION 1

typedef struct
{
    unsigned short rtaddr;
    unsigned short subaddr;
    unsigned short tran_rec;
    unsigned short wcount;
} BT1553_COMMAND;

typedef struct
{
    unsigned int messno;
    unsigned int messno_next;
    unsigned int control;
    BT1553_COMMAND mess_command1;
    unsigned short errorid;
    unsigned short gap_time;
    unsigned int long_gap;
    unsigned short ReceiveData[32];
} API_BC_MBUF;

typedef struct
{
    BT1553_COMMAND command1;
    unsigned int messno;
    unsigned short value[32];
} API_BM_MBUF;

/* API_BC_MBUF_STRUCT, API_BM_MBUF_STRUCT and API_RT_MBUF_READ_STRUCT:
   a command word and 32 data words each */
typedef struct
{
    BT1553_COMMAND command;
    unsigned short data[32];
} MBUF_STRUCT;

typedef struct
{
    unsigned short enable_a;
    unsigned short enable_b;
    unsigned short status;
} API_RT_ABUF;

typedef struct
{
    unsigned int legal_wordcount;
} API_RT_CBUF;

typedef struct
{
    unsigned int enable;
    unsigned int error_inj_id;
    unsigned short mess_data[32];
} API_RT_MBUF_WRITE;

typedef struct
{
    unsigned int bufferID;
    int rtaddress;
    int subaddress;
    int event_type;
} API_INT_FIFO_ENTRY;

typedef struct
{
    int iPriority;
    unsigned int dwMilliseconds;
    unsigned int FilterType;
    unsigned int FilterMask[RT_ADDRESS_COUNT][RT_TRANREC_COUNT][RT_SUBADDR_COUNT];
    int head_index;
    int tail_index;
    int mask_index;
    API_INT_FIFO_ENTRY fifo[MAX_FIFO_LEN];
} API_INT_FIFO;

typedef int (*API_INT_FIFO_Callback)(unsigned int cardnum, API_INT_FIFO *fifo);

/* a fifo as the caller sees it, then what the driver keeps beside it */
typedef struct FIFO
{
    API_INT_FIFO f;
    API_INT_FIFO_Callback callback;
    unsigned int handle;
    struct FIFO *next;
} FIFO;

enum { LOG_BC, LOG_BM, LOG_RT };

typedef struct
{
    int open;
    unsigned int internal_bus;
    unsigned int test_bus;

    int bc_inited;
    unsigned int bc_generation; /* a BC thread runs while this is unchanged */
    unsigned int frame_period;
    API_BC_MBUF *bc_msg;
    unsigned int bc_count;

    int bm_inited, bm_started;
    API_BM_MBUF *bm_ring;
    unsigned int bm_count, bm_next, bm_messno;

    int rt_inited, rt_started;
    API_RT_ABUF abuf[RT_ADDRESS_COUNT];
    unsigned short (*mbuf[RT_ADDRESS_COUNT][RT_TRANREC_COUNT][RT_SUBADDR_COUNT])[32];
    int mbuf_count[RT_ADDRESS_COUNT][RT_TRANREC_COUNT][RT_SUBADDR_COUNT];
    int mbuf_next[RT_ADDRESS_COUNT][RT_TRANREC_COUNT][RT_SUBADDR_COUNT];

    MBUF_STRUCT log[3][BLOCK_MAX]; /* messages since the last ReadLastMessageBlock */
    unsigned int log_count[3];

    FIFO *fifos;
} CHANNEL;

static CHANNEL channels[CHANNELS];
static unsigned int fifo_total;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static CHANNEL *channel_of(unsigned int cardnum)
{
    return cardnum < CHANNELS && channels[cardnum].open ? &channels[cardnum] : NULL;
}

#define GET_CHANNEL(c, cardnum) \
    CHANNEL *c = channel_of(cardnum); \
    if (!c) return API_BUSTOOLS_BADCARDNUM

/* channels on the external bus hear each other, on the internal bus only themselves */
static int hears(CHANNEL *a, CHANNEL *b)
{
    return a == b || (!a->internal_bus && !b->internal_bus);
}

static void log_message(CHANNEL *c, int kind, BT1553_COMMAND cmd, const unsigned short *data)
{
    if (c->log_count[kind] < BLOCK_MAX)
    {
        MBUF_STRUCT *m = &c->log[kind][c->log_count[kind]++];
        m->command = cmd;
        memcpy(m->data, data, sizeof m->data);
    }
}

/* puts an event in each attached fifo that asks for it; notes the fifos to call */
static void fifo_event(CHANNEL *c, int event_type, unsigned int id, BT1553_COMMAND cmd,
                       FIFO **hits, unsigned int *nhits)
{
    FIFO *q;
    for (q = c->fifos; q; q = q->next)
    {
        API_INT_FIFO *f = &q->f;
        int next = (f->head_index + 1) & f->mask_index & (MAX_FIFO_LEN - 1);
        API_INT_FIFO_ENTRY *e;

        if (!(f->FilterType & event_type) ||
            !(f->FilterMask[cmd.rtaddr & 31][cmd.tran_rec & 1][cmd.subaddr & 31] & (1u << (cmd.wcount & 31))) ||
            next == f->tail_index)
            continue;
        e = &f->fifo[f->head_index & (MAX_FIFO_LEN - 1)];
        e->bufferID = id;
        e->rtaddress = cmd.rtaddr;
        e->subaddress = cmd.subaddr;
        e->event_type = event_type;
        f->head_index = next;
        hits[(*nhits)++] = q;
    }
}

/* one BC message on the bus: the RT that hears it answers, BMs record it */
static void bc_message(CHANNEL *bc, unsigned int messno, FIFO **hits, unsigned int *nhits)
{
    API_BC_MBUF *m = &bc->bc_msg[messno];
    BT1553_COMMAND cmd = m->mess_command1;
    unsigned int rt = cmd.rtaddr & 31, tr = cmd.tran_rec & 1, sa = cmd.subaddr & 31;
    unsigned int n = cmd.wcount & 31 ? cmd.wcount & 31 : 32;
    unsigned short bus[32] = { 0 };
    int i;

    if (!tr)
        memcpy(bus, m->ReceiveData, n * sizeof bus[0]);

    for (i = 0; i < CHANNELS; i++)
    {
        CHANNEL *c = &channels[i];
        int b = c->mbuf_next[rt][tr][sa];
        unsigned short *data;

        if (!c->open || !c->rt_started || !hears(bc, c) ||
            !(c->abuf[rt].enable_a || c->abuf[rt].enable_b) || !c->mbuf_count[rt][tr][sa])
            continue;
        data = c->mbuf[rt][tr][sa][b];
        if (tr)
        {
            memcpy(bus, data, n * sizeof bus[0]);
            memcpy(m->ReceiveData, bus, sizeof bus);
        }
        else
        {
            memcpy(data, bus, n * sizeof bus[0]);
        }
        c->mbuf_next[rt][tr][sa] = (b + 1) % c->mbuf_count[rt][tr][sa];
        log_message(c, LOG_RT, cmd, data);
        fifo_event(c, EVENT_RT_MESSAGE, b, cmd, hits, nhits);
        break;
    }

    log_message(bc, LOG_BC, cmd, m->ReceiveData);
    fifo_event(bc, EVENT_BC_MESSAGE, messno, cmd, hits, nhits);

    for (i = 0; i < CHANNELS; i++)
    {
        CHANNEL *c = &channels[i];
        API_BM_MBUF *r;

        if (!c->open || !c->bm_started || !c->bm_count || !hears(bc, c))
            continue;
        r = &c->bm_ring[c->bm_next];
        r->command1 = cmd;
        r->messno = c->bm_messno++;
        memcpy(r->value, bus, sizeof bus);
        log_message(c, LOG_BM, cmd, bus);
        fifo_event(c, EVENT_BM_MESSAGE, c->bm_next, cmd, hits, nhits);
        c->bm_next = (c->bm_next + 1) % c->bm_count;
    }
}

/* runs the fifo callbacks of one message, in order, up to the NULL after them */
static void *callback_thread(void *arg)
{
    FIFO **hits;
    for (hits = arg; *hits; hits++)
        (*hits)->callback((*hits)->handle, &(*hits)->f);
    return NULL;
}

/* the BC's thread: each frame runs the chain from message 0 through messno_next.
   It never calls the callbacks itself, so the runtime never takes it in: a short
   thread, started and joined, calls them for each message. */
static void *bc_thread(void *arg)
{
    CHANNEL *bc = &channels[(uintptr_t)arg % CHANNELS];
    unsigned int generation = (unsigned int)((uintptr_t)arg / CHANNELS);

    for (;;)
    {
        unsigned int messno = 0, sent, period;

        for (sent = 0; ; sent++)
        {
            FIFO **hits;
            unsigned int nhits = 0;
            pthread_t thread;

            pthread_mutex_lock(&lock);
            if (bc->bc_generation != generation)
            {
                pthread_mutex_unlock(&lock);
                return NULL;
            }
            period = bc->frame_period;
            if (sent == bc->bc_count || messno >= bc->bc_count)
            {
                pthread_mutex_unlock(&lock);
                break;
            }
            hits = malloc((3 * fifo_total + 1) * sizeof *hits);
            bc_message(bc, messno, hits, &nhits);
            messno = bc->bc_msg[messno].messno_next;
            pthread_mutex_unlock(&lock);

            hits[nhits] = NULL;
            if (nhits && pthread_create(&thread, NULL, callback_thread, hits) == 0)
                pthread_join(thread, NULL);
            free(hits);
            if (messno == 0)
                break;
        }
        usleep(period);
    }
}

int BusTools_API_OpenChannel(unsigned int *chnd, unsigned int mode, int devid, unsigned int channel)
{
    if (devid != 0 || channel >= CHANNELS)
        return API_BAD_DEVICE_ID;
    channels[channel].open = 1;
    *chnd = channel;
    return API_SUCCESS;
}

int BusTools_SetInternalBus(unsigned int cardnum, unsigned int busflag)
{
    GET_CHANNEL(c, cardnum);
    c->internal_bus = busflag;
    return API_SUCCESS;
}

int BusTools_SetTestBus(unsigned int cardnum, unsigned int busflag)
{
    GET_CHANNEL(c, cardnum);
    c->test_bus = busflag;
    return API_SUCCESS;
}

int BusTools_GetRevision(unsigned int cardnum, unsigned int *ucode_rev, unsigned int *api_rev)
{
    GET_CHANNEL(c, cardnum);
    *ucode_rev = LPU_REVISION;
    *api_rev = API_REVISION;
    return API_SUCCESS;
}

/* ---- RT ---- */

int BusTools_RT_Init(unsigned int cardnum, unsigned int testflag)
{
    GET_CHANNEL(c, cardnum);
    c->rt_inited = 1;
    return API_SUCCESS;
}

#define GET_RT(c, cardnum, rtaddr, subaddr, tr) \
    GET_CHANNEL(c, cardnum); \
    if (!c->rt_inited) return API_RT_NOTINITED; \
    if (rtaddr >= RT_ADDRESS_COUNT || subaddr >= RT_SUBADDR_COUNT || tr >= RT_TRANREC_COUNT) \
        return API_RT_ILLEGAL_ADDR

int BusTools_RT_AbufWrite(unsigned int cardnum, unsigned int rtaddress, API_RT_ABUF *abuf)
{
    GET_RT(c, cardnum, rtaddress, 0, 0);
    pthread_mutex_lock(&lock);
    c->abuf[rtaddress] = *abuf;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_RT_CbufWrite(unsigned int cardnum, unsigned int rtaddr, unsigned int subaddr,
                          unsigned int tr, int mbuf_count, API_RT_CBUF *apicbuf)
{
    GET_RT(c, cardnum, rtaddr, subaddr, tr);
    if (mbuf_count < 1)
        return API_RT_ILLEGAL_MBUFID;
    pthread_mutex_lock(&lock);
    free(c->mbuf[rtaddr][tr][subaddr]);
    c->mbuf[rtaddr][tr][subaddr] = calloc(mbuf_count, sizeof c->mbuf[0][0][0][0]);
    c->mbuf_count[rtaddr][tr][subaddr] = mbuf_count;
    c->mbuf_next[rtaddr][tr][subaddr] = 0;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_RT_MessageWrite(unsigned int cardnum, unsigned int rtaddr, unsigned int subaddr,
                             unsigned int tr, unsigned int mbuf_id, API_RT_MBUF_WRITE *mbuf)
{
    GET_RT(c, cardnum, rtaddr, subaddr, tr);
    if (mbuf_id >= (unsigned int)c->mbuf_count[rtaddr][tr][subaddr])
        return API_RT_ILLEGAL_MBUFID;
    pthread_mutex_lock(&lock);
    memcpy(c->mbuf[rtaddr][tr][subaddr][mbuf_id], mbuf->mess_data, sizeof mbuf->mess_data);
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_RT_StartStop(unsigned int cardnum, unsigned int flag)
{
    GET_RT(c, cardnum, 0, 0, 0);
    c->rt_started = flag;
    return API_SUCCESS;
}

/* ---- BC ---- */

int BusTools_BC_Init(unsigned int cardnum, unsigned int bc_options, unsigned int enable,
                     unsigned int wRetry, unsigned int wTimeout1, unsigned int wTimeout2,
                     unsigned int frame_period, unsigned int num_buffers)
{
    GET_CHANNEL(c, cardnum);
    pthread_mutex_lock(&lock);
    c->bc_generation++; /* stops a running BC */
    c->frame_period = frame_period;
    c->bc_inited = 1;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

#define GET_BC(c, cardnum) \
    GET_CHANNEL(c, cardnum); \
    if (!c->bc_inited) return API_BC_NOTINITED

int BusTools_BC_MessageAlloc(unsigned int cardnum, unsigned int count)
{
    GET_BC(c, cardnum);
    pthread_mutex_lock(&lock);
    free(c->bc_msg);
    c->bc_msg = calloc(count, sizeof *c->bc_msg);
    c->bc_count = count;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_BC_MessageWrite(unsigned int cardnum, unsigned int messno, API_BC_MBUF *bcMessage)
{
    GET_BC(c, cardnum);
    if (messno >= c->bc_count)
        return API_BC_ILLEGAL_MBLOCK;
    pthread_mutex_lock(&lock);
    c->bc_msg[messno] = *bcMessage;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_BC_MessageRead(unsigned int cardnum, unsigned int messno, API_BC_MBUF *bcMessage)
{
    GET_BC(c, cardnum);
    if (messno >= c->bc_count)
        return API_BC_ILLEGAL_MBLOCK;
    pthread_mutex_lock(&lock);
    *bcMessage = c->bc_msg[messno];
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_BC_StartStop(unsigned int cardnum, unsigned int flag)
{
    pthread_t thread;
    GET_BC(c, cardnum);
    pthread_mutex_lock(&lock);
    c->bc_generation++;
    if (flag)
    {
        pthread_create(&thread, NULL, bc_thread, (void *)(uintptr_t)(c->bc_generation * CHANNELS + cardnum));
        pthread_detach(thread);
    }
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

/* ---- BM ---- */

int BusTools_BM_Init(unsigned int cardnum, unsigned int bm_ctrl1, unsigned int bm_ctrl2)
{
    GET_CHANNEL(c, cardnum);
    c->bm_inited = 1;
    return API_SUCCESS;
}

#define GET_BM(c, cardnum) \
    GET_CHANNEL(c, cardnum); \
    if (!c->bm_inited) return API_BM_NOTINITED

int BusTools_BM_MessageAlloc(unsigned int cardnum, unsigned int mbuf_count, unsigned int *mbuf_actual,
                             unsigned int enable)
{
    GET_BM(c, cardnum);
    pthread_mutex_lock(&lock);
    free(c->bm_ring);
    c->bm_ring = calloc(mbuf_count, sizeof *c->bm_ring);
    c->bm_count = mbuf_count;
    c->bm_next = 0;
    pthread_mutex_unlock(&lock);
    *mbuf_actual = mbuf_count;
    return API_SUCCESS;
}

int BusTools_BM_StartStop(unsigned int cardnum, unsigned int flag)
{
    GET_BM(c, cardnum);
    c->bm_started = flag;
    return API_SUCCESS;
}

int BusTools_BM_MessageRead(unsigned int cardnum, unsigned int mbuf_id, API_BM_MBUF *mbuf)
{
    GET_BM(c, cardnum);
    if (mbuf_id >= c->bm_count)
        return API_BM_ILLEGAL_MBUFID;
    pthread_mutex_lock(&lock);
    *mbuf = c->bm_ring[mbuf_id];
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

/* ---- messages completed since the last call, filtered ---- */

static int read_block(CHANNEL *c, int kind, int rt_addr_mask, int subaddr_mask, int tr,
                      unsigned int *mcount, MBUF_STRUCT *out)
{
    unsigned int i, n = 0;

    pthread_mutex_lock(&lock);
    for (i = 0; i < c->log_count[kind]; i++)
    {
        MBUF_STRUCT *m = &c->log[kind][i];
        if (((unsigned int)rt_addr_mask >> (m->command.rtaddr & 31) & 1) &&
            ((unsigned int)subaddr_mask >> (m->command.subaddr & 31) & 1) &&
            (tr == -1 || tr == m->command.tran_rec))
            out[n++] = *m;
    }
    c->log_count[kind] = 0;
    pthread_mutex_unlock(&lock);
    *mcount = n;
    return API_SUCCESS;
}

int BusTools_BC_ReadLastMessageBlock(int cardnum, int rt_addr_mask, int subaddr_mask, int tr,
                                     unsigned int *mcount, MBUF_STRUCT *pBC_mbuf)
{
    GET_BC(c, cardnum);
    return read_block(c, LOG_BC, rt_addr_mask, subaddr_mask, tr, mcount, pBC_mbuf);
}

int BusTools_BM_ReadLastMessageBlock(int cardnum, int rt_addr_mask, int subaddr_mask, int tr,
                                     unsigned int *mcount, MBUF_STRUCT *pBM_mbuf)
{
    GET_BM(c, cardnum);
    return read_block(c, LOG_BM, rt_addr_mask, subaddr_mask, tr, mcount, pBM_mbuf);
}

int BusTools_RT_ReadLastMessageBlock(int cardnum, int rt_addr_mask, int subaddr_mask, int tr,
                                     unsigned int *mcount, MBUF_STRUCT *pRT_mbuf)
{
    GET_RT(c, cardnum, 0, 0, 0);
    return read_block(c, LOG_RT, rt_addr_mask, subaddr_mask, tr, mcount, pRT_mbuf);
}

/* ---- interrupt fifos ---- */

API_INT_FIFO *BusTools_CreateIntFifo(API_INT_FIFO_Callback callbackFunc)
{
    FIFO *q = calloc(1, sizeof *q);
    q->f.mask_index = MAX_FIFO_LEN - 1;
    q->callback = callbackFunc;
    return &q->f;
}

int BusTools_UpdateIntFifo(API_INT_FIFO *oldIntFifo, API_INT_FIFO *newIntFifo)
{
    pthread_mutex_lock(&lock);
    *oldIntFifo = *newIntFifo;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_UpdateTailPTR(API_INT_FIFO *intFifo, int newTail)
{
    pthread_mutex_lock(&lock);
    intFifo->tail_index = newTail;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}

int BusTools_RegisterFunction(unsigned int cardnum, API_INT_FIFO *intFIFO, unsigned int wFlag)
{
    FIFO *q = (FIFO *)intFIFO;
    GET_CHANNEL(c, cardnum);
    pthread_mutex_lock(&lock);
    q->handle = cardnum;
    q->next = c->fifos;
    c->fifos = q;
    fifo_total++;
    pthread_mutex_unlock(&lock);
    return API_SUCCESS;
}
