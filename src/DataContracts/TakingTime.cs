/*
 * Data contract for one taking time: Off and the nullable Du, DoFrom, DoTo, A and MA values.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TakingTime
    {
        /// <summary>
        /// Off is a plain int, so an offset of 0 is dropped from the JSON and reads back as 0. The
        /// nullable members are dropped only when null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Off { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? Du { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? DoFrom { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? DoTo { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? A { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public double? MA { get; set; }
    }
}
