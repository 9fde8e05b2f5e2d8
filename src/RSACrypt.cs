/*
 * decryptData decodes the Base64 key into DER bytes. ReadPkcs8 walks the PrivateKeyInfo wrapper
 * and then the inner RSAPrivateKey using ReadHeader and ReadInteger. Pad widens the numbers to the
 * lengths RSAParameters expects before import. Bad Base64, an unexpected tag, a short buffer, a
 * rejected key or a failed decryption all surface as exceptions caught in decryptData.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace rsaHelper
{
    /// <summary>
    /// RSA decryption with a Base64 PKCS#8 private key (the .NET Framework has no importer for it,
    /// so the DER structure is read here).
    /// </summary>
    public static class RSACrypt
    {
        /// <summary>
        /// Decrypts Base64 data (PKCS#1 v1.5 padding) and returns the text in the given encoding,
        /// or "" on any failure.
        /// </summary>
        public static string decryptData(string data, string privateKey, string encoding)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(ReadPkcs8(Convert.FromBase64String(privateKey)));
                    byte[] plain = rsa.Decrypt(Convert.FromBase64String(data), false);
                    return Encoding.GetEncoding(encoding).GetString(plain);
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        // PrivateKeyInfo ::= SEQUENCE { version, AlgorithmIdentifier, OCTET STRING { RSAPrivateKey } }
        private static RSAParameters ReadPkcs8(byte[] der)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(der));
            ReadHeader(reader, 0x30);
            ReadInteger(reader);
            // The AlgorithmIdentifier is skipped whole: its content length is read and that many
            // bytes are discarded.
            reader.ReadBytes(ReadHeader(reader, 0x30));
            // The OCTET STRING holds the RSAPrivateKey, so only its header is consumed and reading
            // continues inside it, starting with that structure's own SEQUENCE and version.
            ReadHeader(reader, 0x04);
            ReadHeader(reader, 0x30);
            ReadInteger(reader);
            RSAParameters p = new RSAParameters();
            p.Modulus = ReadInteger(reader);
            p.Exponent = ReadInteger(reader);
            // RSAParameters wants D as long as the modulus and the CRT values half as long, while
            // ReadInteger strips leading zeros. For example, with a 256-byte modulus, a DP that
            // encodes in 127 bytes gets one zero byte prepended.
            p.D = Pad(ReadInteger(reader), p.Modulus.Length);
            p.P = Pad(ReadInteger(reader), p.Modulus.Length / 2);
            p.Q = Pad(ReadInteger(reader), p.Modulus.Length / 2);
            p.DP = Pad(ReadInteger(reader), p.Modulus.Length / 2);
            p.DQ = Pad(ReadInteger(reader), p.Modulus.Length / 2);
            p.InverseQ = Pad(ReadInteger(reader), p.Modulus.Length / 2);
            return p;
        }

        private static int ReadHeader(BinaryReader reader, byte tag)
        {
            if (reader.ReadByte() != tag)
            {
                throw new CryptographicException("Unexpected DER tag.");
            }
            // A length byte below 0x80 is the length itself. A byte 0x8N means the next N bytes
            // hold it big-endian, so 0x82 0x01 0x00 gives 256.
            int length = reader.ReadByte();
            if (length > 0x80)
            {
                int count = length - 0x80;
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = (length << 8) | reader.ReadByte();
                }
            }
            return length;
        }

        private static byte[] ReadInteger(BinaryReader reader)
        {
            byte[] value = reader.ReadBytes(ReadHeader(reader, 0x02));
            int skip = 0;
            // DER adds a leading 0x00 when an integer's top bit is set; this loop drops such zeros
            // but keeps at least one byte, so a zero value stays {0}.
            while (skip < value.Length - 1 && value[skip] == 0)
            {
                skip++;
            }
            byte[] result = new byte[value.Length - skip];
            Array.Copy(value, skip, result, 0, result.Length);
            return result;
        }

        private static byte[] Pad(byte[] value, int length)
        {
            if (value.Length >= length)
            {
                return value;
            }
            byte[] result = new byte[length];
            // Copies into the low end, so the big-endian number keeps its value; {0x05} padded to
            // 3 bytes gives {0x00, 0x00, 0x05}.
            Array.Copy(value, 0, result, length - value.Length, value.Length);
            return result;
        }
    }
}
