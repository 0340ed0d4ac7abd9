/*
 * Converts a Medication to and from a text code made of the CHMED16A header, a one-digit
 * compression flag and a JSON body. WriteObject serializes with DataContractJsonSerializer and,
 * when asked, gzips the UTF-8 JSON and Base64-encodes it. ReadObject checks the header, strips it,
 * reverses the compression when the flag is 1 and deserializes. Reading failures from the prefix
 * check, decompression and deserialization are reported as ChMed16AException, with the original
 * error inside where there is one. The class holds no state; all work goes through static methods.
 */
namespace Ch.Dradeto.ChMed16A
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.Serialization.Json;
    using System.Text;
    using Exceptions;
    using DataContracts;

    
    public class Serializer
    {
        /// <summary>
        /// Header is 8 characters, so the 9 counts the flag digit that follows it; the body starts
        /// at index 9.
        /// </summary>
        public const int HeaderLength = 9;
        public const string Version = "16A";
        public const string Prefix = "CHMED";

        const string Header = Prefix + Version;

        public static string WriteObject(Medication medication, bool compress)
        {
            var json = Serialize(medication);

            if (compress) json = Compress(json);

            // Example: an uncompressed plan becomes "CHMED16A0{...}", while a compressed one is
            // "CHMED16A1" followed by Base64 text.
            return Header + (compress ? "1" : "0") + json;
        }

        /// <summary>
        /// chMed must not be null. The prefix match ignores case, so a lower-case header is
        /// accepted.
        /// </summary>
        public static Medication ReadObject(string chMed)
        {
            var isCompressed = true;
            if (!chMed.StartsWith(Header + "0", StringComparison.OrdinalIgnoreCase) && !chMed.StartsWith(Header + "1", StringComparison.OrdinalIgnoreCase))
            {
                // The message quotes at most the first 9 characters of the input, or all of it
                // when the input is shorter.
                throw new ChMed16AException(
                    string.Format("{0} is not a valid {1} code, possible prefix : {2}, {3}",
                    chMed.Length >= HeaderLength ? chMed.Substring(0, HeaderLength) : chMed, Header, Header + "0", Header + "1"));
            }
           
            // Index 8 is the flag digit. The check above guarantees it is 0 or 1, so anything
            // other than 0 means compressed.
            if (chMed.Substring(8, 1) == "0")
            {
                isCompressed = false;
            }

            chMed = chMed.Substring(HeaderLength);

            if (isCompressed)
            {
                try
                {
                    // Any failure here, such as invalid Base64 or bad gzip data, is wrapped in a
                    // ChMed16AException.
                    chMed = UnCompress(chMed);
                }
                catch (Exception ex)
                {
                    throw new ChMed16AException("Unable to uncompress the json string, please make sure that your json string is correctly compressed", ex);
                }
            }

            var s = new DataContractJsonSerializer(typeof(Medication));
            try
            {
                // Only SerializationException is wrapped; other exceptions from the reader pass
                // through unchanged.
                using (var mem = new MemoryStream(Encoding.UTF8.GetBytes(chMed)))
                    return s.ReadObject(mem) as Medication;
            }
            catch (System.Runtime.Serialization.SerializationException ex)
            {
                throw new ChMed16AException("Unable to deserialize the json string, please make sure that it is correctly serialized", ex);
            }
        }


        static string Serialize(Medication medication)
        {
            var s = new DataContractJsonSerializer(typeof(Medication));
            var mem = new MemoryStream();
            try
            {
                s.WriteObject(mem, medication);
                // Rewinds the stream so the reader starts at the beginning of the written JSON.
                mem.Position = 0;

                using (var sr = new StreamReader(mem))
                {
                    // The StreamReader now owns mem and disposes it along with itself. Clearing
                    // the local stops the finally block from disposing it again, while the finally
                    // block still disposes mem if an earlier step throws.
                    mem = null;
                    return sr.ReadToEnd();
                }
            }
            finally
            {
                if (mem != null) mem.Dispose();
            }
        }

        static string UnCompress(String base64BytesString)
        {
            MemoryStream memSource = null;
            try
            {
                memSource = new MemoryStream(Convert.FromBase64String(base64BytesString));
                using (var memDestination = new MemoryStream())
                {
                    using (var gs = new GZipStream(memSource, CompressionMode.Decompress))
                    {
                        // GZipStream now owns memSource and disposes it. Nulling the local means
                        // the finally block disposes it only when the GZipStream constructor
                        // failed.
                        memSource = null;
                        CopyTo(gs, memDestination);
                    }
                    // The decompressed bytes are decoded as UTF-8, matching the encoding used in
                    // Compress.
                    return Encoding.UTF8.GetString(memDestination.ToArray());
                }
            }
            finally
            {
                if (memSource != null) memSource.Dispose();
            }
        }

        /// <summary>
        /// Copies in 4096-byte chunks until Read returns 0, writing only cnt bytes because a read
        /// can return fewer. Example: 10000 bytes arrive as reads of 4096, 4096 and 1808.
        /// </summary>
        static void CopyTo(Stream sourceStream, Stream destinationStream)
        {
            byte[] bytes = new byte[4096];
            int cnt = 0;

            while ((cnt = sourceStream.Read(bytes, 0, bytes.Length)) != 0)
            {
                destinationStream.Write(bytes, 0, cnt);
            }
        }

        static string Compress(String code)
        {
            var bytes = Encoding.UTF8.GetBytes(code);
            MemoryStream mem = null, destination = null;
            try
            {
                mem = new MemoryStream(bytes);
                destination = new MemoryStream();
                // The GZipStream must be disposed before ToArray so its final compressed block is
                // flushed into destination. Disposing it also closes destination, but
                // MemoryStream.ToArray still works after closing.
                using (var gs = new GZipStream(destination, CompressionMode.Compress))
                {
                    CopyTo(mem, gs);
                }

                // Base64 keeps the binary gzip output usable as text after the header.
                return Convert.ToBase64String(destination.ToArray());
            }
            finally
            {
                if (mem != null) mem.Dispose();
            }
        }
    }
}
