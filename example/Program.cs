using System;
using System.IO;

// Runs the command file named on the command line, or standard input.
public static class Program
{
    public static int Main(string[] args)
    {
        using (TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In)
            new Host().Run(input);
        return 0;
    }
}
