using System;
using System.IO;
using Jalnolio.Licensing;
using Jalnolio.Licensing.Components;

namespace Jalnolio.Licensing.Example
{
    /// <summary>
    /// The hardware that this caller ties its licences to.
    /// </summary>
    internal class MachineIdentification : HardwareIdentification
    {
        protected override void PrepareIdentities()
        {
            // The flags combine, so this identity covers both the processor and the disk drive.
            this.Hardware = Hardware.Processor | Hardware.DiskDrive;
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            // The fifth argument, a licence file, is optional; fewer than four arguments gives
            // exit code 2 and nothing else runs.
            if (args.Length < 4)
            {
                Console.WriteLine("Usage: Jalnolio.Licensing.Example.exe PRODUCT VERSION PACKAGE DEMANDFILE [LICENCEFILE]");
                return 2;
            }

            var authorization = new Authorization(args[0], args[1], new MachineIdentification(), new Package(args[2]));
            var activation = new Activation(authorization);
            string demand = File.ReadAllText(args[3]);

            try
            {
                Console.WriteLine("Licence request: " + activation.CreateLicenseRequest(demand));
                // Activate reports a licence that does not verify by returning null, not by
                // throwing.
                Certificate activated = args.Length > 4 ? activation.Activate(demand, File.ReadAllText(args[4])) : activation.Activate(demand);
                Console.WriteLine(activated == null ? "Activation refused: the licence does not verify; no package was written." : "Activated: package written to " + args[2]);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Activation failed: " + ex.Message);
            }

            // This runs even when activation failed or threw, so it reports on whatever package is
            // already at the given path.
            try
            {
                Certificate certificate = authorization.Authorize();
                if (certificate == null)
                    Console.WriteLine("Authorization refused: the licence in the package does not verify.");
                else
                    Console.WriteLine("Licensed: {0} {1} to {2} <{3}>, receipt {4}", certificate.Product, certificate.Version, certificate.Name, certificate.Email, certificate.Receipt);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Authorization failed: " + ex.Message);
            }
            // Exit code 0 even when activation or authorization failed; only the usage error gives
            // 2.
            return 0;
        }
    }
}
