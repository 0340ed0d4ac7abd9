/*
 * Tests check Serializer against fixed CHMED16A codes. A plan built by Small must write
 * uncompressed as the header with flag 0 followed by SmallJson exactly. Written compressed, the
 * text after the header must gunzip back to that same JSON. Round trips through both forms cover
 * nested members, and the bad inputs shown must surface as ChMed16AException.
 */
namespace Ch.Dradeto.ChMed16A.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.Serialization;
    using System.Text;
    using DataContracts;
    using Exceptions;
    using Xunit;

    public class SerializerTests
    {
        /// <summary>
        /// The expected string fixes member order, and shows that members Small leaves unset, such
        /// as Gender, do not appear.
        /// </summary>
        const string SmallJson = "{\"MedType\":1,\"Medicaments\":[{\"Id\":\"7680\",\"IdType\":2}],\"Patient\":{\"FName\":\"Anna\",\"LName\":\"Muster\"}}";

        static Medication Small()
        {
            var medication = new Medication { MedType = 1, Patient = new Patient { FName = "Anna", LName = "Muster" } };
            // Medicaments is added to without being assigned, so a new Medication must already
            // hold a list.
            medication.Medicaments.Add(new Medicament { Id = "7680", IdType = 2 });
            return medication;
        }

        /// <summary>
        /// Undoes the compressed form without ReadObject: base64 decode, gzip decompress, then read
        /// the bytes as UTF-8.
        /// </summary>
        static string Gunzip(string base64)
        {
            using (var gs = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress))
            using (var sr = new StreamReader(gs, Encoding.UTF8))
                return sr.ReadToEnd();
        }

        [Fact]
        public void WritesUncompressed()
        {
            Assert.Equal("CHMED16A0" + SmallJson, Serializer.WriteObject(Small(), false));
        }

        [Fact]
        public void WritesCompressed()
        {
            var code = Serializer.WriteObject(Small(), true);

            Assert.StartsWith("CHMED16A1", code);
            Assert.Equal(SmallJson, Gunzip(code.Substring(Serializer.HeaderLength)));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void ReadsBothFormsBack(bool compress)
        {
            var plan = Small();
            plan.Patient.Gender = 2;
            plan.Medicaments[0].Pos = new List<Posology> { new Posology { DtFrom = "2026-01-01", D = new List<double> { 1, 0, 0.5, 0 } } };
            plan.PFields = new List<PrivateField>
            {
                new PrivateField { Name = "outer", PFields = new List<PrivateField> { new PrivateField { Name = "inner", Val = "x" } } }
            };
            var code = Serializer.WriteObject(plan, compress);

            // Replacing the first eight characters with lowercase text keeps the flag digit, so
            // reading must match the prefix regardless of case.
            var read = Serializer.ReadObject("chmed16a" + code.Substring(8));

            Assert.Equal("Anna", read.Patient.FName);
            Assert.Equal(2, read.Patient.Gender);
            Assert.Equal("7680", read.Medicaments[0].Id);
            Assert.Equal(2, read.Medicaments[0].IdType);
            Assert.Equal(new[] { 1, 0, 0.5, 0 }, read.Medicaments[0].Pos[0].D);
            Assert.Equal("inner", read.PFields[0].PFields[0].Name);
            Assert.Equal("x", read.PFields[0].PFields[0].Val);
        }

        [Fact]
        public void WritesOrOmitsMembersAsTheContractsSay()
        {
            var medication = new Medication
            {
                Patient = new Patient { Gender = 0, Ids = new List<PatientId>() },
                Medicaments = new List<Medicament> { new Medicament { AutoMed = 0, Rep = 0 } },
            };

            // Zero values for Gender and Rep, an empty Ids list and a null Id are still written,
            // while AutoMed set to 0 does not appear.
            Assert.Equal(
                "CHMED16A0{\"MedType\":0,\"Medicaments\":[{\"Id\":null,\"IdType\":0,\"Rep\":0}],\"Patient\":{\"Gender\":0,\"Ids\":[]}}",
                Serializer.WriteObject(medication, false));
            // Members absent from the JSON stay null after reading, even Medicaments, which a
            // newly constructed Medication holds as a list.
            Assert.Null(Serializer.ReadObject("CHMED16A0{\"MedType\":3}").Medicaments);
        }

        [Fact]
        public void RejectsBadCodes()
        {
            // A wrong header gives no inner exception. The message starts with the first nine
            // characters of the input, or the whole input when it is shorter, as "CHMED" shows.
            var header = Assert.Throws<ChMed16AException>(() => Serializer.ReadObject("CHMED16B0{\"MedType\":0}"));
            Assert.StartsWith("CHMED16B0 is not a valid CHMED16A code", header.Message);
            Assert.Null(header.InnerException);
            Assert.StartsWith("CHMED16A2 is not", Assert.Throws<ChMed16AException>(() => Serializer.ReadObject("CHMED16A2{}")).Message);
            Assert.StartsWith("CHMED is not", Assert.Throws<ChMed16AException>(() => Serializer.ReadObject("CHMED")).Message);

            // With flag 1 the payload must be base64, so JSON text fails in decoding, while valid
            // base64 that is not gzip fails in decompression.
            var notBase64 = Assert.Throws<ChMed16AException>(() => Serializer.ReadObject("CHMED16A1{\"MedType\":0}"));
            Assert.IsType<FormatException>(notBase64.InnerException);
            var notGzip = Assert.Throws<ChMed16AException>(() => Serializer.ReadObject("CHMED16A1" + Convert.ToBase64String(Encoding.UTF8.GetBytes("not gzip"))));
            Assert.IsType<InvalidDataException>(notGzip.InnerException);

            // Truncated JSON after flag 0 fails in deserialization and is wrapped the same way.
            var badJson = Assert.Throws<ChMed16AException>(() => Serializer.ReadObject("CHMED16A0{\"MedType\":"));
            Assert.IsAssignableFrom<SerializationException>(badJson.InnerException);
        }
    }
}
