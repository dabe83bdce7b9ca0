/*
 * Pushes the register values cached for the current DVR to the device, then asks it to save them
 * to EEPROM. SaveSettingsToDevice works through a fixed sequence of blocks. Each block copies a
 * contiguous run of rows from one of the Group0x51XX, 0x53XX, 0x54XX, 0x60XX, 0x62XX, 0x63XX or
 * 0x70XX tables into a new two-column byte array and passes it to WriteDataSync with a start
 * address. For every literal address, the low byte equals the first row index copied, so row i of
 * a group lands at the group base plus i. The first write that returns false ends the method,
 * which skips all later blocks and the EEPROM save.
 */
using DVR_Portal_2_0.Models;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using NLog;
using Settings = DVR_Portal_2_0.Models.Settings;

namespace DVR_Portal_2_0.ViewModels
{
    public partial class MainWindowViewModel : ViewModelBase
    {
        #region Private Methods
        /// <summary>
        /// Sends sixteen blocks in a fixed order, then saves once. It returns nothing, so the only
        /// effect of a failed write is that the method stops early. Registers already written by
        /// earlier blocks stay written, because nothing here sends values to undo them. No
        /// exception is caught. _controlData.CurrentDVR must be non-null, and each group table must
        /// hold every row indexed below, or building the array throws IndexOutOfRangeException. For
        /// example, Group0x54XX needs at least 112 rows and Group0x51XX at least 88.
        /// </summary>
        private void SaveSettingsToDevice()
        {
            // User Parameters
            // Customer tags
            var customerTags = new byte[,] {{_controlData.CurrentDVR.Group0x51XX[72, 0], _controlData.CurrentDVR.Group0x51XX[72, 1]},
                {_controlData.CurrentDVR.Group0x51XX[73, 0], _controlData.CurrentDVR.Group0x51XX[73, 1]},
                {_controlData.CurrentDVR.Group0x51XX[74, 0], _controlData.CurrentDVR.Group0x51XX[74, 1]},
                {_controlData.CurrentDVR.Group0x51XX[75, 0], _controlData.CurrentDVR.Group0x51XX[75, 1]},
                {_controlData.CurrentDVR.Group0x51XX[76, 0], _controlData.CurrentDVR.Group0x51XX[76, 1]},
                {_controlData.CurrentDVR.Group0x51XX[77, 0], _controlData.CurrentDVR.Group0x51XX[77, 1]},
                {_controlData.CurrentDVR.Group0x51XX[78, 0], _controlData.CurrentDVR.Group0x51XX[78, 1]},
                {_controlData.CurrentDVR.Group0x51XX[79, 0], _controlData.CurrentDVR.Group0x51XX[79, 1]},
                {_controlData.CurrentDVR.Group0x51XX[80, 0], _controlData.CurrentDVR.Group0x51XX[80, 1]},
                {_controlData.CurrentDVR.Group0x51XX[81, 0], _controlData.CurrentDVR.Group0x51XX[81, 1]},
                {_controlData.CurrentDVR.Group0x51XX[82, 0], _controlData.CurrentDVR.Group0x51XX[82, 1]},
                {_controlData.CurrentDVR.Group0x51XX[83, 0], _controlData.CurrentDVR.Group0x51XX[83, 1]},
                {_controlData.CurrentDVR.Group0x51XX[84, 0], _controlData.CurrentDVR.Group0x51XX[84, 1]},
                {_controlData.CurrentDVR.Group0x51XX[85, 0], _controlData.CurrentDVR.Group0x51XX[85, 1]},
                {_controlData.CurrentDVR.Group0x51XX[86, 0], _controlData.CurrentDVR.Group0x51XX[86, 1]},
                {_controlData.CurrentDVR.Group0x51XX[87, 0], _controlData.CurrentDVR.Group0x51XX[87, 1]}};

            // Sends rows 72 through 87 of Group0x51XX, sixteen pairs, as one block. 0x48 is 72, so
            // row 72 maps to 0x5148 and row 87 to 0x5157. Each pair is copied byte by byte while
            // the array is built, so the payload is a snapshot: changes to Group0x51XX after this
            // point do not alter what is sent. If this first write fails, nothing else in the
            // method runs.
            if (!WriteDataSync(0x5148,
                               customerTags,
                               0))
                return;

            // Rows 2 to 5 of Group0x53XX form four pairs. Rows 0 and 1 of that group are not sent
            // by this method.
            var operatingModes = new byte[,]{{_controlData.CurrentDVR.Group0x53XX[2, 0], _controlData.CurrentDVR.Group0x53XX[2, 1]},
                {_controlData.CurrentDVR.Group0x53XX[3, 0], _controlData.CurrentDVR.Group0x53XX[3, 1]},
                {_controlData.CurrentDVR.Group0x53XX[4, 0], _controlData.CurrentDVR.Group0x53XX[4, 1]},
                {_controlData.CurrentDVR.Group0x53XX[5, 0], _controlData.CurrentDVR.Group0x53XX[5, 1]}};

            // 0x5302 is the address of row 2, so the four pairs fill 0x5302 through 0x5305. The
            // third argument varies between blocks (0, 300 or DVR_REFRESH_RATE); this block passes
            // 0.
            if (!WriteDataSync(0x5302,
                               operatingModes,
                               0))
                return;

            // The first ten rows of Group0x62XX, indices 0 to 9. Rows 10 and 11 are skipped, and
            // the next block resumes at row 12.
            var avrFcrGains = new byte[,] {{_controlData.CurrentDVR.Group0x62XX[0, 0], _controlData.CurrentDVR.Group0x62XX[0, 1]},
                {_controlData.CurrentDVR.Group0x62XX[1, 0], _controlData.CurrentDVR.Group0x62XX[1, 1]},
                {_controlData.CurrentDVR.Group0x62XX[2, 0], _controlData.CurrentDVR.Group0x62XX[2, 1]},
                {_controlData.CurrentDVR.Group0x62XX[3, 0], _controlData.CurrentDVR.Group0x62XX[3, 1]},
                {_controlData.CurrentDVR.Group0x62XX[4, 0], _controlData.CurrentDVR.Group0x62XX[4, 1]},
                {_controlData.CurrentDVR.Group0x62XX[5, 0], _controlData.CurrentDVR.Group0x62XX[5, 1]},
                {_controlData.CurrentDVR.Group0x62XX[6, 0], _controlData.CurrentDVR.Group0x62XX[6, 1]},
                {_controlData.CurrentDVR.Group0x62XX[7, 0], _controlData.CurrentDVR.Group0x62XX[7, 1]},
                {_controlData.CurrentDVR.Group0x62XX[8, 0], _controlData.CurrentDVR.Group0x62XX[8, 1]},
                {_controlData.CurrentDVR.Group0x62XX[9, 0], _controlData.CurrentDVR.Group0x62XX[9, 1]}};

            // This start address comes from the DVR object, while the two later 62XX blocks
            // hard-code 0x620C and 0x6212. Those literals line up with rows 12 and 18 only when
            // this property's low byte is zero, so keep the property and the literals consistent
            // if either changes.
            if (!WriteDataSync(_controlData.CurrentDVR.Group0x62XXStartAddress,
                                avrFcrGains,
                                0))
                return;

            // Rows 12 to 17, six pairs, picking up after the two skipped rows of the same group.
            var varGains = new byte[,] {{_controlData.CurrentDVR.Group0x62XX[12, 0], _controlData.CurrentDVR.Group0x62XX[12, 1]},
                {_controlData.CurrentDVR.Group0x62XX[13, 0], _controlData.CurrentDVR.Group0x62XX[13, 1]},
                {_controlData.CurrentDVR.Group0x62XX[14, 0], _controlData.CurrentDVR.Group0x62XX[14, 1]},
                {_controlData.CurrentDVR.Group0x62XX[15, 0], _controlData.CurrentDVR.Group0x62XX[15, 1]},
                {_controlData.CurrentDVR.Group0x62XX[16, 0], _controlData.CurrentDVR.Group0x62XX[16, 1]},
                {_controlData.CurrentDVR.Group0x62XX[17, 0], _controlData.CurrentDVR.Group0x62XX[17, 1]}};

            // 0x0C is 12, so this block covers 0x620C to 0x6211 and ends exactly where the next
            // block begins.
            if (!WriteDataSync(0x620C,
                                varGains,
                                0))
                return;

            // Rows 18 through 29, twelve pairs, continuing directly from the previous block with
            // no gap.
            var pfPlGains = new byte[,] {{_controlData.CurrentDVR.Group0x62XX[18, 0], _controlData.CurrentDVR.Group0x62XX[18, 1]},
                {_controlData.CurrentDVR.Group0x62XX[19, 0], _controlData.CurrentDVR.Group0x62XX[19, 1]},
                {_controlData.CurrentDVR.Group0x62XX[20, 0], _controlData.CurrentDVR.Group0x62XX[20, 1]},
                {_controlData.CurrentDVR.Group0x62XX[21, 0], _controlData.CurrentDVR.Group0x62XX[21, 1]},
                {_controlData.CurrentDVR.Group0x62XX[22, 0], _controlData.CurrentDVR.Group0x62XX[22, 1]},
                {_controlData.CurrentDVR.Group0x62XX[23, 0], _controlData.CurrentDVR.Group0x62XX[23, 1]},
                {_controlData.CurrentDVR.Group0x62XX[24, 0], _controlData.CurrentDVR.Group0x62XX[24, 1]},
                {_controlData.CurrentDVR.Group0x62XX[25, 0], _controlData.CurrentDVR.Group0x62XX[25, 1]},
                {_controlData.CurrentDVR.Group0x62XX[26, 0], _controlData.CurrentDVR.Group0x62XX[26, 1]},
                {_controlData.CurrentDVR.Group0x62XX[27, 0], _controlData.CurrentDVR.Group0x62XX[27, 1]},
                {_controlData.CurrentDVR.Group0x62XX[28, 0], _controlData.CurrentDVR.Group0x62XX[28, 1]},
                {_controlData.CurrentDVR.Group0x62XX[29, 0], _controlData.CurrentDVR.Group0x62XX[29, 1]}};

            // 0x12 is 18, so the twelve pairs fill 0x6212 to 0x621D. With the two earlier 62XX
            // blocks, this sends rows 0 to 9 and 12 to 29 of Group0x62XX.
            if (!WriteDataSync(0x6212,
                                pfPlGains,
                                0))
                return;

            // Rows 0 to 2 of Group0x54XX. Row 3 is left out, so the protection group goes out in
            // five separate blocks instead of one.
            var protectionSettings = new byte[,] {{_controlData.CurrentDVR.Group0x54XX[0, 0], _controlData.CurrentDVR.Group0x54XX[0, 1]},
                {_controlData.CurrentDVR.Group0x54XX[1, 0], _controlData.CurrentDVR.Group0x54XX[1, 1]},
                {_controlData.CurrentDVR.Group0x54XX[2, 0], _controlData.CurrentDVR.Group0x54XX[2, 1]}};

            // This start comes from the DVR object. The four following 54XX blocks use literals
            // whose low bytes equal their first row index, which again assumes a base with a zero
            // low byte.
            if (!WriteDataSync(_controlData.CurrentDVR.Group0x54XXStartAddress,
                                protectionSettings,
                                0))
                return;

            // Rows 4 through 27, twenty-four pairs. The array length is fixed only by how many row
            // initializers are listed. Adding or removing a line here changes how many registers
            // are written, with no other edit needed, and shifts where this block ends relative to
            // the next block's fixed start.
            var protectionSettings2 = new byte[,] {{_controlData.CurrentDVR.Group0x54XX[4, 0], _controlData.CurrentDVR.Group0x54XX[4, 1]},
                {_controlData.CurrentDVR.Group0x54XX[5, 0], _controlData.CurrentDVR.Group0x54XX[5, 1]},
                {_controlData.CurrentDVR.Group0x54XX[6, 0], _controlData.CurrentDVR.Group0x54XX[6, 1]},
                {_controlData.CurrentDVR.Group0x54XX[7, 0], _controlData.CurrentDVR.Group0x54XX[7, 1]},
                {_controlData.CurrentDVR.Group0x54XX[8, 0], _controlData.CurrentDVR.Group0x54XX[8, 1]},
                {_controlData.CurrentDVR.Group0x54XX[9, 0], _controlData.CurrentDVR.Group0x54XX[9, 1]},
                {_controlData.CurrentDVR.Group0x54XX[10, 0], _controlData.CurrentDVR.Group0x54XX[10, 1]},
                {_controlData.CurrentDVR.Group0x54XX[11, 0], _controlData.CurrentDVR.Group0x54XX[11, 1]},
                {_controlData.CurrentDVR.Group0x54XX[12, 0], _controlData.CurrentDVR.Group0x54XX[12, 1]},
                {_controlData.CurrentDVR.Group0x54XX[13, 0], _controlData.CurrentDVR.Group0x54XX[13, 1]},
                {_controlData.CurrentDVR.Group0x54XX[14, 0], _controlData.CurrentDVR.Group0x54XX[14, 1]},
                {_controlData.CurrentDVR.Group0x54XX[15, 0], _controlData.CurrentDVR.Group0x54XX[15, 1]},
                {_controlData.CurrentDVR.Group0x54XX[16, 0], _controlData.CurrentDVR.Group0x54XX[16, 1]},
                {_controlData.CurrentDVR.Group0x54XX[17, 0], _controlData.CurrentDVR.Group0x54XX[17, 1]},
                {_controlData.CurrentDVR.Group0x54XX[18, 0], _controlData.CurrentDVR.Group0x54XX[18, 1]},
                {_controlData.CurrentDVR.Group0x54XX[19, 0], _controlData.CurrentDVR.Group0x54XX[19, 1]},
                {_controlData.CurrentDVR.Group0x54XX[20, 0], _controlData.CurrentDVR.Group0x54XX[20, 1]},
                {_controlData.CurrentDVR.Group0x54XX[21, 0], _controlData.CurrentDVR.Group0x54XX[21, 1]},
                {_controlData.CurrentDVR.Group0x54XX[22, 0], _controlData.CurrentDVR.Group0x54XX[22, 1]},
                {_controlData.CurrentDVR.Group0x54XX[23, 0], _controlData.CurrentDVR.Group0x54XX[23, 1]},
                {_controlData.CurrentDVR.Group0x54XX[24, 0], _controlData.CurrentDVR.Group0x54XX[24, 1]},
                {_controlData.CurrentDVR.Group0x54XX[25, 0], _controlData.CurrentDVR.Group0x54XX[25, 1]},
                {_controlData.CurrentDVR.Group0x54XX[26, 0], _controlData.CurrentDVR.Group0x54XX[26, 1]},
                {_controlData.CurrentDVR.Group0x54XX[27, 0], _controlData.CurrentDVR.Group0x54XX[27, 1]}};

            // 0x5404 is the address of row 4, so this block spans 0x5404 to 0x541B. It passes 300
            // as the third argument, unlike the zero used by every block before it.
            if (!WriteDataSync(0x5404,
                                protectionSettings2,
                                300))
                return;

            // The next twenty-four rows, 28 to 51, following the previous block with no gap and no
            // overlap.
            var protectionSettings3 = new byte[,] {{_controlData.CurrentDVR.Group0x54XX[28, 0], _controlData.CurrentDVR.Group0x54XX[28, 1]},
                {_controlData.CurrentDVR.Group0x54XX[29, 0], _controlData.CurrentDVR.Group0x54XX[29, 1]},
                {_controlData.CurrentDVR.Group0x54XX[30, 0], _controlData.CurrentDVR.Group0x54XX[30, 1]},
                {_controlData.CurrentDVR.Group0x54XX[31, 0], _controlData.CurrentDVR.Group0x54XX[31, 1]},
                {_controlData.CurrentDVR.Group0x54XX[32, 0], _controlData.CurrentDVR.Group0x54XX[32, 1]},
                {_controlData.CurrentDVR.Group0x54XX[33, 0], _controlData.CurrentDVR.Group0x54XX[33, 1]},
                {_controlData.CurrentDVR.Group0x54XX[34, 0], _controlData.CurrentDVR.Group0x54XX[34, 1]},
                {_controlData.CurrentDVR.Group0x54XX[35, 0], _controlData.CurrentDVR.Group0x54XX[35, 1]},
                {_controlData.CurrentDVR.Group0x54XX[36, 0], _controlData.CurrentDVR.Group0x54XX[36, 1]},
                {_controlData.CurrentDVR.Group0x54XX[37, 0], _controlData.CurrentDVR.Group0x54XX[37, 1]},
                {_controlData.CurrentDVR.Group0x54XX[38, 0], _controlData.CurrentDVR.Group0x54XX[38, 1]},
                {_controlData.CurrentDVR.Group0x54XX[39, 0], _controlData.CurrentDVR.Group0x54XX[39, 1]},
                {_controlData.CurrentDVR.Group0x54XX[40, 0], _controlData.CurrentDVR.Group0x54XX[40, 1]},
                {_controlData.CurrentDVR.Group0x54XX[41, 0], _controlData.CurrentDVR.Group0x54XX[41, 1]},
                {_controlData.CurrentDVR.Group0x54XX[42, 0], _controlData.CurrentDVR.Group0x54XX[42, 1]},
                {_controlData.CurrentDVR.Group0x54XX[43, 0], _controlData.CurrentDVR.Group0x54XX[43, 1]},
                {_controlData.CurrentDVR.Group0x54XX[44, 0], _controlData.CurrentDVR.Group0x54XX[44, 1]},
                {_controlData.CurrentDVR.Group0x54XX[45, 0], _controlData.CurrentDVR.Group0x54XX[45, 1]},
                {_controlData.CurrentDVR.Group0x54XX[46, 0], _controlData.CurrentDVR.Group0x54XX[46, 1]},
                {_controlData.CurrentDVR.Group0x54XX[47, 0], _controlData.CurrentDVR.Group0x54XX[47, 1]},
                {_controlData.CurrentDVR.Group0x54XX[48, 0], _controlData.CurrentDVR.Group0x54XX[48, 1]},
                {_controlData.CurrentDVR.Group0x54XX[49, 0], _controlData.CurrentDVR.Group0x54XX[49, 1]},
                {_controlData.CurrentDVR.Group0x54XX[50, 0], _controlData.CurrentDVR.Group0x54XX[50, 1]},
                {_controlData.CurrentDVR.Group0x54XX[51, 0], _controlData.CurrentDVR.Group0x54XX[51, 1]}};

            // 0x1C is 28, so the block spans 0x541C to 0x5433. This is one of two calls that pass
            // DVR_REFRESH_RATE as the third argument instead of a literal.
            if (!WriteDataSync(0x541C,
                               protectionSettings3,
                               DVR_REFRESH_RATE))
                return;

            // Thirty-one rows, 52 to 82, the largest 54XX block. Its first row follows the
            // previous block's last row, 51, so the two blocks are contiguous on the device.
            var protectionSettings4 = new byte[,] {{_controlData.CurrentDVR.Group0x54XX[52, 0], _controlData.CurrentDVR.Group0x54XX[52, 1]},
                {_controlData.CurrentDVR.Group0x54XX[53, 0], _controlData.CurrentDVR.Group0x54XX[53, 1]},
                {_controlData.CurrentDVR.Group0x54XX[54, 0], _controlData.CurrentDVR.Group0x54XX[54, 1]},
                {_controlData.CurrentDVR.Group0x54XX[55, 0], _controlData.CurrentDVR.Group0x54XX[55, 1]},
                {_controlData.CurrentDVR.Group0x54XX[56, 0], _controlData.CurrentDVR.Group0x54XX[56, 1]},
                {_controlData.CurrentDVR.Group0x54XX[57, 0], _controlData.CurrentDVR.Group0x54XX[57, 1]},
                {_controlData.CurrentDVR.Group0x54XX[58, 0], _controlData.CurrentDVR.Group0x54XX[58, 1]},
                {_controlData.CurrentDVR.Group0x54XX[59, 0], _controlData.CurrentDVR.Group0x54XX[59, 1]},
                {_controlData.CurrentDVR.Group0x54XX[60, 0], _controlData.CurrentDVR.Group0x54XX[60, 1]},
                {_controlData.CurrentDVR.Group0x54XX[61, 0], _controlData.CurrentDVR.Group0x54XX[61, 1]},
                {_controlData.CurrentDVR.Group0x54XX[62, 0], _controlData.CurrentDVR.Group0x54XX[62, 1]},
                {_controlData.CurrentDVR.Group0x54XX[63, 0], _controlData.CurrentDVR.Group0x54XX[63, 1]},
                {_controlData.CurrentDVR.Group0x54XX[64, 0], _controlData.CurrentDVR.Group0x54XX[64, 1]},
                {_controlData.CurrentDVR.Group0x54XX[65, 0], _controlData.CurrentDVR.Group0x54XX[65, 1]},
                {_controlData.CurrentDVR.Group0x54XX[66, 0], _controlData.CurrentDVR.Group0x54XX[66, 1]},
                {_controlData.CurrentDVR.Group0x54XX[67, 0], _controlData.CurrentDVR.Group0x54XX[67, 1]},
                {_controlData.CurrentDVR.Group0x54XX[68, 0], _controlData.CurrentDVR.Group0x54XX[68, 1]},
                {_controlData.CurrentDVR.Group0x54XX[69, 0], _controlData.CurrentDVR.Group0x54XX[69, 1]},
                {_controlData.CurrentDVR.Group0x54XX[70, 0], _controlData.CurrentDVR.Group0x54XX[70, 1]},
                {_controlData.CurrentDVR.Group0x54XX[71, 0], _controlData.CurrentDVR.Group0x54XX[71, 1]},
                {_controlData.CurrentDVR.Group0x54XX[72, 0], _controlData.CurrentDVR.Group0x54XX[72, 1]},
                {_controlData.CurrentDVR.Group0x54XX[73, 0], _controlData.CurrentDVR.Group0x54XX[73, 1]},
                {_controlData.CurrentDVR.Group0x54XX[74, 0], _controlData.CurrentDVR.Group0x54XX[74, 1]},
                {_controlData.CurrentDVR.Group0x54XX[75, 0], _controlData.CurrentDVR.Group0x54XX[75, 1]},
                {_controlData.CurrentDVR.Group0x54XX[76, 0], _controlData.CurrentDVR.Group0x54XX[76, 1]},
                {_controlData.CurrentDVR.Group0x54XX[77, 0], _controlData.CurrentDVR.Group0x54XX[77, 1]},
                {_controlData.CurrentDVR.Group0x54XX[78, 0], _controlData.CurrentDVR.Group0x54XX[78, 1]},
                {_controlData.CurrentDVR.Group0x54XX[79, 0], _controlData.CurrentDVR.Group0x54XX[79, 1]},
                {_controlData.CurrentDVR.Group0x54XX[80, 0], _controlData.CurrentDVR.Group0x54XX[80, 1]},
                {_controlData.CurrentDVR.Group0x54XX[81, 0], _controlData.CurrentDVR.Group0x54XX[81, 1]},
                {_controlData.CurrentDVR.Group0x54XX[82, 0], _controlData.CurrentDVR.Group0x54XX[82, 1]}};

            // 0x34 is 52, so the block runs from 0x5434 to 0x5452. The next block starts at
            // 0x5453, which leaves no gap. This is the second call that passes DVR_REFRESH_RATE.
            if (!WriteDataSync(0x5434,
                                protectionSettings4,
                                DVR_REFRESH_RATE))
                return;

            // Rows 83 through 111, twenty-nine pairs. Index 111 is the highest row read from
            // Group0x54XX, so that table must have at least 112 rows.
            var protectionSettings5 = new byte[,] {{_controlData.CurrentDVR.Group0x54XX[83, 0], _controlData.CurrentDVR.Group0x54XX[83, 1]},
                {_controlData.CurrentDVR.Group0x54XX[84, 0], _controlData.CurrentDVR.Group0x54XX[84, 1]},
                {_controlData.CurrentDVR.Group0x54XX[85, 0], _controlData.CurrentDVR.Group0x54XX[85, 1]},
                {_controlData.CurrentDVR.Group0x54XX[86, 0], _controlData.CurrentDVR.Group0x54XX[86, 1]},
                {_controlData.CurrentDVR.Group0x54XX[87, 0], _controlData.CurrentDVR.Group0x54XX[87, 1]},
                {_controlData.CurrentDVR.Group0x54XX[88, 0], _controlData.CurrentDVR.Group0x54XX[88, 1]},
                {_controlData.CurrentDVR.Group0x54XX[89, 0], _controlData.CurrentDVR.Group0x54XX[89, 1]},
                {_controlData.CurrentDVR.Group0x54XX[90, 0], _controlData.CurrentDVR.Group0x54XX[90, 1]},
                {_controlData.CurrentDVR.Group0x54XX[91, 0], _controlData.CurrentDVR.Group0x54XX[91, 1]},
                {_controlData.CurrentDVR.Group0x54XX[92, 0], _controlData.CurrentDVR.Group0x54XX[92, 1]},
                {_controlData.CurrentDVR.Group0x54XX[93, 0], _controlData.CurrentDVR.Group0x54XX[93, 1]},
                {_controlData.CurrentDVR.Group0x54XX[94, 0], _controlData.CurrentDVR.Group0x54XX[94, 1]},
                {_controlData.CurrentDVR.Group0x54XX[95, 0], _controlData.CurrentDVR.Group0x54XX[95, 1]},
                {_controlData.CurrentDVR.Group0x54XX[96, 0], _controlData.CurrentDVR.Group0x54XX[96, 1]},
                {_controlData.CurrentDVR.Group0x54XX[97, 0], _controlData.CurrentDVR.Group0x54XX[97, 1]},
                {_controlData.CurrentDVR.Group0x54XX[98, 0], _controlData.CurrentDVR.Group0x54XX[98, 1]},
                {_controlData.CurrentDVR.Group0x54XX[99, 0], _controlData.CurrentDVR.Group0x54XX[99, 1]},
                {_controlData.CurrentDVR.Group0x54XX[100, 0], _controlData.CurrentDVR.Group0x54XX[100, 1]},
                {_controlData.CurrentDVR.Group0x54XX[101, 0], _controlData.CurrentDVR.Group0x54XX[101, 1]},
                {_controlData.CurrentDVR.Group0x54XX[102, 0], _controlData.CurrentDVR.Group0x54XX[102, 1]},
                {_controlData.CurrentDVR.Group0x54XX[103, 0], _controlData.CurrentDVR.Group0x54XX[103, 1]},
                {_controlData.CurrentDVR.Group0x54XX[104, 0], _controlData.CurrentDVR.Group0x54XX[104, 1]},
                {_controlData.CurrentDVR.Group0x54XX[105, 0], _controlData.CurrentDVR.Group0x54XX[105, 1]},
                {_controlData.CurrentDVR.Group0x54XX[106, 0], _controlData.CurrentDVR.Group0x54XX[106, 1]},
                {_controlData.CurrentDVR.Group0x54XX[107, 0], _controlData.CurrentDVR.Group0x54XX[107, 1]},
                {_controlData.CurrentDVR.Group0x54XX[108, 0], _controlData.CurrentDVR.Group0x54XX[108, 1]},
                {_controlData.CurrentDVR.Group0x54XX[109, 0], _controlData.CurrentDVR.Group0x54XX[109, 1]},
                {_controlData.CurrentDVR.Group0x54XX[110, 0], _controlData.CurrentDVR.Group0x54XX[110, 1]},
                {_controlData.CurrentDVR.Group0x54XX[111, 0], _controlData.CurrentDVR.Group0x54XX[111, 1]}};

            // 0x53 is 83, so the block covers 0x5453 to 0x546F (83 + 28 = 111 = 0x6F). Across the
            // five 54XX writes, every row from 0 to 111 is sent except row 3.
            if (!WriteDataSync(0x5453,
                                protectionSettings5,
                                300))
                return;
            
            // A single pair, row 0 of Group0x63XX. The array is still two-dimensional, one row by
            // two columns, the same shape WriteDataSync receives from every other block.
            var polarities = new byte[,] {{_controlData.CurrentDVR.Group0x63XX[0, 0], _controlData.CurrentDVR.Group0x63XX[0, 1]}};

            // Sent to the group's start-address property. Rows 1 and 2 of Group0x63XX are not
            // written by this method, and the next block starts at row 3.
            if (!WriteDataSync(_controlData.CurrentDVR.Group0x63XXStartAddress,
                                polarities,
                                0))
                return;

            // Rows 3 to 12 of Group0x63XX, ten pairs.
            var configurationSettings = new byte[,] {{_controlData.CurrentDVR.Group0x63XX[3, 0], _controlData.CurrentDVR.Group0x63XX[3, 1]},
                {_controlData.CurrentDVR.Group0x63XX[4, 0], _controlData.CurrentDVR.Group0x63XX[4, 1]},
                {_controlData.CurrentDVR.Group0x63XX[5, 0], _controlData.CurrentDVR.Group0x63XX[5, 1]},
                {_controlData.CurrentDVR.Group0x63XX[6, 0], _controlData.CurrentDVR.Group0x63XX[6, 1]},
                {_controlData.CurrentDVR.Group0x63XX[7, 0], _controlData.CurrentDVR.Group0x63XX[7, 1]},
                {_controlData.CurrentDVR.Group0x63XX[8, 0], _controlData.CurrentDVR.Group0x63XX[8, 1]},
                {_controlData.CurrentDVR.Group0x63XX[9, 0], _controlData.CurrentDVR.Group0x63XX[9, 1]},
                {_controlData.CurrentDVR.Group0x63XX[10, 0], _controlData.CurrentDVR.Group0x63XX[10, 1]},
                {_controlData.CurrentDVR.Group0x63XX[11, 0], _controlData.CurrentDVR.Group0x63XX[11, 1]},
                {_controlData.CurrentDVR.Group0x63XX[12, 0], _controlData.CurrentDVR.Group0x63XX[12, 1]}};

            // 0x6303 matches row 3, so the block covers 0x6303 to 0x630C and passes 300 as the
            // third argument.
            if (!WriteDataSync(0x6303,
                                configurationSettings,
                                300))
                return;

            // Rows 13 to 30, eighteen pairs, directly after the previous block. Group0x63XX must
            // hold at least 31 rows.
            var configurationSettings2 = new byte[,] {{_controlData.CurrentDVR.Group0x63XX[13, 0], _controlData.CurrentDVR.Group0x63XX[13, 1]},
                {_controlData.CurrentDVR.Group0x63XX[14, 0], _controlData.CurrentDVR.Group0x63XX[14, 1]},
                {_controlData.CurrentDVR.Group0x63XX[15, 0], _controlData.CurrentDVR.Group0x63XX[15, 1]},
                {_controlData.CurrentDVR.Group0x63XX[16, 0], _controlData.CurrentDVR.Group0x63XX[16, 1]},
                {_controlData.CurrentDVR.Group0x63XX[17, 0], _controlData.CurrentDVR.Group0x63XX[17, 1]},
                {_controlData.CurrentDVR.Group0x63XX[18, 0], _controlData.CurrentDVR.Group0x63XX[18, 1]},
                {_controlData.CurrentDVR.Group0x63XX[19, 0], _controlData.CurrentDVR.Group0x63XX[19, 1]},
                {_controlData.CurrentDVR.Group0x63XX[20, 0], _controlData.CurrentDVR.Group0x63XX[20, 1]},
                {_controlData.CurrentDVR.Group0x63XX[21, 0], _controlData.CurrentDVR.Group0x63XX[21, 1]},
                {_controlData.CurrentDVR.Group0x63XX[22, 0], _controlData.CurrentDVR.Group0x63XX[22, 1]},
                {_controlData.CurrentDVR.Group0x63XX[23, 0], _controlData.CurrentDVR.Group0x63XX[23, 1]},
                {_controlData.CurrentDVR.Group0x63XX[24, 0], _controlData.CurrentDVR.Group0x63XX[24, 1]},
                {_controlData.CurrentDVR.Group0x63XX[25, 0], _controlData.CurrentDVR.Group0x63XX[25, 1]},
                {_controlData.CurrentDVR.Group0x63XX[26, 0], _controlData.CurrentDVR.Group0x63XX[26, 1]},
                {_controlData.CurrentDVR.Group0x63XX[27, 0], _controlData.CurrentDVR.Group0x63XX[27, 1]},
                {_controlData.CurrentDVR.Group0x63XX[28, 0], _controlData.CurrentDVR.Group0x63XX[28, 1]},
                {_controlData.CurrentDVR.Group0x63XX[29, 0], _controlData.CurrentDVR.Group0x63XX[29, 1]},
                {_controlData.CurrentDVR.Group0x63XX[30, 0], _controlData.CurrentDVR.Group0x63XX[30, 1]}};

            // 0x0D is 13, so this block spans 0x630D to 0x631E (13 + 17 = 30 = 0x1E). Unlike the
            // block before it, it passes 0.
            if (!WriteDataSync(0x630D,
                                configurationSettings2,
                                0))
                return;

            // Rows 0 and 1 of Group0x70XX. Rows 2 through 12 of that group are not part of this
            // save.
            var lossOfSensingLevels = new byte[,] {{_controlData.CurrentDVR.Group0x70XX[0, 0], _controlData.CurrentDVR.Group0x70XX[0, 1]},
                {_controlData.CurrentDVR.Group0x70XX[1, 0], _controlData.CurrentDVR.Group0x70XX[1, 1]}};

            // Addressed through the group's start-address property. Only these two pairs are
            // written at that base.
            if (!WriteDataSync(_controlData.CurrentDVR.Group0x70XXStartAddress,
                                lossOfSensingLevels,
                                0))
                return;
            
            // Rows 13 to 15, three pairs. Group0x70XX must hold at least 16 rows.
            var batteryAndAuxLevels = new byte[,] {{_controlData.CurrentDVR.Group0x70XX[13, 0], _controlData.CurrentDVR.Group0x70XX[13, 1]},
                {_controlData.CurrentDVR.Group0x70XX[14, 0], _controlData.CurrentDVR.Group0x70XX[14, 1]},
                {_controlData.CurrentDVR.Group0x70XX[15, 0], _controlData.CurrentDVR.Group0x70XX[15, 1]}};

            // 0x0D is 13, so the three pairs land at 0x700D to 0x700F, with 300 as the third
            // argument.
            if (!WriteDataSync(0x700D,
                                batteryAndAuxLevels,
                                300))
                return;

            // Rows 0 to 28 of Group0x60XX, twenty-nine pairs sent as one block. This is the only
            // 60XX block in the method.
            var canSettings = new byte[,] {{_controlData.CurrentDVR.Group0x60XX[0, 0], _controlData.CurrentDVR.Group0x60XX[0, 1]},
                {_controlData.CurrentDVR.Group0x60XX[1, 0], _controlData.CurrentDVR.Group0x60XX[1, 1]},
                {_controlData.CurrentDVR.Group0x60XX[2, 0], _controlData.CurrentDVR.Group0x60XX[2, 1]},
                {_controlData.CurrentDVR.Group0x60XX[3, 0], _controlData.CurrentDVR.Group0x60XX[3, 1]},
                {_controlData.CurrentDVR.Group0x60XX[4, 0], _controlData.CurrentDVR.Group0x60XX[4, 1]},
                {_controlData.CurrentDVR.Group0x60XX[5, 0], _controlData.CurrentDVR.Group0x60XX[5, 1]},
                {_controlData.CurrentDVR.Group0x60XX[6, 0], _controlData.CurrentDVR.Group0x60XX[6, 1]},
                {_controlData.CurrentDVR.Group0x60XX[7, 0], _controlData.CurrentDVR.Group0x60XX[7, 1]},
                {_controlData.CurrentDVR.Group0x60XX[8, 0], _controlData.CurrentDVR.Group0x60XX[8, 1]},
                {_controlData.CurrentDVR.Group0x60XX[9, 0], _controlData.CurrentDVR.Group0x60XX[9, 1]},
                {_controlData.CurrentDVR.Group0x60XX[10, 0], _controlData.CurrentDVR.Group0x60XX[10, 1]},
                {_controlData.CurrentDVR.Group0x60XX[11, 0], _controlData.CurrentDVR.Group0x60XX[11, 1]},
                {_controlData.CurrentDVR.Group0x60XX[12, 0], _controlData.CurrentDVR.Group0x60XX[12, 1]},
                {_controlData.CurrentDVR.Group0x60XX[13, 0], _controlData.CurrentDVR.Group0x60XX[13, 1]},
                {_controlData.CurrentDVR.Group0x60XX[14, 0], _controlData.CurrentDVR.Group0x60XX[14, 1]},
                {_controlData.CurrentDVR.Group0x60XX[15, 0], _controlData.CurrentDVR.Group0x60XX[15, 1]},
                {_controlData.CurrentDVR.Group0x60XX[16, 0], _controlData.CurrentDVR.Group0x60XX[16, 1]},
                {_controlData.CurrentDVR.Group0x60XX[17, 0], _controlData.CurrentDVR.Group0x60XX[17, 1]},
                {_controlData.CurrentDVR.Group0x60XX[18, 0], _controlData.CurrentDVR.Group0x60XX[18, 1]},
                {_controlData.CurrentDVR.Group0x60XX[19, 0], _controlData.CurrentDVR.Group0x60XX[19, 1]},
                {_controlData.CurrentDVR.Group0x60XX[20, 0], _controlData.CurrentDVR.Group0x60XX[20, 1]},
                {_controlData.CurrentDVR.Group0x60XX[21, 0], _controlData.CurrentDVR.Group0x60XX[21, 1]},
                {_controlData.CurrentDVR.Group0x60XX[22, 0], _controlData.CurrentDVR.Group0x60XX[22, 1]},
                {_controlData.CurrentDVR.Group0x60XX[23, 0], _controlData.CurrentDVR.Group0x60XX[23, 1]},
                {_controlData.CurrentDVR.Group0x60XX[24, 0], _controlData.CurrentDVR.Group0x60XX[24, 1]},
                {_controlData.CurrentDVR.Group0x60XX[25, 0], _controlData.CurrentDVR.Group0x60XX[25, 1]},
                {_controlData.CurrentDVR.Group0x60XX[26, 0], _controlData.CurrentDVR.Group0x60XX[26, 1]},
                {_controlData.CurrentDVR.Group0x60XX[27, 0], _controlData.CurrentDVR.Group0x60XX[27, 1]},
                {_controlData.CurrentDVR.Group0x60XX[28, 0], _controlData.CurrentDVR.Group0x60XX[28, 1]}};

            // The last register write, sent to the group's start-address property. If it returns
            // false, the EEPROM save below is skipped, just as for any earlier failure.
            if (!WriteDataSync(_controlData.CurrentDVR.Group0x60XXStartAddress,
                                canSettings,
                                0))
                return;
            
            // Reached only after all sixteen writes above have returned true. A run that stops
            // partway never reaches this save, even though its earlier blocks were already sent.
            // The argument false is passed unchanged.
            SaveDataToEEPROM(false);
        }

        #endregion
    }
}
