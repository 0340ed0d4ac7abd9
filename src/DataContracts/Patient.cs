/*
 * Data contract for the patient: name, birth date, gender, address, language, phone and Rcv, plus
 * identifier and private field lists and the nested medical data.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Patient
    {
        [DataMember(EmitDefaultValue = false)]
        public string FName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string LName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string BDt { get; set; }

        /// <summary>
        /// Gender is nullable, so 0 is written while null is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? Gender { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Street { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Zip { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string City { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Lng { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Phone { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Rcv { get; set; }

        /// <summary>
        /// Ids and PFields are omitted when null, but an empty list is still written as an empty
        /// array.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IList<PatientId> Ids { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<PrivateField> PFields { get; set; }

        /// <summary>
        /// Med nests a MedicalData object and is omitted when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public MedicalData Med { get; set; }
    }
}
