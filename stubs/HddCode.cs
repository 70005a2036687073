// Stand-in for HddCode, which reads a hard disk's identity through Windows' ATAPI driver.
// Here drive N is the Nth disk that /sys/block lists with a device behind it (loop and zram
// devices have none); a drive that isn't there throws.
using System;
using System.IO;
using System.Linq;

namespace HddCode
{
    public class HardDiskInfo
    {
        public string ModuleNumber;
        public string SerialNumber;
        public string Firmware;
        public ulong Capacity;
    }

    public static class AtapiDevice
    {
        public static HardDiskInfo GetHddInfo(byte driveIndex)
        {
            string[] disks = Directory.Exists("/sys/block")
                ? Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device"))).OrderBy(d => d).ToArray()
                : new string[0];
            if (driveIndex >= disks.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(driveIndex), "No disk " + driveIndex + " on this machine.");
            }
            string disk = disks[driveIndex];
            return new HardDiskInfo
            {
                ModuleNumber = Read(disk, "device/model", "device/vendor"),
                SerialNumber = Read(disk, "serial", "device/serial"),
                Firmware = Read(disk, "device/rev", "device/firmware_rev"),
                Capacity = ulong.Parse(Read(disk, "size")) * 512,
            };
        }

        private static string Read(string disk, params string[] names)
        {
            string file = names.Select(n => Path.Combine(disk, n)).FirstOrDefault(File.Exists);
            return file == null ? "" : File.ReadAllText(file).Trim();
        }
    }
}
