// Stand-in for a vendor's firmware install plug-in and the device it updates. It is not the
// vendor's code: the device is two text files in the current directory.
//   package.txt  the packaged firmware: name, version and date (yyyy-MM-dd), one a line
//   device.txt   the firmware installed on the device: version and date, one a line
using System;
using System.Globalization;
using System.IO;
using IXVEVO;

namespace VendorPlugin
{
    /// <summary>
    /// Installs the firmware described by package.txt onto the device kept in device.txt.
    /// </summary>
    public class DeviceFirmwareInstall : IFirmwareInstall20
    {
        private const string PackageFile = "package.txt";
        private const string DeviceFile = "device.txt";

        public FirmwareInfo PackagedFirmwareInfo()
        {
            if (!File.Exists(PackageFile))
            {
                return Failure(HPFI_RESULT.PACKAGED_FIRMWARE_MISSING, PackageFile + " not found");
            }
            string[] lines = File.ReadAllLines(PackageFile);
            return Info(lines[0], lines[1], lines[2]);
        }

        public FirmwareInfo InstalledFirmwareInfo()
        {
            if (!File.Exists(DeviceFile))
            {
                return Failure(HPFI_RESULT.DEVICE_NOT_CONNECTED, DeviceFile + " not found");
            }
            string[] lines = File.ReadAllLines(DeviceFile);
            return Info(string.Empty, lines[0], lines[1]);
        }

        public FirmwareInfo Install()
        {
            return Install(false);
        }

        public FirmwareInfo Install(bool bForce = false)
        {
            FirmwareInfo info = Check(bForce);
            if (info.Result == HPFI_RESULT.SUCCESS)
            {
                File.WriteAllLines(DeviceFile, new string[] { info.Version.ToString(), info.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) });
            }
            return info;
        }

        public FirmwareInfo Stage(bool bForce = false)
        {
            FirmwareInfo info = Check(bForce);
            if (info.Result == HPFI_RESULT.SUCCESS)
            {
                info.Result = HPFI_RESULT.SUCCESS_REBOOT;
            }
            return info;
        }

        /// <summary>
        /// Returns the packaged firmware when it may go onto the device, or the reason it may not.
        /// </summary>
        private FirmwareInfo Check(bool bForce)
        {
            FirmwareInfo packaged = PackagedFirmwareInfo();
            if (packaged.Result != HPFI_RESULT.SUCCESS)
            {
                return packaged;
            }
            FirmwareInfo installed = InstalledFirmwareInfo();
            if (installed.Result != HPFI_RESULT.SUCCESS)
            {
                return installed;
            }
            if (!bForce && packaged.Version < installed.Version)
            {
                packaged.Result = HPFI_RESULT.FAILED;
                packaged.ErrorMsg = string.Format("Packaged version {0} is older than installed version {1}; force is needed to downgrade", packaged.Version, installed.Version);
            }
            return packaged;
        }

        private static FirmwareInfo Info(string name, string version, string date)
        {
            FirmwareInfo info = new FirmwareInfo();
            info.Name = name;
            info.Result = HPFI_RESULT.SUCCESS;
            info.Version = FirmwareVersion.Parse(version);
            info.Date = DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            info.ErrorMsg = string.Empty;
            return info;
        }

        private static FirmwareInfo Failure(HPFI_RESULT result, string message)
        {
            FirmwareInfo info = new FirmwareInfo();
            info.Name = string.Empty;
            info.Result = result;
            info.ErrorMsg = message;
            return info;
        }
    }
}
