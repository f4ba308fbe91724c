// Stand-in server's start: GameServer [port (default 7000)] [reply file (default replies.txt beside it)].
using System;
using System.IO;
using System.Threading;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 7000;
        string file = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "replies.txt");
        StandInServer server = new StandInServer(File.ReadAllText(file));
        server.Start(port);
        Console.WriteLine("Stand-in server on 127.0.0.1:" + server.Port + ", replies from " + file);
        Thread.Sleep(Timeout.Infinite);
    }
}
