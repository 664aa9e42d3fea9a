/*
 * Loads the app's settings on the first read of Instance by deserializing the JSON resource
 * embedded in the assembly into a Config. Json.NET fills the public properties by matching names,
 * and later reads return that same cached object.
 */
using System.IO;
using Newtonsoft.Json;

namespace Ditty
{
    // The app's settings: keys of the outside services and the addresses of Ditty's servers,
    // read from Config.json, which ships inside the app.
    public class Config
    {
        private static Config mInstance;

        public static Config Instance
        {
            get
            {
                // The resource is read only while nothing is cached, so its contents are taken
                // once per process.
                if (mInstance == null)
                {
                    using (var stream = typeof(Config).Assembly.GetManifestResourceStream("Ditty.Config.json"))
                    using (var reader = new StreamReader(stream))
                    {
                        mInstance = JsonConvert.DeserializeObject<Config>(reader.ReadToEnd());
                    }
                }
                return mInstance;
            }
        }

        /// <summary>
        /// JSON keys missing from the resource leave their properties at the default: null for the
        /// strings and 0 for SongListVersion.
        /// </summary>
        public string ApiUrl { get; set; }
        public string DbName { get; set; }
        public string DatabaseUrl { get; set; }
        public string DatabaseCDNUrl { get; set; }
        public string SocialDatabaseUrl { get; set; }
        public string VideoUrl { get; set; }
        public int SongListVersion { get; set; }
        public string FacebookAppLinkUrl { get; set; }
        public string GCMSenderId { get; set; }
        public string AndroidFlurryId { get; set; }
        public string AndroidLeanplumAppId { get; set; }
        public string AndroidLeanplumId { get; set; }
        public string TwitterConsumerKey { get; set; }
        public string TwitterConsumerSecret { get; set; }
    }
}
