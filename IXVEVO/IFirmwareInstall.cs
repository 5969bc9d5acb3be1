namespace IXVEVO
{
    /// <summary>
    /// The interface for the firmware install libraries
    /// </summary>
    public interface IFirmwareInstall
    {
        /// <summary>
        /// Retrieves information about the firmware that will be installed onto the device
        /// </summary>
        /// <returns></returns>
        FirmwareInfo PackagedFirmwareInfo();

        /// <summary>
        /// Retrieves information about the firmware that is currently installed on a device
        /// </summary>
        /// <returns></returns>
        FirmwareInfo InstalledFirmwareInfo();

        /// <summary>
        /// Performs the firmware installation
        /// </summary>
        /// <returns>Returns the result of the firmware installation</returns>
        FirmwareInfo Install();
    }

    /// <summary>
    /// The interface for version 2.0 of the Firmware install library
    /// </summary>
    public interface IFirmwareInstall20 : IFirmwareInstall
    {
        /// <summary>
        /// Performs the firmware installation
        /// </summary>
        /// <param name="bForce">Should only install firmware if the reported firmware is within 1 version downgraded</param>
        /// <returns>Returns the result of the firmware installation</returns>
        FirmwareInfo Install(bool bForce = false);

        /// <summary>
        /// Stages firmware install
        /// </summary>
        /// <param name="bForce">Should only stage firmware if the reported firmware is within 1 version downgraded</param>
        /// <returns>Returns the result of the firmware staging</returns>
        FirmwareInfo Stage(bool bForce = false);
    }
}
