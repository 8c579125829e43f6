// Stand-in for the LED driver and the USB programmer in front of it (a device, not rebuilt).
// It makes a pseudo-terminal pair with socat, registers the program side under
// HKLM\HARDWARE\DEVICEMAP\SERIALCOMM in Mono's registry as a USB VCP driver would, and answers
// the frames communication.Comport sends (02 cmd addr len data.. sum; reply 02 len data.. sum):
//   21 handshake -> 55;  35/F5 read driver/programmer memory (data = count) -> the bytes;
//   37/F7 write driver/programmer memory -> 55;  F0 offline probe -> A0 + programmer writes (mod 16);
//   F1 read programmer control bytes (01 product, mode, manual flag, time);  F3 write them -> 55;
//   22, 23, 24, 25, F4 end frames -> 55.
// Options: --name VCP1 (port /tmp/ttyVCP1), --silent (never answers), --product (answers as
// another product: 7A at 0x10 and 02 in F1), --bad-pointer (the pointer at 0x3E leaves its window).
// Close standard input (Ctrl-D) to stop: the registry value and socat are removed.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;

namespace LedDriver
{
    class Program
    {
        static byte[] driver = new byte[256];
        static byte[] programmer = new byte[256];
        static byte[] control = { 0x01, 0x00, 0x00, 0x00 };
        static int offlineWrites = 0;

        static int Main(string[] args)
        {
            string name = "VCP0";
            bool silent = Array.IndexOf(args, "--silent") >= 0;
            int n = Array.IndexOf(args, "--name");
            if (n >= 0) name = args[n + 1];
            driver[0x10] = 0x79;
            driver[0x3D] = 0x40; driver[0x3E] = 0x70; driver[0x3F] = 0xA0;
            for (int i = 0xFA; i <= 0xFF; i++) driver[i] = programmer[i] = 0xFF;
            if (Array.IndexOf(args, "--product") >= 0) { driver[0x10] = 0x7A; control[0] = 0x02; }
            if (Array.IndexOf(args, "--bad-pointer") >= 0) driver[0x3E] = 0x10;

            string port = "/tmp/tty" + name, device = port + ".dev";
            File.Delete(port);
            File.Delete(device);
            Process socat = Process.Start(new ProcessStartInfo("socat",
                "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + device) { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(port) && File.Exists(device)); i++) Thread.Sleep(50);
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM");
            string valueName = @"\Device\" + name;
            key.SetValue(valueName, port);
            key.Flush();

            // Reading and writing go through separate streams: Mono writes a read-write stream's
            // read buffer back out to a terminal.
            FileStream input = new FileStream(device, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            FileStream output = new FileStream(device, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Thread serve = new Thread(() => Serve(input, output, silent)) { IsBackground = true };
            serve.Start();
            Console.WriteLine("ready " + port);
            Console.Out.Flush();

            while (Console.In.Read() >= 0) { }
            key.DeleteValue(valueName, false);
            key.Flush();
            key.Close();
            if (!socat.HasExited) socat.Kill();
            return 0;
        }

        static void Serve(Stream stream, Stream output, bool silent)
        {
            while (true)
            {
                if (stream.ReadByte() != 0x02) continue;
                byte cmd = (byte)stream.ReadByte(), addr = (byte)stream.ReadByte(), len = (byte)stream.ReadByte();
                byte[] data = new byte[len];
                for (int i = 0; i < len; i++) data[i] = (byte)stream.ReadByte();
                int sum = cmd + addr + len;
                foreach (byte b in data) sum += b;
                if ((byte)stream.ReadByte() != (byte)sum || silent) continue;
                byte[] reply = Answer(cmd, addr, data);
                byte[] frame = new byte[reply.Length + 3];
                frame[0] = 0x02;
                frame[1] = (byte)reply.Length;
                reply.CopyTo(frame, 2);
                sum = reply.Length;
                foreach (byte b in reply) sum += b;
                frame[frame.Length - 1] = (byte)sum;
                output.Write(frame, 0, frame.Length);
                output.Flush();
            }
        }

        static byte[] Answer(byte cmd, byte addr, byte[] data)
        {
            switch (cmd)
            {
                case 0x35: return Read(driver, addr, data[0]);
                case 0xF5: return Read(programmer, addr, data[0]);
                case 0xF1: return Read(control, addr, data[0]);
                case 0x37: data.CopyTo(driver, addr); return new byte[] { 0x55 };
                case 0xF7: data.CopyTo(programmer, addr); offlineWrites++; return new byte[] { 0x55 };
                case 0xF3: data.CopyTo(control, addr); return new byte[] { 0x55 };
                case 0xF0: return new byte[] { (byte)(0xA0 + offlineWrites % 16) };
                case 0x21: case 0x22: case 0x23: case 0x24: case 0x25: case 0xF4: return new byte[] { 0x55 };
                default: return new byte[] { 0xEE };
            }
        }

        static byte[] Read(byte[] memory, int addr, int count)
        {
            byte[] r = new byte[Math.Min(count, memory.Length - addr)];
            Array.Copy(memory, addr, r, 0, r.Length);
            return r;
        }
    }
}
