namespace ImuLib
{
    /// <summary>
    /// A 16-bit register: its name and the byte address of its low byte.
    /// </summary>
    public class Register
    {
        public string Name;
        public int Address;

        public Register(string name, int address)
        {
            Name = name;
            Address = address;
        }
    }

    /// <summary>
    /// The registers of one register window, listed under the name the register tab shows.
    /// </summary>
    public class RegisterList
    {
        public string Name;
        public int WindowID;
        public Register[] Registers;

        public RegisterList(string name, int windowId, Register[] regs)
        {
            Name = name;
            WindowID = windowId;
            Registers = regs;
        }
    }
}
