/*
 * Data contract for a name and value pair whose PFields list nests further private fields, so
 * entries can form a tree of any depth.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    [DataContract]
    public class PrivateField
    {
        [DataMember(EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Val { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<PrivateField> PFields { get; set; }
    }
}
