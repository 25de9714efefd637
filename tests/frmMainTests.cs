using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace restoreID.Tests
{
    // One class, so that no two tests share the FTD2XX_DEVICES variable at once.
    public class frmMainTests : IDisposable
    {
        /// <summary>
        /// Pipe-separated chip record the driver reads through FTD2XX_DEVICES. The busy chip is
        /// made by changing its second field from 0x0 to 0x1.
        /// </summary>
        const string Bm = "FT_DEVICE_BM|0x0|0x12345678|0x211|Acme DMX adapter|0x1234|0x5678|Acme|AC|Acme DMX adapter|AC000123|90|False|True|True|True|0x0110";
        /// <summary>
        /// Bm as it must read after programming the SA model: IDs 0x0403/0x6001, an empty serial
        /// and power 100.
        /// </summary>
        const string Programmed = "FT_DEVICE_BM|0x0|0x12345678|0x211|Acme DMX adapter|0x0403|0x6001|ixroVel|FT|ixroVel SA USB interface||100|False|False|False|True|0x0200";

        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own chip file and
        /// form.
        /// </summary>
        readonly string devices = Path.GetTempFileName();
        readonly frmMain form = new frmMain();

        public frmMainTests() {
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", devices);
            form.Show();
        }

        public void Dispose() {
            form.Dispose();
            File.Delete(devices);
        }

        /// <summary>
        /// Binds to private members by name, and GetField returns null once a field is renamed.
        /// </summary>
        T Get<T>(string field) {
            return (T)typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        object Call(string method, params object[] args) {
            return typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        string Program(params string[] chips) {
            // Overwrites the whole chip list. With no arguments the file is left empty.
            File.WriteAllLines(devices, chips);
            return (string)Call("programUSBID");
        }

        [Fact]
        public void OpensOnSelectionPanel() {
            Assert.Equal("ixroVel - restoreID", form.Text);
            Assert.NotNull(form.Icon);
            Assert.True(Get<Panel>("panelProgram").Visible);
            Assert.False(Get<Panel>("panelResult").Visible);
            Assert.True(Get<RadioButton>("rbUSBinterface").Checked);
        }

        [Fact]
        public void ProgramsBmChipWithCheckedModel() {
            Get<RadioButton>("rbUSBSAinterface").Checked = true;
            // Line endings are normalized so the asserts hold under either newline convention.
            string log = Program(Bm).Replace("\r\n", "\n");
            Assert.Contains(">>> EEPROM INFO BEFORE\nVendor ID: 1234\nProduct ID: 5678\nManufacturer: Acme\n", log);
            // IDs print as hex without prefix or leading zeros, so 0x0403 shows as 403.
            Assert.Contains(">>> EEPROM INFO AFTER\nVendor ID: 403\nProduct ID: 6001\nManufacturer: ixroVel\nDescription: ixroVel SA USB interface\n", log);
            Assert.Equal(new[] { Programmed }, File.ReadAllLines(devices));
        }

        [Fact]
        public void OkOnResultPanelGoesBack() {
            Get<RichTextBox>("textBox").Text = "log";
            Call("showProgram", false);
            Call("btOk_Click", null, EventArgs.Empty);
            Assert.Equal("", Get<RichTextBox>("textBox").Text);
            Assert.True(Get<Panel>("panelProgram").Visible);
            Assert.False(Get<Panel>("panelResult").Visible);
        }

        [Fact]
        public void CloseExits() {
            bool closed = false;
            form.FormClosing += (s, e) => closed = true;
            Call("btCancel_Click", null, EventArgs.Empty);
            Assert.True(closed);
        }

        [Fact]
        public void StopsWithoutDriverOrChips() {
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", null);
            Assert.Contains("Failed to get number of devices", (string)Call("programUSBID"));
            // Restored before Program, which needs the variable to reach the file.
            Environment.SetEnvironmentVariable("FTD2XX_DEVICES", devices);
            Assert.Contains("No USB device found", Program());
        }

        [Fact]
        public void SkipsBusyAndOtherChipsAndProgramsTheNext() {
            string busy = Bm.Replace("|0x0|", "|0x1|");
            string other = "FT_DEVICE_232R|0x0|0x04036001|0x212|FT232R USB UART";
            Get<RadioButton>("rbUSBSAinterface").Checked = true;
            string log = Program(busy, other, Bm);
            Assert.Contains("Error reading configuration", log);
            Assert.Contains("No ixroVel USB interface device at this index", log);
            Assert.Equal(new[] { busy, other, Programmed }, File.ReadAllLines(devices));
        }

        [Fact]
        public void StopsAtChipWithoutEeprom() {
            string blank = "FT_DEVICE_BM|0x0|0x04036001|0x211|USB <-> Serial";
            string log = Program(blank, Bm);
            // Programming stops at this chip, so Bm after it stays unchanged.
            Assert.EndsWith("Failed to read device EEPROM (error FT_EEPROM_NOT_PRESENT)" + Environment.NewLine, log);
            Assert.Equal(new[] { blank, Bm }, File.ReadAllLines(devices));
        }
    }
}
