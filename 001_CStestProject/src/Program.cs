using System;
using System.Text;
using System.Runtime.InteropServices;

namespace CStestProject
{
    class Program
    {
        /// <summary>
        /// Sequential layout must match the native message structure field by field; changing field
        /// order, types or the 8-byte Data size breaks CAN_Write and CAN_Read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CAN_MSG
        {
            public uint Id;
            public byte Size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Data;//8 bytes of data to send
            /// <summary>
            /// Takes CAN_FLAGS_* bits; here EXTENDED selects a 29-bit identifier.
            /// </summary>
            public byte Flags;//for example: release send mode with this message
            public UInt16 TimeStamp;
        }

        // addation open mode for CAN_Open function.
        public const int Normal = 0;
        public const int ListenOnly = 1;
        public const int LoopBack = 2;
        // selection for get time-stamp.
        public const int CAN_TIMESTAMP_OFF = 0;
        public const int CAN_TIMESTAMP_ON = 1;
        // for CAN_MSG.Flags
        public const byte CAN_FLAGS_STANDARD = 0x01;
        public const byte CAN_FLAGS_EXTENDED = 0x02;	//if this flag is not set, then it's a standard msg	
        public const byte CAN_FLAGS_REMOTE = 0x04;		//if this flag is not set, then it's a data msg
        public const byte CAN_FLAGS_TIMESTAMP = 0x08;	// time-stamp format: 0=60 clock, 1=1 sec unit

        // for CAN_Status fucntion
        public const int CAN_STATUS_BOFF = 0x80;
        public const int CAN_STATUS_EWARN = 0x40;
        public const int CAN_STATUS_EPASS = 0x20;
        public const int CAN_STATUS_LEC_NO = 0x00;
        public const int CAN_STATUS_LEC_STUFF_ERR = 0x01;
        public const int CAN_STATUS_LEC_FORM_ERR = 0x02;
        public const int CAN_STATUS_LEC_ACK_ERR = 0x03;
        public const int CAN_STATUS_LEC_BIT1_ERR = 0x04;
        public const int CAN_STATUS_LEC_BIT0_ERR = 0x05;
        public const int CAN_STATUS_LEC_CRC_ERR = 0x06;

