/*
 * Models a team lookup as three types: an empty request type, a response that is itself a list of
 * teams, and the team record. The response implements IBaseApiObject with Newtonsoft.Json, so JSON
 * text for a team array can be read into it and written back out.
 */
using System.Collections.Generic;

namespace _zenvoZa.WebClasses.OnFleet
{
    using Newtonsoft.Json;
    public class GetTeamCallSend : BaseApiObject

    {
        public GetTeamCallSend() : base()
        {
        }
    }

    /// <summary>
    /// Deriving from List lets a top-level JSON array deserialize straight into this type.
    /// </summary>
    public class GetTeamCallReceive : List<OfTeam>, IBaseApiObject
    {
        public string Serialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        public T Deserialize<T>(string strObj)
        {
            // The current instance is not used or filled; a new object of type T is built from the
            // string and returned.
            return (T)JsonConvert.DeserializeObject(strObj, typeof(T));
        }
    }

    public class OfTeam
    {
        public string id { get; set; }
        public long timeCreated { get; set; }
        public long timeLastModified { get; set; }
        public string name { get; set; }
        public List<string> workers { get; set; }
        public List<string> managers { get; set; }
        public string hub { get; set; }
        public bool enableSelfAssignment { get; set; }
        public List<string> tasks { get; set; }


        /// <summary>
        /// Returns only the name, so a team shown as text displays its name, or null if the name is
        /// unset.
        /// </summary>
        public override string ToString()

        {
            return this.name;
        }
    }
}
