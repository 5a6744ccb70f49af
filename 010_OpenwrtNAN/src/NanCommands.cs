/*
 * Defines the shared binary vocabulary for a request/response exchange: numeric command and
 * message codes, negative error codes, and a set of structs whose `StructLayout` and `MarshalAs`
 * attributes pin each field to a fixed byte width and order. Requests are built as
 * `nan_op_common`, with its `type` field holding a `NAN_COMMAND` value. Replies and pushed data
 * use the other structs, most of which start with the same two 16-bit `type` and `length` fields.
 * `Pack = 1` removes all padding, so field order and the declared sizes alone set every offset.
 * Changing a size, an order or a code shifts the bytes that the other side of the link must parse.
 */
using System;
using System.Runtime.InteropServices;

namespace OpenwrtNAN
{
    /// <summary>
    /// Codes are grouped by feature, with 2.4 GHz and 5 GHz variants on consecutive numbers. The
    /// numbering has gaps: 15 is unused, and jumps follow 27, 175 and 244. Every value is carried
    /// in a `UInt16` `type` field, so each must fit in 16 bits. The largest, `0x1005` (4101), does.
    /// </summary>
    public enum NAN_COMMAND
    {
        NAN_OP_NONE = 0,
        NAN_OP_SETSSID_2X = 1,
        NAN_OP_SETSSID_5X = 2,
        NAN_OP_QUERYSSID_2X = 3,
        NAN_OP_QUERYSSID_5X = 4,

        NAN_OP_SETNETWORKTYPE_2X = 5,
        NAN_OP_SETNETWORKTYPE_5X = 6,
        NAN_OP_QUERYNETWORKTYPE_2X = 7,
        NAN_OP_QUERYNETWORKTYPE_5X = 8,

        NAN_OP_SETCHANNELID_2X = 9,
        NAN_OP_SETCHANNELID_5X = 10,
        NAN_OP_QUERYCHANNELID_2X = 11,
        NAN_OP_QUERYCHANNELID_5X = 12,

        NAN_OP_DELAY = 13,
        NAN_OP_PASSWORDAUTHENTICATE = 14,

        NAN_OP_COMMAND = 16,

        NAN_OP_SETTXPOWER_2X = 17,
        NAN_OP_SETTXPOWER_5X = 18,
        NAN_OP_QUERYTXPOWER_2X = 19,
        NAN_OP_QUERYTXPOWER_5X = 20,
        NAN_OP_QUERY_MAX_TXPOWER_2X = 21,
        NAN_OP_QUERY_MAX_TXPOWER_5X = 22,
        NAN_OP_QUERY_MACHINE_TYPE = 23,
        NAN_OP_QUERY_MACADDR = 24,
        NAN_OP_QUERY_VALID_IMAGE = 25,
        NAN_OP_RESET_COPY_PROTECTION = 26,
        NAN_OP_SETMAXTXBITSPERSEC = 27,

        /// <summary>
        /// This block restarts at 160, leaving 28..159 unassigned. A new code placed in a gap must
        /// not collide with an existing one.
        /// </summary>
        NAN_OP_IFCONFIG_2X = 160,
        NAN_OP_IFCONFIG_5X = 161,
        NAN_OP_IWLIST_CURRCHANNEL_2X = 162,
        NAN_OP_IWLIST_CURRCHANNEL_5X = 163,

        // when 2.4GHz is connected.... preemptively scan 2.4GHz and then 5GHz
        // when 5GHz is connected.... preemptively scan 5GHz and 2.4GHz
        NAN_OP_NETSCAN_2X = 164,
        NAN_OP_NETSCAN_5X = 165,

        /// <summary>
        /// The count/result pairs go with list-shaped replies. `nan_op_scan_entry` carries
        /// `this_cell_id` and `total_cells`, and `assoc_client_dat` carries `this_client_id` and
        /// `total_clients`, so each record states its own place in the list.
        /// </summary>
        NAN_OP_NETSCAN_COUNT_2X = 166,
        NAN_OP_NETSCAN_COUNT_5X = 167,
        NAN_OP_NETSCAN_RESULT_2X = 168,
        NAN_OP_NETSCAN_RESULT_5X = 169,

