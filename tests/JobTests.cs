/*
 * Pins how the payment and team API classes map JSON with Newtonsoft.Json: payment intent fields,
 * responses holding an error or an intent, the bare-array team list and the empty team request. It
 * also checks that a subclass of the HTTP service base gets a client, a logger named after the
 * subclass and the base URL, and that HttpClientException carries a message and a response. Two
 * tests pin refusals: a fractional amount fails to parse and a "success" key leaves succes false.
 */
using System.Collections.Generic;
using _zenvoZa.Exceptions;
using _zenvoZa.Services;
using _zenvoZa.WebClasses;
using _zenvoZa.WebClasses.OnFleet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

public class JobTests
{
    /// <summary>
    /// Newtonsoft.Json accepts single-quoted JSON; the empty tip object and the nested shipping
    /// object exercise sparse and loosely typed fields.
    /// </summary>
    const string Intent = "{'id':'pi_1','object':'payment_intent','amount':1099,'currency':'usd',"
        + "'amount_details':{'tip':{}},'metadata':{'order':'42','shop':'north'},"
        + "'shipping':{'name':'Ann'},'description':'tea','payment_method_types':['card']}";

    [Fact]
    public void PaymentIntentReadsStripeJson()
    {
        var pi = JsonConvert.DeserializeObject<PaymentIntent>(Intent);

        Assert.Equal("payment_intent", pi.@object);
        Assert.Equal(1099, pi.amount);
        Assert.NotNull(pi.amount_details.tip);
        Assert.Equal(new Dictionary<string, string> { ["order"] = "42", ["shop"] = "north" }, pi.metadata);
        // shipping arrives as a JObject, so its values are reached by key and cast.
        Assert.Equal("Ann", (string)((JObject)pi.shipping)["name"]);
        Assert.Equal("tea", pi.description);
    }

    [Fact]
    public void PaymentIntentResponseReadsErrorOrIntent()
    {
        var failed = JsonConvert.DeserializeObject<PaymentIntentResponse>(
            "{'succes':false,'errorCode':402,'messageToDisplay':'declined',"
            + "'error':{'code':'card_declined','message':'no','payment_intent':" + Intent + "}}");
        Assert.False(failed.succes);
        Assert.Equal(402, failed.errorCode);
        Assert.Equal("declined", failed.messageToDisplay);
        Assert.Equal("card_declined", failed.error.code);
        Assert.Equal("pi_1", failed.error.payment_intent.id);
        Assert.Null(failed.payment_intent);

        var paid = JsonConvert.DeserializeObject<PaymentIntentResponse>(
            "{'succes':true,'payment_intent':" + Intent + "}");
        Assert.True(paid.succes);
        Assert.Equal("pi_1", paid.payment_intent.id);
        Assert.Null(paid.error);
    }

    [Fact]
    public void TeamListReadsAndWritesBareArray()
    {
        const string json = "[{\"id\":\"t1\",\"name\":\"North\",\"workers\":[\"w1\"]},{\"id\":\"t2\"}]";

        var teams = new GetTeamCallReceive().Deserialize<GetTeamCallReceive>(json);

        // The second team has only an id, so its ToString gives null, which shows ToString returns
        // the name.
        Assert.Equal(new[] { "North", null }, teams.ConvertAll(t => t.ToString()));
        Assert.Equal("w1", teams[0].workers[0]);
        // Serializing the list writes a JSON array again, so index 1 is the second team and keeps
        // its id.
        Assert.Equal("t2", ((JArray)JToken.Parse(teams.Serialize()))[1]["id"]);
    }

    [Fact]
    public void TeamRequestRoundTripsThroughBaseApiObject()
    {
        var send = new GetTeamCallSend();

        // GetTeamCallSend has no serialized members, so it writes an empty object.
        Assert.Equal("{}", send.Serialize());
        Assert.IsType<GetTeamCallSend>(send.Deserialize<GetTeamCallSend>("{}"));
    }

    class TeamService : BaseApiServiceHttpCli
    {
        public void Check()
        {
            Assert.NotNull(client);
            // The logger is named after the runtime subclass, not after the base class.
            Assert.Equal(typeof(TeamService).FullName, log.Logger.Name);
            Assert.Equal("https://api.stripe.com/v1", BaseUrl);
            Assert.Equal("<STRIPE_SECRET_KEY>", SecureToken);
        }
    }

    [Fact]
    public void ServiceBaseGivesSubclassItsClientAndLogger()
    {
        new TeamService().Check();

        var e = new HttpClientException("timed out") { response = "{}" };
        Assert.Equal("timed out", e.Message);
        Assert.Equal("{}", e.response);
    }

    [Fact]
    public void FractionalAmountIsRefused()
    {
        // amount takes whole numbers only, so 10.5 makes Newtonsoft.Json throw instead of
        // truncating.
        Assert.ThrowsAny<JsonException>(() => JsonConvert.DeserializeObject<PaymentIntent>("{'amount':10.5}"));
    }

    [Fact]
    public void SuccessKeyDoesNotSetSucces()
    {
        // The field is spelled succes and the "success" key does not bind to it, so the flag keeps
        // its default of false.
        Assert.False(JsonConvert.DeserializeObject<ApiBaseResponse>("{'success':true}").succes);
    }
}
