/*
 * Defines the UDP setup message: a 4-byte magic header, then source MAC, destination MAC, flags,
 * request code and result code, then the payload. UDPPort builds and parses the byte layout, and
 * this class holds a parsed message.
 */
using System;

namespace Dallatix {
    public class Message {
        public static byte[] MagicHeader = new byte[] { 0x18, 0x41, 0xC3, 0x66 };
        /// <summary>
        /// 4+6+6+1+1+1 = 19. The payload starts at offset 19, and flags, request and result are at
        /// 16, 17 and 18.
        /// </summary>
        public const int HeaderSize = 4+6+6+1+1+1;

        public class RequestCodes {
            public const byte RESTART = 0;
            public const byte GET_CONFIG = 1;
            public const byte SET_CONFIG = 2;
            public const byte LOGIN = 3;
            public const byte SET_PASSWORD = 4;
            public const byte TESTLOGGEDON = 5;
            public const byte INIT_CRYPTO = 32;
            public const byte READ_FLASH = 33;
            public const byte WRITE_FLASH = 34;
            public const byte READ_EEPROM = 35;
            public const byte WRITE_EEPROM = 36;
        }

        public class ResultCodes {
            public const byte NOERROR = 0;
            public const byte LOGINREQUIRED = 1;
            public const byte LOGINFAILED = 2;
        }

        /// <summary>
        /// Filled from a received datagram: source MAC from bytes 4..9 and destination MAC from
        /// bytes 10..15.
        /// </summary>
        public MACAddress SourceAddress;
        public MACAddress DestAddress;
        public byte Flags;
        public byte RequestCode;
        public byte ResultCode;
        public byte[] Data;

        public Message(MACAddress SourceAddress, MACAddress DestAddress, byte Flags, byte RequestCode, byte ResultCode, byte[] Data) {
            this.SourceAddress = SourceAddress;
            this.DestAddress   = DestAddress;
            this.Flags         = Flags;
            this.RequestCode   = RequestCode;
            this.ResultCode    = ResultCode;
            this.Data          = Data;
        }
    }
}
