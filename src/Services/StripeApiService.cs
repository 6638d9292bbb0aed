/*
 * Declares a class with no members, internal because no access modifier is given.
 */
using _zenvoZa.WebClasses;
using Newtonsoft.Json;

namespace _zenvoZa.Services
{
    class StripeApiService
    {

    }
}
