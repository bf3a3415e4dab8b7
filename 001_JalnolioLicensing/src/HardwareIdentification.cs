/*
 * A subclass picks the hardware classes and the properties of each in PrepareIdentities.
 * GetIdentities then reads them through HardwareProperties in a fixed order (processor, BIOS, base
 * board, disk drive, computer system, computer system product). It joins the values with '|' and
 * by default returns a base64 SHA-256 hash of the ASCII text. Authorization signs against this
 * string, so a license verifies only while the machine yields the same text.
 */
using Jalnolio.Licensing.Components;
using Jalnolio.Licensing.Components.HardwareIdentities;
using Jalnolio.Licensing.Library;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Jalnolio.Licensing
{
    public abstract class HardwareIdentification
    {
        /// <summary>
        /// Defaults select every hardware class. Each property set is None, which
        /// HardwareProperties.Evaluate treats as a zero value and expands to every name in that
        /// enum.
        /// </summary>
        public HardwareIdentification()
        {
            this.Hardware = Hardware.All;
            this.Processor = Processor.None;
            this.BIOS = BIOS.None;
            this.DiskDrive = DiskDrive.None;
            this.BaseBoard = BaseBoard.None;
            this.ComputerSystem = ComputerSystem.None;
            this.ComputerSystemProduct = ComputerSystemProduct.None;
        }


        protected Hardware Hardware { get; set; }
        protected Processor Processor { get; set; }
        protected BIOS BIOS { get; set; }
        protected DiskDrive DiskDrive { get; set; }
        protected BaseBoard BaseBoard { get; set; }
        protected ComputerSystem ComputerSystem { get; set; }
        protected ComputerSystemProduct ComputerSystemProduct { get; set; }


        /// <summary>
        /// Called at the start of every GetIdentities, so subclass choices take effect just before
        /// hardware is read.
        /// </summary>
        protected abstract void PrepareIdentities();


        internal string GetIdentities(bool asHash = true)
        {
            this.PrepareIdentities();

            StringBuilder sb = new StringBuilder();
            // Each value is followed by '|', so "A" and "B" give "|A|B|".
            sb.Append("|");
            
            // The flags are read as an integer; zero, meaning no class selected, falls back to
            // All.
            int numhardwareid = (int)Convert.ChangeType(this.Hardware, Enum.GetUnderlyingType(this.Hardware.GetType()));

            if(numhardwareid == 0)
                this.Hardware = Hardware.All;


            // A class is read when its flag is set or when every bit of All is set.
            if ((this.Hardware & Hardware.Processor) == Hardware.Processor || (this.Hardware & Hardware.All) == Hardware.All)
            {
                foreach (var item in HardwareProperties.GetProcessor(this.Processor))
                {
                    // Values from several instances of one class already arrive joined with ';';
                    // only outer whitespace is trimmed.
                    sb.Append(item.Value.Trim() + "|");
                }
            }

            if ((this.Hardware & Hardware.BIOS) == Hardware.BIOS || (this.Hardware & Hardware.All) == Hardware.All)
            {
                foreach (var item in HardwareProperties.GetBIOS(this.BIOS))
                {
                    sb.Append(item.Value.Trim() + "|");
                }
            }

            if ((this.Hardware & Hardware.BaseBoard) == Hardware.BaseBoard || (this.Hardware & Hardware.All) == Hardware.All)
            {
                foreach (var item in HardwareProperties.GetBaseBoard(this.BaseBoard))
                {
                    sb.Append(item.Value.Trim() + "|");
                }
            }

            if ((this.Hardware & Hardware.DiskDrive) == Hardware.DiskDrive || (this.Hardware & Hardware.All) == Hardware.All)
            {
                foreach (var item in HardwareProperties.GetDiskDrive(this.DiskDrive))
                {
                    sb.Append(item.Value.Trim() + "|");
                }
            }

            if ((this.Hardware & Hardware.ComputerSystem) == Hardware.ComputerSystem || (this.Hardware & Hardware.All) == Hardware.All)
            {
                foreach (var item in HardwareProperties.GetComputerSystem(this.ComputerSystem))
                {
                    sb.Append(item.Value.Trim() + "|");
                }
            }

            if ((this.Hardware & Hardware.ComputerSystemProduct) == Hardware.ComputerSystemProduct || (this.Hardware & Hardware.All) == Hardware.All)
            {
                foreach (var item in HardwareProperties.GetComputerSystemProduct(this.ComputerSystemProduct))
                {
                    sb.Append(item.Value.Trim() + "|");
                }
            }



            string encodedhid;

            if (asHash)
            {
                using (var sha256 = SHA256.Create())
                {
                    // Encoding.ASCII turns non-ASCII characters into '?', and the 32-byte hash
                    // becomes a 44-character base64 string.
                    encodedhid = Convert.ToBase64String(sha256.ComputeHash(Encoding.ASCII.GetBytes(sb.ToString())));
                }
            }
            else
            {
                // The raw joined text, without hashing.
                return sb.ToString();
            }

            return encodedhid;
        }
    }
}