        // when 2.4GHz is connected.... preemptively scan 2.4GHz and then 5GHz
        // when 5GHz is connected.... preemptively scan 5GHz and 2.4GHz
        NAN_OP_CLIENTS_SCAN = 170,
        NAN_OP_CLIENTS_COUNT = 171,
        NAN_OP_CLIENTS_RESULT = 172,

        NAN_OP_DBGSRVR_IPADDR = 173,
        NAN_OP_DBGSRVR_ENABLE = 174,
        NAN_OP_DBGSRVR_DISABLE = 175,

        // AirHorn (Wi-Fi Probes)
        // AirHorn Transmit
        NAN_OP_AIRHORN_TRANSMIT_2X = 208,
        NAN_OP_AIRHORN_TRANSMIT_5X = 209,
        NAN_OP_AIRHORN_STOP_2X = 210,
        NAN_OP_AIRHORN_STOP_5X = 211,

        // AirHorn Receive
        NAN_OP_IMMI_SCAN_2X = 212,
        NAN_OP_IMMI_SCAN_5X = 213,
        NAN_OP_IMMI_STOP_2X = 214,
        NAN_OP_IMMI_STOP_5X = 215,

        // UDP Traffic measurements
        NAN_OP_STATS_SCAN_2X = 216,
        NAN_OP_STATS_SCAN_5X = 217,
        NAN_OP_STATS_SINGLE_2X = 218,
        NAN_OP_STATS_SINGLE_5X = 219,
        NAN_OP_STATS_STOP_2X = 220,
        NAN_OP_STATS_STOP_5X = 221,

        // Spectrum Profiler
        NAN_OP_SPECTRUM_SCAN_2X = 222,
        NAN_OP_SPECTRUM_SCAN_5X = 223,
        NAN_OP_SPECTRUM_STOP_2X = 224,
        NAN_OP_SPECTRUM_STOP_5X = 225,

        NAN_OP_DAQSRVR_IPADDR = 226,
        NAN_OP_DAQSRVR_ENABLE = 227,
        NAN_OP_DAQSRVR_DISABLE = 228,

        // when 2.4GHz is connected.... preemptively scan 2.4GHz
        // when 5GHz is connected.... preemptively scan 5GHz

        NAN_OP_NETSCAN_LOOP_2X = 229,
        NAN_OP_NETSCAN_LOOP_5X = 230,
        NAN_OP_NETSCAN_STOP_2X = 231,
        NAN_OP_NETSCAN_STOP_5X = 232,

        NAN_OP_CLIENT_LOOP_2X = 233,
        NAN_OP_CLIENT_LOOP_5X = 234,
        NAN_OP_CLIENT_STOP_2X = 235,
        NAN_OP_CLIENT_STOP_5X = 236,

        NAN_OP_RESET_WIFI = 237,
        NAN_OP_LOGIN = 238,
        NAN_OP_CHANGE_PASSWORD = 239,

        NAN_OP_INIT_UCI_DATA = 242,
        NAN_OP_DELETE_UCI_DATA = 243,
        NAN_OP_NANTX_DATA = 244,

        //DCS Policy
        NAN_OP_GET_DCS_POLICIES_24X = 0x200,
        NAN_OP_GET_DCS_POLICIES_5X = 0x201,
        NAN_OP_SET_DCS_POLICY_01_24X = 0x202,
        NAN_OP_SET_DCS_POLICY_01_5X = 0x203,
        NAN_OP_SET_DCS_POLICY_02_24X = 0x204,
        NAN_OP_SET_DCS_POLICY_02_5X = 0x205,
        NAN_OP_SET_DCS_POLICY_03_24X = 0x206,
        NAN_OP_SET_DCS_POLICY_03_5X = 0x207,
        NAN_OP_SET_DCS_POLICY_04_24X = 0x208,
        NAN_OP_SET_DCS_POLICY_04_5X = 0x209,
        NAN_OP_SET_DCS_POLICY_05_24X = 0x20A,
        NAN_OP_SET_DCS_POLICY_05_5X = 0x20B,

