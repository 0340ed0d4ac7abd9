/*
 * Data contract for one medicament entry with its posology list and optional prescription details.
 * With EmitDefaultValue false, null strings and lists, and plain ints holding zero such as
 * AutoMed, are dropped from the JSON.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Medicament
    {
        /// <summary>
        /// Id and IdType keep the default emit setting, so they are always written, as null and 0
        /// when unset.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public int IdType { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<Posology> Pos { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Unit { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string TkgRsn { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AppInstr { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int AutoMed { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string PrscbBy { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Roa { get; set; }

        /// <summary>
        /// Nullable ints such as Rep, Subs and NbPack are omitted only when null. An explicit 0 is
        /// still written.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? Rep { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? Subs { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? NbPack { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<PrivateField> PFields { get; set; }
    }
}
