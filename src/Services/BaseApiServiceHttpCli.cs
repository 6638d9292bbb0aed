/*
 * Base for API service classes: it holds a base URL and a token for subclasses, and gives each
 * instance its own WebClient and logger.
 */
namespace _zenvoZa.Services
{
    using _zenvoZa.WebClasses;
    using log4net;
    using Newtonsoft.Json;
    using System.Net;

    public class BaseApiServiceHttpCli
    {

        protected string BaseUrl = "https://api.stripe.com/v1";
        protected string SecureToken { get; set; } = "<STRIPE_SECRET_KEY>";

        /// <summary>
        /// Created once per instance in the constructor, so calls made through one service object
        /// share this WebClient.
        /// </summary>
        protected WebClient client { get; set; }

        protected ILog log { get; set; }
        public BaseApiServiceHttpCli()
        {
            this.client = new WebClient();
            // GetType() returns the runtime type, so a subclass gets a logger named after itself
            // rather than after this base class.
            this.log = LogManager.GetLogger(GetType());
        }
    }
}
