// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET) and the USB chips behind it, which cannot
// be had here. It holds only what restoreID calls. The attached chips are the lines of the plain-text
// file named by the environment variable FTD2XX_DEVICES, one chip a line, fields separated by '|':
//
//   Type|Flags|ID|LocId|Description|VendorID|ProductID|Manufacturer|ManufacturerID|EEPROMDescription|
//   SerialNumber|MaxPower|SelfPowered|RemoteWakeup|SerNumEnable|USBVersionEnable|USBVersion
//
// The first five are the device-list fields: Type is an FT_DEVICE name, and bit 0 of Flags marks a
// chip opened by another program. The other twelve are the chip's FT232B EEPROM; a line that stops
// after Description is a chip with no EEPROM. Numbers are hexadecimal with 0x, else decimal; flags
// are True or False. No variable or no such file: the driver is missing. An empty file: no chip.
using System;
using System.IO;
using System.Linq;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS { FT_OK, FT_DEVICE_NOT_FOUND, FT_DEVICE_NOT_OPENED, FT_EEPROM_NOT_PRESENT, FT_OTHER_ERROR }

        public enum FT_DEVICE { FT_DEVICE_BM, FT_DEVICE_232R }

        public class FT_DEVICE_INFO_NODE
        {
            public uint Flags;
            public FT_DEVICE Type;
            public uint ID;
            public uint LocId;
            public string Description;
        }

        public class FT232B_EEPROM_STRUCTURE
        {
            public ushort VendorID;
            public ushort ProductID;
            public string Manufacturer;
            public string ManufacturerID;
            public string Description;
            public string SerialNumber;
            public ushort MaxPower;
            public bool SelfPowered;
            public bool RemoteWakeup;
            public bool SerNumEnable;
            public bool USBVersionEnable;
            public ushort USBVersion;
        }

        public class FT_EXCEPTION : Exception { }

        private const int EepromFields = 17;

        private int openIndex = -1;

        private static string DevicesFile {
            get { return Environment.GetEnvironmentVariable("FTD2XX_DEVICES"); }
        }

        private static string[][] Chips() {
            if (DevicesFile == null || !File.Exists(DevicesFile)) return null;
            return File.ReadAllLines(DevicesFile).Where(l => l.Trim() != "").Select(l => l.Split('|')).ToArray();
        }

        private static uint Number(string s) {
            return s.StartsWith("0x") ? Convert.ToUInt32(s, 16) : UInt32.Parse(s);
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount) {
            string[][] chips = Chips();
            if (chips == null) return FT_STATUS.FT_OTHER_ERROR;
            devcount = (uint)chips.Length;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist) {
            string[][] chips = Chips();
            if (chips == null) return FT_STATUS.FT_OTHER_ERROR;
            for (int i = 0; i < Math.Min(devicelist.Length, chips.Length); i++) {
                string[] c = chips[i];
                devicelist[i] = new FT_DEVICE_INFO_NODE {
                    Type = (FT_DEVICE)Enum.Parse(typeof(FT_DEVICE), c[0]),
                    Flags = Number(c[1]),
                    ID = Number(c[2]),
                    LocId = Number(c[3]),
                    Description = c[4]
                };
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenByIndex(uint index) {
            string[][] chips = Chips();
            if (chips == null || index >= chips.Length) return FT_STATUS.FT_DEVICE_NOT_FOUND;
            if ((Number(chips[index][1]) & 1) != 0) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            openIndex = (int)index;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS ReadFT232BEEPROM(FT232B_EEPROM_STRUCTURE ee232b) {
            if (openIndex < 0) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            string[] c = Chips()[openIndex];
            if (c.Length < EepromFields) return FT_STATUS.FT_EEPROM_NOT_PRESENT;
            ee232b.VendorID = (ushort)Number(c[5]);
            ee232b.ProductID = (ushort)Number(c[6]);
            ee232b.Manufacturer = c[7];
            ee232b.ManufacturerID = c[8];
            ee232b.Description = c[9];
            ee232b.SerialNumber = c[10];
            ee232b.MaxPower = (ushort)Number(c[11]);
            ee232b.SelfPowered = Boolean.Parse(c[12]);
            ee232b.RemoteWakeup = Boolean.Parse(c[13]);
            ee232b.SerNumEnable = Boolean.Parse(c[14]);
            ee232b.USBVersionEnable = Boolean.Parse(c[15]);
            ee232b.USBVersion = (ushort)Number(c[16]);
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS WriteFT232BEEPROM(FT232B_EEPROM_STRUCTURE ee232b) {
            if (openIndex < 0) return FT_STATUS.FT_DEVICE_NOT_OPENED;
            string[][] chips = Chips();
            string[] c = chips[openIndex];
            if (c.Length < EepromFields) return FT_STATUS.FT_EEPROM_NOT_PRESENT;
            chips[openIndex] = new[] { c[0], c[1], c[2], c[3], c[4],
                String.Format("0x{0:x4}", ee232b.VendorID), String.Format("0x{0:x4}", ee232b.ProductID),
                ee232b.Manufacturer, ee232b.ManufacturerID, ee232b.Description, ee232b.SerialNumber,
                ee232b.MaxPower.ToString(), ee232b.SelfPowered.ToString(), ee232b.RemoteWakeup.ToString(),
                ee232b.SerNumEnable.ToString(), ee232b.USBVersionEnable.ToString(),
                String.Format("0x{0:x4}", ee232b.USBVersion) };
            File.WriteAllLines(DevicesFile, chips.Select(chip => String.Join("|", chip)));
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close() {
            openIndex = -1;
            return FT_STATUS.FT_OK;
        }
    }
}
