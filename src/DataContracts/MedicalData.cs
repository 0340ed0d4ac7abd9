/*
 * Data contract for a patient's medical data: text fields, an optional number, and lists of risk
 * categories, measurements and private fields. Each is left out of the JSON when null.
 */
namespace Ch.Dradeto.ChMed16A.DataContracts
{
    using System.Runtime.Serialization;
    using System.Collections.Generic;

    [DataContract]
    public class MedicalData
    {
        [DataMember(EmitDefaultValue = false)]
        public string DLstMen { get; set; }

        /// <summary>
        /// Prem is nullable, so it is written whenever it is set, even to 0. Only null is omitted.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int? Prem { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string ToG { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<RiskCategory> Rc { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<Measurement> Meas { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public IList<PrivateField> PFields { get; set; }
    }
}
