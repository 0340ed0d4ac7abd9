/*
 * Data contract for a recommendation with an Id, an optional PatAgr number and a remark. PatAgr is
 * written whenever it is non-null, including 0.
 */
using System.Runtime.Serialization;

namespace Ch.Dradeto.ChMed16A.DataContracts
{
    [DataContract]
    public class Recommendation
    {
        [DataMember(EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? PatAgr { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Rmk { get; set; }
    }
}
