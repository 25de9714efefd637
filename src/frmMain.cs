/*
 * Finds every FTDI USB device attached, lists each device's identifiers, and rewrites the EEPROM
 * of each FT232B (BM) device with a fixed vendor, product, manufacturer and power setup plus a
 * description taken from the selected radio button. The form has two views that share one screen
 * area: a program panel holding the choices, and a result panel holding a read-only text box. The
 * OK handler asks for confirmation, then runs the whole scan and write on the UI thread. The
 * resulting log string is shown in the text box.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using FTD2XX_NET;

namespace restoreID {
    public partial class frmMain : Form {

        /// <summary>
        /// Both panels have the same location and size and the designer leaves both visible, so the
        /// constructor picks the program panel as the starting view.
        /// </summary>
        public frmMain() {
            InitializeComponent();
            showProgram(true);
        }

        /// <summary>
        /// Builds and returns a text log instead of throwing; every failure path appends a message
        /// and returns the log collected so far.
        /// </summary>
        private string programUSBID() {
            StringBuilder s = new StringBuilder();
            s.AppendLine("ixroVel - restoreID");
            
            uint ftdiDeviceCount = 0;
            FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
            // A single FTDI object is reused for every device index, so each successful open must
            // be closed before the loop moves to the next index.
            FTDI myFtdiDevice = new FTDI();

            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
            if (ftStatus == (FTDI.FT_STATUS.FT_OK))
            {
                s.AppendLine("Number of USB devices: " + ftdiDeviceCount.ToString());
                s.AppendLine("");
            }
            else
            {
                s.AppendLine("Failed to get number of devices (error " + ftStatus.ToString() + ")");
                s.AppendLine("");
                return (s.ToString());
            }

            // A zero count returns early, so the device-list array below is never created with
            // zero length.
            if (ftdiDeviceCount == 0)
            {
                s.AppendLine("No USB device found (error " + ftStatus.ToString() + ")");
                s.AppendLine("");
                return (s.ToString());
            }

            // The array is sized from the count read just above; GetDeviceList fills it in place.
            FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

            ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
            // If GetDeviceList fails, nothing per device is added and the log holds only the
            // header and the device count.
            if (ftStatus == (FTDI.FT_STATUS.FT_OK))
            {
                // Indexes run from 0 to count minus 1, matching the indexes that OpenByIndex
                // expects.
                for (uint i = 0; i < ftdiDeviceCount; i++)
                {
                    s.AppendLine("----------------------------------------------");
                    s.AppendLine("----------------------------------------------");
                    s.AppendLine("Device Index: " + i.ToString());
                    // "{0:x}" prints lower-case hex with no prefix, so a value of 0x0403 appears
                    // as "403".
                    s.AppendLine("Flags: " + String.Format("{0:x}", ftdiDeviceList[i].Flags));
                    s.AppendLine("Type: " + ftdiDeviceList[i].Type.ToString());
                    s.AppendLine("ID: " + String.Format("{0:x}", ftdiDeviceList[i].ID));
                    s.AppendLine("Location ID: " + String.Format("{0:x}", ftdiDeviceList[i].LocId));
                    s.AppendLine("Description: " + ftdiDeviceList[i].Description.ToString());

                    // A device that cannot be opened is only noted in the log, and the loop goes
                    // on to the next index.
                    ftStatus = myFtdiDevice.OpenByIndex(i);
                    if (ftStatus != (FTDI.FT_STATUS.FT_OK))
                    {
                        s.AppendLine("Error reading configuration");
                    }
                    else
                    {
                        // Only FT232B (BM) devices are read and written; any other type is closed
                        // and reported as not matching.
                        if (ftdiDeviceList[i].Type == FTDI.FT_DEVICE.FT_DEVICE_BM)
                        {
                            FTDI.FT232B_EEPROM_STRUCTURE eepromData =
                                    new FTDI.FT232B_EEPROM_STRUCTURE();

                            try
                            {
                                ftStatus = myFtdiDevice.ReadFT232BEEPROM(eepromData);
                            }
                            catch (FTDI.FT_EXCEPTION)
                            {
                               s.AppendLine("Exception thrown when calling ReadEEPROM");
                            }
                            // A failed read closes the device and returns at once, so no later
                            // device index is processed.
                            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                            {
                                s.AppendLine("Failed to read device EEPROM (error " + ftStatus.ToString() + ")");
                                myFtdiDevice.Close();
                                return (s.ToString());
                            }

                            s.AppendLine("");
                            s.AppendLine(">>> EEPROM INFO BEFORE");
                            s.AppendLine("Vendor ID: " + String.Format("{0:x}", eepromData.VendorID));
                            s.AppendLine("Product ID: " + String.Format("{0:x}", eepromData.ProductID));
                            s.AppendLine("Manufacturer: " + eepromData.Manufacturer.ToString());
                            s.AppendLine("Description: " + eepromData.Description.ToString());
                            s.AppendLine("");

                            // From here the structure read from the device is overwritten in
                            // memory; nothing reaches the chip until WriteFT232BEEPROM is called
                            // below.
                            eepromData.MaxPower = 100;
                            eepromData.VendorID = 0x0403;
                            eepromData.ProductID = 0x6001;
                            eepromData.Manufacturer = "ixroVel";
                            eepromData.ManufacturerID = "FT";
                            // The serial number is cleared and SerNumEnable is set to false in the
                            // same step.
                            eepromData.SerialNumber = string.Empty;
                            eepromData.SelfPowered = false;
                            eepromData.RemoteWakeup = false;
                            eepromData.SerNumEnable = false;
                            eepromData.USBVersionEnable = true;
                            eepromData.USBVersion = 0x0200;

                            // The description written to the EEPROM is the radio button's display
                            // text, so renaming a button's label changes what gets programmed. The
                            // buttons share one group box, which lets at most one be checked.
                            if (rbUSBinterface.Checked)
                            {
                                eepromData.Description = rbUSBinterface.Text;
                            }
                            if (rbUSBSAinterface.Checked)
                            {
                                eepromData.Description = rbUSBSAinterface.Text;
                            }
                            if (rbUSBINPUTinterface.Checked)
                            {
                                eepromData.Description = rbUSBINPUTinterface.Text;
                            }
                            if (rbUSBARCHITECTinterface.Checked)
                            {
                                eepromData.Description = rbUSBARCHITECTinterface.Text;
                            }
                            

                            // A failed write closes the device and returns, skipping the read-back
                            // and any devices at later indexes.
                            try
                            {
                                ftStatus = myFtdiDevice.WriteFT232BEEPROM(eepromData);
                            }
                            catch (FTDI.FT_EXCEPTION)
                            {
                                s.AppendLine("Exception thrown when calling WriteEEPROM");
                            }

                            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                            {
                                s.AppendLine("Failed to write device EEPROM (error " + ftStatus.ToString() + ")");
                                myFtdiDevice.Close();
                                return (s.ToString());
                            }

                            // The same structure is read again after the write, so the AFTER block
                            // shows what the chip holds now and not the values set in memory.
                            try
                            {
                                ftStatus = myFtdiDevice.ReadFT232BEEPROM(eepromData);
                            }
                            catch (FTDI.FT_EXCEPTION)
                            {
                                s.AppendLine("Exception thrown when calling ReadEEPROM");
                            }

                            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                            {
                                s.AppendLine("Failed to read device EEPROM (error " + ftStatus.ToString() + ")");
                                myFtdiDevice.Close();
                                return (s.ToString());
                            }

                            s.AppendLine("");
                            s.AppendLine(">>> EEPROM INFO AFTER");
                            s.AppendLine("Vendor ID: " + String.Format("{0:x}", eepromData.VendorID));
                            s.AppendLine("Product ID: " + String.Format("{0:x}", eepromData.ProductID));
                            s.AppendLine("Manufacturer: " + eepromData.Manufacturer.ToString());
                            s.AppendLine("Description: " + eepromData.Description.ToString());
                            s.AppendLine("");
                            s.AppendLine("**** END ****");
                            s.AppendLine("");
                            s.AppendLine("");

                            // The device is closed only after the read-back, which frees the
                            // shared FTDI object for the next index.
                            myFtdiDevice.Close();
                        }
                        else
                        {
                            s.AppendLine("No ixroVel USB interface device at this index");
                            myFtdiDevice.Close();
                        }
                    }
                }
                // A closing separator is added once, after every listed device has been handled.
                s.AppendLine("----------------------------------------------");
            }
            return (s.ToString());
        }

        /// <summary>
        /// The OK button has two roles: in the program view it confirms and runs the programming,
        /// and in the result view it goes back to the program view.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e) {
            if (panelProgram.Visible) {
                if (System.Windows.Forms.MessageBox.Show("Confirm?", "ixroVel restoreID", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.OK)
                {
                    //process
                    btOk.Enabled = false;
                    btCancel.Enabled = false;
                    textBox.Text = "WAIT...";
                    showProgram(false);

                    // programUSBID blocks the UI thread, so DoEvents lets the "WAIT..." text and
                    // the panel switch paint first. The buttons are disabled before this so clicks
                    // made during the run cannot start a second one.
                    Application.DoEvents();
                    textBox.Text = programUSBID();
                    showProgram(false);
                    btOk.Enabled = true;
                    btCancel.Enabled = true;

                }
            } else {
                // Clearing the log means an old result cannot be mistaken for a new one when the
                // result view is shown again.
                textBox.Text = "";
                showProgram(true);
            }
        }

        /// <summary>
        /// Shows exactly one of the two overlapping panels: true shows the program panel and false
        /// shows the result panel.
        /// </summary>
        private void showProgram(bool b) {
            if (b) {
                panelProgram.Visible = true;
                panelResult.Visible = false;
            } else {
                panelProgram.Visible = false;
                panelResult.Visible = true;
            }
        }

        /// <summary>
        /// Exits the application loop rather than only closing this form.
        /// </summary>
        private void btCancel_Click(object sender, EventArgs e) {
            System.Windows.Forms.Application.Exit();
        }
    }
}
