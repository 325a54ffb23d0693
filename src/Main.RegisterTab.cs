using System;
using System.Globalization;
using System.Windows.Forms;
using ImuLib;

namespace ImuLogger
{
    public partial class Main : Form
    {
        private delegate void SetIMUSettingDelegate();
        private delegate void Main_ReadEventCallback(int id, byte[] msg, int length);

        /// <summary>
        /// Marks a setting not read from the IMU yet; no rate, tap or range command has this value.
        /// </summary>
        private const byte _defaultValue = 0xFF;

        /// <summary>
        /// The filter labels Config lists, in its order, and the FILTER_CTRL command of each.
        /// </summary>
        private static readonly string[] _tapValue = {
            "No-Filter / TAP1", "TAP2(Moving-Ave.)", "TAP4(Moving-Ave.)", "TAP8(Moving-Ave.)",
            "TAP16(Moving-Ave.)", "TAP32(Moving-Ave.)", "TAP64(Moving-Ave.)", "TAP128(Moving-Ave.)",
            "TAP32(Fc50-Kaiser8)", "TAP32(Fc100-Kaiser8)", "TAP32(Fc200-Kaiser8)", "TAP32(Fc400-Kaiser8)",
            "TAP64(Fc50-Kaiser8)", "TAP64(Fc100-Kaiser8)", "TAP64(Fc200-Kaiser8)", "TAP64(Fc400-Kaiser8)",
            "TAP128(Fc50-Kaiser8)", "TAP128(Fc100-Kaiser8)", "TAP128(Fc200-Kaiser8)", "TAP128(Fc400-Kaiser8)"
        };
        private static readonly string[] _tapValue_G370_0x2913 = {
            "No-Filter / TAP1", "TAP2(Moving-Ave.)", "TAP4(Moving-Ave.)", "TAP8(Moving-Ave.)",
            "TAP16(Moving-Ave.)", "TAP32(Moving-Ave.)", "TAP64(Moving-Ave.)", "TAP128(Moving-Ave.)",
            "TAP32-k(SetA:Fc50, SetB:Fc25)", "TAP32-k(SetA:Fc100, SetB:Fc50)", "TAP32-k(SetA:Fc200, SetB:Fc100)", "TAP32-k(SetA:Fc400, SetB:Fc200)",
            "TAP64-k(SetA:Fc50, SetB:Fc25)", "TAP64-k(SetA:Fc100, SetB:Fc50)", "TAP64-k(SetA:Fc200, SetB:Fc100)", "TAP64-k(SetA:Fc400, SetB:Fc200)",
            "TAP128-k(SetA:Fc50, SetB:Fc25)", "TAP128-k(SetA:Fc100, SetB:Fc50)", "TAP128-k(SetA:Fc200, SetB:Fc100)", "TAP128-k(SetA:Fc400, SetB:Fc200)"
        };
        private static readonly byte[] _tapCommand = {
            0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09,
            0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 0x10, 0x11, 0x12, 0x13
        };

        /// <summary>
        /// The data output rates Config lists (Sps), in its order, and the SMPL_CTRL command of each.
        /// </summary>
        private static readonly double[] _dataOutputRateValueG320 = { 15.625, 20, 25, 31.25, 40, 50, 62.5, 80, 100, 125, 200, 250, 400, 500, 1000, 2000 };
        private static readonly byte[] _dataOutputRateCommandG320 = { 0x07, 0x0F, 0x0E, 0x06, 0x0D, 0x0C, 0x05, 0x0B, 0x0A, 0x04, 0x09, 0x03, 0x08, 0x02, 0x01, 0x00 };
        private static readonly double[] _dataOutputRateValueV340 = { 15.625, 31.25, 62.5, 125, 250, 500, 1000 };
        private static readonly byte[] _dataOutputRateCommandV340 = { 0x07, 0x06, 0x05, 0x04, 0x03, 0x02, 0x01 };

        /// <summary>
        /// Scale factor labels of the log header for each display unit, in the order of the unit
        /// types of IniCtrl._sectDisplay.
        /// </summary>
        private static readonly string[] _gyrolabel = { "Gyro SF[dps/LSB]:", "Gyro SF[rad/s/LSB]:" };
        private static readonly string[] _accllabel = { "Accl SF[mG/LSB]:", "Accl SF[m/s2/LSB]:" };
        private static readonly string[] _attitudelabel = { "Attitude SF[deg/LSB]:", "Attitude SF[rad/LSB]:" };

        #region Register tab
        private RegisterList[] RegisterLists()
        {
            return ProductInfo.ID == ImuProductID.V340 ? _itemListV340 : _itemListG320;
        }

        /// <summary>
        /// Lists the IMUs and the register windows of the model, the first of each chosen.
        /// </summary>
        private void Register_Load()
        {
            cmbRegImuSelect.Items.Clear();
            for (int i = 0; i < _usableItems; i++)
            {
                cmbRegImuSelect.Items.Add(string.Format(_cult, "IMU{0:D}", i + 1));
            }
            cmbWindowID.Items.Clear();
            foreach (RegisterList list in RegisterLists())
            {
                cmbWindowID.Items.Add(list.Name);
            }
            cmbRegImuSelect.SelectedIndex = 0;
            cmbWindowID.SelectedIndex = 0;
            EnabledRegisterButtons(false);
        }

        /// <summary>
        /// Closes the connection the register tab made, if any.
        /// </summary>
        private void Register_Unload()
        {
            if (btnRegDisconnect.Enabled)
            {
                btnRegDisconnect_Click(this, EventArgs.Empty);
            }
        }

