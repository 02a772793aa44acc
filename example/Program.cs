/*
 * Loads stored settings, replaces port and baud rate with two command-line arguments and saves
 * them, then prints all four values.
 */
using System;

namespace App
{
    class Program
    {
        static void Main(string[] args)
        {
            Pub.ReadIni();
            // Any other argument count leaves the loaded values in place and writes nothing back.
            if (args.Length == 2)
            {
                Pub.Port = args[0];
                Pub.BaudRate = args[1];
                Pub.WriteIni();
            }
            Console.WriteLine("Port " + Pub.Port + ", BaudRate " + Pub.BaudRate + ", gUser " + Pub.gUser + ", gPwd " + Pub.gPwd);
        }
    }
}
