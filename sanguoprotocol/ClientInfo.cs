/*
 * Describes the client device and session: identifiers, channel type, device model and name,
 * operating system, processor, render target and memory figures, SDK strings, network and quality
 * level.
 */
namespace sanguoprotocol
{
    public partial class ClientInfo
    {
        /// <summary>
        /// Every string field defaults to empty, so an unset string reads as empty rather than
        /// null.
        /// </summary>
        public string deviceUniqueIdentifier = "";
        public int iChannelType;
        public string deviceModel = "";
        public string deviceName = "";
        public string operatingSystem = "";
        public int processorCount;
        public string processorType = "";
        public int supportedRenderTargetCount;
        public int systemMemorySize;
        public string sdkuid = "";
        public string sdkuname = "";
        public string sdkipv4 = "";
        public string network = "";
        public string QualityLevel = "";
    }
}
