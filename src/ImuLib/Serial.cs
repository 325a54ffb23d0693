using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace ImuLib
{
    public delegate void ReadDelegate(int id, byte[] msg, int length);

    /// <summary>
    /// None: the input is register answers. Subscribe: the input is burst frames.
    /// </summary>
    public enum SerialReadMode { None, Subscribe }

    /// <summary>
    /// The link to the IMU of one slot. A reader thread cuts the input into frames and raises
    /// ReadEvent with the slot number: the 4-byte register answers [addr, high, low, 0x0D], or in
    /// Subscribe mode the burst frames that start with _burstAddr and are
    /// ImuCommon.SensByteNum bytes long. Writes to a link that is not open are dropped.
    /// </summary>
    public class Serial
    {
        private const int AnswerLength = 4;
        private const byte EndByte = 0x0D;
        private readonly int _seqId;
        private SerialPort _port;
        private volatile SerialPort _closing;

        public event ReadDelegate ReadEvent;
        public SerialReadMode Mode { get; set; }
        public byte _burstAddr;

        public Serial(int portNo)
        {
            _seqId = portNo;
        }

        public int GetSeqID()
        {
            return _seqId;
        }

        /// <summary>
        /// The ports in the "COMn" form: those the system lists and, where it names its ports
        /// otherwise (Mono on Linux), the COMn entries of the working directory, which is where
        /// SerialPort looks for them there.
        /// </summary>
        public static string[] GetPorts()
        {
            Regex com = new Regex("^COM[0-9]+$");
            return SerialPort.GetPortNames()
                .Concat(Directory.GetFiles(".", "COM*").Select(Path.GetFileName))
                .Where(name => com.IsMatch(name)).Distinct().ToArray();
        }

        public void Init(int port, int baud, int databit, string parity, int stopbit)
        {
            Close();
            _port = new SerialPort("COM" + port, baud, (Parity)Enum.Parse(typeof(Parity), parity, true),
                                   databit, stopbit == 2 ? StopBits.Two : StopBits.One);
            _port.ReadTimeout = 100;
        }

        public bool Open()
        {
            try
            {
                _port.Open();
                return true;
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (ArgumentException)
            {
            }
            return false;
        }

        public bool IsOpen()
        {
            return _port != null && _port.IsOpen;
        }

        /// <summary>
        /// Closes once the reader is out of Read and has stopped: Mono reads by the file number,
        /// which the port opened next may take over.
        /// </summary>
        public void Close()
        {
            if (IsOpen())
            {
                _closing = _port;
                lock (_port)
                {
                    _port.Close();
                }
            }
        }

        public void Write(byte[] cmd)
        {
            if (IsOpen())
            {
                _port.Write(cmd, 0, cmd.Length);
            }
        }

        /// <summary>
        /// Writes and waits until the output has gone out.
        /// </summary>
        public void WriteWaitZero(byte[] cmd)
        {
            Write(cmd);
            while (IsOpen() && _port.BytesToWrite > 0)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// The product information reads go out one by one, each waiting until it is sent.
        /// </summary>
        public void WriteProdSENYO(byte[] cmd)
        {
            WriteWaitZero(cmd);
        }

        /// <summary>
        /// Drops the input not read yet.
        /// </summary>
        public void ReadDust()
        {
            if (IsOpen())
            {
                _port.DiscardInBuffer();
            }
        }

        /// <summary>
        /// Reads the port now open until it is closed.
        /// </summary>
        public void StartReadThread()
        {
            SerialPort port = _port;
            Thread thread = new Thread(() => ReadLoop(port));
            thread.IsBackground = true;
            thread.Start();
        }

        private void ReadLoop(SerialPort port)
        {
            List<byte> received = new List<byte>();
            byte[] chunk = new byte[4096];
            while (true)
            {
                int count;
                lock (port)
                {
                    if (port == _closing || !port.IsOpen)
                    {
                        break;
                    }
                    try
                    {
                        count = port.Read(chunk, 0, chunk.Length);
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    catch (Exception)
                    {
                        break;
                    }
                }
                received.AddRange(chunk.Take(count));
                while (CutFrame(received))
                {
                }
            }
        }

        /// <summary>
        /// Raises ReadEvent for the frame at the head of the input, dropping bytes before it.
        /// Returns false when the input holds no whole frame yet.
        /// </summary>
        private bool CutFrame(List<byte> received)
        {
            int length = AnswerLength;
            if (Mode == SerialReadMode.Subscribe)
            {
                length = ImuCommon.SensByteNum;
                int start = received.IndexOf(_burstAddr);
                received.RemoveRange(0, start < 0 ? received.Count : start);
            }
            if (received.Count < length)
            {
                return false;
            }
            if (received[length - 1] != EndByte)
            {
                received.RemoveAt(0);
                return true;
            }
            byte[] frame = received.GetRange(0, length).ToArray();
            received.RemoveRange(0, length);
            ReadDelegate handler = ReadEvent;
            if (handler != null)
            {
                handler(_seqId, frame, length);
            }
            return true;
        }
    }
}