        /// <summary>
        /// These `NAN_MSG_` codes start at `0x1001`, apart from every `NAN_OP_` code. Two of the
        /// names match the `nan_msg_response` and `nan_msg_daqdata` structs, which carry a `type`
        /// field at their head.
        /// </summary>
        NAN_MSG_RESPONSE = 0x1001,
        NAN_MSG_DAQDATA = 0x1002,
        NAN_MSG_CURR_CHAN_2X = 0x1003,
        NAN_MSG_CURR_CHAN_5X = 0x1004,
        NAN_MSG_QUERY_GUI_ON_PC = 0x1005,
    }

    /// <summary>
    /// Every error code is negative and grouped by hundreds. The `int` `status` field of
    /// `nan_msg_response` is wide enough to hold any of them.
    /// </summary>
    public enum NAN_ERROR
    {
        NAN_ERROR_SCRIPT_LABEL = -100,
        NAN_ERROR_INVALID_CLIENT_IPADDR = -101,
        NAN_ERROR_LABEL_ALLOC = -105,
        NAN_ERROR_AUTH_PASSWD = -200,
        NAN_ERROR_PASSWD_FAILURE = -205,
        NAN_ERROR_AUTH_FILE = -210,
        NAN_ERROR_RECORD_FAILURE = -300,
        NAN_ERROR_AUTH_FAILURE = -500,
    }

    /// <summary>
    /// With one-byte packing and Ansi strings, every `ByValTStr` takes exactly `SizeConst` bytes.
    /// The whole struct marshals to 342 bytes: the four header fields take 10, the strings take
    /// 16+64+128+32, the two digests take 32, the integer fields take 80, and the ten policy bytes
    /// take 10.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct nan_op_common
    {
        /// <summary>
        /// `version` sits before `type` and `length`, so in this struct the type code is at byte
        /// offset 2. In the reply structs, which begin with `type`, it is at offset 0.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 version;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 type;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 length;
        /// <summary>
        /// Occupies bytes 6..9, right after the three 16-bit header fields.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int magic_rand;                              // denial of service prevention

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String iface;				// wifi0, ath0, wlan0, or empty string
        /// <summary>
        /// `timeout` follows the 16-byte `iface` slot, at offset 26.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 timeout;
        /// <summary>
        /// Each digest takes a fixed 16-byte slot in the layout, whatever the array's length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] old_digest;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] new_digest;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String essid;				// limit to 64 chars
        [MarshalAs(UnmanagedType.I4)]
        public int channelid;				// 0(auto),1..11, 12..23, 24..35, 36..64, 100..144, 149..161, 165

        [MarshalAs(UnmanagedType.I4)]
        public int txpower;					// 1..100

        // we encapsulate the shell script command, as well as its args in one string buffer and let the
        // executable do the splitting   grasp_cli mycommand '-m 2' '-i wifi0'
        // get rid of splitting the shell command on this side of the wire
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public String command;              // hope the whole set of arguments fit in 128 chars

        [MarshalAs(UnmanagedType.U2)]
        public UInt16 enabled;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String ipaddr;               // 255.255.255.255

        [MarshalAs(UnmanagedType.U2)]
        public UInt16 elem_id;              // index for query list queries

        [MarshalAs(UnmanagedType.I4)]
        public int mode;					// "auto", "tcp", "udp"
        [MarshalAs(UnmanagedType.I4)]
        public int interval;                // 15

        [MarshalAs(UnmanagedType.I4)]
        public int delay;					// end2end delay in secs

        [MarshalAs(UnmanagedType.U2)]
        public UInt16 packetsize;         // 1..500
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 bytespersec;        // 0, 1..500   per data stream
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 packetspersec;      // 0, 1..50    per data stream

        /// <summary>
        /// Four independent rate caps, each a 4-byte signed `int`. The comments list 0 separately
        /// from the 512000..24000000 range, and 24000000 fits easily within `int`.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int maxtxbitspersec_airhorn24x;   // 0, 512000..24000000
        [MarshalAs(UnmanagedType.I4)]
        public int maxtxbitspersec_airhorn5x;    // 0, 512000..24000000
        [MarshalAs(UnmanagedType.I4)]
        public int maxtxbitspersec_wifiprobe24x;    // 0, 512000..24000000
        [MarshalAs(UnmanagedType.I4)]
        public int maxtxbitspersec_wifiprobe5x;     // 0, 512000..24000000

        // DCS policies
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_eu;          // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_01_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_01_util_threshold;  // 1%..100%
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_01_threshold_time;  // 1=1sec .. 60=60sec
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_02_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_02_hour;     // 0 .. 23
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_02_minute;   // 0 .. 59
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_03_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_04_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_05_enabled;  // 0, 1
    };

