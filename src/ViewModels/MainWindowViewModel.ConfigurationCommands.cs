/*
 * Handlers for the configuration and setup controls that push edited settings to the connected
 * device. Most handlers work the same way: they pause polling with StopDVRReading, copy selected
 * rows from the cached register groups on _controlData.CurrentDVR into byte[,] blocks of two bytes
 * per row, write each block with CurrentProtocol.Write, then resume polling. Several also tell
 * _configurationViewModel to update afterwards. Each block's address is the group base plus the
 * first row's index in hex, so row 52 of Group0x54XX goes to 0x5434 because 52 is 0x34. Refresh
 * handlers only raise _controlData.ReadAllData while polling is paused, and the setup handlers set
 * one model property and send one row through WriteToDVR.
 */
using System;
using System.Threading;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using GalaSoft.MvvmLight;

namespace DVR_Portal_2_0.ViewModels
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Control Command Methods
        
        /// <summary>
        /// Sends row 3 of Group0x71XX to 0x7103 as a single register. The row is copied from the
        /// cached group as it stands; nothing is read back and the view model is not notified.
        /// </summary>
        private void ButtonVRModeCommandClicked(object sender, EventArgs e)
        {
            // Every handler in this file first checks that the protocol is connected. When it is
            // not, this handler does nothing and polling is never stopped.
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // Polling is paused before any write and resumed in the finally block, so a failed
                // write still restarts the read loop.
                StopDVRReading();
                try
                {
                    // Each inner pair is one register: column 0 and column 1 of the cached row, in
                    // that order.
                    byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x71XX[3, 0], _controlData.CurrentDVR.Group0x71XX[3, 1] } };
                    _controlData.CurrentProtocol.Write(0x7103, newValues);
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Writes the frame size register and, unless the custom size is selected, reloads the
        /// whole Group0x62XX block so the view model sees values that follow from the new size.
        /// </summary>
        private void FrameSizeApply(object sender, EventArgs e)
        {
            // Acts only while the configuration tab and its "operating modes" subtab are open. The
            // strings must match exactly, so any change in tab naming turns this handler into a
            // no-op.
            if (_controlData.ActiveTab != "configuration" || _controlData.ActiveConfigurationTab != "operating modes") return;

            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                try
                {
                    // Row 4 of Group0x53XX goes to 0x5304, following the base plus row index rule.
                    byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x53XX[4, 0], _controlData.CurrentDVR.Group0x53XX[4, 1] } };
                    _controlData.CurrentProtocol.Write(0x5304, newValues);
                    // Waits one DVR_REFRESH_RATE interval between the write and the read-back
                    // below, so the read does not follow the write immediately.
                    Thread.Sleep(DVR_REFRESH_RATE);

                    // With the custom frame size (_CUST) the 0x62XX group is neither reread nor
                    // reported, so the cached values stay as they were.
                    if (_controlData.CurrentDVR.CFG_FSIZE != DVR.FrameSize._CUST)
                    {
                        // Replaces the whole cached Group0x62XX array with a fresh read from its
                        // start address and register count, then calls Group0x62XXChanged so the
                        // view model picks up the new array.
                        _controlData.CurrentDVR.Group0x62XX = _controlData.CurrentProtocol.Read(_controlData.CurrentDVR.Group0x62XXStartAddress, _controlData.CurrentDVR.Group0x62XXNumberOfRegisters);
                        _configurationViewModel.Group0x62XXChanged();
                    }
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Writes the set point registers: one row of Group0x54XX and five separate blocks of
        /// Group0x63XX. It then refreshes the view model and reloads Group0x20XX from the device.
        /// </summary>
        private void ButtonSetPointsApplyCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                // Row 52 goes to 0x5434 (52 is 0x34).
                byte[,] newValues0x54XX = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[52, 0], _controlData.CurrentDVR.Group0x54XX[52, 1] } };

                // Rows 3 to 6 are contiguous, so they go out as one four-row block starting at
                // 0x6303.
                byte[,] newValues0x63XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[3, 0], _controlData.CurrentDVR.Group0x63XX[3, 1] },
                                                         { _controlData.CurrentDVR.Group0x63XX[4, 0], _controlData.CurrentDVR.Group0x63XX[4, 1] },
                                                         { _controlData.CurrentDVR.Group0x63XX[5, 0], _controlData.CurrentDVR.Group0x63XX[5, 1] },
                                                         { _controlData.CurrentDVR.Group0x63XX[6, 0], _controlData.CurrentDVR.Group0x63XX[6, 1] }};

                // The Group0x63XX rows are split into blocks wherever indices skip: 3–6, 11–12,
                // 15, 17 and 22–23. Rows in between are not sent by this handler.
                byte[,] newValues0x63XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[11, 0], _controlData.CurrentDVR.Group0x63XX[11, 1] },
                                                         { _controlData.CurrentDVR.Group0x63XX[12, 0], _controlData.CurrentDVR.Group0x63XX[12, 1] }};

                byte[,] newValues0x63XX3 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[15, 0], _controlData.CurrentDVR.Group0x63XX[15, 1] } };

                byte[,] newValues0x63XX4 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[17, 0], _controlData.CurrentDVR.Group0x63XX[17, 1] } };

                byte[,] newValues0x63XX5 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[22, 0], _controlData.CurrentDVR.Group0x63XX[22, 1] },
                                                         { _controlData.CurrentDVR.Group0x63XX[23, 0], _controlData.CurrentDVR.Group0x63XX[23, 1] }};

                // The arrays above are built before the try, and the writes run in the order
                // listed. If one write throws, the later blocks are not sent, but the finally
                // block below still runs.
                try
                {
                    _controlData.CurrentProtocol.Write(0x5434, newValues0x54XX);
                    
                    _controlData.CurrentProtocol.Write(0x6303, newValues0x63XX1);
                    _controlData.CurrentProtocol.Write(0x630B, newValues0x63XX2);
                    _controlData.CurrentProtocol.Write(0x630F, newValues0x63XX3);
                    _controlData.CurrentProtocol.Write(0x6311, newValues0x63XX4);
                    _controlData.CurrentProtocol.Write(0x6316, newValues0x63XX5);
                }
                finally
                {
                    // The nested try makes sure ResumeDVRReading runs even if the view model
                    // update or the Group0x20XX read throws.
                    try
                    {
                        // Runs whether or not every write succeeded, because it sits in the outer
                        // finally. The view model is therefore refreshed after a partial write
                        // too.
                        _configurationViewModel.UpdateSetPoints();

                        // Reloads all of Group0x20XX after the set points are written.
                        // Group0x20XXChanged is then called with false.
                        _controlData.CurrentDVR.Group0x20XX = _controlData.CurrentProtocol.Read(_controlData.CurrentDVR.Group0x20XXStartAddress, _controlData.CurrentDVR.Group0x20XXNumberOfRegisters);
                        _configurationViewModel.Group0x20XXChanged(false);
                    }
                    finally
                    {
                        ResumeDVRReading();
                    }
                }
            }
        }

        /// <summary>
        /// Asks for a full reread instead of writing anything. The flag is raised while polling is
        /// stopped, and no register is read in this method itself.
        /// </summary>
        private void ButtonSetPointsRefreshCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                // Only the flag is set here. The actual reread is left to whatever consumes
                // ReadAllData after polling resumes.
                _controlData.ReadAllData = true;
                ResumeDVRReading();
            }
        }

        /// <summary>
        /// Writes the auxiliary control rows 10, 19 and 29 of Group0x63XX as three single-register
        /// writes, then reports the outcome through e.IsSuccess.
        /// </summary>
        private void ButtonAuxControlApplyCommandClicked(object sender, StatusEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // Polling stops before the try, and the row copies are made inside it, so an
                // indexing error still reaches ResumeDVRReading.
                StopDVRReading();

                try
                {
                    // Rows 10, 19 and 29 map to 0x630A, 0x6313 and 0x631D (10 = 0x0A, 19 = 0x13,
                    // 29 = 0x1D).
                    byte[,] newValues0x63XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[10, 0], _controlData.CurrentDVR.Group0x63XX[10, 1] } };
                    byte[,] newValues0x63XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[19, 0], _controlData.CurrentDVR.Group0x63XX[19, 1] } };
                    byte[,] newValues0x63XX3 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[29, 0], _controlData.CurrentDVR.Group0x63XX[29, 1] } };

                    _controlData.CurrentProtocol.Write(0x630A, newValues0x63XX1);
                    _controlData.CurrentProtocol.Write(0x6313, newValues0x63XX2);
                    _controlData.CurrentProtocol.Write(0x631D, newValues0x63XX3);
                }
                finally
                {
                    ResumeDVRReading();
                }
                // Reached only if every write returned without throwing. An exception skips this
                // line, and when disconnected the handler never touches e, so IsSuccess keeps
                // whatever value the caller put in it.
                e.IsSuccess = true;
            }
        }

        /// <summary>
        /// Sends row 18 of Group0x63XX to 0x6312, between the row 17 set point and the row 19
        /// auxiliary control register written elsewhere in this file.
        /// </summary>
        private void AuxiliaryInputTypeChanged(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[18, 0], _controlData.CurrentDVR.Group0x63XX[18, 1] } };
                // Polling was stopped above, but no ResumeDVRReading follows here; the rest of the
                // exchange is handed to WriteToDVR with a null third argument and true.
                WriteToDVR(0x6312, newValues, null, true);
            }
        }

        /// <summary>
        /// Writes the protection settings: eight blocks of Group0x54XX and the first 18 rows of
        /// Group0x70XX. It calls UpdateProtectionSettings only if all writes succeed.
        /// </summary>
        private void ButtonProtectionsApplyCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                try
                {
                    // Here StopDVRReading sits inside the try, so the finally block resumes
                    // polling even if building the arrays throws.
                    StopDVRReading();

                    byte[,] newValues0x54XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[0, 0], _controlData.CurrentDVR.Group0x54XX[0, 1] } };
                    
                    // Rows 2–3 form one block at 0x5402. Row 4 is skipped here and sent by the
                    // limits handler, and row 6 is sent by the thermal handler.
                    byte[,] newValues0x54XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[2, 0], _controlData.CurrentDVR.Group0x54XX[2, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[3, 0], _controlData.CurrentDVR.Group0x54XX[3, 1] }};

                    byte[,] newValues0x54XX3 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[5, 0], _controlData.CurrentDVR.Group0x54XX[5, 1] } };

                    // Row 8 is also sent by the thermal settings handler, so both apply buttons
                    // write this register from the same cached row.
                    byte[,] newValues0x54XX4 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[7, 0], _controlData.CurrentDVR.Group0x54XX[7, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[8, 0], _controlData.CurrentDVR.Group0x54XX[8, 1] }};

                    // Rows 9–18 and rows 19–26 are contiguous but go out as two writes, at 0x5409
                    // (9 = 0x09) and 0x5413 (19 = 0x13).
                    byte[,] newValues0x54XX5 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[9, 0], _controlData.CurrentDVR.Group0x54XX[9, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[10, 0], _controlData.CurrentDVR.Group0x54XX[10, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[11, 0], _controlData.CurrentDVR.Group0x54XX[11, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[12, 0], _controlData.CurrentDVR.Group0x54XX[12, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[13, 0], _controlData.CurrentDVR.Group0x54XX[13, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[14, 0], _controlData.CurrentDVR.Group0x54XX[14, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[15, 0], _controlData.CurrentDVR.Group0x54XX[15, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[16, 0], _controlData.CurrentDVR.Group0x54XX[16, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[17, 0], _controlData.CurrentDVR.Group0x54XX[17, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[18, 0], _controlData.CurrentDVR.Group0x54XX[18, 1] }};

                    byte[,] newValues0x54XX6 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[19, 0], _controlData.CurrentDVR.Group0x54XX[19, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[20, 0], _controlData.CurrentDVR.Group0x54XX[20, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[21, 0], _controlData.CurrentDVR.Group0x54XX[21, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[22, 0], _controlData.CurrentDVR.Group0x54XX[22, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[23, 0], _controlData.CurrentDVR.Group0x54XX[23, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[24, 0], _controlData.CurrentDVR.Group0x54XX[24, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[25, 0], _controlData.CurrentDVR.Group0x54XX[25, 1] },
                                                             { _controlData.CurrentDVR.Group0x54XX[26, 0], _controlData.CurrentDVR.Group0x54XX[26, 1] }};

                    // Single rows 54 and 79 go to 0x5436 and 0x544F (54 = 0x36, 79 = 0x4F).
                    byte[,] newValues0x54XX7 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[54, 0], _controlData.CurrentDVR.Group0x54XX[54, 1] } };

                    byte[,] newValues0x54XX8 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[79, 0], _controlData.CurrentDVR.Group0x54XX[79, 1] } };

                    // Rows 0 through 17 of Group0x70XX form one block of 18 registers, sent to
                    // that group's start address.
                    byte[,] newValues0x70XX = new byte[,] { { _controlData.CurrentDVR.Group0x70XX[0, 0], _controlData.CurrentDVR.Group0x70XX[0, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[1, 0], _controlData.CurrentDVR.Group0x70XX[1, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[2, 0], _controlData.CurrentDVR.Group0x70XX[2, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[3, 0], _controlData.CurrentDVR.Group0x70XX[3, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[4, 0], _controlData.CurrentDVR.Group0x70XX[4, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[5, 0], _controlData.CurrentDVR.Group0x70XX[5, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[6, 0], _controlData.CurrentDVR.Group0x70XX[6, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[7, 0], _controlData.CurrentDVR.Group0x70XX[7, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[8, 0], _controlData.CurrentDVR.Group0x70XX[8, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[9, 0], _controlData.CurrentDVR.Group0x70XX[9, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[10, 0], _controlData.CurrentDVR.Group0x70XX[10, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[11, 0], _controlData.CurrentDVR.Group0x70XX[11, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[12, 0], _controlData.CurrentDVR.Group0x70XX[12, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[13, 0], _controlData.CurrentDVR.Group0x70XX[13, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[14, 0], _controlData.CurrentDVR.Group0x70XX[14, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[15, 0], _controlData.CurrentDVR.Group0x70XX[15, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[16, 0], _controlData.CurrentDVR.Group0x70XX[16, 1] },
                                                            { _controlData.CurrentDVR.Group0x70XX[17, 0], _controlData.CurrentDVR.Group0x70XX[17, 1] }};

                    // Row 0 is sent to Group0x54XXStartAddress, not to a literal address, and the
                    // 0x70XX block below is sent the same way.
                    _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x54XXStartAddress, newValues0x54XX1);
                    _controlData.CurrentProtocol.Write(0x5402, newValues0x54XX2);
                    _controlData.CurrentProtocol.Write(0x5405, newValues0x54XX3);
                    _controlData.CurrentProtocol.Write(0x5407, newValues0x54XX4);
                    _controlData.CurrentProtocol.Write(0x5409, newValues0x54XX5);
                    _controlData.CurrentProtocol.Write(0x5413, newValues0x54XX6);
                    _controlData.CurrentProtocol.Write(0x5436, newValues0x54XX7);
                    _controlData.CurrentProtocol.Write(0x544F, newValues0x54XX8);
                    _controlData.CurrentProtocol.Write(_controlData.CurrentDVR.Group0x70XXStartAddress, newValues0x70XX);
                
                    // Inside the try after the last write, so an exception in any write skips this
                    // view model update while polling still resumes.
                    _configurationViewModel.UpdateProtectionSettings();
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Same pattern as the set points refresh: it only raises ReadAllData between stopping and
        /// resuming polling.
        /// </summary>
        private void ButtonProtectionsRefreshCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.ReadAllData = true;
                ResumeDVRReading();
            }
        }

        /// <summary>
        /// Writes the limit registers: rows 4, 51 and 53 of Group0x54XX and rows 13–14, 16 and 30
        /// of Group0x63XX. It calls UpdateProtectionSettingLimits only if all six writes succeed.
        /// </summary>
        private void ButtonLimitsApplyCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                // Rows 4, 51 and 53 map to 0x5404, 0x5433 and 0x5435. Row 52 between them belongs
                // to the set points handler.
                byte[,] newValues0x54XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[4, 0], _controlData.CurrentDVR.Group0x54XX[4, 1] } };
                byte[,] newValues0x54XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[51, 0], _controlData.CurrentDVR.Group0x54XX[51, 1] } };
                byte[,] newValues0x54XX3 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[53, 0], _controlData.CurrentDVR.Group0x54XX[53, 1] } };

                // Rows 13–14 form one two-register block at 0x630D. Row 15 is skipped here because
                // the set points handler sends it.
                byte[,] newValues0x63XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[13, 0], _controlData.CurrentDVR.Group0x63XX[13, 1] },
                                                         { _controlData.CurrentDVR.Group0x63XX[14, 0], _controlData.CurrentDVR.Group0x63XX[14, 1] }};
                byte[,] newValues0x63XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[16, 0], _controlData.CurrentDVR.Group0x63XX[16, 1] } };
                byte[,] newValues0x63XX3 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[30, 0], _controlData.CurrentDVR.Group0x63XX[30, 1] } };

                try
                {
                    _controlData.CurrentProtocol.Write(0x5404, newValues0x54XX1);
                    _controlData.CurrentProtocol.Write(0x5433, newValues0x54XX2);
                    _controlData.CurrentProtocol.Write(0x5435, newValues0x54XX3);

                    // The Group0x63XX writes follow all of the Group0x54XX writes, and a throw
                    // anywhere stops the rest of the sequence.
                    _controlData.CurrentProtocol.Write(0x630D, newValues0x63XX1);
                    _controlData.CurrentProtocol.Write(0x6310, newValues0x63XX2);
                    _controlData.CurrentProtocol.Write(0x631E, newValues0x63XX3);

                    // Not reached if a write throws, unlike the thermal handler, which updates its
                    // view in finally.
                    _configurationViewModel.UpdateProtectionSettingLimits();
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Raises ReadAllData while polling is stopped, like the other refresh handlers.
        /// </summary>
        private void ButtonLimitsRefreshCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.ReadAllData = true;
                ResumeDVRReading();
            }
        }

        /// <summary>
        /// Writes the thermal protection settings in six blocks of Group0x54XX covering 83
        /// registers: rows 1, 6, 8, 27–50, 55–78 and 80–111.
        /// </summary>
        private void ButtonProtectionSettingsThermalSettingsApplyCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                // Rows 1, 6 and 8 go out as single registers to 0x5401, 0x5406 and 0x5408.
                byte[,] newValues0x54XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[1, 0], _controlData.CurrentDVR.Group0x54XX[1, 1] } };

                byte[,] newValues0x54XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[6, 0], _controlData.CurrentDVR.Group0x54XX[6, 1] } };

                byte[,] newValues0x54XX3 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[8, 0], _controlData.CurrentDVR.Group0x54XX[8, 1] } };

                // Rows 27 to 50 form one block of 24 registers starting at 0x541B (27 = 0x1B).
                byte[,] newValues0x54XX4 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[27, 0], _controlData.CurrentDVR.Group0x54XX[27, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[28, 0], _controlData.CurrentDVR.Group0x54XX[28, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[29, 0], _controlData.CurrentDVR.Group0x54XX[29, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[30, 0], _controlData.CurrentDVR.Group0x54XX[30, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[31, 0], _controlData.CurrentDVR.Group0x54XX[31, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[32, 0], _controlData.CurrentDVR.Group0x54XX[32, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[33, 0], _controlData.CurrentDVR.Group0x54XX[33, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[34, 0], _controlData.CurrentDVR.Group0x54XX[34, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[35, 0], _controlData.CurrentDVR.Group0x54XX[35, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[36, 0], _controlData.CurrentDVR.Group0x54XX[36, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[37, 0], _controlData.CurrentDVR.Group0x54XX[37, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[38, 0], _controlData.CurrentDVR.Group0x54XX[38, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[39, 0], _controlData.CurrentDVR.Group0x54XX[39, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[40, 0], _controlData.CurrentDVR.Group0x54XX[40, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[41, 0], _controlData.CurrentDVR.Group0x54XX[41, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[42, 0], _controlData.CurrentDVR.Group0x54XX[42, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[43, 0], _controlData.CurrentDVR.Group0x54XX[43, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[44, 0], _controlData.CurrentDVR.Group0x54XX[44, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[45, 0], _controlData.CurrentDVR.Group0x54XX[45, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[46, 0], _controlData.CurrentDVR.Group0x54XX[46, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[47, 0], _controlData.CurrentDVR.Group0x54XX[47, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[48, 0], _controlData.CurrentDVR.Group0x54XX[48, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[49, 0], _controlData.CurrentDVR.Group0x54XX[49, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[50, 0], _controlData.CurrentDVR.Group0x54XX[50, 1] }};

                // Rows 55 to 78 form one 24-register block at 0x5437 (55 = 0x37). Row 54 before it
                // and row 79 after it are sent by the protections handler.
                byte[,] newValues0x54XX5 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[55, 0], _controlData.CurrentDVR.Group0x54XX[55, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[56, 0], _controlData.CurrentDVR.Group0x54XX[56, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[57, 0], _controlData.CurrentDVR.Group0x54XX[57, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[58, 0], _controlData.CurrentDVR.Group0x54XX[58, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[59, 0], _controlData.CurrentDVR.Group0x54XX[59, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[60, 0], _controlData.CurrentDVR.Group0x54XX[60, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[61, 0], _controlData.CurrentDVR.Group0x54XX[61, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[62, 0], _controlData.CurrentDVR.Group0x54XX[62, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[63, 0], _controlData.CurrentDVR.Group0x54XX[63, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[64, 0], _controlData.CurrentDVR.Group0x54XX[64, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[65, 0], _controlData.CurrentDVR.Group0x54XX[65, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[66, 0], _controlData.CurrentDVR.Group0x54XX[66, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[67, 0], _controlData.CurrentDVR.Group0x54XX[67, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[68, 0], _controlData.CurrentDVR.Group0x54XX[68, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[69, 0], _controlData.CurrentDVR.Group0x54XX[69, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[70, 0], _controlData.CurrentDVR.Group0x54XX[70, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[71, 0], _controlData.CurrentDVR.Group0x54XX[71, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[72, 0], _controlData.CurrentDVR.Group0x54XX[72, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[73, 0], _controlData.CurrentDVR.Group0x54XX[73, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[74, 0], _controlData.CurrentDVR.Group0x54XX[74, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[75, 0], _controlData.CurrentDVR.Group0x54XX[75, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[76, 0], _controlData.CurrentDVR.Group0x54XX[76, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[77, 0], _controlData.CurrentDVR.Group0x54XX[77, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[78, 0], _controlData.CurrentDVR.Group0x54XX[78, 1] }};

                // Rows 80 to 111 form one 32-register block at 0x5450 (80 = 0x50), the largest
                // single write in this file.
                byte[,] newValues0x54XX6 = new byte[,] { { _controlData.CurrentDVR.Group0x54XX[80, 0], _controlData.CurrentDVR.Group0x54XX[80, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[81, 0], _controlData.CurrentDVR.Group0x54XX[81, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[82, 0], _controlData.CurrentDVR.Group0x54XX[82, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[83, 0], _controlData.CurrentDVR.Group0x54XX[83, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[84, 0], _controlData.CurrentDVR.Group0x54XX[84, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[85, 0], _controlData.CurrentDVR.Group0x54XX[85, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[86, 0], _controlData.CurrentDVR.Group0x54XX[86, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[87, 0], _controlData.CurrentDVR.Group0x54XX[87, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[88, 0], _controlData.CurrentDVR.Group0x54XX[88, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[89, 0], _controlData.CurrentDVR.Group0x54XX[89, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[90, 0], _controlData.CurrentDVR.Group0x54XX[90, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[91, 0], _controlData.CurrentDVR.Group0x54XX[91, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[92, 0], _controlData.CurrentDVR.Group0x54XX[92, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[93, 0], _controlData.CurrentDVR.Group0x54XX[93, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[94, 0], _controlData.CurrentDVR.Group0x54XX[94, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[95, 0], _controlData.CurrentDVR.Group0x54XX[95, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[96, 0], _controlData.CurrentDVR.Group0x54XX[96, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[97, 0], _controlData.CurrentDVR.Group0x54XX[97, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[98, 0], _controlData.CurrentDVR.Group0x54XX[98, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[99, 0], _controlData.CurrentDVR.Group0x54XX[99, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[100, 0], _controlData.CurrentDVR.Group0x54XX[100, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[101, 0], _controlData.CurrentDVR.Group0x54XX[101, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[102, 0], _controlData.CurrentDVR.Group0x54XX[102, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[103, 0], _controlData.CurrentDVR.Group0x54XX[103, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[104, 0], _controlData.CurrentDVR.Group0x54XX[104, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[105, 0], _controlData.CurrentDVR.Group0x54XX[105, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[106, 0], _controlData.CurrentDVR.Group0x54XX[106, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[107, 0], _controlData.CurrentDVR.Group0x54XX[107, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[108, 0], _controlData.CurrentDVR.Group0x54XX[108, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[109, 0], _controlData.CurrentDVR.Group0x54XX[109, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[110, 0], _controlData.CurrentDVR.Group0x54XX[110, 1] },
                                                         { _controlData.CurrentDVR.Group0x54XX[111, 0], _controlData.CurrentDVR.Group0x54XX[111, 1] }};

                try
                {
                    // The writes run in ascending address order, and an exception stops any later
                    // block.
                    _controlData.CurrentProtocol.Write(0x5401, newValues0x54XX1);
                    _controlData.CurrentProtocol.Write(0x5406, newValues0x54XX2);
                    _controlData.CurrentProtocol.Write(0x5408, newValues0x54XX3);
                    _controlData.CurrentProtocol.Write(0x541B, newValues0x54XX4);
                    _controlData.CurrentProtocol.Write(0x5437, newValues0x54XX5);
                    _controlData.CurrentProtocol.Write(0x5450, newValues0x54XX6);
                }
                finally
                {
                    // Runs in finally before polling resumes, so the thermal view is updated even
                    // when a write throws partway through.
                    _configurationViewModel.UpdateProtectionSettingsThermal();
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Raises ReadAllData between stopping and resuming polling. Nothing is written.
        /// </summary>
        private void ButtonProtectionSettingsThermalSettingsRefreshCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.ReadAllData = true;
                ResumeDVRReading();
            }
        }

        /// <summary>
        /// Writes the digital I/O rows 7 and 9 of Group0x63XX as two single-register writes. Row 8
        /// between them is sent by ExternalContactModeChanged.
        /// </summary>
        private void ButtonDigitalIOsApplyCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();

                try
                {
                    // The rows are copied inside the try, so an out-of-range index still lets the
                    // finally block resume polling.
                    byte[,] newValues0x63XX1 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[7, 0], _controlData.CurrentDVR.Group0x63XX[7, 1] } };
                    byte[,] newValues0x63XX2 = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[9, 0], _controlData.CurrentDVR.Group0x63XX[9, 1] } };

                    // Neither write is followed by a view model update or a read-back.
                    _controlData.CurrentProtocol.Write(0x6307, newValues0x63XX1);
                    _controlData.CurrentProtocol.Write(0x6309, newValues0x63XX2);
                }
                finally
                {
                    ResumeDVRReading();
                }
            }
        }

        /// <summary>
        /// Like the other refresh handlers, only the ReadAllData flag changes.
        /// </summary>
        private void ButtonDigitalIOsRefreshCommandClicked(object sender, EventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.ReadAllData = true;
                ResumeDVRReading();
            }
        }
        #endregion
        #region Setup Command Methods

        /// <summary>
        /// Switches the active preset. When connected, the change goes through WritePreset; when
        /// offline, only the local model and the screen change.
        /// </summary>
        private void PresetTypeChanged(object sender, IntEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                // The integer from the event is cast straight to DVR.ActivePreset and passed with
                // true; this branch does not touch CFG_PS_ACTIVE or stop polling.
                WritePreset((DVR.ActivePreset)e.IntValue, true);
            }
            else
            {
                // Offline, the preset is stored in the cached model only, then the configuration
                // bindings are rebuilt and the metering tab is activated, in that order.
                _controlData.CurrentDVR.CFG_PS_ACTIVE = (DVR.ActivePreset)e.IntValue;
                SetUpConfigurationScreenBinding();
                ActivateMeteringTab();
            }
        }

        /// <summary>
        /// Sets the external contact mode and sends row 8 of Group0x63XX to 0x6308. When
        /// disconnected, nothing happens, not even the local assignment.
        /// </summary>
        private void ExternalContactModeChanged(object sender, IntEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                // The property is assigned before row 8 is copied. The bytes sent are therefore
                // whatever the group holds after this assignment.
                _controlData.CurrentDVR.CFG_EXT_CONT_MODE = (DVR.AdjustMode)e.IntValue;
                byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[8, 0], _controlData.CurrentDVR.Group0x63XX[8, 1] } };
                WriteToDVR(0x6308, newValues, null, true);
            }
        }

        /// <summary>
        /// Sets the preset edit mode and sends row 1 of Group0x53XX to 0x5301, in the same order as
        /// the contact mode handler: stop polling, assign, copy the row, write.
        /// </summary>
        private void PresetsEditModeChanged(object sender, IntEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.CurrentDVR.CFG_PS_EDIT_MODE = (DVR.PresetEditMode)e.IntValue;
                // Copied after the assignment above, so any change the property makes to the group
                // is included in the written bytes.
                byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x53XX[1, 0], _controlData.CurrentDVR.Group0x53XX[1, 1] } };
                WriteToDVR(0x5301, newValues, null, true);
            }
        }

        /// <summary>
        /// Sets the droop off polarity and sends row 0 of Group0x63XX to that group's start
        /// address. The excitation off handler below sends the same row.
        /// </summary>
        private void DroopOffPolarityChanged(object sender, IntEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.CurrentDVR.POL_DROOP_OFF = (DVR.SignalPolarity)e.IntValue;
                // Row 0 is copied after POL_DROOP_OFF is set. Any other setting held in that row
                // is sent along with it, using its cached value.
                byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[0, 0], _controlData.CurrentDVR.Group0x63XX[0, 1] } };
                WriteToDVR(_controlData.CurrentDVR.Group0x63XXStartAddress, newValues, null, true);
            }
        }

        /// <summary>
        /// Sets the excitation off polarity and writes row 0 of Group0x63XX to the group start
        /// address, the same register the droop off handler writes.
        /// </summary>
        private void ExcitationOffPolarityChanged(object sender, IntEventArgs e)
        {
            if (_controlData.CurrentProtocol.IsConnected)
            {
                StopDVRReading();
                _controlData.CurrentDVR.POL_EXC_OFF = (DVR.SignalPolarity)e.IntValue;
                // Copied after POL_EXC_OFF is set. As with every WriteToDVR call here, polling was
                // stopped above and is not resumed in this method.
                byte[,] newValues = new byte[,] { { _controlData.CurrentDVR.Group0x63XX[0, 0], _controlData.CurrentDVR.Group0x63XX[0, 1] } };
                WriteToDVR(_controlData.CurrentDVR.Group0x63XXStartAddress, newValues, null, true);
            }
        }
        #endregion
    }
}
