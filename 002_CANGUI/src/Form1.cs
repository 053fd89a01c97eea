/*
 * Drives a CAN adapter through the native can_api.dll calls: connect opens a channel with the
 * settings in the public fields, starts a background reader and the 200 ms timer1 refresh, and
 * enables the transmit controls. Transmit rows live in five lists kept in step by index
 * (WriteMsgsList, WriteCount, WritePeriod, Timer and listView2.Items), and every editor handler
 * writes into row sindex. Each row has its own Forms timer whose Tag holds its row index for
 * OnTimedEvent. The reader merges frames by Id and Flags into the receive lists under a lock and
 * hands new rows to the UI thread through UpdateUI2. Tx rows load from and save to text files,
 * five lines per message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text;
using System.Linq;
using System.Drawing;


namespace CAN_GUI
{
    public partial class Form1 : Form
    {
        #region CAN API
        /// <summary>
        /// Success is 1 and failures are negative; callers below compare against CAN_ERR_OK.
        /// </summary>
        public enum CAN_ERRORS : int
        {
            CAN_ERR_OK = 0x0001,	///< Everything is fine! :)
            CAN_ERR_ERR = -0x0001,	///< There is an error ;(
            CAN_ERR_OPEN_CHANNEL = -2,	///< Could not open channel!
            CAN_ERR_PARAMETER = -0x0003,	///< Wrong parameter!
            CAN_ERR_NOT_OPEN = -0x0004,	///< CAN Channel not opened!
            /// <summary>
            /// CAN_Read returns this when nothing is waiting. ThreadFunction acts only on
            /// CAN_ERR_OK, so this code and any other result just start the next poll.
            /// </summary>
            CAN_ERR_READ_NO_MSG = -0x0005,	///< No message valid
        };

        /// <summary>
        /// Bit values kept in CAN_MSG.Flags. The code reads STANDARD and EXTENDED as a two-bit
        /// field that must equal exactly one of them. A message with neither bit or with both
        /// matches no formatting branch and gets an empty ID text. REMOTE is tested on its own. No
        /// transmit path here sets TIMESTAMP; the masks in RTR_CheckedChanged and
        /// Extend_CheckedChanged only keep it.
        /// </summary>
        public enum CAN_FLAGS : byte
        {
            CAN_FLAGS_STANDARD = 0x01,	//< Standard frame.
            CAN_FLAGS_EXTENDED = 0x02,	//< Extended Frame.
            CAN_FLAGS_REMOTE = 0x04,		//< Remote Frame
            CAN_FLAGS_TIMESTAMP = 0x08,	//< Timestamp
        };
        /// <summary>
        /// Statusbutton_Click matches these against the whole status byte, one value at a time. A
        /// status that combines bits, such as 0x40 | 0x03 = 0x43, matches no case, and the label
        /// then reads just "Status:".
        /// </summary>
        public enum CAN_STATUS : int
        {
            CAN_STATUS_BOFF = 0x80,
            CAN_STATUS_EWARN = 0x40,
            CAN_STATUS_EPASS = 0x20,
            CAN_STATUS_LEC_NO = 0x00,
            CAN_STATUS_LEC_STUFF_ERR = 0x01,	//< stuff error.
            CAN_STATUS_LEC_FORM_ERR = 0x02,	//< form error.
            CAN_STATUS_LEC_ACK_ERR = 0x03,	//< acknowledge error.
            CAN_STATUS_LEC_BIT1_ERR = 0x04,	//< bit1 error.
            CAN_STATUS_LEC_BIT0_ERR = 0x05,	//< bit0 error.
            CAN_STATUS_LEC_CRC_ERR = 0x06,	//< CRC error.
        };

        /// <summary>
        /// The flag field starts at CAN_TIMESTAMP_ON and is passed to CAN_Open as its flags
        /// argument.
        /// </summary>
        public enum CAN_TIMESTAMP : int
        {
            CAN_TIMESTAMP_OFF = 0x00,
            CAN_TIMESTAMP_ON = 0x01
        };

        /// <summary>
        /// The mode field is passed to CAN_Open, and connect compares it with these values to set
        /// ModeLabel. Any other value leaves ModeLabel unchanged.
        /// </summary>
        public enum CAN_MODE : int
        {
            Normal = 0x00,
            ListenOnly = 0x01,
            LoopBack = 0x02
        };
        /// <summary>
        /// Layout the native calls read and write, with Data marshalled as exactly 8 bytes, so
        /// every Data array in this file is allocated as new byte[8]. CAN_MSG is a struct, but Data
        /// is an array reference, so copying a CAN_MSG copies the reference and both copies share
        /// the same eight bytes.
        /// </summary>
        public struct CAN_MSG
        {
            public UInt32 Id;
            /// <summary>
            /// Data length, 0 to 8. DLCtextBox_TextChanged clamps it, and RTR_CheckedChanged sets
            /// it to 0 for remote frames.
            /// </summary>
            public Byte Size;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Byte[] Data;
            public Byte Flags;
            /// <summary>
            /// Only ThreadFunction uses this: the difference between two stamps becomes the receive
            /// Period column.
            /// </summary>
            public UInt16 TimeStamp;
        };
        /// <summary>
        /// Both are created in Form1_Load with capacity 50 and filled by CAN_Version and CAN_SN at
        /// connect. Only the characters before the first '\0' are shown.
        /// </summary>
        private StringBuilder FWVER;
        private StringBuilder SN;

        /// <summary>
        /// Arguments take, in order, ComPort, szBitrate, acceptance_code, acceptance_mask, flag and
        /// mode. Connect treats a return above 0 as the handle of an open channel and anything else
        /// as failure.
        /// </summary>
        [DllImport("can_api.dll")]
        public static extern int CAN_Open(
           string SerialNrORComPortORNet,
           string szBitrate,
           string acceptance_code,
           string acceptance_mask,
           int flags,
           UInt32 Mode);

        /// <summary>
        /// Each caller passes a one-element array. OnTimedEvent counts a send only on CAN_ERR_OK;
        /// SingleShot_Click counts every call.
        /// </summary>
        [DllImport("can_api.dll")]
        public static extern int CAN_Write(int Handle, CAN_MSG[] Buf);
        /// <summary>
        /// Fills the one message passed by reference; ThreadFunction polls it in a loop.
        /// </summary>
        [DllImport("can_api.dll")]
        public static extern int CAN_Read(int Handle, ref CAN_MSG Buf);
        [DllImport("can_api.dll")]
        public static extern int CAN_Flush(int Handle);
        [DllImport("can_api.dll")]
        public static extern int CAN_Close(int Handle);
        /// <summary>
        /// Statusbutton_Click cuts the result to a byte before mapping it to a name.
        /// </summary>
        [DllImport("can_api.dll")]
        public static extern int CAN_Status(int Handle);

        /// <summary>
        /// Writes the firmware text into the buffer; connect then copies it to VersionLabel.
        /// </summary>
        [DllImport("can_api.dll")]
        public static extern int CAN_Version(int Handle, StringBuilder Buf);

        /// <summary>
        /// Writes the serial number text into the buffer; connect then copies it to SNLabel.
        /// </summary>
        [DllImport("can_api.dll")]
        public static extern int CAN_SN(int Handle, StringBuilder Buf);


        public UInt32 mode;
        /// <summary>
        /// Set by CAN_Open at each connect and passed to every native call that follows.
        /// </summary>
        public int handle;
        /// <summary>
        /// Only read at connect, to choose the Filter label text.
        /// </summary>
        public int filterEnable;
        public int check;
        /// <summary>
        /// When 1, ThreadFunction applies startID, endID and DiscreteID, and only to an Id and
        /// Flags pair it has not yet listed. A frame that matches an existing row is always
        /// counted.
        /// </summary>
        public int rangeEnable;

        /// <summary>
        /// Hex text, parsed with base 16 for each new frame. The range is inclusive: with startID
        /// 100 and endID 1FF, Id 0x100 is kept and 0x200 is dropped.
        /// </summary>
        public string startID = "00000000";
        public string endID = "1FFFFFFF";
        /// <summary>
        /// One Id to drop while rangeEnable is 1, checked before the range bounds.
        /// </summary>
        public string DiscreteID = "FFFFFFFF";
        /// <summary>
        /// Passed to CAN_Open as text and shown on ConnectLabel followed by "Kbit/s".
        /// </summary>
        public string szBitrate = "1000";
        /// <summary>
        /// Code and mask are both passed to CAN_Open as hex text.
        /// </summary>
        public string acceptance_code = "00000000";
        public string acceptance_mask = "00000000";
        /// <summary>
        /// Passed to CAN_Open as its first argument and used as the caption of the failure message
        /// box.
        /// </summary>
        public string ComPort = "";
        public int flag = (int)CAN_TIMESTAMP.CAN_TIMESTAMP_ON;



        /// <summary>
        /// Index i of this list, WriteCount, WritePeriod, Timer and listView2.Items describes one
        /// transmit row. Add, Copy, Delete and Load Tx all change the five together.
        /// </summary>
        List<CAN_MSG> WriteMsgsList = new List<CAN_MSG>();
        List<Int32> WriteCount = new List<Int32>();
        /// <summary>
        /// Period in milliseconds; 0 means the row is only sent on demand, and SendAll_Click and
        /// PeriodSent_Click stop its timer.
        /// </summary>
        List<Int32> WritePeriod = new List<Int32>();
        /// <summary>
        /// One timer per row, each wired to OnTimedEvent. A timer's Tag is its row index and is set
        /// before it is started.
        /// </summary>
        List<System.Windows.Forms.Timer> Timer = new List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Receive rows follow the same rule: index i of ReadMsgsList, ReadCount, ReadPeriod and
        /// listView1.Items describe one Id/Flags pair. The reader thread writes these lists, and
        /// timer1_Tick reads them on the UI thread. The reader and Reset change them only while
        /// holding the lock on ReadMsgsList.
        /// </summary>
        List<CAN_MSG> ReadMsgsList = new List<CAN_MSG>();
        List<Int32> ReadCount = new List<Int32>();
        List<Int32> ReadPeriod = new List<Int32>();
        #endregion

        /// <summary>
        /// The splitters are fixed in place, and both lists are double buffered to reduce flicker
        /// when their rows are rewritten often.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            splitContainer2.IsSplitterFixed = true;
            splitContainer1.IsSplitterFixed = true;
            SetDoubleBuffered(listView1);			//Receive Part : Double Buffered
            SetDoubleBuffered(listView2);           //Transmit Part : Double Buffered

        }

        #region Form Events
        
        /// <summary>
        /// Builds the StringBuilders and one default transmit row, the same way Add_Click does. The
        /// editor panel, send buttons and Disconnect stay disabled until a connect succeeds.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            FWVER = new StringBuilder(50);
            SN = new StringBuilder(50);

            CAN_MSG writemsg = new CAN_MSG();
            // Its Interval stays at the Forms Timer default until a nonzero period is typed for
            // this row.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            #region Initial Value
            writemsg.Id = 0x00;
            writemsg.Size = 0x08;
            writemsg.Data = new byte[8];
            writemsg.Data[0] = 0x00;
            writemsg.Data[1] = 0x00;
            writemsg.Data[2] = 0x00;
            writemsg.Data[3] = 0x00;
            writemsg.Data[4] = 0x00;
            writemsg.Data[5] = 0x00;
            writemsg.Data[6] = 0x00;
            writemsg.Data[7] = 0x00;
            writemsg.Flags = (byte)CAN_FLAGS.CAN_FLAGS_STANDARD;
            WriteMsgsList.Add(writemsg);
            WriteCount.Add(0x00);
            WritePeriod.Add(0x00);
            timer.Tick += new EventHandler(OnTimedEvent);
            Timer.Add(timer);
            // The Id and the data bytes are all zero here, so decimal ToString gives the same text
            // the hex formatting elsewhere would: "000" and "00".
            ListViewItem item = new ListViewItem(Convert.ToString(writemsg.Id).PadLeft(3,'0'));
            item.SubItems.Add(Convert.ToString(writemsg.Size));
            
            string str = string.Format("{0}   {1}   {2}   {3}   {4}   {5}   {6}   {7}",
            writemsg.Data[0].ToString().PadLeft(2, '0'),
            writemsg.Data[1].ToString().PadLeft(2, '0'),
            writemsg.Data[2].ToString().PadLeft(2, '0'),
            writemsg.Data[3].ToString().PadLeft(2, '0'),
            writemsg.Data[4].ToString().PadLeft(2, '0'),
            writemsg.Data[5].ToString().PadLeft(2, '0'),
            writemsg.Data[6].ToString().PadLeft(2, '0'),
            writemsg.Data[7].ToString().PadLeft(2, '0'));

            item.SubItems.Add(str);
            item.SubItems.Add("0");
            item.SubItems.Add("0");
            listView2.Items.Add(item);
            listView2.Update();
            // Selecting the row raises listView2_SelectedIndexChanged, which sets sindex to 0 and
            // loads the editor boxes from this row.
            listView2.Items[WriteMsgsList.Count - 1].Selected = true;

            //initial value of formsetting
            this.SingleShot.Enabled = false;
            this.SendAll.Enabled = false;
            this.StopAll.Enabled = false;
            this.Statusbutton.Enabled = false;
            this.splitContainer2.Panel2.Enabled = false;
            this.disconnectToolStripMenuItem.Enabled = false;
            #endregion   
        }




        /// <summary>
        /// Opens the settings dialog modally and gives it this form through form1. ShowDialog
        /// returns only after the dialog closes.
        /// </summary>
        private void Setting_Click(object sender, EventArgs e)
        {
            Setting st1 = new Setting();
            st1.form1 = this;
            st1.StartPosition = FormStartPosition.CenterParent;
            st1.ShowDialog();
        }

        /// <summary>
        /// Opens the filter dialog modally and gives it this form through form1.
        /// </summary>
        private void Filter_Click(object sender, EventArgs e)
        {
            Filter fm1 = new Filter();
            fm1.form1 = this;
            fm1.StartPosition = FormStartPosition.CenterParent;
            fm1.ShowDialog();
        }
        /// <summary>
        /// Holds the last status byte; if CAN_Status throws, the previous value is shown again.
        /// </summary>
        private byte status;
        /// <summary>
        /// Written only by the reader thread with each CAN_Read result cut to a byte.
        /// </summary>
        private byte ret;
        /// <summary>
        /// A new thread is created at each connect; disconnect and close abort it.
        /// </summary>
        private Thread Thread1;

        private void Statusbutton_Click(object sender, EventArgs e)
        {
            string name = "";
            try
            {
                // The int result is cut to a byte and kept in the status field. If the call throws,
                // the previous value is shown again.
                status = (byte)CAN_Status(handle);
            }
            catch { ;}

            if (Convert.ToInt32(status) > -1)
            {

                // Each case matches a single exact value. An unlisted value leaves name empty, and
                // the label then reads "Status:".
                switch (status)
                {
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_NO:
                        name = "LEC_NO";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_STUFF_ERR:
                        name = "LEC_STUFF_ERR";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_FORM_ERR:
                        name = "LEC_FORM_ERR";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_ACK_ERR:
                        name = "LEC_ACK_ERR";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_BIT1_ERR:
                        name = "LEC_BIT1_ERR";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_BIT0_ERR:
                        name = "LEC_BIT0_ERR";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_LEC_CRC_ERR:
                        name = "LEC_CRC_ERR";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_EPASS:
                        name = "EPASS";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_EWARN:
                        name = "EWARN";
                        break;
                    case (byte)CAN_STATUS.CAN_STATUS_BOFF:
                        name = "BOFF";
                        break;
                    case 8:
                        name = "Normal";
                        break;
                }
                StatusLabel.Text = "Status:" + name;
            }

        }

        /// <summary>
        /// Sends row sindex once. If sindex is out of range, the list indexer throws and the catch
        /// skips the send and the count.
        /// </summary>
        private void SingleShot_Click(object sender, EventArgs e)
        {

            CAN_MSG[] WriteMsgBuf = new CAN_MSG[1];
            try
            {
                WriteMsgBuf[0] = WriteMsgsList[sindex];
                CAN_Write(handle, WriteMsgBuf);
                WriteCount[sindex] += 1;
                listView2.Items[sindex].SubItems[4].Text = Convert.ToString(WriteCount[sindex]);
            }
            catch { ;}

        }

        /// <summary>
        /// Row 0 with period 0 is stopped, and rows with periods 100 and 250 fire every 100 ms and
        /// 250 ms. Tag is set before Start because OnTimedEvent reads it to find the row, and rows
        /// may have moved since the last start.
        /// </summary>
        private void SendAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Timer.Count; i++)
            {
                if (WritePeriod[i] == 0)
                {
                    Timer[i].Stop();
                }
                else
                {
                    Timer[i].Tag = i;
                    Timer[i].Start();
                }

            }
        }

        /// <summary>
        /// Stops every row's timer; counts, periods and Tags stay as they are.
        /// </summary>
        private void StopAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Timer.Count; i++)
            {
                Timer[i].Stop();
            }
        }
        /// <summary>
        /// Appends a default row (Id 0, DLC 8, zero data, standard frame) to all five lists,
        /// selects it so the editors point at it, and puts focus in the ID box.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            CAN_MSG writemsg = new CAN_MSG();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            #region Initial Value
            writemsg.Id = 0x00;
            writemsg.Size = 0x08;
            writemsg.Data = new byte[8];
            writemsg.Data[0] = 0x00;
            writemsg.Data[1] = 0x00;
            writemsg.Data[2] = 0x00;
            writemsg.Data[3] = 0x00;
            writemsg.Data[4] = 0x00;
            writemsg.Data[5] = 0x00;
            writemsg.Data[6] = 0x00;
            writemsg.Data[7] = 0x00;
            writemsg.Flags = (byte)CAN_FLAGS.CAN_FLAGS_STANDARD;
            WriteMsgsList.Add(writemsg);
            WriteCount.Add(0x00);
            WritePeriod.Add(0x00);
            timer.Tick += new EventHandler(OnTimedEvent);
            Timer.Add(timer);
            ListViewItem item = new ListViewItem(Convert.ToString(writemsg.Id).PadLeft(3,'0'));
            item.SubItems.Add(Convert.ToString(writemsg.Size));
            string str = string.Format("{0}   {1}   {2}   {3}   {4}   {5}   {6}   {7}",
            writemsg.Data[0].ToString().PadLeft(2, '0'),
            writemsg.Data[1].ToString().PadLeft(2, '0'),
            writemsg.Data[2].ToString().PadLeft(2, '0'),
            writemsg.Data[3].ToString().PadLeft(2, '0'),
            writemsg.Data[4].ToString().PadLeft(2, '0'),
            writemsg.Data[5].ToString().PadLeft(2, '0'),
            writemsg.Data[6].ToString().PadLeft(2, '0'),
            writemsg.Data[7].ToString().PadLeft(2, '0'));

            item.SubItems.Add(str);
            item.SubItems.Add("0");
            item.SubItems.Add("0");
            listView2.Items.Add(item);
            listView2.Update();
            listView2.Items[WriteMsgsList.Count - 1].Selected = true;
            #endregion

            IDtextBox.Focus();
        }



        /// <summary>
        /// Removes row sindex from all five lists. Its timer is stopped before being dropped so it
        /// cannot tick again.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            try
            {
                WriteMsgsList.RemoveAt(sindex);
                WriteCount.RemoveAt(sindex);
                WritePeriod.RemoveAt(sindex);
                Timer[sindex].Stop();
                Timer.RemoveAt(sindex);
                listView2.Items[sindex].Remove();
                // Removal shifts every later row down by one, and a timer's Tag is its row index,
                // so every timer is tagged again here. Running timers keep their own period and
                // stopped ones stay stopped.
                for (int i = 0; i < Timer.Count; i++)
                {
                    Timer[i].Tag = i;
                }

                // When the last row was removed, sindex equals the new count: with three rows,
                // deleting index 2 leaves a count of 2, so sindex moves to 1. If no rows remain,
                // sindex becomes -1, the next line throws, and the catch ends the handler.
                if (sindex == listView2.Items.Count)
                {
                    sindex = listView2.Items.Count - 1;
                }

                listView2.Items[sindex].BackColor = SystemColors.GradientActiveCaption;
            }
            catch { ;}
        }

        /// <summary>
        /// Appends a copy of row sindex with its own new Data array, so editing one row cannot
        /// change the other's bytes. Count and period start at 0, and the new timer gets its Tag
        /// only when it is started.
        /// </summary>
        private void Copy_Click(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG writemsg = new CAN_MSG();

                #region Initial Value
                writemsg.Id = WriteMsgsList[sindex].Id;
                writemsg.Size = WriteMsgsList[sindex].Size;
                writemsg.Data = new byte[8];
                writemsg.Data[0] = WriteMsgsList[sindex].Data[0];
                writemsg.Data[1] = WriteMsgsList[sindex].Data[1];
                writemsg.Data[2] = WriteMsgsList[sindex].Data[2];
                writemsg.Data[3] = WriteMsgsList[sindex].Data[3];
                writemsg.Data[4] = WriteMsgsList[sindex].Data[4];
                writemsg.Data[5] = WriteMsgsList[sindex].Data[5];
                writemsg.Data[6] = WriteMsgsList[sindex].Data[6];
                writemsg.Data[7] = WriteMsgsList[sindex].Data[7];
                writemsg.Flags = WriteMsgsList[sindex].Flags;
                WriteMsgsList.Add(writemsg);
                WriteCount.Add(0x00);
                WritePeriod.Add(0x00);

                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Tick += new EventHandler(OnTimedEvent);
                Timer.Add(timer);
                string id = "";
                // Extended Ids are shown as 8 hex digits and standard Ids as 3, for example 0x1A3
                // as "1A3".
                if ((writemsg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                {
                    id = writemsg.Id.ToString("X").PadLeft(8, '0');
                }
                else if ((writemsg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                {
                    id = writemsg.Id.ToString("X").PadLeft(3, '0');
                }

                ListViewItem item = new ListViewItem(id);

                item.SubItems.Add(Convert.ToString(writemsg.Size));

                string str = "";
                // A remote frame shows "RTR" in place of data bytes. Otherwise the first Size
                // bytes are shown as two hex digits each, three spaces apart.
                if ((writemsg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) != (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                {
                    for (int i = 0; i < writemsg.Size; i++)
                    {
                        str += string.Format("{0}   ", writemsg.Data[i].ToString("X").PadLeft(2, '0'));
                    }
                }
                else if ((writemsg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                {
                    str = "RTR";
                }
                item.SubItems.Add(str);
                item.SubItems.Add("0");
                item.SubItems.Add("0");
                listView2.Items.Add(item);
                listView2.Update();
                listView2.Items[WriteMsgsList.Count - 1].Selected = true;
                #endregion

                IDtextBox.Focus();
            }
            catch { ;}
        }

        /// <summary>
        /// Row every editor handler writes into. It is updated only by the selection handler and by
        /// Delete_Click.
        /// </summary>
        public int sindex;
        /// <summary>
        /// The previously selected row, whose highlight is cleared on the next selection.
        /// </summary>
        public int pindex;

        /// <summary>
        /// With MultiSelect off there is at most one selected item. The event also fires when the
        /// selection is cleared, and then nothing is done. Each box assignment below raises that
        /// box's TextChanged handler. sindex is already updated by then, so those handlers write
        /// the same values back into the row just selected.
        /// </summary>
        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView2.SelectedItems.Count > 0)
            {
                ListViewItem lvi = listView2.SelectedItems[0];
                pindex = sindex;
                sindex = lvi.Index;
                try
                {
                    // pindex can point past the end after a delete; the catch skips clearing that
                    // highlight.
                    listView2.Items[pindex].BackColor = SystemColors.Window;
                }catch { ;}
                listView2.Items[sindex].BackColor = SystemColors.GradientActiveCaption;
                CAN_MSG msg = WriteMsgsList[sindex];
                if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                {
                    IDtextBox.Text = WriteMsgsList[sindex].Id.ToString("X").PadLeft(3, '0');
                }
                else if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                {
                    IDtextBox.Text = WriteMsgsList[sindex].Id.ToString("X").PadLeft(8, '0');
                }

                DLCtextBox.Text = Convert.ToString(WriteMsgsList[lvi.Index].Size);
                Data1textBox.Text = WriteMsgsList[sindex].Data[0].ToString("X").PadLeft(2, '0');
                Data2textBox.Text = WriteMsgsList[sindex].Data[1].ToString("X").PadLeft(2, '0');
                Data3textBox.Text = WriteMsgsList[sindex].Data[2].ToString("X").PadLeft(2, '0');
                Data4textBox.Text = WriteMsgsList[sindex].Data[3].ToString("X").PadLeft(2, '0');
                Data5textBox.Text = WriteMsgsList[sindex].Data[4].ToString("X").PadLeft(2, '0');
                Data6textBox.Text = WriteMsgsList[sindex].Data[5].ToString("X").PadLeft(2, '0');
                Data7textBox.Text = WriteMsgsList[sindex].Data[6].ToString("X").PadLeft(2, '0');
                Data8textBox.Text = WriteMsgsList[sindex].Data[7].ToString("X").PadLeft(2, '0');

                // Changing RTR.Checked or Extend.Checked runs their CheckedChanged handlers, which
                // also rewrite row sindex. Setting a box to the value it already has raises
                // nothing.
                if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                {
                    RTR.Checked = true;
                }
                else if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == 0)
                {
                    RTR.Checked = false;
                }

                if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                {
                    Extend.Checked = true;
                }
                else if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                {
                    Extend.Checked = false;
                }
                PeriodtextBox.Text = Convert.ToString(WritePeriod[sindex]);

            }


        }
        /// <summary>
        /// Parses the box as hex into the Id of row sindex: "1A3" gives 0x1A3. Text that does not
        /// parse throws, the catch leaves the row unchanged, and the row text is not updated.
        /// </summary>
        private void IDtextBox_TextChanged(object sender, EventArgs e)
        {

            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                msg.Id = Convert.ToUInt32(IDtextBox.Text, 16);
                // The list indexer returns a copy of the struct, so the changed Id is stored only
                // by writing the copy back.
                WriteMsgsList[sindex] = msg;

                if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                {
                    listView2.Items[sindex].SubItems[0].Text = WriteMsgsList[sindex].Id.ToString("X").PadLeft(8, '0');



                    // When the box reaches its full length (8 digits extended, 3 standard), focus
                    // moves to the DLC box with its text selected, ready for typing.
                    if (IDtextBox.TextLength == 8)
                    {
                        DLCtextBox.Focus();
                        DLCtextBox.SelectAll();
                    }

                }
                else if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                {
                    listView2.Items[sindex].SubItems[0].Text = WriteMsgsList[sindex].Id.ToString("X").PadLeft(3, '0');

                    if (IDtextBox.TextLength == 3)
                    {
                        DLCtextBox.Focus();
                        DLCtextBox.SelectAll();
                    }

                }
                listView2.Update();

            }
            catch { ;}


        }

        /// <summary>
        /// Typing 9 sets the text to "8". That assignment raises this handler again, which handles
        /// "8" and returns before this pass goes on with the same "8". Text that is not a number
        /// throws before the row is touched.
        /// </summary>
        private void DLCtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (Convert.ToByte(DLCtextBox.Text) > 8)
                {
                    DLCtextBox.Text = "8";
                }



                msg.Size = Convert.ToByte(DLCtextBox.Text);
                WriteMsgsList[sindex] = msg;

                // Shows the first Size data boxes and hides the rest; DLC 3 shows Data1 to Data3.
                switch (msg.Size)
                {
                    case 0x00:
                        Data1textBox.Hide();
                        Data2textBox.Hide();
                        Data3textBox.Hide();
                        Data4textBox.Hide();
                        Data5textBox.Hide();
                        Data6textBox.Hide();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x01:
                        Data1textBox.Show();
                        Data2textBox.Hide();
                        Data3textBox.Hide();
                        Data4textBox.Hide();
                        Data5textBox.Hide();
                        Data6textBox.Hide();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x02:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Hide();
                        Data4textBox.Hide();
                        Data5textBox.Hide();
                        Data6textBox.Hide();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x03:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Show();
                        Data4textBox.Hide();
                        Data5textBox.Hide();
                        Data6textBox.Hide();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x04:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Show();
                        Data4textBox.Show();
                        Data5textBox.Hide();
                        Data6textBox.Hide();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x05:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Show();
                        Data4textBox.Show();
                        Data5textBox.Show();
                        Data6textBox.Hide();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x06:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Show();
                        Data4textBox.Show();
                        Data5textBox.Show();
                        Data6textBox.Show();
                        Data7textBox.Hide();
                        Data8textBox.Hide();
                        break;
                    case 0x07:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Show();
                        Data4textBox.Show();
                        Data5textBox.Show();
                        Data6textBox.Show();
                        Data7textBox.Show();
                        Data8textBox.Hide();
                        break;
                    case 0x08:
                        Data1textBox.Show();
                        Data2textBox.Show();
                        Data3textBox.Show();
                        Data4textBox.Show();
                        Data5textBox.Show();
                        Data6textBox.Show();
                        Data7textBox.Show();
                        Data8textBox.Show();
                        break;
                }
                listView2.Items[sindex].SubItems[1].Text = Convert.ToString(WriteMsgsList[sindex].Size);

                // For a remote row the Data column keeps its "RTR" text.
                if (RTR.Checked != true)
                {
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                }
                listView2.Update();

                // The DLC box holds one character, so any accepted digit moves focus to the first
                // data box.
                if (DLCtextBox.TextLength == 1)
                {
                    Data1textBox.Focus();
                    Data1textBox.SelectAll();
                }

            }
            catch { ;}



        }

        /// <summary>
        /// Parses the box as hex into data byte 0 of row sindex. "A" gives 0x0A, shown as "0A".
        /// Only a changed value rewrites the row. Echoes from the selection handler therefore leave
        /// the row alone and do not move focus. Text that does not parse throws and is ignored.
        /// </summary>
        private void Data1textBox_TextChanged(object sender, EventArgs e)
        {

            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];

                if (msg.Data[0] != Convert.ToByte(Convert.ToUInt32(Data1textBox.Text, 16)))
                {
                    msg.Data[0] = Convert.ToByte(Convert.ToUInt32(Data1textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    // Focus moves on only after two digits: "A" stays, "A5" moves to Data2.
                    if (Data1textBox.TextLength == 2)
                    {
                        Data2textBox.Focus();
                        Data2textBox.SelectAll();
                    }
                }





            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 1, and then moves focus to Data3.
        /// </summary>
        private void Data2textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[1] != Convert.ToByte(Convert.ToUInt32(Data2textBox.Text, 16)))
                {
                    msg.Data[1] = Convert.ToByte(Convert.ToUInt32(Data2textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    if (Data2textBox.TextLength == 2)
                    {
                        Data3textBox.Focus();
                        Data3textBox.SelectAll();
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 2, and then moves focus to Data4.
        /// </summary>
        private void Data3textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[2] != Convert.ToByte(Convert.ToUInt32(Data3textBox.Text, 16)))
                {
                    msg.Data[2] = Convert.ToByte(Convert.ToUInt32(Data3textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    if (Data3textBox.TextLength == 2)
                    {
                        Data4textBox.Focus();
                        Data4textBox.SelectAll();
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 3, and then moves focus to Data5.
        /// </summary>
        private void Data4textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[3] != Convert.ToByte(Convert.ToUInt32(Data4textBox.Text, 16)))
                {
                    msg.Data[3] = Convert.ToByte(Convert.ToUInt32(Data4textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    if (Data4textBox.TextLength == 2)
                    {
                        Data5textBox.Focus();
                        Data5textBox.SelectAll();
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 4, and then moves focus to Data6.
        /// </summary>
        private void Data5textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[4] != Convert.ToByte(Convert.ToUInt32(Data5textBox.Text, 16)))
                {
                    msg.Data[4] = Convert.ToByte(Convert.ToUInt32(Data5textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    if (Data5textBox.TextLength == 2)
                    {
                        Data6textBox.Focus();
                        Data6textBox.SelectAll();
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 5, and then moves focus to Data7.
        /// </summary>
        private void Data6textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[5] != Convert.ToByte(Convert.ToUInt32(Data6textBox.Text, 16)))
                {
                    msg.Data[5] = Convert.ToByte(Convert.ToUInt32(Data6textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    if (Data6textBox.TextLength == 2)
                    {
                        Data7textBox.Focus();
                        Data7textBox.SelectAll();
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 6, and then moves focus to Data8.
        /// </summary>
        private void Data7textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[6] != Convert.ToByte(Convert.ToUInt32(Data7textBox.Text, 16)))
                {
                    msg.Data[6] = Convert.ToByte(Convert.ToUInt32(Data7textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();

                    if (Data7textBox.TextLength == 2)
                    {
                        Data8textBox.Focus();
                        Data8textBox.SelectAll();
                    }
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Same steps as Data1textBox_TextChanged, for data byte 7. As the last box, it moves focus
        /// nowhere.
        /// </summary>
        private void Data8textBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                if (msg.Data[7] != Convert.ToByte(Convert.ToUInt32(Data8textBox.Text, 16)))
                {
                    msg.Data[7] = Convert.ToByte(Convert.ToUInt32(Data8textBox.Text, 16));
                    WriteMsgsList[sindex] = msg;
                    string str = "";
                    for (int j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));
                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    listView2.Update();


                }
            }
            catch { ;}
        }

        private void RTR_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int j;
                CAN_MSG msg = WriteMsgsList[sindex];
                // Clears only the REMOTE bit, keeping STANDARD, EXTENDED and TIMESTAMP, so the
                // branches below decide it afresh.
                msg.Flags &= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED | CAN_FLAGS.CAN_FLAGS_TIMESTAMP);
                string str;


                // A remote row gets Size 0, the "RTR" text and a locked DLC box. Its data bytes
                // are left in the row untouched.
                if (RTR.Checked == true)
                {

                    msg.Size = 0;
                    msg.Flags |= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE);
                    listView2.Items[sindex].SubItems[2].Text = "RTR";
                    DLCtextBox.Enabled = false;
                    Data1textBox.Hide();
                    Data2textBox.Hide();
                    Data3textBox.Hide();
                    Data4textBox.Hide();
                    Data5textBox.Hide();
                    Data6textBox.Hide();
                    Data7textBox.Hide();
                    Data8textBox.Hide();
                }
                if (RTR.Checked == false)
                {
                    msg.Size = WriteMsgsList[sindex].Size;

                    str = "";
                    for (j = 0; j < msg.Size; j++)
                    {
                        str += string.Format("{0}   ", msg.Data[j].ToString("X").PadLeft(2, '0'));

                    }
                    listView2.Items[sindex].SubItems[2].Text = str;
                    DLCtextBox.Enabled = true;

                    // The boxes are refilled from the stored bytes. Each assignment that changes a
                    // box raises its handler, which finds the same value already stored and does
                    // nothing.
                    Data1textBox.Text = msg.Data[0].ToString("X").PadLeft(2, '0');
                    Data2textBox.Text = msg.Data[1].ToString("X").PadLeft(2, '0');
                    Data3textBox.Text = msg.Data[2].ToString("X").PadLeft(2, '0');
                    Data4textBox.Text = msg.Data[3].ToString("X").PadLeft(2, '0');
                    Data5textBox.Text = msg.Data[4].ToString("X").PadLeft(2, '0');
                    Data6textBox.Text = msg.Data[5].ToString("X").PadLeft(2, '0');
                    Data7textBox.Text = msg.Data[6].ToString("X").PadLeft(2, '0');
                    Data8textBox.Text = msg.Data[7].ToString("X").PadLeft(2, '0');


                    switch (msg.Size)
                    {
                        case 0x00:
                            Data1textBox.Hide();
                            Data2textBox.Hide();
                            Data3textBox.Hide();
                            Data4textBox.Hide();
                            Data5textBox.Hide();
                            Data6textBox.Hide();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x01:
                            Data1textBox.Show();
                            Data2textBox.Hide();
                            Data3textBox.Hide();
                            Data4textBox.Hide();
                            Data5textBox.Hide();
                            Data6textBox.Hide();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x02:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Hide();
                            Data4textBox.Hide();
                            Data5textBox.Hide();
                            Data6textBox.Hide();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x03:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Show();
                            Data4textBox.Hide();
                            Data5textBox.Hide();
                            Data6textBox.Hide();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x04:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Show();
                            Data4textBox.Show();
                            Data5textBox.Hide();
                            Data6textBox.Hide();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x05:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Show();
                            Data4textBox.Show();
                            Data5textBox.Show();
                            Data6textBox.Hide();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x06:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Show();
                            Data4textBox.Show();
                            Data5textBox.Show();
                            Data6textBox.Show();
                            Data7textBox.Hide();
                            Data8textBox.Hide();
                            break;
                        case 0x07:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Show();
                            Data4textBox.Show();
                            Data5textBox.Show();
                            Data6textBox.Show();
                            Data7textBox.Show();
                            Data8textBox.Hide();
                            break;
                        case 0x08:
                            Data1textBox.Show();
                            Data2textBox.Show();
                            Data3textBox.Show();
                            Data4textBox.Show();
                            Data5textBox.Show();
                            Data6textBox.Show();
                            Data7textBox.Show();
                            Data8textBox.Show();
                            break;
                    }
                }
                // This raises DLCtextBox_TextChanged at once. RTR.Checked already holds its new
                // state, so for a remote row that handler leaves the "RTR" text alone. The next
                // line then stores msg, so its flags replace the row that handler wrote back.
                DLCtextBox.Text = msg.Size.ToString();
                WriteMsgsList[sindex] = msg;
                listView2.Items[sindex].SubItems[1].Text = Convert.ToString(WriteMsgsList[sindex].Size);
                listView2.Update();
            }
            catch { ;}
        }

        /// <summary>
        /// Keeps REMOTE and TIMESTAMP and replaces the STANDARD/EXTENDED pair with whichever bit
        /// the box now shows.
        /// </summary>
        private void Extend_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                CAN_MSG msg = WriteMsgsList[sindex];
                msg.Flags &= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE | CAN_FLAGS.CAN_FLAGS_TIMESTAMP);

                if (Extend.Checked == true)
                {
                    // This runs IDtextBox_TextChanged while the stored row still has its old
                    // flags. It stores the same Id, and the next line rewrites the row text with 8
                    // digits.
                    IDtextBox.Text = IDtextBox.Text.PadLeft(8, '0');
                    listView2.Items[sindex].SubItems[0].Text = WriteMsgsList[sindex].Id.ToString("X").PadLeft(8, '0');
                    msg.Flags |= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_EXTENDED);
                    IDtextBox.MaxLength = 8;
                }

                else if (Extend.Checked == false)
                {
                    // Going back to standard keeps only the low 12 bits, which is the last three
                    // hex digits: 0x12345678 becomes 0x678, shown as "678".
                    msg.Id = msg.Id & 0x00000FFF;
                    IDtextBox.Text = msg.Id.ToString("X").PadLeft(3, '0');
                    listView2.Items[sindex].SubItems[0].Text = msg.Id.ToString("X").PadLeft(3, '0');
                    msg.Flags |= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD);
                    IDtextBox.MaxLength = 3;
                }


                WriteMsgsList[sindex] = msg;
                listView2.Update();
            }
            catch { ;}
        }

        /// <summary>
        /// Parses the box as decimal milliseconds for row sindex. The row changes only when the
        /// value differs, so the echo from a selection change does nothing. Text that is not a
        /// number throws and is ignored.
        /// </summary>
        private void PeriodtextBox_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (WritePeriod[sindex] != Convert.ToInt32(PeriodtextBox.Text))
                {
                    WritePeriod[sindex] = Convert.ToInt32(PeriodtextBox.Text);
                    // While SendAll is enabled, which connect sets, a new nonzero period only
                    // stops this row's timer; SendAll or PeriodSend starts it again with a fresh
                    // Tag. A value the timer rejects, such as a negative one, is already stored in
                    // WritePeriod before Interval throws, and the catch skips the rest.
                    if (WritePeriod[sindex] == 0)
                    {
                        Timer[sindex].Enabled = false;
                    }
                    else
                    {
                        Timer[sindex].Interval = WritePeriod[sindex];
                        if (!this.SendAll.Enabled)
                        {
                            Timer[sindex].Enabled = true;
                        }
                        else
                        {
                            Timer[sindex].Enabled = false;
                        }
                    }
                    listView2.Items[sindex].SubItems[3].Text = Convert.ToString(WritePeriod[sindex]);
                    listView2.Update();
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Every row timer shares this handler; sender tells which one fired.
        /// </summary>
        private void OnTimedEvent(object sender, EventArgs e)
        {
            var timer = sender as System.Windows.Forms.Timer;

            CAN_MSG[] WriteMsgBuf = new CAN_MSG[1];
            try
            {
                // Tag holds the row index into WriteMsgsList. SendAll_Click and PeriodSent_Click
                // set it before starting a timer, and Delete_Click sets it again when rows shift.
                // A missing Tag or an index past the end throws here, and the tick is dropped.
                var index = (int)timer.Tag;
                WriteMsgBuf[0] = WriteMsgsList[index];
                // Only a return of CAN_ERR_OK counts as sent.
                if (CAN_Write(handle, WriteMsgBuf) == (int)CAN_ERRORS.CAN_ERR_OK)
                {
                    WriteCount[index] += 1;
                    listView2.Items[index].SubItems[4].Text = Convert.ToString(WriteCount[index]);
                }
            }
            catch { ;}
        }

        /// <summary>
        /// Runs every 200 ms on the UI thread. A row is rewritten only when its shown Count differs
        /// from ReadCount: a row showing 5 with ReadCount 7 gets new Count and Period text. DLC and
        /// Data are rewritten only when their text differs, to keep repaints down.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < ReadMsgsList.Count; i++)
                {
                    if (Convert.ToInt32(listView1.Items[i].SubItems[4].Text) != ReadCount[i])
                    {
                        if (!string.Equals(listView1.Items[i].SubItems[1].Text, Convert.ToString(ReadMsgsList[i].Size)))
                        {
                            try
                            {
                                listView1.Items[i].SubItems[1].Text = Convert.ToString(ReadMsgsList[i].Size);
                            }
                            catch { ;}
                        }

                        string str = "";
                        if ((ReadMsgsList[i].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) != (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                        {
                            for (int j = 0; j < ReadMsgsList[i].Size; j++)
                            {
                                str += string.Format("{0}   ", ReadMsgsList[i].Data[j].ToString("X").PadLeft(2, '0'));
                            }
                        }
                        else if ((ReadMsgsList[i].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                        {
                            str = "RTR";
                        }
                        if (!string.Equals(str, listView1.Items[i].SubItems[2].Text))
                        {
                            try
                            {
                                listView1.Items[i].SubItems[2].Text = str;
                            }
                            catch { ;}
                        }

                        try
                        {

                            listView1.Items[i].SubItems[4].Text = Convert.ToString(ReadCount[i]);
                            listView1.Items[i].SubItems[3].Text = Convert.ToString(ReadPeriod[i]);

                        }
                        catch { ;}

                    }

                }
            }
            catch { ;}

        }

        /// <summary>
        /// Polls CAN_Read until the thread is aborted; Sleep(0) gives up the rest of the time slice
        /// on each turn. A frame whose Id and Flags match a listed row updates that row. Anything
        /// else passes the range filter and becomes a new row, so one Id seen as both a data frame
        /// and an RTR frame takes two rows.
        /// </summary>
        private void ThreadFunction()
        {
            int num = 0;
            CAN_MSG[] ReadMsgBuf = new CAN_MSG[1];
            // One buffer is reused for every read; CAN_Read fills it by reference.
            ReadMsgBuf[0].Data = new byte[8];

            while (true)
            {
                Thread.Sleep(0);
                num = 0;
                ret = 0;
                try
                {
                    // CAN_ERR_OK stays 1 after the cast to a byte, while a negative code becomes
                    // another value, -5 giving 251, so only OK passes the test below. If the call
                    // throws, ret stays 0 and the loop polls again.
                    ret = (byte)CAN_Read(handle, ref ReadMsgBuf[0]);
                }
                catch { ;}
                if (ret == (int)CAN_ERRORS.CAN_ERR_OK)
                {
                    // The lock covers only the for statement. The filter checks and row building
                    // below run outside it until the next lock.
                    lock (ReadMsgsList)
                    for (int j = 0; j < ReadMsgsList.Count; j++)
                    {
                        if ((ReadMsgBuf[0].Id == ReadMsgsList[j].Id) && (ReadMsgBuf[0].Flags == ReadMsgsList[j].Flags))
                        {
                            num = 1;
                            ReadCount[j]++;
                            // The difference is taken modulo 2^16, so a stamp of 1500 after one of
                            // 1000 stores 500, and so does 464 after 65500 when the stamp wraps.
                            // The matched entry is then replaced, and the next period is measured
                            // from this frame.
                            ReadPeriod[j] = (UInt16)(ReadMsgBuf[0].TimeStamp - ReadMsgsList[j].TimeStamp);
                            ReadMsgsList[j] = ReadMsgBuf[0];
                            break;
                        }
                    }
                    if (num == 0)
                    {

                        // continue drops the frame and goes straight to the next read, so a
                        // filtered Id never gets a row or a count.
                        if (rangeEnable == 1)
                        {
                            if (ReadMsgBuf[0].Id == Convert.ToUInt32(DiscreteID, 16))
                            {
                                continue;
                            }
                            if (ReadMsgBuf[0].Id > Convert.ToUInt32(endID, 16))
                            {
                                continue;
                            }
                            if (ReadMsgBuf[0].Id < Convert.ToUInt32(startID, 16))
                            {
                                continue;
                            }

                        }


                        string id = "";

                        // Same Id formatting as the transmit rows: 8 hex digits for extended, 3
                        // for standard.
                        if ((ReadMsgBuf[0].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                        {
                            id = ReadMsgBuf[0].Id.ToString("X").PadLeft(8, '0');
                        }
                        else if ((ReadMsgBuf[0].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                        {
                            id = ReadMsgBuf[0].Id.ToString("X").PadLeft(3, '0');
                        }

                        ListViewItem item = new ListViewItem(id);


                        item.SubItems.Add(Convert.ToString(ReadMsgBuf[0].Size));

                        string str = "";
                        if ((ReadMsgBuf[0].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) != (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                        {
                            for (int j = 0; j < ReadMsgBuf[0].Size; j++)
                            {
                                str += string.Format("{0}   ", ReadMsgBuf[0].Data[j].ToString("X").PadLeft(2, '0'));
                            }
                        }
                        else if ((ReadMsgBuf[0].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                        {
                            str = "RTR";
                        }
                        item.SubItems.Add(str);
                        item.SubItems.Add("0");
                        // ReadCount starts at 1 for the frame just read. The Period column stays 0
                        // until a second frame with this Id and Flags arrives. The frame enters the
                        // lists before its list view row exists. timer1_Tick walks ReadMsgsList by
                        // index, so for a moment it can reach an index with no row yet. Its outer
                        // catch ends that pass, and the next tick catches up.
                        lock (ReadMsgsList)
                        {
                            ReadMsgsList.Add(ReadMsgBuf[0]);
                            ReadCount.Add(1);
                            ReadPeriod.Add(0);
                        }
                        item.SubItems.Add("1");
                        // Invoke is synchronous, so the reader waits here until the UI thread has
                        // added the row. Rows therefore reach listView1 in the same order as their
                        // ReadMsgsList entries.
                        UpdateUI2(item, this);
                    }
                }

            }
        }
        private delegate void UpdateUI2CallBack(ListViewItem l, Control ctl);

        /// <summary>
        /// DoubleBuffered is a protected Control property, so it is set through reflection. In a
        /// terminal server session the control is left as it is.
        /// </summary>
        public static void SetDoubleBuffered(System.Windows.Forms.Control c)
        {
            if (System.Windows.Forms.SystemInformation.TerminalServerSession)
                return;

            System.Reflection.PropertyInfo aProp =
                  typeof(System.Windows.Forms.Control).GetProperty(
                        "DoubleBuffered",
                        System.Reflection.BindingFlags.NonPublic |
                        System.Reflection.BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        }

        /// <summary>
        /// Called from the reader thread, it re-enters itself on the UI thread through Invoke, and
        /// that call then takes the else branch.
        /// </summary>
        private void UpdateUI2(ListViewItem l, Control ctl)
        {
            if (this.InvokeRequired)
            {

                UpdateUI2CallBack d = new UpdateUI2CallBack(UpdateUI2);
                // 在擁有Windows控制代碼的基底執行緒上，利用指定的引數，間接地呼叫委派。
                this.Invoke(d, new object[] { l, ctl });
            }
            else
            {
                try
                {
                    // A Reset while the row waited here has emptied the lists; the row is dropped.
                    if (listView1.Items.Count < ReadMsgsList.Count) listView1.Items.Add(l);
                }
                catch { ;}


            }

        }

        /// <summary>
        /// Writes "[TxList]" and then five lines per row: Id (3 or 8 hex digits), DLC, Data, Flags
        /// and Period. A row with Id 0x123, DLC 2, bytes 0A FF and period 100 gives
        /// "Message0Id=123", "Message0DLC=2", "Message0Data=A   FF   ", "Message0Flags= " and
        /// "Message0Period=100". The file ends with "Message1Id=-1".
        /// </summary>
        private void 儲存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int i;

            SaveFileDialog dlg2 = new SaveFileDialog();
            dlg2.Filter =
                  "txt files (*.txt)|*.txt";
            if (dlg2.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(dlg2.FileName);

                sw.WriteLine("[TxList]");
                for (i = 0; i < WriteMsgsList.Count; i++)
                {
                    string str, str1;
                    if ((WriteMsgsList[i].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                    {
                        sw.WriteLine("Message{0}Id={1}", i,WriteMsgsList[i].Id.ToString("X").PadLeft(3,'0'));
                    }
                    else if ((WriteMsgsList[i].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                    {
                        sw.WriteLine("Message{0}Id={1}", i,WriteMsgsList[i].Id.ToString("X").PadLeft(8,'0'));
                    }

                    sw.WriteLine("Message{0}DLC={1}", i, WriteMsgsList[i].Size);
                    str = ""; str1 = "";
                    if ((WriteMsgsList[i].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                    {
                        str += "RTR";
                        str1 += "RTR";
                    }
                    else
                    {
                        for (int j = 0; j < WriteMsgsList[i].Size; j++)
                        {
                            // Bytes are written without zero padding; the loader parses each
                            // space-separated token as hex, so "A" and "0A" read back the same.
                            str += string.Format("{0}   ", WriteMsgsList[i].Data[j].ToString("X"));
                        }
                        str1 += " ";
                    }
                    // str is joined onto the format string itself. It holds only hex digits,
                    // spaces or RTR, so it adds no placeholders.
                    sw.WriteLine("Message{0}Data=" + str, i);
                    sw.WriteLine("Message{0}Flags=" + str1, i);
                    sw.WriteLine("Message{0}Period={1}", i, WritePeriod[i]);
                }
                // After the loop, i equals the row count, so the closing line carries the next
                // message number.
                sw.WriteLine("Message{0}Id=-1", i);
                sw.Flush();
                sw.Close();
            }




        }

        private void 開啟OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringComparer scmp = StringComparer.Ordinal;
            OpenFileDialog dlg1 = new OpenFileDialog();
            dlg1.Filter =
                  "txt files (*.txt)|*.txt";
            if (dlg1.ShowDialog() == DialogResult.OK)
            {
                WriteMsgsList.Clear();
                WriteCount.Clear();
                WritePeriod.Clear();
                for (int t = 0; t < Timer.Count; t++)
                {
                    Timer[t].Stop();
                }
                Timer.Clear();
                listView2.Items.Clear();

                StreamReader sr = new StreamReader(dlg1.FileName);
                // Lines are split on CRLF or LF, the newlines StreamWriter writes on Windows and on
                // other systems, and blank lines are dropped.
                var contentarray = sr.ReadToEnd().Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                sr.Close();
                // One message makes 1 header + 5 + 1 closing line = 7 lines, and (7 - 2) / 5 = 1.
                // Two messages make 12 lines, and (12 - 2) / 5 = 2.
                int messagecount = (contentarray.Count() - 2) / 5;
                for (int h = 0; h < messagecount; h++)
                {
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                    CAN_MSG msg = new CAN_MSG();
                    msg.Data = new byte[8];
                    int period = 0;
                    msg.Flags = 0x00000000;
                    var contentid = contentarray[5 * h + 1].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    var contentdlc = contentarray[5 * h + 2].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    // A data row with DLC 0 has nothing after its "=", which stays an empty element.
                    var contentdata = contentarray[5 * h + 3].Split(new string[] { "=" }, StringSplitOptions.None);
                    var contentflags = contentarray[5 * h + 4].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    var contentperiod = contentarray[5 * h + 5].Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);


                    // "123" (3 characters) makes a standard row and "00000123" (8) an extended
                    // one. Any other length sets neither bit, and the row's ID text stays empty.
                    if (contentid[1].Length == 3) { msg.Flags |= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD); }
                    else if (contentid[1].Length == 8) { msg.Flags |= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_EXTENDED); }
                    if (scmp.Compare(contentdata[1], "RTR") == 0) { msg.Flags |= Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE); }
                    //id file exceed FFFFFFFF will crash!

                    if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                    {
                        for (int i = 0; i < 8; i++)
                        {
                            msg.Data[i] = 0;

                        }

                    }
                    else
                    {
                        // "A   FF   " splits into "A" and "FF", giving bytes 0x0A and 0xFF. Bytes
                        // after the last token stay 0.
                        var content = contentdata[1].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 0; i < content.Count(); i++)
                        {
                            msg.Data[i] = Convert.ToByte(Convert.ToUInt32(content[i], 16));

                        }




                    }
                    msg.Id = Convert.ToUInt32(contentid[1], 16);
                    msg.Size = Convert.ToByte(contentdlc[1]);
                    period = Convert.ToInt32(contentperiod[1]);
                    WriteMsgsList.Add(msg);
                    WriteCount.Add(0);
                    WritePeriod.Add(period);
                    timer.Tick += new EventHandler(OnTimedEvent);
                    // A Forms Timer rejects an Interval below 1, and period 0 means not periodic.
                    if (period > 0) { timer.Interval = period; }
                    Timer.Add(timer);

                    string id = "";
                    if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_STANDARD)
                    {
                        id = msg.Id.ToString("X").PadLeft(3, '0');
                    }
                    else if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_STANDARD | CAN_FLAGS.CAN_FLAGS_EXTENDED)) == (byte)CAN_FLAGS.CAN_FLAGS_EXTENDED)
                    {
                        id = msg.Id.ToString("X").PadLeft(8, '0');
                    }

                    ListViewItem item = new ListViewItem(id);

                    item.SubItems.Add(Convert.ToString(msg.Size));
                    string str = "";
                    if ((msg.Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                    {
                        str = "RTR";
                    }
                    else
                    {
                        for (int i = 0; i < msg.Size; i++)
                        {
                            str += string.Format("{0}   ", msg.Data[i].ToString("X").PadLeft(2, '0'));
                        }
                    }
                    item.SubItems.Add(str);
                    item.SubItems.Add(period.ToString());
                    item.SubItems.Add("0");
                    // Nothing is selected here. sindex keeps its earlier value until a row is
                    // clicked.
                    listView2.Items.Add(item);


                }
            }

        }

        /// <summary>
        /// Stops the row timers, timer1, the reader and the channel, then calls Application.Exit.
        /// Exit closes the form, and Form1_FormClosing repeats the same cleanup inside its own try.
        /// </summary>
        private void 結束XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < Timer.Count; i++)
                {
                    Timer[i].Stop();
                }
                timer1.Stop();
                Thread1.Abort();
                CAN_Close(handle);
            }
            catch { ;}
            Application.Exit();

        }
        #endregion



        /// <summary>
        /// Uses the Save Tx layout with a "[RxList]" header and a sixth line per message, Count.
        /// Ids are written without padding.
        /// </summary>
        private void saveRxToolStripMenuItem_Click(object sender, EventArgs e)
        {

            int i;

            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter =
                  "txt files (*.txt)|*.txt";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(dlg.FileName);

                sw.WriteLine("[RxList]");
                for (i = 0; i < ReadMsgsList.Count; i++)
                {
                    sw.WriteLine("Message{0}Id={1}", i, ReadMsgsList[i].Id.ToString("X"));
                    sw.WriteLine("Message{0}DLC={1}", i, ReadMsgsList[i].Size);
                    string str, str1;
                    str = ""; str1 = "";
                    if ((ReadMsgsList[i].Flags & Convert.ToByte(CAN_FLAGS.CAN_FLAGS_REMOTE)) == (byte)CAN_FLAGS.CAN_FLAGS_REMOTE)
                    {
                        str += "RTR";
                        str1 += "RTR";
                    }
                    else
                    {
                        for (int j = 0; j < ReadMsgsList[i].Size; j++)
                        {
                            str += string.Format("{0}   ", ReadMsgsList[i].Data[j].ToString("X"));
                        }
                        str1 += " ";
                    }
                    sw.WriteLine("Message{0}Data=" + str, i);
                    sw.WriteLine("Message{0}Flags=" + str1, i);
                    sw.WriteLine("Message{0}Period={1}", i, ReadPeriod[i]);
                    sw.WriteLine("Message{0}Count={1}", i, ReadCount[i]);

                }
                sw.WriteLine("Message{0}Id=-1", i);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// Stops periodic sending, the reader and the port. The application ends as the main
        /// window closes; calling Application.Exit here would raise FormClosing again.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                for (int i = 0; i < Timer.Count; i++)
                {
                    Timer[i].Stop();
                }
                timer1.Stop();
                // Before any connect, Thread1 is null. The exception lands in the catch and skips
                // CAN_Close as well, and the window still closes.
                Thread1.Abort();
                CAN_Close(handle);
            }
            catch { ;}
        }

        /// <summary>
        /// A new Thread is made on every click because a Thread can be started only once. On
        /// failure it is never started, and the controls stay as they were.
        /// </summary>
        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ThreadStart threadStart1 = new ThreadStart(ThreadFunction);
            Thread1 = new Thread(threadStart1);
            Thread1.IsBackground = true;
            handle = CAN_Open(ComPort, szBitrate, acceptance_code, acceptance_mask, flag, mode);
            
            if (handle > 0)
            {
                if (mode == (uint)CAN_MODE.Normal)
                {
                    ModeLabel.Text = "Mode:Normal";
                }
                else if (mode == (uint)CAN_MODE.ListenOnly)
                {
                    ModeLabel.Text = "Mode:Listen Only";
                }
                else if (mode == (uint)CAN_MODE.LoopBack)
                {
                    ModeLabel.Text = "Mode:LoopBack";
                }

                try
                {
                    CAN_Version(handle, FWVER);
                }
                catch { ;}

                try
                {
                    CAN_SN(handle, SN);
                }
                catch { ;}
                
                timer1.Start();
                Thread1.Start();
                this.splitContainer2.Panel2.Enabled = true;
                this.SingleShot.Enabled = true;
                this.SendAll.Enabled = true;
                this.StopAll.Enabled = true;
                this.Statusbutton.Enabled = true;
                this.connectToolStripMenuItem.Enabled = false;
                this.disconnectToolStripMenuItem.Enabled = true;

                // Line breaks become '\0', so the copy loops below stop at the first line break as
                // well as at the first terminator: "ABC\r\n" shows as "Firmware:ABC".
                FWVER.Replace("\r", "\0");
                FWVER.Replace("\n", "\0");
                VersionLabel.Text = "Firmware:";
                
                SN.Replace("\r", "\0");
                SN.Replace("\n", "\0");
                SNLabel.Text = "SN:";

                // Copies one character at a time, stopping at the buffer's length or at the first
                // '\0', whichever comes first.
                int i = 0;
                while(i < FWVER.Length && FWVER[i] != '\0')
                {
                    VersionLabel.Text += FWVER[i]; 
                    i++;
                }

                i = 0;
                while (i < SN.Length && SN[i] != '\0')
                {
                    SNLabel.Text += SN[i];
                    i++;
                }
                // Only the label changes here; the range filter itself is applied in
                // ThreadFunction.
                if (filterEnable == 1 && rangeEnable == 1)
                {
                    this.FilterLabel.Text = "Filter:Mask|Range";
                }
                else if (filterEnable == 1)
                {
                    this.FilterLabel.Text = "Filter:Mask";
                }
                else if (rangeEnable == 1)
                {
                    this.FilterLabel.Text = "Filter:Range";
                }
                else
                {
                    this.FilterLabel.Text = "Filter:Off";
                }
                ConnectLabel.Text = ComPort + " Connected to " + szBitrate + "Kbit/s";
            }
            else
            {
                MessageBox.Show("No such port or port is occupied by other program", ComPort,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Stops the row timers, aborts the reader and stops timer1 before CAN_Close, then disables
        /// the transmit controls. Both row lists are kept. If any step throws, the remaining steps
        /// and the control changes are skipped.
        /// </summary>
        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < Timer.Count; i++)
                {
                    Timer[i].Stop();
                }
                Thread1.Abort();
                timer1.Stop();
                CAN_Close(handle);
                this.splitContainer2.Panel2.Enabled = false;

                VersionLabel.Text = "Firmware:";
                ConnectLabel.Text = "Not Connect";
                ModeLabel.Text = "Mode:";
                FilterLabel.Text = "Filter:";

                SNLabel.Text = "SN:";
                this.SingleShot.Enabled = false;
                this.SendAll.Enabled = false;
                this.StopAll.Enabled = false;
                this.Statusbutton.Enabled = false;
                this.connectToolStripMenuItem.Enabled = true;
                this.disconnectToolStripMenuItem.Enabled = false;
            }
            catch { ;}
        }

        /// <summary>
        /// Sets every transmit count and Count cell back to 0. Running row timers keep running.
        /// </summary>
        private void resetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < WriteCount.Count; i++)
            {
                WriteCount[i] = 0;
                listView2.Items[i].SubItems[4].Text = Convert.ToString(WriteCount[i]);
            }

            // Receive rows, counts and periods are emptied. The next frame of any Id is treated as new and
            // checked again against the range filter.
            lock (ReadMsgsList)
            {
                ReadCount.RemoveRange(0, ReadCount.Count);
                ReadPeriod.RemoveRange(0, ReadPeriod.Count);
                ReadMsgsList.RemoveRange(0, ReadMsgsList.Count);
            }
            listView1.Items.Clear();
            listView1.Update();
            listView2.Update();
        }

        /// <summary>
        /// Opens the about dialog modally and gives it this form through form1.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            information fm1 = new information();
            fm1.form1 = this;
            fm1.StartPosition = FormStartPosition.CenterParent;
            fm1.ShowDialog();
        }

        /// <summary>
        /// Starts only the selected row's timer, tagged with sindex so OnTimedEvent finds that row.
        /// A period of 0 stops it instead.
        /// </summary>
        private void PeriodSent_Click(object sender, EventArgs e)
        {
            if (WritePeriod[sindex] == 0)
            {
                Timer[sindex].Stop();
            }
            else
            {
                Timer[sindex].Tag = sindex;
                Timer[sindex].Start();
            }
        }

        /// <summary>
        /// Stops only the selected row's timer; other rows keep sending.
        /// </summary>
        private void PeriodStop_Click(object sender, EventArgs e)
        {
            Timer[sindex].Stop();
        }

    }
}
