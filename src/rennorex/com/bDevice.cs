/*
 * Plain holder pairing a device name with a port string.
 */
namespace TrayRennoRex.rennorex.com
{
    class bDevice
    {
        public string Name { get; set; }
        public string Port { get; set; }
    }
}
