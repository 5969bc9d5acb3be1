/*
 * Checks for exactly three arguments, the third from a fixed list of operation names, and
 * otherwise prints usage and exits with code 2. It then builds a CAdapter from the DLL path and
 * class name, prints whether LoadVendorDll succeeded, runs the chosen operation and prints each
 * field of the FirmwareInfo it returns.
 */
using System;
using System.Globalization;
using Adapter;
using IXVEVO;

namespace Example
{
    /// <summary>
    /// Loads a firmware install plug-in through CAdapter and prints what one of its calls answers.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3 || Array.IndexOf(new string[] { "packaged", "installed", "install", "install-force", "stage" }, args[2]) < 0)
            {
                Console.WriteLine("usage: Example <plug-in dll path> <class name, \"\" for the first> packaged|installed|install|install-force|stage");
                return 2;
            }

            CAdapter adapter = new CAdapter(args[0], args[1]);
            // Execution goes on even when loading fails; the tests show that every call then
            // answers SERVER_ERROR.
            Console.WriteLine("Loaded: {0}", adapter.LoadVendorDll());

            FirmwareInfo info;
            switch (args[2])
            {
            case "packaged":
                info = adapter.PackagedFirmwareInfo();
                break;
            case "installed":
                info = adapter.InstalledFirmwareInfo();
                break;
            case "install":
                info = adapter.Install();
                break;
            case "install-force":
                info = adapter.Install(true);
                break;
            // After the argument check only "stage" can reach here, and it stages without force.
            default:
                info = adapter.Stage(false);
                break;
            }

            Console.WriteLine("Name: {0}", info.Name);
            Console.WriteLine("Result: {0}", info.Result);
            Console.WriteLine("Version: {0}", info.Version);
            Console.WriteLine("Date: {0}", info.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Console.WriteLine("ErrorMsg: {0}", info.ErrorMsg);
            return 0;
        }
    }
}
