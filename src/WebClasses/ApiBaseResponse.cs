/*
 * Common result fields that response types such as PaymentIntentResponse inherit.
 */
namespace _zenvoZa.WebClasses
{
    public class ApiBaseResponse
    {
        public int errorCode { get; set; }
        public string messageToDisplay { get; set; }
        public bool succes { get; set; }
    }
}