        #region Import from can_api.dll
        /*------	Open CAN	------*/
        [DllImport("can_api.dll", EntryPoint = "CAN_Open", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Open(string SerialNrORComPortORNet, string szBitrate, string acceptance_code, string acceptance_mask, int flags, UInt32 Mode);
        // SerialNrORComPortORNet - serial number (USB-CAN I/II) or COM-port(USBtin/CAN232) or CAN to Ethernet IP address
        // szBitrate - CAN Bitrate string e.g.: "1000" = 1 Mbps, "0020" = 20kbps
        // acceptance_code - choice hardware filter						
        //	USB-CAN-TINY																		USB-CAN I																				USB-CAN II
        //	acceptance_code		 acceptance_mask    Mode           		acceptance_code		 acceptance_mask	Mode               acceptance_code		 acceptance_mask	Mode
        //	"00000000"				"00000000"			normal			“00000000”				“00000000”			normal			“00000000”				“00000000”			normal
        //	"00000000"				"00000000"			Listen Only		“00000000”				“00000000”			Listen Only		“00000000”				“00000000”			Listen Only
        //	"00000000"				"00000000"			loop back										“00000000”				“00000000”			Loop back
        /*
         8 bits ACR/AMR values are programmed into corresponding 32-bit SJA1000 registers (for more details, see SJA1000
           datasheet). 4 upper bits represent value for corresponding filter or mask, therefore in manual, definition-adapted
           example turns into 000 + 01011 = 01011000b = 0x58.
         To get filter/mask bit value, user should apply bits from 28 to 31 from the LSB position to MSB position in every 8
           bits-wide word.
         */
        // flags - selection available flags. (for example set CAN_TIMESTAMP_ON to capture timestamp in received messages)
        // Mode - Check above table. (for MACKAN TINY LOOPBACK Mode 2) 
        /* Possible results (Test result any negative value are error)
         if your first calls function CAN_Open is return negative value. please check as below.
         -1	: fail to call USB function
         -2	: Can't find USB_CAN-TINY First PID
         -3	: Invalid parameter (make sure you using correct port name)
         -4	: Can't Create File (make sure you using correct port name)
         -6	: Error execute CAN
         -7	: Error execute Thread
         -8	: Error Create Event
         -9	: Fail to API
         -10	: Can't Get information from API
         -11	: Over the instance (Cant' not create instance any more)
         */

        [DllImport("can_api.dll", EntryPoint = "CAN_Write", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Write(int Handle, CAN_MSG[] Buf);
        // Handle - value is returned from CAN_Open function
        // Buf - send CAN message stucture type.
        // return positive value: sucess: is mean write count.
        // return negative value: fail:

        [DllImport("can_api.dll", EntryPoint = "CAN_Read", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Read(int Handle, ref CAN_MSG Buf);
        // Handle - value is returned from CAN_Open function
        // Buf - receive CAN message stucture type.
        // return positive value: sucess: is mean available message count.
        // return 0: no message
        // return negative value: fail:
        
        [DllImport("can_api.dll", EntryPoint = "CAN_Flush", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Flush(int Handle);
        // call this API when you want clear Tx, Rx buffers.
        // Handle - value is returned from CAN_Open function
        // return positive value : Success: always return 0
        // return negative value : fail:

        [DllImport("can_api.dll", EntryPoint = "CAN_Close", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Close(int Handle);
        // Handle - value is returned from CAN_Open function
        // return positive value : Success: always return 0
        // return negative value : fail:

        [DllImport("can_api.dll", EntryPoint = "CAN_Status", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Status(int Handle);
        // Handle - value is returned from CAN_Open function
        //	CAN_STATUS_BOFF bit is set if CAN- g_node is BusOff
        //	CAN_STATUS_EWARN bit is set if ErrorWarning Limit is reached
        //	CAN_STATUS_EPASS is set if ErrorPassive Limit is reached
        // When function call has CAN_STATUS_LEC bits set, following last error codes are recieved

        [DllImport("can_api.dll", EntryPoint = "CAN_Version", CallingConvention = CallingConvention.Cdecl)]
        static extern int CAN_Version(int Handle, StringBuilder Buf);
        // Handle - value is returned from CAN_Open function
        // Return firmware version string to Buff   | e.g. "m49-099  T"

        #endregion

        static void Main(string[] args)
        {
            //Here you enter variables, when opening device
            Console.Write("Port Name:");
            // Four-digit rate in kbps: "1000" is 1 Mbps, "0020" is 20 kbps.
            string CANBaudrate = "1000";	// 1000 = 1Mbps...
            // An all-zero code and mask, as in the table above for every adapter and mode.
            string CAN_ACR = "00000000";	// 8 bits ACR/AMR values will be programmed into corresponding 32-bit register of SJA 1000 IC
            string CAN_AMR = "00000000";
            string PortName = Console.ReadLine();
            // LoopBack (2) is needed for the send to be received back on a single adapter with
            // nothing else on the bus.
            uint Mode = LoopBack;           // normal: Normal Mode / ListenOnly: Listen Only Mode. LoopBack: LoopBack Mode	
            int handle_A = -1, flag_test_invalid = 0;
            // Created with default capacity; CAN_Version writes the version text into it.
            System.Text.StringBuilder buffer = new StringBuilder();

            // The array length sets how many frames CAN_Write sends; one frame here.
            CAN_MSG[] msgBuf = new CAN_MSG[1];
            CAN_MSG[] can_recmsg = new CAN_MSG[1];
            // The marshaller expects Data to hold exactly 8 bytes (SizeConst = 8), so both buffers
            // get their arrays before any native call.
            can_recmsg[0].Data = new byte[8];
            msgBuf[0].Data = new byte[8];

            //Test sending out the message (all available messages can be sent at the sime time, by defining the CAN_MSG msgBuf [10])
            msgBuf[0].Flags = CAN_FLAGS_EXTENDED;
            // 0x12345678 fits in 29 bits (maximum 0x1FFFFFFF), as an extended identifier requires.
            msgBuf[0].Id = 0x12345678;
            // Size is the DLC; at most 8, since Data holds only 8 bytes.
            msgBuf[0].Size = 8;
            msgBuf[0].Data[0] = 0x11;
            msgBuf[0].Data[1] = 0x22;
            msgBuf[0].Data[2] = 0x33;
            msgBuf[0].Data[3] = 0x44;
            msgBuf[0].Data[4] = 0x55;
            msgBuf[0].Data[5] = 0x66;
            msgBuf[0].Data[6] = 0x77;
            msgBuf[0].Data[7] = 0x88;

            // do loop back mode for compitable with MACKAN TINY.
            // if use USB-CAN I or II, please use "00000000", "00000000", Normal(normal mode), ListenOnly(Listen Only Mode), Loopback(Loop Back Mode))
            handle_A = CAN_Open(PortName, CANBaudrate, CAN_ACR, CAN_AMR, CAN_TIMESTAMP_OFF, Mode);
            // A negative handle is an error code from the list above; the rest of the test then
            // does nothing.
            Console.Write("handle = {0}\n", handle_A);
            if(handle_A >= 0)
            {           
                //if you want to clear serial device's Tx,Rx buffer. you can call flushing before actual writing.
                // in case of chain mode. this code is unnecessary.
                flag_test_invalid = CAN_Flush(handle_A);

                //Read firmware version	
                CAN_Version(handle_A, buffer);
                // this code is printing unnecessary code when print firmware version only.
                buffer.Replace("\r", "\0");
                buffer.Replace("\n", "\0");
                Console.Write("Firmware:");
                // Stops at the end of the builder or at the first '\0', whichever comes first.
                for (int index = 0;
                    index < buffer.Length && buffer[index] != '\0';
                    index++)
                {
                    Console.Write("{0}", buffer[index]);
                }
                Console.Write("\n");

                // sending CAN data to device
                // range (Normal mode ? 1 ~ 255 : 1)
                flag_test_invalid = CAN_Write(handle_A, msgBuf); // if use MACKAN TINY. this function has been executed with CAN loop back mode.
                if (flag_test_invalid == 1)
                {
                    Console.Write("Write Success\n");
                    flag_test_invalid = 0;
                }

                // wait until the first CAN message is received from the modul. 
                while (true)
                {
                    // getting CAN data from device.
                    flag_test_invalid = CAN_Read(handle_A, ref can_recmsg[0]);
                    // A positive count means a frame was read: it is printed and the loop ends. A
                    // negative error ends the loop too, so the device is still closed; 0 (no
                    // message) polls again with no delay, so this spins forever if no frame arrives.
                    if (flag_test_invalid < 0)
                        break;
                    if (flag_test_invalid >= 1) // After open device, excute setting firmware version, exceute writeing test, if you tru to get CAN data, mean return positive value result are happend.!!
                    {
                        Console.Write("Read ID={0:X}, Type={1}, DLC={2}, FrameType={3}, Data=", can_recmsg[0].Id,
                            (can_recmsg[0].Flags & CAN_FLAGS_STANDARD) == CAN_FLAGS_STANDARD ? "STD" : "EXT",
                            can_recmsg[0].Size,
                            (can_recmsg[0].Flags & CAN_FLAGS_REMOTE) != 0 ? "REMOTE"  : "DATA");
                        // Size comes from the device; a value above 8 would index past Data and
                        // throw.
                        for (int i = 0; i < can_recmsg[0].Size; i++)		//data[0]..data[7]
                            Console.Write("{0:X}", can_recmsg[0].Data[i]);
                        Console.Write("\n");
                        flag_test_invalid = 0;
                        break;
                    }
                }

                // close the device.
                flag_test_invalid = CAN_Close(handle_A);
                Console.Write("Test finish\n");
                // Holds the console window open until a key is pressed.
                Console.Read();
            }
        }
    }
}
