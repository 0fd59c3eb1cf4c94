/*
 * Hooks an existing window through a nested NativeWindow so each WM_DEVICECHANGE message it
 * receives is inspected before normal processing. Volume arrival and removal broadcasts become
 * OnVolumeInserted or OnVolumeRemoved calls carrying the drive-letter bit mask. The constructor
 * attaches to the handle and Dispose detaches it, and the message is always passed on to the
 * window afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SecureDataEraser
{
    /// <summary>
    /// Watches a window's WM_DEVICECHANGE messages and reports volumes that arrive or go, with
    /// the unit mask of their drive letters (bit 0 = A:). Raises nothing while Enabled is false.
    /// </summary>
    public class DeviceVolumeMonitor : IDisposable
    {
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x00000002;

        public event DeviceVolumeAction OnVolumeInserted;
        public event DeviceVolumeAction OnVolumeRemoved;

        public bool Enabled { get; set; }

        private MessageWindow fWindow;

        public DeviceVolumeMonitor(IntPtr windowHandle)
        {
            if (windowHandle == IntPtr.Zero)
                throw new DeviceVolumeMonitorException("Invalid window handle.");
            fWindow = new MessageWindow(this);
            fWindow.AssignHandle(windowHandle);
        }

        public void Dispose()
        {
            if (fWindow != null)
            {
                // ReleaseHandle gives the window its original procedure back; nulling fWindow
                // makes a second Dispose do nothing.
                fWindow.ReleaseHandle();
                fWindow = null;
            }
        }

        private void DeviceChanged(ref Message m)
        {
            int ev = m.WParam.ToInt32();
            // Enabled, a non-null payload and the two event codes are all checked before anything
            // is read from lParam, because other device-change codes can arrive with no structure
            // behind it.
            if (!Enabled || m.LParam == IntPtr.Zero || (ev != DBT_DEVICEARRIVAL && ev != DBT_DEVICEREMOVECOMPLETE))
                return;
            // DEV_BROADCAST_VOLUME: dbcv_size, dbcv_devicetype, dbcv_reserved, dbcv_unitmask, dbcv_flags.
            if (Marshal.ReadInt32(m.LParam, 4) != DBT_DEVTYP_VOLUME)
                return;
            // Offset 12 skips three 4-byte fields (size, device type, reserved); for example, a
            // mask of 0x10 has bit 4 set, which is drive E:.
            int mask = Marshal.ReadInt32(m.LParam, 12);
            // The chosen delegate is copied to a local, so it cannot become null between the check
            // and the call.
            DeviceVolumeAction action = ev == DBT_DEVICEARRIVAL ? OnVolumeInserted : OnVolumeRemoved;
            if (action != null)
                action(mask);
        }

        private class MessageWindow : NativeWindow
        {
            private DeviceVolumeMonitor fMonitor;

            public MessageWindow(DeviceVolumeMonitor monitor)
            {
                fMonitor = monitor;
            }

            protected override void WndProc(ref Message m)
            {
                if (m.Msg == WM_DEVICECHANGE)
                    fMonitor.DeviceChanged(ref m);
                // The message is always forwarded, so the hooked window still handles device
                // changes itself.
                base.WndProc(ref m);
            }
        }
    }
}
