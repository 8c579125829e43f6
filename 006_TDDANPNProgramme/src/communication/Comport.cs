/*
 * Sends framed commands to a programmer over a serial port and returns the reply data. Setcom
 * configures the port. Every public send, read and end method goes through Exchange, which opens
 * the port when needed, builds and checksums the request, and waits for a framed reply. The end
 * methods also close the port afterwards. Failures come back as text in ErrStr rather than as
 * exceptions.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace communication
{
    /// <summary>
    /// 编程器串口通讯。
    /// 请求帧：02 命令 地址 长度 数据... 校验；回复帧：02 长度 数据... 校验。
    /// 校验为 02 之后各字节之和的低字节。读命令（35、F5、F1）的数据为要读的字节数，
    /// 回复的数据即读到的字节；其余命令回复一个字节（55 为成功）。
    /// </summary>
    public class Comport
    {
        private const byte STX = 0x02;
        private SerialPort port = new SerialPort();
        /// <summary>
        /// 离线编程器侦测中：回复等待时间缩短
        /// </summary>
        public bool offlineflag = false;

        /// <summary>
        /// 设定串口：名称、起始位（总是 1）、数据位、停止位；9600 波特，无校验
        /// </summary>
        public void Setcom(string PortName, int StartBits, int DataBits, int StopBits)
        {
            // Closed first because SerialPort does not allow PortName to change while it is open.
            Close_port();
            port.PortName = PortName;
            port.BaudRate = 9600;
            port.Parity = Parity.None;
            port.DataBits = DataBits;
            port.StopBits = (StopBits)StopBits;
            port.WriteTimeout = 1000;
        }

        public void Close_port()
        {
            if (port.IsOpen)
            {
                port.Close();
            }
        }

        /// <summary>
        /// 发送命令与数据（十六进制文本），返回回复的第一个字节；出错时 ErrStr 非空并返回 0
        /// </summary>
        public byte WritetoDriver(string Cmd, int Addr, string Data, ref string ErrStr)
        {
            byte[] reply = Exchange(Convert.ToByte(Cmd, 16), Addr, Data, ref ErrStr);
            // An empty reply gives 0, so callers must check ErrStr to tell a failure from a reply
            // byte of 0.
            return reply.Length > 0 ? reply[0] : (byte)0;
        }

        /// <summary>
        /// 读取 Count（十六进制文本）个字节，返回其十六进制文本；出错时 ErrStr 非空并返回 ""
        /// </summary>
        public string ReadfromDriver(string Cmd, int Addr, string Count, ref string ErrStr)
        {
            byte[] reply = Exchange(Convert.ToByte(Cmd, 16), Addr, Count, ref ErrStr);
            // Bytes become uppercase hex with the dashes removed, so bytes 0A 1F give "0A1F"; an
            // error gives "".
            return BitConverter.ToString(reply).Replace("-", "");
        }

        /// <summary>
        /// 通讯正常结束
        /// </summary>
        public void EndLineFarme()
        {
            EndFrame(0x23);
        }

        /// <summary>
        /// 通讯出错结束
        /// </summary>
        public void ErrEndLineFarme()
        {
            EndFrame(0x24);
        }

        /// <summary>
        /// 写入后重启驱动器
        /// </summary>
        public void ResetFrame()
        {
            string err = "";
            Exchange(0x22, 0, "", ref err);
        }

        /// <summary>
        /// 离线编程结束
        /// </summary>
        public void EndOffLineFarme()
        {
            EndFrame(0xF4);
        }

        /// <summary>
        /// 单条命令结束
        /// </summary>
        public void EndCommandFarme()
        {
            EndFrame(0x25);
        }

        private void EndFrame(byte Cmd)
        {
            string err = "";
            Exchange(Cmd, 0, "", ref err);
            Close_port();
        }

        private byte[] Exchange(byte Cmd, int Addr, string Data, ref string ErrStr)
        {
            try
            {
                if (!port.IsOpen)
                {
                    port.Open();
                }
                // ReadTimeout applies to each byte read: 300 ms during offline checks, 1000 ms
                // otherwise.
                port.ReadTimeout = offlineflag ? 300 : 1000;
                // Stale input is dropped so the reply search sees only bytes sent after this
                // request.
                port.DiscardInBuffer();
                // Each two hex digits make one byte, and an odd final digit is dropped. For
                // example, Cmd 35, Addr 0x10 and Data "08" give 02 35 10 01 08 with checksum 0x4E.
                byte[] frame = new byte[Data.Length / 2 + 5];
                frame[0] = STX;
                frame[1] = Cmd;
                frame[2] = (byte)Addr;
                frame[3] = (byte)(Data.Length / 2);
                for (int i = 0; i < Data.Length / 2; i++)
                {
                    frame[4 + i] = Convert.ToByte(Data.Substring(i * 2, 2), 16);
                }
                frame[frame.Length - 1] = Sum(frame, 1, frame.Length - 2);
                port.Write(frame, 0, frame.Length);

                // Bytes before the next 02 are skipped. If no 02 arrives, ReadByte times out and
                // the timeout branch reports it.
                while (ReadByte() != STX) { }
                int length = ReadByte();
                byte[] reply = new byte[length + 2];
                reply[0] = STX;
                reply[1] = (byte)length;
                for (int i = 0; i < length; i++)
                {
                    reply[2 + i] = ReadByte();
                }
                // The checksum covers the length byte and the data; length 1 with data 55 needs
                // 56.
                if (ReadByte() != Sum(reply, 1, length + 1))
                {
                    ErrStr = "Checksum error";
                    return new byte[0];
                }
                byte[] data = new byte[length];
                Array.Copy(reply, 2, data, 0, length);
                return data;
            }
            catch (TimeoutException)
            {
                // A timeout leaves the port open for the next command, while any other error
                // closes it.
                ErrStr = "Response timeout";
            }
            catch (Exception err)
            {
                ErrStr = err.Message == "" ? "Port error" : err.Message;
                Close_port();
            }
            return new byte[0];
        }

        private byte ReadByte()
        {
            return (byte)port.ReadByte();
        }

        private static byte Sum(byte[] buf, int start, int count)
        {
            // The sum is kept as an int and only its low byte is returned, so 0xF0 + 0x20 gives
            // 0x10.
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += buf[i];
            }
            return (byte)sum;
        }
    }
}
