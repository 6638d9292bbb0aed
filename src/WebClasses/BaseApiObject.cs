/*
 * Adds JSON round-tripping with Newtonsoft.Json: Serialize writes this instance's runtime type,
 * while Deserialize ignores the instance and parses into T.
 */
namespace _zenvoZa.WebClasses
{
    using Newtonsoft.Json;

    public class BaseApiObject : IBaseApiObject
    {
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        public T Deserialize<T>(string strObj)
        {
            return (T)JsonConvert.DeserializeObject(strObj, typeof(T));
        }
    }
}
