/*
 * Represents an RSA public key as base64 Modulus and Exponent strings, loaded from an RSAKeyValue
 * XML document and written back as child elements. Validate hashes a file with SHA-1 and checks a
 * base64 PKCS#1 signature against this key. The static Sign produces such a signature from a full
 * private key in XML form. So a file signed with Sign verifies under the matching public Modulus
 * and Exponent. Both methods read the whole file through a stream that allows other readers.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;
using System.Diagnostics;

namespace Norrizo.Ralvivia.Downloader
{
    [Serializable]
    public struct RSAKey : IEncryptionKey
    {
       /// <summary>
       /// Signing and verification must name the same hash for signatures to match.
       /// </summary>
       private const string HASH_ALGO_SHA1 = "SHA1";

       public string Modulus;
       public string Exponent;

       public RSAKey(string modulus, string exponent)
       {
          Modulus = modulus;
          Exponent = exponent;
       }

       public static RSAKey FromXmlFile(string xmlFile)
       {
          XmlDocument xmlDocument = new XmlDocument();
          // No external resources, such as DTDs or entities, are fetched while loading.
          xmlDocument.XmlResolver = null;
          xmlDocument.Load(xmlFile);

          return new RSAKey(xmlDocument);
       }

       public static RSAKey FromXmlString(string xmlString)
       {
          XmlDocument xmlDocument = new XmlDocument();
          xmlDocument.XmlResolver = null;
          xmlDocument.LoadXml(xmlString);

          return new RSAKey(xmlDocument);
       }

       private RSAKey(XmlDocument xmlDocument)
       {
          // The path is evaluated from the document node, so the root element itself must be
          // RSAKeyValue.
          XmlNode xmlNode = xmlDocument.SelectSingleNode("RSAKeyValue");
          if (xmlNode == null)
          {
             throw new XmlException("Tag <RSAKeyValue> does not exist in " + xmlDocument.Value);
          }

          Modulus = Util.GetXmlValue(xmlNode, "Modulus");
          Exponent = Util.GetXmlValue(xmlNode, "Exponent");

          // Both values are read before either is checked, so a missing Modulus is reported even
          // when Exponent is missing too.
          if (Modulus == null)
          {
             throw new XmlException("Tag <Modulus> does not exist in " + xmlDocument.Value);
          }
          if (Exponent == null)
          {
             throw new XmlException("Tag <Exponent> does not exist in " + xmlDocument.Value);
          }

       }


       public bool Validate(string filePath, string signature)
       {
          
          // Read the file and compute his hash
          
          FileStream fStream = null;
          byte[] hashValue = null;
          byte[] signedHashValue = null;
          SHA1Managed shaEncryption = null;
             
          using (fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
          {
             shaEncryption = new SHA1Managed();
             hashValue = shaEncryption.ComputeHash(fStream);
          }

          // Read the signature
          signedHashValue = Convert.FromBase64String(signature);

          // Validate the signature thanks to the public key of the provider
          RSAParameters RSAKeyInfo = new RSAParameters();
          try
          {
             // Bad base64 in the key makes validation return false, while bad base64 in the
             // signature above throws FormatException.
             RSAKeyInfo.Modulus = System.Convert.FromBase64String(Modulus);
             RSAKeyInfo.Exponent = System.Convert.FromBase64String(Exponent);
          }
          catch (FormatException fe)
          {
             Trace.WriteLine(fe);
             return false;
          }

          RSACryptoServiceProvider RSAalg = new RSACryptoServiceProvider();
          RSAalg.ImportParameters(RSAKeyInfo);
          RSAPKCS1SignatureDeformatter RSADeformatter = new RSAPKCS1SignatureDeformatter(RSAalg);
          RSADeformatter.SetHashAlgorithm(HASH_ALGO_SHA1);
          // True only when the signature matches this file's SHA-1 hash under the key.
          return RSADeformatter.VerifySignature(hashValue, signedHashValue);

       }

       /// <summary>
       /// Compute a signature of a file thanks to a private key.
       /// </summary>
       /// <param name="filePath">The file to sign.</param>
       /// <param name="key">The private Key. The private key must include Q, P, DP, DQ, InverseQ, D and Exponent.</param>
       public static string Sign(string filePath, string key)
       {
          // Read the file and compute its hash
          FileStream fStream = null;
          byte[] hashValue = null;
          byte[] signedHashValue = null;
          SHA1Managed shaEncryption = null;
          RSACryptoServiceProvider rsaAlg = null;
          RSAPKCS1SignatureFormatter RSAFormatter = null;


          using (fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
          {
             shaEncryption = new SHA1Managed();
             hashValue = shaEncryption.ComputeHash(fStream);
          }


          rsaAlg = new RSACryptoServiceProvider();
          // The key XML must be in RSAKeyValue format with the private parts, or CreateSignature
          // cannot sign.
          rsaAlg.FromXmlString(key);

          RSAFormatter = new RSAPKCS1SignatureFormatter(rsaAlg);
          RSAFormatter.SetHashAlgorithm(HASH_ALGO_SHA1);
          signedHashValue = RSAFormatter.CreateSignature(hashValue);
          // Returned as base64 text, so it can be stored in a manifest and later passed to
          // Validate.
          return Convert.ToBase64String(signedHashValue);
       }

       public string ToXml(string tabulation)
       {
          // Indented one tab deeper than the given tabulation, the same layout as
          // Executable.ToXml.
          return Util.WriteXmlValue(Modulus, "Modulus", null, tabulation + "\t")
             + Util.WriteXmlValue(Exponent, "Exponent", null, tabulation + "\t");
       }
    }
}
