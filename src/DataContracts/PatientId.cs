/*
 * Data contract pairing an identifier type code with its value. Type 0 and a null value are
 * omitted.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class PatientId
    {
        [DataMember(EmitDefaultValue = false)]
        public int Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Val { get; set; }
    }
}
