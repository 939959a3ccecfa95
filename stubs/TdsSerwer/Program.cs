// Stand-in for Microsoft SQL Server, which can't be had on these machines: a small TDS 7.4
// server on 127.0.0.1:1433 that accepts any login, keeps its tables in memory and runs only the
// statements that ImportExportXML sends (Baza.cs). Usage: mono TdsSerwer.exe [start.sql]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TdsSerwer
{
    static class Program
    {
        static void Main(string[] args)
        {
            Baza baza = new Baza();
            if (args.Length > 0)
                foreach (string polecenie in Baza.Podziel(File.ReadAllText(args[0])))
                    baza.Wykonaj(polecenie, null);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 1433);
            listener.Start();
            Console.WriteLine("TdsSerwer nasłuchuje na 127.0.0.1:1433");
            while (true)
            {
                TcpClient klient = listener.AcceptTcpClient();
                new Thread(() => new Sesja(klient.GetStream(), baza).Obsluz()) { IsBackground = true }.Start();
            }
        }
    }
}
