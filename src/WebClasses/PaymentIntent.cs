/*
 * Maps a Stripe payment intent JSON object onto C# classes with Newtonsoft.Json attributes. Nested
 * types hold the amount details and metadata, and a response type holds either an intent or an
 * error object beside the inherited status fields.
 */
using System;
using System.Collections.Generic;

namespace _zenvoZa.WebClasses
{
    using Newtonsoft.Json;

    /// <summary>
    /// Each property names its JSON key explicitly, so the snake_case keys stay the same whatever
    /// naming settings the serializer uses.
    /// </summary>
    public class PaymentIntent
    {

        [JsonProperty("id")]
        public string id { get; set; }

        /// <summary>
        /// The @ prefix allows the keyword object as a property name, and JsonProperty maps it to
        /// the "object" key.
        /// </summary>
        [JsonProperty("object")]
        public string @object { get; set; }

        [JsonProperty("allowed_source_types")]
        public List<string> allowed_source_types { get; set; }

        [JsonProperty("amount")]
        public int amount { get; set; }

        [JsonProperty("amount_capturable")]
        public int amount_capturable { get; set; }

        [JsonProperty("amount_details")]
        public PiAmountDetails amount_details { get; set; }

        [JsonProperty("amount_received")]
        public int amount_received { get; set; }

        /// <summary>
        /// Fields typed as Object accept any JSON value: Newtonsoft yields null, a primitive, or a
        /// JObject/JArray depending on what arrives.
        /// </summary>
        [JsonProperty("application")]
        public Object application { get; set; }

        [JsonProperty("application_fee_amount")]
        public Object application_fee_amount { get; set; }

        [JsonProperty("automatic_payment_methods")]
        public Object automatic_payment_methods { get; set; }

        [JsonProperty("canceled_at")]
        public Object canceled_at { get; set; }

        [JsonProperty("cancellation_reason")]
        public Object cancellation_reason { get; set; }

        [JsonProperty("capture_method")]
        public string capture_method { get; set; }

        [JsonProperty("client_secret")]
        public string client_secret { get; set; }

        [JsonProperty("confirmation_method")]
        public string confirmation_method { get; set; }

        [JsonProperty("created")]
        public int created { get; set; }

        [JsonProperty("currency")]
        public string currency { get; set; }

        [JsonProperty("customer")]
        public string customer { get; set; }

        [JsonProperty("description")]
        public Object description { get; set; }

        [JsonProperty("invoice")]
        public Object invoice { get; set; }

        [JsonProperty("last_payment_error")]
        public Object last_payment_error { get; set; }

        [JsonProperty("latest_charge")]
        public string latest_charge { get; set; }

        [JsonProperty("livemode")]
        public bool livemode { get; set; }

        /// <summary>
        /// Any string key/value pairs in metadata are kept as dictionary entries.
        /// </summary>
        [JsonProperty("metadata")]
        public PiMetadata metadata { get; set; }

        [JsonProperty("next_action")]
        public Object next_action { get; set; }

        [JsonProperty("next_source_action")]
        public Object next_source_action { get; set; }

        [JsonProperty("on_behalf_of")]
        public Object on_behalf_of { get; set; }

        [JsonProperty("payment_method")]
        public string payment_method { get; set; }

        [JsonProperty("payment_method_types")]
        public List<string> payment_method_types { get; set; }

        [JsonProperty("processing")]
        public Object processing { get; set; }

        [JsonProperty("receipt_email")]
        public Object receipt_email { get; set; }

        [JsonProperty("review")]
        public Object review { get; set; }

        [JsonProperty("setup_future_usage")]
        public Object setup_future_usage { get; set; }

        [JsonProperty("shipping")]
        public Object shipping { get; set; }

        [JsonProperty("source")]
        public Object source { get; set; }

        [JsonProperty("statement_descriptor")]
        public Object statement_descriptor { get; set; }

        [JsonProperty("statement_descriptor_suffix")]
        public Object statement_descriptor_suffix { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("transfer_data")]
        public Object transfer_data { get; set; }

        [JsonProperty("transfer_group")]
        public Object transfer_group { get; set; }
    }


    #region PiTip

    /// <summary>
    /// With no properties, any fields inside "tip" are skipped during deserialization under
    /// Newtonsoft's default handling of unknown members.
    /// </summary>
    public class PiTip
    {

    }
    #endregion

    public class PiAmountDetails
    {
        [JsonProperty("tip")]
        public PiTip tip { get; set; }
    }

    /// <summary>
    /// Deriving from Dictionary keeps every metadata key/value pair as it arrives.
    /// </summary>
    public class PiMetadata : Dictionary<string, string>
    {
    }

    #region PaymentIntentResponse

    /// <summary>
    /// These properties have no JsonProperty attribute, so their names themselves must match the
    /// error object's snake_case keys.
    /// </summary>
    public class PaymentIntentError
    {
        public string code { get; set; }
        public string doc_url { get; set; }
        public string message { get; set; }
        /// <summary>
        /// An error can carry its own copy of the intent as it stood when the request failed.
        /// </summary>
        public PaymentIntent payment_intent { get; set; }
        public string request_log_url { get; set; }
        public string type { get; set; }
    }

    /// <summary>
    /// Adds the error and intent objects to the inherited errorCode, messageToDisplay and succes
    /// fields.
    /// </summary>
    public class PaymentIntentResponse : ApiBaseResponse
    {
        public PaymentIntentError error { get; set; }
        public PaymentIntent payment_intent { get; set; }
    }
    #endregion
}
