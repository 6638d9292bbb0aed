/*
 * Fetches a payment-intent JSON document from the URL in the first argument and prints its status,
 * then either its error or the intent's amount, currency, status and metadata. It then fetches a
 * team list from the second argument, prints each team, and prints an empty team request as JSON.
 * Fetch turns each WebException into an HttpClientException, which Main catches once for both
 * fetches.
 */
using System;
using System.Net;
using _zenvoZa.Exceptions;
using _zenvoZa.Services;
using _zenvoZa.WebClasses;
using _zenvoZa.WebClasses.OnFleet;
using Newtonsoft.Json;

class FileApiService : BaseApiServiceHttpCli
{
    public string Fetch(string address)
    {
        try
        {
            return client.DownloadString(address);
        }
        catch (WebException e)
        {
            // Only the message is carried over, so one catch in Main handles a WebException from
            // either download.
            throw new HttpClientException(e.Message);
        }
    }
}

static class Program
{
    static int Main(string[] args)
    {
        var service = new FileApiService();
        try
        {
            var answer = JsonConvert.DeserializeObject<PaymentIntentResponse>(service.Fetch(args[0]));
            Console.WriteLine($"succes={answer.succes} errorCode={answer.errorCode} message={answer.messageToDisplay}");
            // Error takes precedence; an error object can itself hold a payment_intent, but only
            // the error code and message are printed then.
            if (answer.error != null)
            {
                Console.WriteLine($"error {answer.error.code}: {answer.error.message}");
            }
            else
            {
                var pi = answer.payment_intent;
                Console.WriteLine($"payment intent {pi.id}: {pi.amount} {pi.currency} {pi.status}");
                foreach (var pair in pi.metadata)
                {
                    Console.WriteLine($"  {pair.Key} = {pair.Value}");
                }
            }

            // GetTeamCallReceive deserializes as a bare JSON array of teams, so the returned
            // object itself is iterated, and each team prints its name via ToString.
            foreach (var team in new GetTeamCallReceive().Deserialize<GetTeamCallReceive>(service.Fetch(args[1])))
            {
                Console.WriteLine($"team: {team}");
            }
            Console.WriteLine($"team request: {new GetTeamCallSend().Serialize()}");
            return 0;
        }
        catch (HttpClientException e)
        {
            Console.WriteLine(e.Message);
            // Exit code 1 marks a failed download; 0 is returned only after both fetches and all
            // printing finish.
            return 1;
        }
    }
}
