/*
 * Data contract for one measurement entry with a type code, a value as text and a unit code. Zero
 * codes are left out of the JSON.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class Measurement
    {
        [DataMember(EmitDefaultValue = false)]
        public int Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Val { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Unit { get; set; }
    }
}