    /// <summary>
    /// No `CharSet` is given, and C# defaults `StructLayout` to Ansi, so each string slot here is
    /// one byte per character like those in `nan_op_common`. The layout totals 224 bytes: 4 for the
    /// two IDs, 128 for the four 32-byte strings, 4 for `iIsWireless`, 16 for `iface`, 56 for the
    /// seven 64-bit counters and 16 for the four trailing ints.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct assoc_client_dat
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 this_client_id;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 total_clients;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String acIpAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String acMacAddr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String acHostName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String acDeviceType;

        [MarshalAs(UnmanagedType.I4)]
        public int iIsWireless;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String iface;
        /// <summary>
        /// The seven `Int64` fields are 8 bytes each and sit back to back from offset 152. Any
        /// change to the earlier string sizes moves them.
        /// </summary>
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldInactiveTime;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldRxBytes;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldRxPackets;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldTxBytes;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldTxPackets;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldTxRetries;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 lldTxFailed;
        [MarshalAs(UnmanagedType.I4)]
        public int iSignal;
        [MarshalAs(UnmanagedType.I4)]
        public int iSignalAvg;
        [MarshalAs(UnmanagedType.I4)]
        public int iTxBitrate;
        [MarshalAs(UnmanagedType.I4)]
        public int iRxBitrate;
    };

    /// <summary>
    /// The fixed part is 22 bytes: 2+2 header, 4 `status`, 4 `data_length`, 2 `resp_type`, 4
    /// `resp_counter` and 4 `magic_rand`. Any per-operation payload is not a field here, so it must
    /// be read from the bytes that follow this header.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct nan_msg_response
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 type;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 length;

        /// <summary>
        /// `status` is a signed 4-byte `int`, so the negative `NAN_ERROR` values fit directly.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public int status;
        [MarshalAs(UnmanagedType.U4)]
        public int data_length;            // size of response data based on op_type

        [MarshalAs(UnmanagedType.U2)]
        public UInt16 resp_type;
        /// <summary>
        /// `resp_counter` starts at offset 14. `magic_rand` follows at offset 18.
        /// </summary>
        [MarshalAs(UnmanagedType.U4)]
        public int resp_counter;

        [MarshalAs(UnmanagedType.I4)]
        public int magic_rand;           // re-write op_common magic number from request
        //      cast the payload on a per op_type basis
    };

    /// <summary>
    /// Every field after the IDs is text, including `channel`, `quality` and `siglevel`, so a
    /// reader must parse numbers out of strings. One entry marshals to 192 bytes: 8 for the four
    /// `UInt16` fields, then 32+64+8+8+8+64 for the strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct nan_op_scan_entry
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 type;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 length;

        [MarshalAs(UnmanagedType.U2)]
        public UInt16 this_cell_id;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 total_cells;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public String address;						// ac:81:12:d5:e7:d0
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String essid;						// wifi_2  may be in hex representation
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public String channel;						// 6
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public String quality;						// 70/70
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
        public String siglevel;						// -46 dBm
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public String encryption;					// Encryption key:on WEP enabled we don't want to store key;
    };

    // application state is exliclty API driven, just like the UI
    // you can only get the current channel, not set it
    // you can not trigger a scan externally... it happens preemptively
    // you can only query the completion of the cached scan list
    // you can only trigger an AirHorn/IMMI wifi probe external... not query for external ones
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct currchan_watchdog_dat
    {
        /// <summary>
        /// With `Pack = 1`, `counter` begins at offset 2 and the struct is 10 bytes. Default
        /// alignment would pad it to 16, so the packing matters for matching the sender's bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 curr_channel;
        [MarshalAs(UnmanagedType.I8)]
        public Int64 counter;
    };

    /// <summary>
    /// These ten one-byte fields have the same names, order and types as the last ten fields of
    /// `nan_op_common`. That tail and this struct are therefore byte-for-byte the same 10 bytes,
    /// and a change to one must be made in the other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dcs_policies_dat
    {
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_eu;          // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_01_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_01_util_threshold;  // 1%..100%
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_01_threshold_time;  // 1=1sec .. 60=60sec
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_02_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_02_hour;     // 0 .. 23
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_02_minute;   // 0 .. 59
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_03_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_04_enabled;  // 0, 1
        [MarshalAs(UnmanagedType.I1)]
        public byte policy_05_enabled;  // 0, 1
    };

    /// <summary>
    /// Twelve 4-byte ints give a fixed 48-byte record with no strings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct profiler_dat
    {
        [MarshalAs(UnmanagedType.I4)]
        public int iChannel;
        [MarshalAs(UnmanagedType.I4)]
        public int iChanNoise;
        [MarshalAs(UnmanagedType.I4)]
        public int iDeltaNoise;
        [MarshalAs(UnmanagedType.I4)]
        public int iTxRateKbps;
        [MarshalAs(UnmanagedType.I4)]
        public int iRxRateKbps;
        [MarshalAs(UnmanagedType.I4)]
        public int iDeltaBusyTimePerSec;
        [MarshalAs(UnmanagedType.I4)]
        public int iForeignBusyTimePerSec;
        [MarshalAs(UnmanagedType.I4)]
        public int iLocalBusyTimePerSec;
        [MarshalAs(UnmanagedType.I4)]
        public int iPercentThroughput_Noise;
        [MarshalAs(UnmanagedType.I4)]
        public int iPercentThroughput_BusyTime;
        [MarshalAs(UnmanagedType.I4)]
        public int iPercentThroughput;
        [MarshalAs(UnmanagedType.I4)]
        public int iPercentOccupied;
    };

    /// <summary>
    /// The header before `data` is 30 bytes: six `UInt16` fields (12), the 16-byte `iface`, then
    /// the 2-byte `data_length`. The full struct is 2078 bytes. `nelems` and `elemsize` describe
    /// how `data` is divided. For example, records of 48 bytes each, such as `profiler_dat`, fit at
    /// most 42 to the buffer, since 42 × 48 = 2016 and 43 × 48 = 2064 exceeds 2048.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct nan_msg_daqdata
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 type;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 length;

        [MarshalAs(UnmanagedType.U2)]
        public UInt16 op_type;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 channel;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 nelems;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 elemsize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String iface;
        /// <summary>
        /// `data_length` is a `UInt16`, so it can express any length up to the 2048-byte buffer.
        /// </summary>
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 data_length;
        /// <summary>
        /// The marshaler always reads and writes all 2048 bytes of this array, whatever
        /// `data_length` says, so only the first `data_length` bytes are payload.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2048)]
        public Byte[] data;

    };

}
