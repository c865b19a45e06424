/*
 * Builds, encrypts and checks machine activation data. Three hardware strings become 12 hash
 * bytes, which are packed with a license number and RSA-encrypted. A returned key is split into 14
 * data bytes and a DSA signature and verified. IsActivationValid then compares those data bytes
 * with the current hashes and reads a feature mask. Apart from the hash builder, each method
 * reports failure through its bool result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace RalmeRex
{
    public class ActivateClient
    {
        /// <summary>
        /// Each of exactly three strings adds its GetHashCode value as 4 bytes in BitConverter
        /// order, so string i fills bytes 4i to 4i+3 of the 12-byte result.
        /// </summary>
        public static void CreateActivationDataHash(string[] hardwareStrings, out byte[] hardwareHashes)
        {
            if (hardwareStrings.Length != VeldadorConsts.ACTDATAFIELDCOUNT)
                throw new ArgumentException("Activation data field count must be " + VeldadorConsts.ACTDATAFIELDCOUNT.ToString());

            hardwareHashes = new byte[hardwareStrings.Length * 4];
            for (int stringIndex = 0; stringIndex < hardwareStrings.Length; stringIndex++)
            {
                byte[] fieldHash = BitConverter.GetBytes(hardwareStrings[stringIndex].GetHashCode());
                fieldHash.CopyTo(hardwareHashes, stringIndex * 4);
            }
        }

        public static bool EncryptActivationDataHash(byte[] rsaPublicKey, byte[] hardwareHashes, uint licenseNumber, out byte[] encryptedActivationData)
        {
            encryptedActivationData = null;
            try
            {
                // Bytes 0-11 hold the hardware hashes and bytes 12-15 the license number; fewer
                // than 12 hash bytes throws, which returns false.
                byte[] activationData = new byte[16];

                Buffer.BlockCopy(hardwareHashes, 0, activationData, 0, 12);
                Buffer.BlockCopy(BitConverter.GetBytes(licenseNumber), 0, activationData, 12, 4);

                CspParameters cspParams = new CspParameters();
                cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(cspParams);
                RSA.ImportCspBlob(rsaPublicKey);
                // Passing false selects PKCS#1 v1.5 padding instead of OAEP.
                encryptedActivationData = RSA.Encrypt(activationData, false);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool DecryptActivationKey(byte[] dsaPublicKey, byte[] activationKey, out byte[] decryptedActivationData)
        {
            try
            {
                CspParameters cspParams = new CspParameters(13);
                cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
                DSACryptoServiceProvider DSA = new DSACryptoServiceProvider(cspParams);
                DSA.ImportCspBlob(dsaPublicKey);

                // The key holds 14 data bytes followed by a 40-byte signature; if it is shorter,
                // the unread bytes stay zero and are still verified.
                decryptedActivationData = new byte[14];
                int signatureSize = 40;
                byte[] activationSignature = new byte[signatureSize];
                var activationKeyStream = new MemoryStream(activationKey);
                activationKeyStream.Read(decryptedActivationData, 0, 14);
                activationKeyStream.Read(activationSignature, 0, signatureSize);
                // The data is returned even when the check fails, so callers must test the result
                // first.
                return DSA.VerifyData(decryptedActivationData, activationSignature);
            }
            catch (Exception)
            {
                decryptedActivationData = null;
                return false;
            }
        }

        public static bool IsActivationValid(byte[] currentHardwareHashes, byte[] activationData, int allowedHardwareChanges, out UInt16 activatedFeatures)
        {
            try
            {
                int changes = 0;
                int hits = 0;

                byte[] feature = new byte[2];
                // Bytes 12-13 hold the feature mask; bytes 0-11 hold the hashes compared below.
                Buffer.BlockCopy(activationData, 12, feature, 0, 2);
                activatedFeatures = BitConverter.ToUInt16(feature, 0);

                // Take 4 bytes at a time, representing one sub hardware id
                for (int hardwareHashPosition = 0; hardwareHashPosition < currentHardwareHashes.Length; hardwareHashPosition += 4)
                {
                    if (currentHardwareHashes[hardwareHashPosition] != activationData[hardwareHashPosition] ||
                        currentHardwareHashes[hardwareHashPosition + 1] != activationData[hardwareHashPosition + 1] ||
                        currentHardwareHashes[hardwareHashPosition + 2] != activationData[hardwareHashPosition + 2] ||
                        currentHardwareHashes[hardwareHashPosition + 3] != activationData[hardwareHashPosition + 3])
                    {
                        changes++;
                        continue;
                    }
                    hits++;
                }
                // With three fields and one allowed change, one mismatch passes (1 <= 1) and two
                // fail (2 > 1); data shorter than the hashes throws, giving false and features 0.
                return changes <= allowedHardwareChanges;
            }
            catch (Exception)
            {
                activatedFeatures = 0;
                return false;
            }
        }
    }
}
