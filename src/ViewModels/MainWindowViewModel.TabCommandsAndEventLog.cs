/*
 * Handles the button and polarity events behind the regulation, advanced, CAN bus and user tabs,
 * plus the DVR event log, real-time clock and calibration-constant file dialogs. Nearly every DVR
 * action follows one pattern: pause the background DVR reading with StopDVRReading, copy rows from
 * the in-memory register groups of CurrentDVR into small two-byte-per-row arrays, write them
 * through CurrentProtocol, then set ReadAllData and call ResumeDVRReading so the reading thread
 * does a full refresh. Row i of a group maps to the group's base address plus i, so Group0x63XX
 * row 20 goes to 0x6314. The event log path reads events into _eventLogViewModel, either on a
 * background task or synchronously before saving them to CSV.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using NLog;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Command;
using System.Windows.Threading;

using System.Configuration;
using System.IO;
using System.Data;

using DVR_Portal_2_0.Models;
using static DVR_Portal_2_0.Models.DVR;
using DVR_Portal_2_0.Other;
using DVR_Portal_2_0.Utilities;
using DVR_Portal_2_0.Views;




namespace DVR_Portal_2_0.ViewModels
{
    using Utilities = DVR_Portal_2_0.Utilities.Utilities;
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region "REGULATION TAB CONTROL"

        /// <summary>
        /// Copies the polarity chosen in the view into CurrentDVR, then sends only register row 0
        /// of Group0x63XX. The polarity reaches the DVR only if POL_VAR_PF_OFF is held in that
        /// first register. Nothing happens while the protocol is disconnected.
        /// </summary>
        private void VarPfPolarityChanged(object sender, IntEventArgs e)
        {
            // When disconnected the event is ignored and the model value is left unchanged, so the
            // view and CurrentDVR can disagree until the next read.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                {

                    // Stop the DVR reading thread
                    StopDVRReading();



                    // The cast trusts that e.IntValue is a defined SignalPolarity value; no range
                    // check is done here.
                    _controlData.CurrentDVR.POL_VAR_PF_OFF = (SignalPolarity)e.IntValue;

                    // One register is one row of two bytes, so a [1, 2] array writes exactly the
                    // register at Group0x63XXStartAddress.
                    byte[,] data = new byte[1, 2];
                    data[0, 0] = _controlData.CurrentDVR.Group0x63XX[0, 0];
                    data[0, 1] = _controlData.CurrentDVR.Group0x63XX[0, 1];

                    // The row is copied after the property is set, so the bytes sent already
                    // include the new polarity bits.
                    WriteToDVR(_controlData.CurrentDVR.Group0x63XXStartAddress, data);

                }

            }
        }

        /// <summary>
        /// Same flow as VarPfPolarityChanged, but for the voltage-match polarity. The value is
        /// written back through the same first register of Group0x63XX.
        /// </summary>
        private void VoltageMatchPolarityChanged(object sender, IntEventArgs e)
        {
            // A disconnected protocol makes this a no-op, and the polarity is not stored.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                {

                    // Stop the DVR reading thread
                    StopDVRReading();



                    // The setter on CurrentDVR must update Group0x63XX row 0 before the copy
                    // below, or the old bits are sent.
                    _controlData.CurrentDVR.POL_V_MATCH = (SignalPolarity)e.IntValue;

                    byte[,] data = new byte[1, 2];
                    data[0, 0] = _controlData.CurrentDVR.Group0x63XX[0, 0];
                    data[0, 1] = _controlData.CurrentDVR.Group0x63XX[0, 1];

                    // Because the value lives in the same register, this also resends the current
                    // VAR/PF-off polarity.
                    WriteToDVR(_controlData.CurrentDVR.Group0x63XXStartAddress, data);

                }

            }
        }


        #endregion

        #region "ADVANCED TAB CONTROL"


        /// <summary>
        /// Send the data from the Advanced tab to the DVR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAdvancedApplyCommandClicked(object sender, EventArgs e)
        {
            // No write or refresh happens unless the link is up.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                {
                    // Stop the DVR reading thread
                    StopDVRReading();

                    // Rows 20 and 21 of Group0x63XX form one contiguous block. With row i at
                    // 0x6300 + i, they land at 0x6314 and 0x6315.
                    byte[,] data1 = new byte[2, 2];
                    data1[0, 0] = _controlData.CurrentDVR.Group0x63XX[20, 0];
                    data1[0, 1] = _controlData.CurrentDVR.Group0x63XX[20, 1];
                    data1[1, 0] = _controlData.CurrentDVR.Group0x63XX[21, 0];
                    data1[1, 1] = _controlData.CurrentDVR.Group0x63XX[21, 1];

                    // Rows 25 to 28 form a second block at 0x6319 to 0x631C. Rows 22 to 24 are
                    // skipped, which is why two separate writes are needed instead of one.
                    byte[,] data2 = new byte[4, 2];
                    data2[0, 0] = _controlData.CurrentDVR.Group0x63XX[25, 0];
                    data2[0, 1] = _controlData.CurrentDVR.Group0x63XX[25, 1];
                    data2[1, 0] = _controlData.CurrentDVR.Group0x63XX[26, 0];
                    data2[1, 1] = _controlData.CurrentDVR.Group0x63XX[26, 1];
                    data2[2, 0] = _controlData.CurrentDVR.Group0x63XX[27, 0];
                    data2[2, 1] = _controlData.CurrentDVR.Group0x63XX[27, 1];
                    data2[3, 0] = _controlData.CurrentDVR.Group0x63XX[28, 0];
                    data2[3, 1] = _controlData.CurrentDVR.Group0x63XX[28, 1];

                    // Write the data out to the DVR
                    try
                    {
                        // The address literal 0x6314 must stay equal to 0x6300 + 20. If the source
                        // rows above change, this address must change with them.
                        _controlData.CurrentProtocol.Write(0x6314, data1);
                        // 0x6319 equals 0x6300 + 25, which matches data2's first source row.
                        _controlData.CurrentProtocol.Write(0x6319, data2);
                    }
                    finally
                    {
                        // The finally block runs even when a Write throws. The full refresh and
                        // resumed reading therefore happen whether or not the DVR accepted the
                        // data, and the exception still leaves the handler.
                        _controlData.ReadAllData = true;          // Causes a complete refresh
                        // Resuming here pairs with the StopDVRReading above. A write failure
                        // cannot leave polling paused.
                        ResumeDVRReading();                // Enable the thread controlling the DVR
                    }
                }
            }
        }



        /// <summary>
        /// Refresh the data on the Advanced tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonAdvancedRefreshCommandClicked(object sender, EventArgs e)
        {
            // Refresh performs no DVR I/O itself. It only asks the reading thread for a full pass.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                {

                    // Stop the DVR reading thread
                    StopDVRReading();

                    // Tell the DVR timer to read (and update the status bar) all the DVR data
                    _controlData.ReadAllData = true;

                    // Reading must restart after the flag is set, so that the next cycle sees
                    // ReadAllData and reads every group.
                    ResumeDVRReading();                // Enable the thread controlling the DVR
                }
            }
        }

        #endregion

        #region "CAN BUS TAB CONTROL"


        /// <summary>
        /// Transmit the configuration data to the DVR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCANBusApplyCommandClicked(object sender, EventArgs e)
        {
            // The CAN bus configuration is sent only while the protocol reports a connection.
            if (_controlData.CurrentProtocol.IsConnected)
            {

                {
                    // Stop the DVR reading thread
                    StopDVRReading();

                    // Rows 0 to 28 of Group0x60XX are copied one to one, so the 29 registers go
                    // out as one block starting at Group0x60XXStartAddress. Adding a register to
                    // this tab means growing both the array size and the copy list.
                    byte[,] data = new byte[29, 2]; data[0, 0] = _controlData.CurrentDVR.Group0x60XX[0, 0];data[0, 1] = _controlData.CurrentDVR.Group0x60XX[0, 1];
                    data[1, 0] = _controlData.CurrentDVR.Group0x60XX[1, 0]; data[1, 1] = _controlData.CurrentDVR.Group0x60XX[1, 1];
                    data[2, 0] = _controlData.CurrentDVR.Group0x60XX[2, 0]; data[2, 1] = _controlData.CurrentDVR.Group0x60XX[2, 1];
                    data[3, 0] = _controlData.CurrentDVR.Group0x60XX[3, 0]; data[3, 1] = _controlData.CurrentDVR.Group0x60XX[3, 1];
                    data[4, 0] = _controlData.CurrentDVR.Group0x60XX[4, 0]; data[4, 1] = _controlData.CurrentDVR.Group0x60XX[4, 1];
                    data[5, 0] = _controlData.CurrentDVR.Group0x60XX[5, 0]; data[5, 1] = _controlData.CurrentDVR.Group0x60XX[5, 1];
                    data[6, 0] = _controlData.CurrentDVR.Group0x60XX[6, 0]; data[6, 1] = _controlData.CurrentDVR.Group0x60XX[6, 1];
                    data[7, 0] = _controlData.CurrentDVR.Group0x60XX[7, 0]; data[7, 1] = _controlData.CurrentDVR.Group0x60XX[7, 1];
                    data[8, 0] = _controlData.CurrentDVR.Group0x60XX[8, 0]; data[8, 1] = _controlData.CurrentDVR.Group0x60XX[8, 1];
                    data[9, 0] = _controlData.CurrentDVR.Group0x60XX[9, 0]; data[9, 1] = _controlData.CurrentDVR.Group0x60XX[9, 1];
                    data[10, 0] = _controlData.CurrentDVR.Group0x60XX[10, 0]; data[10, 1] = _controlData.CurrentDVR.Group0x60XX[10, 1];
                    data[11, 0] = _controlData.CurrentDVR.Group0x60XX[11, 0]; data[11, 1] = _controlData.CurrentDVR.Group0x60XX[11, 1];
                    data[12, 0] = _controlData.CurrentDVR.Group0x60XX[12, 0]; data[12, 1] = _controlData.CurrentDVR.Group0x60XX[12, 1];
                    data[13, 0] = _controlData.CurrentDVR.Group0x60XX[13, 0]; data[13, 1] = _controlData.CurrentDVR.Group0x60XX[13, 1];
                    data[14, 0] = _controlData.CurrentDVR.Group0x60XX[14, 0]; data[14, 1] = _controlData.CurrentDVR.Group0x60XX[14, 1];
                    data[15, 0] = _controlData.CurrentDVR.Group0x60XX[15, 0]; data[15, 1] = _controlData.CurrentDVR.Group0x60XX[15, 1];
                    data[16, 0] = _controlData.CurrentDVR.Group0x60XX[16, 0]; data[16, 1] = _controlData.CurrentDVR.Group0x60XX[16, 1];
                    data[17, 0] = _controlData.CurrentDVR.Group0x60XX[17, 0]; data[17, 1] = _controlData.CurrentDVR.Group0x60XX[17, 1];
                    data[18, 0] = _controlData.CurrentDVR.Group0x60XX[18, 0]; data[18, 1] = _controlData.CurrentDVR.Group0x60XX[18, 1];
                    data[19, 0] = _controlData.CurrentDVR.Group0x60XX[19, 0]; data[19, 1] = _controlData.CurrentDVR.Group0x60XX[19, 1];
                    data[20, 0] = _controlData.CurrentDVR.Group0x60XX[20, 0]; data[20, 1] = _controlData.CurrentDVR.Group0x60XX[20, 1];
                    data[21, 0] = _controlData.CurrentDVR.Group0x60XX[21, 0]; data[21, 1] = _controlData.CurrentDVR.Group0x60XX[21, 1];
                    data[22, 0] = _controlData.CurrentDVR.Group0x60XX[22, 0]; data[22, 1] = _controlData.CurrentDVR.Group0x60XX[22, 1];
                    data[23, 0] = _controlData.CurrentDVR.Group0x60XX[23, 0]; data[23, 1] = _controlData.CurrentDVR.Group0x60XX[23, 1];
                    data[24, 0] = _controlData.CurrentDVR.Group0x60XX[24, 0]; data[24, 1] = _controlData.CurrentDVR.Group0x60XX[24, 1];
                    data[25, 0] = _controlData.CurrentDVR.Group0x60XX[25, 0]; data[25, 1] = _controlData.CurrentDVR.Group0x60XX[25, 1];
                    data[26, 0] = _controlData.CurrentDVR.Group0x60XX[26, 0]; data[26, 1] = _controlData.CurrentDVR.Group0x60XX[26, 1];
                    data[27, 0] = _controlData.CurrentDVR.Group0x60XX[27, 0]; data[27, 1] = _controlData.CurrentDVR.Group0x60XX[27, 1];
                    // Row 28 is the last row copied. The array's first dimension must stay 29 to
                    // match.
                    data[28, 0] = _controlData.CurrentDVR.Group0x60XX[28, 0]; data[28, 1] = _controlData.CurrentDVR.Group0x60XX[28, 1];

                    // Write the data out to the DVR
                    WriteToDVR(_controlData.CurrentDVR.Group0x60XXStartAddress, data, () =>
                    {
                        // This callback sets ReadAllData, which requests a full refresh so the tab
                        // shows what the DVR actually holds.
                        _controlData.ReadAllData = true;
                    });
                }
            }
        }



        /// <summary>
        /// Refresh the data on the CAN Bus tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonCANBusRefreshCommandClicked(object sender, EventArgs e)
        {
            // Same as the advanced refresh. It sets the flag under a stop/resume pair so the
            // reading thread performs the full read.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                {

                    // Stop the DVR reading thread
                    StopDVRReading();

                    // Tell the DVR timer to read (and update the status bar) all the DVR data
                    _controlData.ReadAllData = true;

                    // Pairs with the StopDVRReading above.
                    ResumeDVRReading();                // Enable the thread controlling the DVR
                }
            }
        }

        #endregion

        #region "USER TAB CONTROL"

        /// <summary>
        /// Transmit the user identification data to the DVR
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonIdentificationApplyClicked(object sender, EventArgs e)
        {
            // The user identification registers are written only when connected.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // Reading is paused outside the try block, and the finally block below always
                // resumes it.
                StopDVRReading();
                try
                {
                    // Group0x51XX rows 32 to 47 become the first 16-register block. Row 32
                    // corresponds to 0x5100 + 0x20 = 0x5120, the address used in the first write
                    // below.
                    byte[,] data0 = new byte[16, 2];
                    data0[0, 0] = _controlData.CurrentDVR.Group0x51XX[32, 0]; data0[0, 1] = _controlData.CurrentDVR.Group0x51XX[32, 1];
                    data0[1, 0] = _controlData.CurrentDVR.Group0x51XX[33, 0]; data0[1, 1] = _controlData.CurrentDVR.Group0x51XX[33, 1];
                    data0[2, 0] = _controlData.CurrentDVR.Group0x51XX[34, 0]; data0[2, 1] = _controlData.CurrentDVR.Group0x51XX[34, 1];
                    data0[3, 0] = _controlData.CurrentDVR.Group0x51XX[35, 0]; data0[3, 1] = _controlData.CurrentDVR.Group0x51XX[35, 1];
                    data0[4, 0] = _controlData.CurrentDVR.Group0x51XX[36, 0]; data0[4, 1] = _controlData.CurrentDVR.Group0x51XX[36, 1];
                    data0[5, 0] = _controlData.CurrentDVR.Group0x51XX[37, 0]; data0[5, 1] = _controlData.CurrentDVR.Group0x51XX[37, 1];
                    data0[6, 0] = _controlData.CurrentDVR.Group0x51XX[38, 0]; data0[6, 1] = _controlData.CurrentDVR.Group0x51XX[38, 1];
                    data0[7, 0] = _controlData.CurrentDVR.Group0x51XX[39, 0]; data0[7, 1] = _controlData.CurrentDVR.Group0x51XX[39, 1];
                    data0[8, 0] = _controlData.CurrentDVR.Group0x51XX[40, 0]; data0[8, 1] = _controlData.CurrentDVR.Group0x51XX[40, 1];
                    data0[9, 0] = _controlData.CurrentDVR.Group0x51XX[41, 0]; data0[9, 1] = _controlData.CurrentDVR.Group0x51XX[41, 1];
                    data0[10, 0] = _controlData.CurrentDVR.Group0x51XX[42, 0]; data0[10, 1] = _controlData.CurrentDVR.Group0x51XX[42, 1];
                    data0[11, 0] = _controlData.CurrentDVR.Group0x51XX[43, 0]; data0[11, 1] = _controlData.CurrentDVR.Group0x51XX[43, 1];
                    data0[12, 0] = _controlData.CurrentDVR.Group0x51XX[44, 0]; data0[12, 1] = _controlData.CurrentDVR.Group0x51XX[44, 1];
                    data0[13, 0] = _controlData.CurrentDVR.Group0x51XX[45, 0]; data0[13, 1] = _controlData.CurrentDVR.Group0x51XX[45, 1];
                    data0[14, 0] = _controlData.CurrentDVR.Group0x51XX[46, 0]; data0[14, 1] = _controlData.CurrentDVR.Group0x51XX[46, 1];
                    data0[15, 0] = _controlData.CurrentDVR.Group0x51XX[47, 0]; data0[15, 1] = _controlData.CurrentDVR.Group0x51XX[47, 1];


                    // Rows 48 to 63 go to 0x5130, because 48 = 0x30.
                    byte[,] data1 = new byte[16, 2];
                    data1[0, 0] = _controlData.CurrentDVR.Group0x51XX[48, 0]; data1[0, 1] = _controlData.CurrentDVR.Group0x51XX[48, 1];
                    data1[1, 0] = _controlData.CurrentDVR.Group0x51XX[49, 0]; data1[1, 1] = _controlData.CurrentDVR.Group0x51XX[49, 1];
                    data1[2, 0] = _controlData.CurrentDVR.Group0x51XX[50, 0]; data1[2, 1] = _controlData.CurrentDVR.Group0x51XX[50, 1];
                    data1[3, 0] = _controlData.CurrentDVR.Group0x51XX[51, 0]; data1[3, 1] = _controlData.CurrentDVR.Group0x51XX[51, 1];
                    data1[4, 0] = _controlData.CurrentDVR.Group0x51XX[52, 0]; data1[4, 1] = _controlData.CurrentDVR.Group0x51XX[52, 1];
                    data1[5, 0] = _controlData.CurrentDVR.Group0x51XX[53, 0]; data1[5, 1] = _controlData.CurrentDVR.Group0x51XX[53, 1];
                    data1[6, 0] = _controlData.CurrentDVR.Group0x51XX[54, 0]; data1[6, 1] = _controlData.CurrentDVR.Group0x51XX[54, 1];
                    data1[7, 0] = _controlData.CurrentDVR.Group0x51XX[55, 0]; data1[7, 1] = _controlData.CurrentDVR.Group0x51XX[55, 1];
                    data1[8, 0] = _controlData.CurrentDVR.Group0x51XX[56, 0]; data1[8, 1] = _controlData.CurrentDVR.Group0x51XX[56, 1];
                    data1[9, 0] = _controlData.CurrentDVR.Group0x51XX[57, 0]; data1[9, 1] = _controlData.CurrentDVR.Group0x51XX[57, 1];
                    data1[10, 0] = _controlData.CurrentDVR.Group0x51XX[58, 0]; data1[10, 1] = _controlData.CurrentDVR.Group0x51XX[58, 1];
                    data1[11, 0] = _controlData.CurrentDVR.Group0x51XX[59, 0]; data1[11, 1] = _controlData.CurrentDVR.Group0x51XX[59, 1];
                    data1[12, 0] = _controlData.CurrentDVR.Group0x51XX[60, 0]; data1[12, 1] = _controlData.CurrentDVR.Group0x51XX[60, 1];
                    data1[13, 0] = _controlData.CurrentDVR.Group0x51XX[61, 0]; data1[13, 1] = _controlData.CurrentDVR.Group0x51XX[61, 1];
                    data1[14, 0] = _controlData.CurrentDVR.Group0x51XX[62, 0]; data1[14, 1] = _controlData.CurrentDVR.Group0x51XX[62, 1];
                    data1[15, 0] = _controlData.CurrentDVR.Group0x51XX[63, 0]; data1[15, 1] = _controlData.CurrentDVR.Group0x51XX[63, 1];
                    
                    // Rows 64 to 79 go to 0x5140, because 64 = 0x40.
                    byte[,] data2 = new byte[16, 2];
                    data2[0, 0] = _controlData.CurrentDVR.Group0x51XX[64, 0]; data2[0, 1] = _controlData.CurrentDVR.Group0x51XX[64, 1];
                    data2[1, 0] = _controlData.CurrentDVR.Group0x51XX[65, 0]; data2[1, 1] = _controlData.CurrentDVR.Group0x51XX[65, 1];
                    data2[2, 0] = _controlData.CurrentDVR.Group0x51XX[66, 0]; data2[2, 1] = _controlData.CurrentDVR.Group0x51XX[66, 1];
                    data2[3, 0] = _controlData.CurrentDVR.Group0x51XX[67, 0]; data2[3, 1] = _controlData.CurrentDVR.Group0x51XX[67, 1];
                    data2[4, 0] = _controlData.CurrentDVR.Group0x51XX[68, 0]; data2[4, 1] = _controlData.CurrentDVR.Group0x51XX[68, 1];
                    data2[5, 0] = _controlData.CurrentDVR.Group0x51XX[69, 0]; data2[5, 1] = _controlData.CurrentDVR.Group0x51XX[69, 1];
                    data2[6, 0] = _controlData.CurrentDVR.Group0x51XX[70, 0]; data2[6, 1] = _controlData.CurrentDVR.Group0x51XX[70, 1];
                    data2[7, 0] = _controlData.CurrentDVR.Group0x51XX[71, 0]; data2[7, 1] = _controlData.CurrentDVR.Group0x51XX[71, 1];
                    data2[8, 0] = _controlData.CurrentDVR.Group0x51XX[72, 0]; data2[8, 1] = _controlData.CurrentDVR.Group0x51XX[72, 1];
                    data2[9, 0] = _controlData.CurrentDVR.Group0x51XX[73, 0]; data2[9, 1] = _controlData.CurrentDVR.Group0x51XX[73, 1];
                    data2[10, 0] = _controlData.CurrentDVR.Group0x51XX[74, 0]; data2[10, 1] = _controlData.CurrentDVR.Group0x51XX[74, 1];
                    data2[11, 0] = _controlData.CurrentDVR.Group0x51XX[75, 0]; data2[11, 1] = _controlData.CurrentDVR.Group0x51XX[75, 1];
                    data2[12, 0] = _controlData.CurrentDVR.Group0x51XX[76, 0]; data2[12, 1] = _controlData.CurrentDVR.Group0x51XX[76, 1];
                    data2[13, 0] = _controlData.CurrentDVR.Group0x51XX[77, 0]; data2[13, 1] = _controlData.CurrentDVR.Group0x51XX[77, 1];
                    data2[14, 0] = _controlData.CurrentDVR.Group0x51XX[78, 0]; data2[14, 1] = _controlData.CurrentDVR.Group0x51XX[78, 1];
                    data2[15, 0] = _controlData.CurrentDVR.Group0x51XX[79, 0]; data2[15, 1] = _controlData.CurrentDVR.Group0x51XX[79, 1];

                    // Only 8 rows, 80 to 87, go to 0x5150 (80 = 0x50). In total 56 registers are
                    // sent across four writes.
                    byte[,] data3 = new byte[8, 2];
                    data3[0, 0] = _controlData.CurrentDVR.Group0x51XX[80, 0]; data3[0, 1] = _controlData.CurrentDVR.Group0x51XX[80, 1];
                    data3[1, 0] = _controlData.CurrentDVR.Group0x51XX[81, 0]; data3[1, 1] = _controlData.CurrentDVR.Group0x51XX[81, 1];
                    data3[2, 0] = _controlData.CurrentDVR.Group0x51XX[82, 0]; data3[2, 1] = _controlData.CurrentDVR.Group0x51XX[82, 1];
                    data3[3, 0] = _controlData.CurrentDVR.Group0x51XX[83, 0]; data3[3, 1] = _controlData.CurrentDVR.Group0x51XX[83, 1];
                    data3[4, 0] = _controlData.CurrentDVR.Group0x51XX[84, 0]; data3[4, 1] = _controlData.CurrentDVR.Group0x51XX[84, 1];
                    data3[5, 0] = _controlData.CurrentDVR.Group0x51XX[85, 0]; data3[5, 1] = _controlData.CurrentDVR.Group0x51XX[85, 1];
                    data3[6, 0] = _controlData.CurrentDVR.Group0x51XX[86, 0]; data3[6, 1] = _controlData.CurrentDVR.Group0x51XX[86, 1];
                    data3[7, 0] = _controlData.CurrentDVR.Group0x51XX[87, 0]; data3[7, 1] = _controlData.CurrentDVR.Group0x51XX[87, 1];

                    // The four writes must go in increasing address order, and the 200 ms pause
                    // sits between each pair. The calling thread is therefore blocked for at least
                    // 600 ms in total.
                    _controlData.CurrentProtocol.Write(0x5120, data0);
                    // This pause separates consecutive block writes to the DVR.
                    Thread.Sleep(200);
                    _controlData.CurrentProtocol.Write(0x5130, data1);
                    Thread.Sleep(200);
                    _controlData.CurrentProtocol.Write(0x5140, data2);
                    Thread.Sleep(200);
                    // Unlike the advanced apply, no ReadAllData request is made here. The shown
                    // values refresh only through the normal read cycle.
                    _controlData.CurrentProtocol.Write(0x5150, data3);
                }
                finally
                {
                    // Runs even if a Write throws, so a failed transfer never leaves reading
                    // paused.
                    ResumeDVRReading();                // Enable the thread controlling the DVR
                }
            }
        }

        /// <summary>
        /// Pulls the whole event log from the DVR into _eventLogViewModel, newest first. The DVR
        /// store is a ring of slots 1 to 80, bounded by EVENT_NEWEST and EVENT_OLDEST. It may run
        /// on a worker task through ReadLogEventsAsync or directly from the save handler.
        /// Exceptions are caught here, so callers never see them.
        /// </summary>
        private void ReadLogEvents()
        {
            // Every return inside this try block still passes through the finally block. That
            // includes the "no events" early exit and a failed ReadEvent.
            try
            {
                // Stops background reading so it does not issue its own reads while events are
                // fetched register by register.
                StopDVRReading();

                // Get the group 0x80xx data from the DVR to determine the number of events stored and Event indices
                var dvr = _controlData.CurrentDVR;
                // A fresh read of group 0x80XX provides the current newest and oldest indices.
                // Values left from an earlier read could point at overwritten slots.
                dvr.Group0x80XX = _controlData.CurrentProtocol.Read(dvr.Group0x80XXStartAddress, dvr.Group0x80XXNumberOfRegisters);
                // Newest 0 with oldest 1 is the DVR's empty-store marker. Any other pair,
                // including equal indices, is read as holding events.
                if ((dvr.EVENT_NEWEST == 0) && (dvr.EVENT_OLDEST == 1))
                {
                    // There are no events logged
                    MessageBox.Show("There are no events logged in the DVR store.", "No Events Logged", MessageBoxButton.OK, MessageBoxImage.Information);
                    // On this early exit the existing list is not cleared, so events from an
                    // earlier read stay in _eventLogViewModel.
                    return;
                }
                // Clearing goes through the dispatcher because this method can run on a background
                // task, and the event collection belongs to the UI thread.
                Dispatcher.Invoke(new Action(() => _eventLogViewModel.ClearEvents()));

                // This flag is reset to false in the finally block. The full refresh it requests
                // therefore lasts only while events are being read.
                _controlData.ReadAllData = true;  

                // Update the log window
                StatusWindow.StatusMessage = "Reading the Events Log ..." + Environment.NewLine + Environment.NewLine + "Please Wait...";

                // Both notifications are raised so the status overlay is shown and brought to the
                // front while the read runs.
                OnPropertyChanged("StatusWindowDisplay");
                OnPropertyChanged("StatusWindowZIndex");

                // This is the non-wrapping case. For example, newest 12 and oldest 3 read slots 12
                // down to 3, which is 10 events.
                if (dvr.EVENT_NEWEST >= dvr.EVENT_OLDEST)
                {
                    //  Start reading the newest event first
                    for (int idx = dvr.EVENT_NEWEST; idx >= dvr.EVENT_OLDEST; idx--)
                    {
                        // A slot that cannot be read stops the loop. Events read before it stay in
                        // the list.
                        if (!ReadEvent(idx))
                            break;
                    }

                }
                else
                {
                    // First read from the newest down to 1
                    for (int idx = dvr.EVENT_NEWEST; idx >= 1; idx--)
                    {
                        // A failure here returns at once and skips the wrapped tail below. The
                        // finally block still resets the flags and resumes reading.
                        if (!ReadEvent(idx))
                            return;
                    }

                    // Now read the remaining events
                    for (int idx = 80; idx >= dvr.EVENT_OLDEST; idx--)
                    {
                        // This is the wrapped case. For example, newest 5 and oldest 60 read slots
                        // 5 to 1 and then 80 to 60, which is 26 events. The 80 here is the top
                        // slot of the ring.
                        if (!ReadEvent(idx))
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the message is logged. The stack trace and inner exception are dropped.
                Utilities.Logger.Error("ReadLogEvents exception. Message: " + ex.Message);
                MessageBox.Show("An error occured while reading the events log from the DVR. Please refer to the error log for additional information.",
                                "Events Log Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                // After a failure the view switches to the metering tab.
                ActivateMeteringTab();
            }
            finally
            {
                // Whatever path was taken, the full-read request is cleared before polling
                // restarts.
                _controlData.ReadAllData = false;
                // Pairs with the StopDVRReading at the top of the try block.
                ResumeDVRReading();
            }
        }

        /// <summary>
        /// Fetches one event slot through a handshake. First the slot number is written to 0x8003,
        /// then a transfer request is written to the group start register. The status register is
        /// polled, and once it reads 0x00 the whole group is read and checked. Returns true after
        /// adding the event to the view model. Returns false after DVR_LOG_EVENT_READ_MAX_RETRIES +
        /// 1 failed attempts.
        /// </summary>
        private bool ReadEvent(int eventIndex)
        {
            // A single counter covers both failure kinds, a code mismatch and a non-zero status.
            // With a maximum of 3 retries, the fourth failure of either kind ends the read.
            int retryNmbr = 0;   // the number of failed attempts to read the same event before giving up
            var dvr = _controlData.CurrentDVR;

            // Each pass repeats the whole handshake, including rewriting the slot number, so a
            // retry starts cleanly.
            while (true)
            {
                // Set the read event number
                byte[,] data = new byte[1, 2];
                // The high byte is zero and the slot goes in the second byte. The cast to byte is
                // enough because slots run from 1 to 80.
                data[0, 0] = 0x00;
                data[0, 1] = (byte)eventIndex;
                _controlData.CurrentProtocol.Write(0x8003, data);
                // The 70 ms pauses give the DVR time to act on each command before the next
                // access.
                Thread.Sleep(70);

                // Request the event data transfer
                data[0, 1] = 0x01;
                // The same array is reused with its first byte still 0x00, so this sends register
                // value 1 to the start address as the transfer request.
                _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x80XXStartAddress, data);
                Thread.Sleep(70);

                // Check the state of the transfer
                byte[,] status = _controlData.CurrentProtocol.Read(dvr.Group0x80XXStartAddress, 1);
                // Status 0x00 means the transfer finished and the event registers can be read.
                if (status[0, 1] == 0x00)
                {
                    // The read replaces the whole Group0x80XX on CurrentDVR, so EVENT_NEWEST and
                    // EVENT_OLDEST are overwritten too. The ring bounds in ReadLogEvents were read
                    // before this point.
                    dvr.Group0x80XX = _controlData.CurrentProtocol.Read(dvr.Group0x80XXStartAddress, dvr.Group0x80XXNumberOfRegisters);

                    // Fastest way to determine if the event is valid is simply check the Event Code field which = eventIndx + 100
                    if (dvr.EVENT_CODE == eventIndex + 100)     // Read line 0 is index 100 ...
                    {
                        // add the values the event object containing the data into the View
                        var ev = new DVREvent();

                        // The "Event Code" display item is filled from EVENT_INDEX, not from the
                        // EVENT_CODE value checked above.
                        ev.Items["Event Code"].Value = dvr.EVENT_INDEX; // The View display item cwith the EventCode Value
                        ev.Items["Year"].Value = dvr.EVENT_YEAR;
                        ev.Items["Month"].Value = dvr.EVENT_MONTH;
                        ev.Items["Day"].Value = dvr.EVENT_DAY;
                        ev.Items["Hour"].Value = dvr.EVENT_HOUR;
                        ev.Items["Minute"].Value = dvr.EVENT_MINUTE;
                        ev.Items["Second"].Value = dvr.EVENT_SECOND;
                        ev.Items["AverageLineToLineVoltage"].Value = dvr.EVENT_DATA_00;
                        ev.Items["PhaseCurrent"].Value = dvr.EVENT_DATA_01;
                        ev.Items["Real Power"].Value = dvr.EVENT_DATA_02;
                        ev.Items["Apparent Power"].Value = dvr.EVENT_DATA_03;
                        ev.Items["Field Current"].Value = dvr.EVENT_DATA_04;
                        ev.Items["Generator Speed"].Value = dvr.EVENT_DATA_05;
                        ev.Items["Auxiliary Input"].Value = dvr.EVENT_DATA_06;
                        ev.Items["Generator Temp1"].Value = dvr.EVENT_DATA_07;
                        ev.Items["Generator Temp2"].Value = dvr.EVENT_DATA_08;
                        ev.Items["Generator Temp3"].Value = dvr.EVENT_DATA_09;
                        ev.Items["Generator Temp4"].Value = dvr.EVENT_DATA_10;
                        ev.Items["Generator Temp5"].Value = dvr.EVENT_DATA_11;
                        ev.Items["Generator Temp6"].Value = dvr.EVENT_DATA_12;
                        ev.Items["Generator Temp7"].Value = dvr.EVENT_DATA_13;
                        ev.Items["Generator Temp8"].Value = dvr.EVENT_DATA_14;
                        // Bit 0 of EVENT_DATA_15 holds the 9 V supply and bit 1 holds the 5 V
                        // supply. For example, 0x0001 shows 9V PASS and 5V FAIL, while 0x0003
                        // shows both PASS.
                        ev.Items["Internal Power Supply 9V"].Value = ((dvr.EVENT_DATA_15 & 0x0001) == 0x0001) ? "PASS" : "FAIL";
                        ev.Items["Internal Power Supply 5V"].Value = ((dvr.EVENT_DATA_15 & 0x0002) == 0x0002) ? "PASS" : "FAIL";
                        ev.Items["Battery Power Supply"].Value = dvr.EVENT_DATA_16;
                        ev.Items["TotalSetpointContribution"].Value = dvr.EVENT_DATA_17;
                        ev.Items["Permanent Magnet Voltage"].Value = dvr.EVENT_DATA_18;
                        ev.Items["Rated Power"].Value = dvr.EVENT_DATA_19;
                        ev.Items["Rated Power Factor"].Value = dvr.EVENT_DATA_20;
                        ev.Items["Regulation Setpoint"].Value = dvr.EVENT_DATA_21;
                        ev.Items["Under Frequency Knee"].Value = dvr.EVENT_DATA_22;
                        ev.Items["Under Frequency Slope"].Value = dvr.EVENT_DATA_23;
                        ev.Items["Droop Percentage"].Value = dvr.EVENT_DATA_24;
                        ev.Items["PTTransformerTurns"].Value = dvr.EVENT_DATA_25;
                        ev.Items["CTTransformerTurns"].Value = dvr.EVENT_DATA_26;
                        // Enum-like fields are stored as their ToString() text, so the log shows
                        // names rather than numbers.
                        ev.Items["Regulation Mode"].Value = dvr.EVENT_DATA_27.ToString();
                        ev.Items["DigitalIOUP"].Value = dvr.EVENT_DATA_28_UP.ToString();
                        ev.Items["DigitalIODOWN"].Value = dvr.EVENT_DATA_28_DOWN.ToString();
                        ev.Items["DigitalIOExcitationOFF"].Value = dvr.EVENT_DATA_28_EXCITATION_OFF.ToString();
                        ev.Items["DigitalIODroopOFF"].Value = dvr.EVENT_DATA_28_DROOP_OFF.ToString();
                        ev.Items["DigitalIOVARPFOFF"].Value = dvr.EVENT_DATA_28_VAR_PF_OFF.ToString();
                        ev.Items["DigitalIORESET"].Value = dvr.EVENT_DATA_28_DVR_RESET.ToString();
                        ev.Items["DigitalIOVoltageMatch"].Value = dvr.EVENT_DATA_28_VOLTAGE_MATCH.ToString();
                        ev.Items["DigitalIOOutputContact"].Value = dvr.EVENT_DATA_28_OUTPUT_CONTACT.ToString();
                        // Drops the first character of the frame size's text form. For example,
                        // "X123" becomes "123", and a one-character text becomes an empty string.
                        ev.Items["Generator Frame Size"].Value = dvr.EVENT_DATA_29.ToString().Substring(1, dvr.EVENT_DATA_29.ToString().Length - 1);
                        // Keeps only the upper 16 bits of EVENT_DATA_30 and reads them as signed.
                        // For example, 0x00050000 gives 5 and 0xFFFE0000 gives -2.
                        ev.Items["Threshold Value"].Value = (short)((dvr.EVENT_DATA_30 & 0xFFFF0000) >> 16);
                        ev.Items["Threshold Timer"].Value = dvr.EVENT_DATA_31;
                        ev.Items["Current Preset Active"].Value = dvr.EVENT_DATA_32;

                        // Populate the display object but use the wpf dispatcher to cause the update VM display object to be on the UI thread
                        Dispatcher.Invoke(new Action(() =>
                        {
                            // Dispatcher.Invoke blocks until the UI thread has added the event, so
                            // events keep the order in which they were read.
                            _eventLogViewModel.AddEvent(ev);
                        }));
                        return true;
                    }

                    // A completed transfer that returned the wrong code is retried immediately
                    // while attempts remain.
                    if (++retryNmbr <= DVR_LOG_EVENT_READ_MAX_RETRIES)
                        continue;

                    Utilities.Logger.Error("Gave up trying to read event " + eventIndex);
                    return false;
                }

                // Status 0xFF is logged as an error, but it is still retried like any other
                // non-zero status.
                if (status[0, 1] == 0xFF)
                {
                    Utilities.Logger.Error("An error was reported while reading event IDX " + eventIndex);
                }

                // Any status other than 0x00, such as one still in progress, uses up an attempt
                // before the handshake is repeated.
                if (++retryNmbr > DVR_LOG_EVENT_READ_MAX_RETRIES)
                    break;
            }

            Utilities.Logger.Error("Gave up trying to read event " + eventIndex);
            return false;
        }

        /// <summary>
        /// Starts ReadLogEvents on a thread-pool task and returns at once. ReadLogEvents catches
        /// its own exceptions, so the task is not awaited.
        /// </summary>
        private void ReadLogEventsAsync()
        {
            Task.Factory.StartNew(() =>
            {
                ReadLogEvents();
            });
        }

        /// <summary>
        /// Writes the events already held by _eventLogViewModel to a CSV file. It pairs each event
        /// in AllEvents with the row at the same index in EventsLogView.Table, so the two must stay
        /// in the same order and have the same count. Errors are logged and reported with a message
        /// box, not thrown.
        /// </summary>
        private void WriteLogEvents(string filename)
        {
            try
            {
                // StreamWriter(string) creates the file, or overwrites an existing one. With no
                // events the file ends up empty, without even a header line.
                using (var sw = new StreamWriter(filename))
                {

                    // The header is completed during the first event, because its field columns
                    // come from DVREvent.EventFields.
                    var header = "Line Number,Event Code,Event Description";
                    // Write each event
                    int idx = 0;
                    foreach (var ev in _eventLogViewModel.AllEvents)
                    {
                        // The line number and description come from the table row, while the code
                        // text comes from the event itself.
                        DataRow dataRow = _eventLogViewModel.EventsLogView.Table.Rows[idx];

                        var line = dataRow["LineNum"] + "," +
                                   _eventLogViewModel.AllEvents[idx].Items["Event Code"].GetStringRepresentation("Event Code") + "," +
                                   dataRow["EventCode"];

                        // Field values are appended in EventFields order, so each value falls
                        // under the header column built from the same list.
                        foreach (var field in DVREvent.EventFields)
                        {
                            // Add the header only once
                            if (idx == 0)
                                header += "," + field;

                            // Uses the current idx, which still points at this event because idx
                            // is incremented only after the line is built.
                            line += "," + _eventLogViewModel.AllEvents[idx].Items[field].GetStringRepresentation(field);
                        }

                        // Write the file header; based upon the regulator type
                        if (idx++ == 0)
                        {
                            // The time column header depends on the regulator type. DVR2500 units
                            // get a formatted timestamp column.
                            if (DVRType == RegulatorType.DVR2500)
                            {
                                // The header already ends with "\r\n" and WriteLine adds another
                                // line ending, so an empty line follows the header in the file.
                                header += ",Time Stamp (mm/dd/yy hh:mm:ss)\r\n";
                            }
                            else
                            {
                                header += ",Event Time\r\n";
                            }
                            // The header is written after the first event's line is assembled but
                            // before that line is written, so it still comes first in the file.
                            sw.WriteLine(header);
                        }

                        // Write the line event time
                        if (DVRType == RegulatorType.DVR2500)
                            line += "," + ev.DateTime();
                        else
                            line += "," + ev.DateTimeTimestamp;

                        // Each event line ends with its time value, matching the last header
                        // column.
                        sw.WriteLine(line);
                    }
                }
            }
            catch (Exception x)
            {
                Utilities.Logger.Error("An exception occured while processing the logged events. Ex: " + x.Message);
                MessageBox.Show("An error occured while attempting to save the events log to the file. Please refer to the error log for additional information.",
                                "Save Events Log Error", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }


        /// <summary>
        /// Starts a background read of the event log. It runs only while connected and only in the
        /// STBY, FAULT or IDLE unit states.
        /// </summary>
        private void ButtonGetEventsLogClicked(object sender, EventArgs e)
        {
            // When disconnected the click is ignored without any message.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // Only perform the event read if the DVR is in Standby, Fault or Idle
                if ((_controlData.CurrentDVR.UNIT_STATE != DVRState.STBY) &&
                    (_controlData.CurrentDVR.UNIT_STATE != DVRState.FAULT) &&
                    (_controlData.CurrentDVR.UNIT_STATE != DVRState.IDLE))
                {
                    // Any state other than those three blocks the read and tells the user which
                    // states are allowed.
                    MessageBox.Show("The DVR must be in STANDBY, FAULT, or IDLE state in order to request the events log.", "Invalid DVR State for Operation", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return;
                }

                // Returns at once. Events appear in the log view as the background task adds them.
                ReadLogEventsAsync();
            }
        }



        /// <summary>
        /// Reads the event log again and saves it to a CSV file that the user chooses. The
        /// connection and unit-state checks are the same as for the background read.
        /// </summary>
        private void ButtonSaveEventsLogClicked(object sender, EventArgs e)
        {
            // This first check avoids showing the dialog when there is no link.
            if (!_controlData.CurrentProtocol.IsConnected)
                return;

            // Only perform the event read if the DVR is in Standby, Fault or Idle
            if ((_controlData.CurrentDVR.UNIT_STATE != DVRState.STBY) &&
                (_controlData.CurrentDVR.UNIT_STATE != DVRState.FAULT) &&
                (_controlData.CurrentDVR.UNIT_STATE != DVRState.IDLE))
            {
                // Wrong unit state stops the save before the file dialog opens.
                MessageBox.Show("The DVR must be in STANDBY, FAULT, or IDLE state in order to request and save events.", "Invalid DVR State for Operation", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }


            var diag = new System.Windows.Forms.SaveFileDialog();
            // The dialog starts in a Data folder beside the current working directory. The result
            // therefore depends on where the process was started.
            diag.InitialDirectory = Path.GetFullPath(Directory.GetCurrentDirectory() + @"\..\Data");
            diag.FileName = "*.csv";
            diag.Title = "Save Event Logs";
            diag.Filter = "Event Logs | *.csv | All Files | *.*";

            // Closing the dialog any way other than OK cancels the save.
            if (diag.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            string filename = diag.FileName;
            // The connection is checked again because it can drop while the modal dialog is open.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // CursorWait surrounds the read and the write, which run synchronously on this
                // thread. The dispatcher calls inside ReadLogEvents then run directly on it.
                using (new CursorWait(false, false))
                {
                    // WriteLogEvents runs even if this read fails or finds no events. In that case
                    // it saves whatever the view model already holds.
                    ReadLogEvents();
                    WriteLogEvents(filename);
                }
            }
        }

        /// <summary>
        /// Sets the DVR's real-time clock to the PC's local time. The unit must be in STBY.
        /// </summary>
        private void ButtonSetDVRClockClicked(object sender, EventArgs e)
        {
            // Only set the clock if the DVR is in Standby
            if (_controlData.CurrentDVR.UNIT_STATE != DVRState.STBY)
            {
                // The STBY check happens before any I/O. This handler does not test IsConnected
                // itself.
                MessageBox.Show("The DVR must be in STANDBY state in order to set the RTC clock.", "Invalid DVR State for Operation", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // Reading is paused before the RTC handshake, and the finally block always resumes it.
            StopDVRReading();
            try
            {
                // Check if the DVR is currently busy
                WaitForRTCStatus(_controlData);

                // make sure none of the buttons are waiting to be processed
                WaitForRTCCommand(_controlData);

                // Update variables
                _controlData.CurrentDVR.RTC_CONTROL = RTCControl.SET_TIME;

                // The PC time is read once, so all six fields come from the same instant.
                var now = DateTime.Now;
                // The year is sent as an offset from 2000, so year 2000 + n is stored as n.
                _controlData.CurrentDVR.RTC_YEAR = (ushort)(now.Year - 2000);
                _controlData.CurrentDVR.RTC_MONTH = (ushort)now.Month;
                _controlData.CurrentDVR.RTC_DAY = (ushort)now.Day;
                _controlData.CurrentDVR.RTC_HOUR = (ushort)now.Hour;
                _controlData.CurrentDVR.RTC_MINUTE = (ushort)now.Minute;
                _controlData.CurrentDVR.RTC_SECOND = (ushort)now.Second;


                // Write to the registers
                _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x50XXStartAddress, _controlData.CurrentDVR.Group0x50XX);

                // Trigger the change to the DVR
                byte[,] data0 = new byte[1, 2];
                // Row 0 of Group0x50XX is written again on its own after the full group write, to
                // trigger the change.
                data0[0, 0] = _controlData.CurrentDVR.Group0x50XX[0, 0];
                data0[0, 1] = _controlData.CurrentDVR.Group0x50XX[0, 1];

                _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x50XXStartAddress, data0);
                // The 50 ms pause happens before reading resumes.
                Thread.Sleep(50);                                                // 50ms wait for DVR to reset time setting
            }
            finally
            {
                // A full refresh follows even if a write failed, so the view shows the DVR's
                // actual clock.
                _controlData.ReadAllData = true;          // Causes a complete refresh
                // Pairs with the StopDVRReading call above the try block.
                ResumeDVRReading();                // Enable the thread controlling the DVR
            }
        }

        /// <summary>
        /// Lets the user pick an XML calibration file and hands its path to
        /// ParseCalibrationConstantsData. No connection or unit-state check is made here.
        /// </summary>
        private void ButtonCalibrationConstantsLoadClicked(object sender, EventArgs e)
        {
            // Ask the user for a file name 
            var fileDialog = new System.Windows.Forms.OpenFileDialog();

            // Path.Combine with a single element just returns that path,
            // ProgramDataFolderName\Data.
            fileDialog.InitialDirectory = Path.Combine(new[] { Path.Combine(Utilities.ProgramDataFolderName, "Data") });
            fileDialog.FileName = "*.xml";
            fileDialog.Title = "Load VR Configuration";
            fileDialog.Filter = "Config Files | *.xml | All Files | *.*";
            fileDialog.FilterIndex = 1;

            // Only Cancel aborts. Any other dialog result goes on to parse the file name returned
            // by the dialog.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // Parse the file
            ParseCalibrationConstantsData(fileDialog.FileName);
        }

        /// <summary>
        /// Lets the user choose where to save the calibration constants and hands the path to
        /// SaveCalibrationConstantsData. Like the load handler, it needs no DVR connection.
        /// </summary>
        private void ButtonCalibrationConstantsSaveClicked(object sender, EventArgs e)
        {
            // Ask the user for a file name 
            var fileDialog = new System.Windows.Forms.SaveFileDialog();

            // Starts in the same ProgramDataFolderName\Data folder as the load dialog, so saved
            // files are found again on load.
            fileDialog.InitialDirectory = Path.Combine(new[] { Path.Combine(Utilities.ProgramDataFolderName, "Data") });
            fileDialog.FileName = "*.xml";
            fileDialog.Title = "Save VR Configuration";
            fileDialog.Filter = "Config Files | *.xml | All Files | *.*";
            fileDialog.FilterIndex = 1;

            // As with loading, only an explicit Cancel stops the save.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                return;

            // Save the file
            SaveCalibrationConstantsData(fileDialog.FileName);
        }
        #endregion
    }
}
