namespace Ch.Dradeto.ChMed16A.Example
{
    using System;
    using Exceptions;

    /// <summary>
    /// Reads the CHMED16A code given as the one argument, prints its patient and medicament Ids,
    /// then the plan written again, uncompressed and compressed.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ChMed16A.Example CHMED16A-code");
                return 2;
            }

            try
            {
                var medication = Serializer.ReadObject(args[0]);
                Console.WriteLine("Patient: {0} {1}", medication.Patient?.FName, medication.Patient?.LName);
                foreach (var medicament in medication.Medicaments ?? Array.Empty<DataContracts.Medicament>())
                    Console.WriteLine("Medicament: {0}", medicament.Id);
                Console.WriteLine(Serializer.WriteObject(medication, false));
                Console.WriteLine(Serializer.WriteObject(medication, true));
                return 0;
            }
            catch (ChMed16AException ex)
            {
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
