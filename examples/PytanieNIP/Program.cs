/*
 * Prints, one line each, what GUSLib.PytaniePoNIP returns for every NIP argument.
 */
using System;

class Program
{
    static void Main(string[] args)
    {
        foreach (string nip in args)
            Console.WriteLine(new GUSLib.GUSLib().PytaniePoNIP(nip));
    }
}
