/*
 * Contract for objects that turn themselves into JSON text and back.
 */
namespace _zenvoZa.WebClasses
{
    using Newtonsoft.Json;
    public interface IBaseApiObject

    {
        T Deserialize<T>(string strObj);

        string Serialize();
    }
}
