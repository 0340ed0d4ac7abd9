/*
 * Data contract pairing a risk category Id with its list of int codes R. An Id of 0 is not
 * written.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class RiskCategory
    {
        [DataMember(EmitDefaultValue = false)]
        public int Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<int> R { get; set; }
    }
}
