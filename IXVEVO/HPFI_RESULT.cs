namespace IXVEVO
{
    /// <summary>
    /// Values run in sequence from SUCCESS = 0, so member order fixes each numeric code. Inserting
    /// or reordering a member shifts every later value. A default FirmwareInfo has Result SUCCESS,
    /// because its field starts at 0.
    /// </summary>
    public enum HPFI_RESULT : int
    {
        /// <summary>
        /// Firmware was installed
        /// </summary>
        SUCCESS = 0,
        
        /// <summary>
        /// Install successfully staged, but not applied
        /// </summary>
        SUCCESS_REBOOT,
        
        /// <summary>
        /// Appropriate device not connected or not found, or device does not support the needed protocol for firmware installation
        /// </summary>
        DEVICE_NOT_CONNECTED,
        
        /// <summary>
        /// The device drivers are not installed or the device drivers installed are not supported
        /// </summary>
        DEVICE_DRIVER_MISSING,
        
        /// <summary>
        /// Device driver installed is not the most recent version to support the device
        /// </summary>
        DEVICE_DRIVER_OUT_OF_DATE,
        
        /// <summary>
        /// The device is not in a state that it can accept new firmware - example, the device has a blown fuse
        /// </summary>
        PREREQUISITE_NEEDED,
        
        /// <summary>
        /// Packaged firmware can not be found, possibly because of a bad firmware update package or corrupt firmware installation
        /// </summary>
        PACKAGED_FIRMWARE_MISSING,
        
        /// <summary>
        /// Firmware installation failed
        /// </summary>
        FAILED,
        
        /// <summary>
        /// Firmware installation cancelled because of time out
        /// </summary>
        TIMEOUT,
        
        /// <summary>
        /// Firmware is not connected and firmware info is unavailable
        /// </summary>
        VERSION_UNAVAILABLE,
        
        /// <summary>
        /// No firmware install library is loaded, so the request could not be passed on
        /// </summary>
        SERVER_ERROR,
    }
}
