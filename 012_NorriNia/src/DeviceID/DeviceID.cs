/*
 * Reads this device's HAL id with KernelIoControl into a 256-byte buffer, then joins the preset
 * part and the platform part that the returned header points to into one byte array. ToString
 * renders that array as uppercase hex, two characters per byte, which CheckLicense sends to the
 * server. A failing call throws DeviceIDException carrying the last Win32 error code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DeviceID
{
    /// <summary>
    /// The device's unique id from the HAL (IOCTL_HAL_GET_DEVICEID): the preset id followed by
    /// the platform id, as hex.
    /// </summary>
    public sealed class DeviceID
    {
        private const int IOCTL_HAL_GET_DEVICEID = 0x01010054;

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report the code of a failed call.
        /// </summary>
        [DllImport("coredll", EntryPoint = "KernelIoControl", SetLastError = true)]
        private static extern bool KernelIoControl(int ioControlCode, IntPtr inBuf, int inBufSize, byte[] outBuf, int outBufSize, ref int bytesReturned);

        private readonly byte[] id;

        public DeviceID()
        {
            // DEVICE_ID: dwSize, dwPresetIDOffset, dwPresetIDBytes, dwPlatformIDOffset, dwPlatformIDBytes.
            byte[] buffer = new byte[256];
            // The size field at offset 0 tells the call how much room the buffer offers.
            BitConverter.GetBytes(buffer.Length).CopyTo(buffer, 0);
            int returned = 0;
            if (!KernelIoControl(IOCTL_HAL_GET_DEVICEID, IntPtr.Zero, 0, buffer, buffer.Length, ref returned))
                throw new DeviceIDException("Kunde inte läsa enhetens id (" + Marshal.GetLastWin32Error() + ")");

            int presetOffset = BitConverter.ToInt32(buffer, 4);
            int presetBytes = BitConverter.ToInt32(buffer, 8);
            int platformOffset = BitConverter.ToInt32(buffer, 12);
            int platformBytes = BitConverter.ToInt32(buffer, 16);
            // Example: presetBytes 4 and platformBytes 16 give a 20-byte id, with the preset bytes
            // at 0–3 and the platform bytes at 4–19; ToString then yields 40 hex characters.
            id = new byte[presetBytes + platformBytes];
            Array.Copy(buffer, presetOffset, id, 0, presetBytes);
            Array.Copy(buffer, platformOffset, id, presetBytes, platformBytes);
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(id.Length * 2);
            foreach (byte b in id)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
