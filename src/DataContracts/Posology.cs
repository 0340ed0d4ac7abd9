/*
 * Data contract for one dosage period: from and to dates as strings, two nullable int settings, a
 * list of taking times and a plain list of doses D.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class Posology
    {
        [DataMember(EmitDefaultValue = false)]
        public string DtFrom { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string DtTo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? CyDu { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? InRes { get; set; }

        /// <summary>
        /// TT and D are written only when non-null, and an empty list is written as an empty array.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public IList<TakingTime> TT { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<double> D { get; set; }
    }
}
