using System;
using System.Linq;

namespace IXVEVO
{
    /// <summary>
    /// Structure that contains information about firmware that is either installed or packaged
    /// </summary>
    public struct FirmwareInfo : IEquatable<FirmwareInfo>
    {
        /// <summary>
        /// Add support for equality operators
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(FirmwareInfo other)
        {
            // Two values are equal only when all five fields match. Version goes through
            // FirmwareVersion's == operator, so two null versions count as equal and a null never
            // equals a set one.
            return this.Name == other.Name && this.Result == other.Result && Version == other.Version && Date == other.Date && ErrorMsg == other.ErrorMsg;
        }

        /// <summary>
        /// Add support for equality operators
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Only a boxed FirmwareInfo can match; null and every other type give false.
            if (Object.ReferenceEquals(obj, null) || this.GetType() != obj.GetType())
            {
                return false;
            }

            return this.Equals((FirmwareInfo)obj);
        }

        /// <summary>
        /// Add support for equality operators
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // A null Name, Version or ErrorMsg hashes as zero, so a default-constructed value
            // hashes without throwing. Every field compared in Equals is hashed here, so equal
            // values always share a hash.
            return (Name == null ? 0 : Name.GetHashCode()) ^ Result.GetHashCode() ^ (Version == null ? 0 : Version.GetHashCode()) ^ Date.GetHashCode() ^ (ErrorMsg == null ? 0 : ErrorMsg.GetHashCode());
        }

        /// <summary>
        /// Add support for equality operators
        /// </summary>
        /// <param name="fi1"></param>
        /// <param name="fi2"></param>
        /// <returns></returns>
        public static bool operator ==(FirmwareInfo fi1, FirmwareInfo fi2)
        {
            return fi1.Equals(fi2);
        }

        /// <summary>
        /// Add support for equality operators
        /// </summary>
        /// <param name="fi1"></param>
        /// <param name="fi2"></param>
        /// <returns></returns>
        public static bool operator !=(FirmwareInfo fi1, FirmwareInfo fi2)
        {
            return !fi1.Equals(fi2);
        }

        /// <summary>
        /// The friendly name of the firmware
        /// </summary>
        public string Name;

        /// <summary>
        /// The result of last attempt to install the device
        /// </summary>
        public HPFI_RESULT Result;

        /// <summary>
        /// The version of the firmware
        /// </summary>
        public FirmwareVersion Version;

        /// <summary>
        /// The date of the version of the firmware
        /// </summary>
        public DateTime Date;

        /// <summary>
        /// The error message that was output from the attempt to install the device
        /// </summary>
        public string ErrorMsg;
    }
}
