// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): the TCP listener (one thread per connection)
// and the SQL Browser on UDP 1434, which tells SqlClient the TCP port of a named instance (Data Source=.\SQLEXPRESS).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn.Tds
{
    public sealed class TdsServer
    {
        readonly Settings settings;
        readonly IEngine engine;
        int lastSpid = 50;

        public TdsServer(Settings settings, IEngine engine)
        {
            this.settings = settings;
            this.engine = engine;
        }

        /// <summary>Accepts connections until the process ends.</summary>
        public void Run()
        {
            var listener = new TcpListener(IPAddress.Parse(settings.ListenAddress), settings.Port);
            listener.Start();
            Console.Error.WriteLine("SQL Server stand-in listening on " + settings.ListenAddress + ":" + settings.Port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var connection = new TdsConnection(client, engine, settings, Interlocked.Increment(ref lastSpid));
                new Thread(connection.Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>Answers CLNT_UCAST_INST (0x04, for the instance name), CLNT_BCAST_EX/CLNT_UCAST_EX (0x02/0x03)
        /// with SVR_RESP: 0x05, the length, then "ServerName;..;InstanceName;..;IsClustered;No;Version;..;tcp;PORT;;".</summary>
        public void RunBrowser()
        {
            UdpClient udp;
            try
            {
                udp = new UdpClient(new IPEndPoint(IPAddress.Parse(settings.ListenAddress), 1434));
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("SQL Browser not started (UDP 1434): " + e.Message);
                return;
            }
            Console.Error.WriteLine("SQL Browser answering for instance " + settings.InstanceName + " on UDP " + settings.ListenAddress + ":1434");
            while (true)
            {
                IPEndPoint from = null;
                byte[] request;
                try { request = udp.Receive(ref from); }
                catch (SocketException) { continue; } // an ICMP "port unreachable" from an earlier answer
                if (request.Length == 0) continue;
                bool answer = request[0] == 0x02 || request[0] == 0x03;
                if (request[0] == 0x04)
                {
                    string name = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
                    answer = string.Equals(name, settings.InstanceName, StringComparison.OrdinalIgnoreCase);
                }
                if (!answer) continue;
                string text = "ServerName;" + Environment.MachineName + ";InstanceName;" + settings.InstanceName +
                    ";IsClustered;No;Version;15.0.2000.5;tcp;" + settings.Port + ";;";
                byte[] body = Encoding.ASCII.GetBytes(text);
                var response = new byte[3 + body.Length];
                response[0] = 0x05;
                response[1] = (byte)body.Length;
                response[2] = (byte)(body.Length >> 8);
                Buffer.BlockCopy(body, 0, response, 3, body.Length);
                udp.Send(response, response.Length, from);
            }
        }
    }
}
