/*
 * Root data contract of a medication plan, holding the patient, the medicament list,
 * recommendations and private fields plus plan metadata strings. Serializer reads and writes this
 * type as the whole JSON document.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Medication
    {

        /// <summary>
        /// Starts Medicaments as an empty list so entries can be added at once. An empty list is
        /// not the default value, so it is written as an empty array rather than omitted.
        /// DataContractJsonSerializer does not run this constructor when reading, so Medicaments is
        /// null after reading JSON that lacks it.
        /// </summary>
        public Medication()
        {
            Medicaments = new List<Medicament>();
        }

        [DataMember(EmitDefaultValue = false)]
        public Patient Patient { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<Medicament> Medicaments { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<Recommendation> Recoms { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<PrivateField> PFields { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PSchema { get; set; }

        /// <summary>
        /// MedType is always written, including 0.
        /// </summary>
        [DataMember]
        public int MedType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Auth { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Zsr { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Dt { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Rmk { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ValBy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ValDt { get; set; }
    }
}
