using System.Threading.Tasks;

namespace Ditty.ServiceAccessLayer
{
    public partial class ServiceClient
    {
        // Tells the server which push token reaches the signed-in user's device.
        public Task<RegisterDeviceResponse> RegisterDevice(string token, string platform)
        {
            return Post<RegisterDeviceResponse>("devices", new { token, platform });
        }
    }

    public class RegisterDeviceResponse
    {
        public bool registered { get; set; }
    }
}
