/*
 * Prints the three Rox_eSettings values to the console, reading each static property once.
 */
using System;
using Rox_eConfiguration;

class Program
{
    static void Main()
    {
        Console.WriteLine("SQL: " + Rox_eSettings.SQL);
        Console.WriteLine("DatabasePath: " + Rox_eSettings.DatabasePath);
        Console.WriteLine("ConnectionStringSQL: " + Rox_eSettings.ConnectionStringSQL);
    }
}
