// Stand-in for the programs that the add-in starts and that are not part of this project: the
// desktop client behind "Go To Vault" and the program that shows help pages. It says what it was
// started with, and appends that line to StandIn.log beside itself.
using System;
using System.IO;

internal static class Program
{
    private static void Main(string[] args)
    {
        string line = DateTime.Now.ToString("s") + " started with: " + string.Join(" ", args);
        Console.WriteLine(line);
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "StandIn.log"), line + Environment.NewLine);
    }
}
