// Part of the stand-in for Microsoft SQL Server (stubs/SqlServer): reads the command line, creates the engine
// that runs T-SQL on PostgreSQL, starts the SQL Browser (UDP 1434) and the TDS listener, and runs until killed.
// usage: SqlServerStandIn [--listen ADDRESS] [--port N] [--instance NAME] [--pg "NPGSQL CONNECTION STRING"]
//                         [--template FILE] [--template-db NAME]
using System;
using System.Globalization;
using System.Threading;
using SqlServerStandIn.Engine;
using SqlServerStandIn.Tds;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var settings = new Settings();
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--listen": settings.ListenAddress = value; break;
                    case "--port": settings.Port = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "--instance": settings.InstanceName = value; break;
                    case "--pg": settings.PostgresConnection = value; break;
                    case "--template": settings.TemplateScript = value; break;
                    case "--template-db": settings.TemplateDatabase = value; break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        Console.Error.WriteLine("usage: SqlServerStandIn [--listen ADDRESS] [--port N] [--instance NAME] [--pg \"CONNECTION STRING\"] [--template FILE] [--template-db NAME]");
                        return 2;
                }
                if (value == null) { Console.Error.WriteLine("option " + args[i] + " needs a value"); return 2; }
                i++;
            }
            var server = new TdsServer(settings, new PgEngine(settings));
            new Thread(server.RunBrowser) { IsBackground = true }.Start();
            server.Run();
            return 0;
        }
    }
}
