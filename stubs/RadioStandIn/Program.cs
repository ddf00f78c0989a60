// Stands in for the radio, a device that is not rebuilt here. It answers the frames of ZENTANIX.Pol.CpsCore.CPS
// (read / write of the radio's memory) over TCP on a loopback address, from a memory image kept in a file.
// Usage: mono RadioStandIn.exe 127.0.0.1:5000 radio.img [customer ID]
//   the image is created (64 KB of zeros) if missing; a customer ID given is stored in it at 0000h.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RadioStandIn
{
    public class Radio
    {
        private const int MEM_SIZE = 0x10000;
        private const int ID_LEN = 16;
        private const byte SYNC = 0xAA, CMD_READ = 0x52, CMD_WRITE = 0x57, NAK = 0x15;

        private readonly TcpListener m_Listener;
        private readonly string m_Image;
        private readonly byte[] m_Mem;
        private TcpClient m_Client;
        private Thread m_Thread;

        public Radio(IPEndPoint endPoint, string image, string customId)
        {
            m_Image = image;
            m_Mem = File.Exists(image) ? File.ReadAllBytes(image) : new byte[MEM_SIZE];
            if (customId != null)
            {
                Array.Clear(m_Mem, 0, ID_LEN);
                Encoding.ASCII.GetBytes(customId).CopyTo(m_Mem, 0);
            }
            File.WriteAllBytes(image, m_Mem);
            m_Listener = new TcpListener(endPoint);
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            m_Listener.Start();
            m_Thread = new Thread(Listen);
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
            lock (this)
            {
                if (m_Client != null)
                {
                    m_Client.Close();
                }
            }
            m_Thread.Join();
        }

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_Listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                lock (this)
                {
                    m_Client = client;
                }
                try
                {
                    Serve(client.GetStream());
                }
                catch (Exception e)
                {
                    Console.WriteLine("connection ended: " + e.Message);
                }
                client.Close();
            }
        }

        // request AA cmd addr(4) len(2) [data] sum; answer AA cmd|NAK addr len [data] sum
        private void Serve(Stream s)
        {
            while (true)
            {
                byte[] head = ReadExact(s, 8);
                if (head == null)
                {
                    return;
                }
                if (head[0] != SYNC)
                {
                    throw new IOException("bad frame");
                }
                int addr = BitConverter.ToInt32(head, 2);
                int len = BitConverter.ToUInt16(head, 6);
                byte[] rest = ReadExact(s, (head[1] == CMD_WRITE ? len : 0) + 1);
                if (rest == null)
                {
                    return;
                }
                bool ok = (head[1] == CMD_READ || head[1] == CMD_WRITE) && addr >= 0 && addr + len <= m_Mem.Length
                    && (byte)(Sum(head, 1, 7) + Sum(rest, 0, rest.Length - 1)) == rest[rest.Length - 1];
                byte[] data = new byte[0];
                if (ok && head[1] == CMD_READ)
                {
                    data = new byte[len];
                    Array.Copy(m_Mem, addr, data, 0, len);
                }
                else if (ok)
                {
                    Array.Copy(rest, 0, m_Mem, addr, len);
                    File.WriteAllBytes(m_Image, m_Mem);
                }
                byte[] rsp = new byte[9 + data.Length];
                Array.Copy(head, rsp, 8);
                rsp[1] = ok ? head[1] : NAK;
                data.CopyTo(rsp, 8);
                rsp[rsp.Length - 1] = Sum(rsp, 1, rsp.Length - 2);
                s.Write(rsp, 0, rsp.Length);
            }
        }

        private static byte Sum(byte[] data, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += data[i];
            }
            return (byte)sum;
        }

        private static byte[] ReadExact(Stream s, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = s.Read(data, got, count - got);
                if (n <= 0)
                {
                    return null;
                }
                got += n;
            }
            return data;
        }

        public static int Main(string[] args)
        {
            if (args.Length < 2 || args[0].IndexOf(':') < 0)
            {
                Console.WriteLine("usage: RadioStandIn.exe 127.0.0.1:5000 radio.img [customer ID]");
                return 1;
            }
            int i = args[0].LastIndexOf(':');
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(args[0].Substring(0, i)), int.Parse(args[0].Substring(i + 1)));
            Radio radio = new Radio(ep, args[1], args.Length > 2 ? args[2] : null);
            radio.Start();
            Console.WriteLine("radio stand-in on " + args[0] + ", image " + args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
