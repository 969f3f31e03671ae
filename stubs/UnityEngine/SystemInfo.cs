// Part of the Unity engine stand-in: the device, described from the host machine.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public static string deviceModel { get { return "PC"; } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static string deviceUniqueIdentifier
        {
            get
            {
                Guid g = new Guid(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName)));
                return g.ToString("N");
            }
        }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
        public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        /// <summary>
        /// Fixed at 256 in this stub; Unity reports the graphics card's memory in megabytes.
        /// </summary>
        public static int graphicsMemorySize { get { return 256; } }
        public static int supportedRenderTargetCount { get { return 1; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }
}
