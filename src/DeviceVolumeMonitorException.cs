/*
 * Application exception that carries only a caller-supplied message.
 */
using System;

namespace SecureDataEraser
{
    #region Exception Declarations
    public class DeviceVolumeMonitorException : ApplicationException
    {
        public DeviceVolumeMonitorException(String aMessage) : base(aMessage) {}
    }
    #endregion
}
