/*
 * Runs the same form over a serial link: LinkCom ties a COM name in the harness directory to a
 * supply from StartSupply. The tests cover port search, connect/write/read/close over USB, and a
 * saved COM entry switching the form back to USB.
 */
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace PSW_TestMode_Writing.Tests
{
    public class UsbTests
    {
        [Fact]
        public void ComSearch_ListsLinkedTerminalsOnly()
        {
            using (FormHarness h = new FormHarness())
            {
                ListBox ports = h.Get<ListBox>("ComPort_lst");
                h.Fire("ComPortSearch_bt_Click");
                // Before anything is linked, search finds no ports at all.
                Assert.Empty(ports.Items);

                h.LinkCom("COM4", h.StartSupply());
                // COM5 is a plain file rather than a terminal, so search lists only COM4, followed
                // by a full-width colon and its "/dev/pts/" target.
                File.WriteAllText(Path.Combine(h.Dir, "COM5"), "not a terminal");
                h.Fire("ComPortSearch_bt_Click");
                Assert.Single(ports.Items);
                Assert.StartsWith("COM4   ： /dev/pts/", (string)ports.Items[0]);
            }
        }

        [Fact]
        public void ConnectOverUsb_WriteReadAndClose()
        {
            using (FormHarness h = new FormHarness())
            {
                h.ConnectUsb();
                Assert.Equal(new[] { "STANDIN-80-27", "SN000001" }, new[] { h.Text("UnitName_lbl"), h.Text("UnitSerial_no_lbl") });
                // Spec row 1 column 2 keeps the trailing space seen over LAN.
                Assert.Equal("28.350 ", h.Get<DataGridView>("PswSpec_dgv")[2, 1].Value);
                Assert.Equal("N/N", h.Memory(1));

                h.Grid[2, 0].Value = "9";
                FormHarness.Answer(DialogResult.Yes, () => h.Fire("Write_PswMemory_bt_Click"));
                Assert.Equal("Y/Y", h.Memory(1));
                h.Fire("EditStep_Default_bt_Click");
                // After the editor reset, the read shows no dialog and returns the 9 written
                // above.
                Assert.Empty(FormHarness.Answer(DialogResult.OK, () => h.Fire("Read_PswMemory_bt_Click")));
                Assert.Equal("9", h.Cell(2, 0));

                h.Fire("Close_bt_Click");
                // Close releases serialPort1 as well as clearing the labels.
                Assert.False(h.Get<SerialPort>("serialPort1").IsOpen);
                Assert.Equal("", h.Text("UnitName_lbl"));
            }
        }

        [Fact]
        public void ConnectList_ComEntrySelectsUsbAndSearchesThePortAgain()
        {
            using (FormHarness h = new FormHarness())
            {
                h.ConnectUsb();
                ListBox ports = h.Get<ListBox>("ComPort_lst");
                h.Fire("Set_AddrList_bt_Click");
                h.Fire("Close_bt_Click");
                ListBox list = h.Get<ListBox>("ConnectTbl_lst");
                // In a COM entry, the port name takes the place of the address before the name and
                // serial.
                Assert.Equal("COM4            | STANDIN-80-27       | SN000001", list.Items[0]);

                // The port list is cleared and LAN chosen first. Selecting the entry must then
                // switch to USB, search again and select COM4 at index 0.
                ports.Items.Clear();
                h.Get<RadioButton>("Connect_Lan_rd").Checked = true;
                list.SelectedIndex = 0;
                Assert.True(h.Get<RadioButton>("Connect_Usb_rd").Checked);
                Assert.Equal(0, ports.SelectedIndex);
                Assert.StartsWith("COM4", (string)ports.Items[0]);
            }
        }
    }
}