        private void EnabledRegisterButtons(bool connected)
        {
            cmbRegImuSelect.Enabled = !connected;
            btnRegConnect.Enabled = !connected;
            btnRegDisconnect.Enabled = connected;
            btnRegAllRead.Enabled = connected;
            btnRegRead.Enabled = connected;
            btnRegWriteHigh.Enabled = connected;
            btnRegWriteLow.Enabled = connected;
        }

        private void cmbRegImuSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            _cmbRegSelectedIndex = cmbRegImuSelect.SelectedIndex;
        }

        private void cmbWindowID_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegisterList list = RegisterLists()[cmbWindowID.SelectedIndex];
            _paramWindowID = (byte)list.WindowID;
            _targetRegs = list.Registers;
            lvRegister.Items.Clear();
            foreach (Register reg in _targetRegs)
            {
                lvRegister.Items.Add(new ListViewItem(new[] { reg.Name, (reg.Address + 1).ToString("X2", _cult), reg.Address.ToString("X2", _cult), "", "" }));
            }
        }

        private void btnRegConnect_Click(object sender, EventArgs e)
        {
            if (Connecting(_cmbRegSelectedIndex, ConnectMode.Register) != ConnectError.NoErr)
            {
                Disconnecting(_cmbRegSelectedIndex, ConnectMode.Register);
                MessageBox.Show(string.Format(_cult, "COM port open error. IMU No{0}", _cmbRegSelectedIndex + 1));
                return;
            }
            EnabledRegisterButtons(true);
        }

        private void btnRegDisconnect_Click(object sender, EventArgs e)
        {
            Disconnecting(_cmbRegSelectedIndex, ConnectMode.Register);
            _registerMode = RegisterMode.None;
            EnabledRegisterButtons(false);
        }

        /// <summary>
        /// Reads the first register of the window; each answer asks for the next.
        /// </summary>
        private void btnRegAllRead_Click(object sender, EventArgs e)
        {
            _registerMode = RegisterMode.ReadAll;
            SendRegisterCommand(_targetRegs[0].Address, 0);
        }

        private void lvRegister_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvRegister.SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem item = lvRegister.SelectedItems[0];
            txRegName.Text = item.Text;
            txRegAdrHigh.Text = item.SubItems[1].Text;
            txRegAdrLow.Text = item.SubItems[2].Text;
            txRegValHigh.Text = item.SubItems[3].Text;
            txRegValLow.Text = item.SubItems[4].Text;
        }

        private void btnRegRead_Click(object sender, EventArgs e)
        {
            if (lvRegister.SelectedIndices.Count > 0)
            {
                _registerMode = RegisterMode.ReadByte;
                SendRegisterCommand(_targetRegs[lvRegister.SelectedIndices[0]].Address, 0);
            }
        }

        private void btnRegWriteHigh_Click(object sender, EventArgs e)
        {
            WriteRegisterByte(1, txRegValHigh.Text);
        }

        private void btnRegWriteLow_Click(object sender, EventArgs e)
        {
            WriteRegisterByte(0, txRegValLow.Text);
        }

        /// <summary>
        /// Writes the byte (hex text) at the low (offset 0) or high (offset 1) address of the
        /// chosen register, then reads the register back.
        /// </summary>
        private void WriteRegisterByte(int offset, string text)
        {
            byte value;
            if (lvRegister.SelectedIndices.Count == 0)
            {
                return;
            }
            if (!byte.TryParse(text, NumberStyles.HexNumber, _cult, out value))
            {
                MessageBox.Show("Input the value in hexadecimal, 00 to FF.");
                return;
            }
            int address = _targetRegs[lvRegister.SelectedIndices[0]].Address;
            _registerMode = RegisterMode.WriteByte;
            SendRegisterCommand((address + offset) | 0x80, value);
            SendRegisterCommand(address, 0);
        }

        /// <summary>
        /// Selects the chosen window, then sends [address, data, 0] (bit 7 of address set: write).
        /// </summary>
        private void SendRegisterCommand(int address, byte data)
        {
            _serials[_cmbRegSelectedIndex].Write(new byte[] { 0xFE, _paramWindowID, 0 });
            _serials[_cmbRegSelectedIndex].Write(new byte[] { (byte)address, data, 0 });
        }

        /// <summary>
        /// A register answer [address, high, low, 0x0D]: shows the value in its row (and in the
        /// value boxes when the row is chosen), then reads the next register during ReadAll.
        /// </summary>
        private void Main_ReadEventRegisterSetting(int id, byte[] msg, int length)
        {
            if (InvokeRequired)
            {
                Invoke(new Main_ReadEventCallback(Main_ReadEventRegisterSetting), new object[] { id, msg, length });
                return;
            }
            int index = Array.FindIndex(_targetRegs, reg => reg.Address == msg[0]);
            if (_registerMode == RegisterMode.None || length != 4 || index < 0)
            {
                return;
            }
            ListViewItem item = lvRegister.Items[index];
            item.SubItems[3].Text = msg[1].ToString("X2", _cult);
            item.SubItems[4].Text = msg[2].ToString("X2", _cult);
            if (item.Selected)
            {
                lvRegister_SelectedIndexChanged(lvRegister, EventArgs.Empty);
            }
            if (_registerMode == RegisterMode.ReadAll && index + 1 < _targetRegs.Length)
            {
                SendRegisterCommand(_targetRegs[index + 1].Address, 0);
                return;
            }
            _registerMode = RegisterMode.None;
        }
        #endregion
    }
}
