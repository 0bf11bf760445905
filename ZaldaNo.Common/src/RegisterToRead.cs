/*
 * Mutable record naming a device, one of its registers and the register type.
 */
namespace ZaldaNo.Common
{
    public class RegisterToRead
    {
        public string DeviceId { get; set; }
        public string RegisterId { get; set; }
        public string RegisterTypeId { get; set; }
    }
}
