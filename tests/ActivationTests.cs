/*
 * Tests the hardware-bound activation steps in ActivateClient. Three hardware fields are hashed
 * into a 12-byte identity, and the current hash is matched against an activated record that
 * tolerates some changed fields and carries a feature word. The hash is also RSA-encrypted
 * together with a license number.
 */
using System;
using System.Security.Cryptography;
using Xunit;

namespace RalmeRex.Tests
{
    public class ActivationTests
    {
        [Fact]
        public void HardwareIdentityHashesToTwelveStableBytes()
        {
            var hi = new HardwareInformation();
            string[] fields = { hi.GetProcessorId(), hi.GetWindowsInstallDate(), hi.GetVolumeSerialNumber() };

            byte[] hash, again;
            ActivateClient.CreateActivationDataHash(fields, out hash);
            // The fields are read into a new array, so equality shows the hash depends on the
            // field values and not on the array instance.
            ActivateClient.CreateActivationDataHash(new[] { hi.GetProcessorId(), hi.GetWindowsInstallDate(), hi.GetVolumeSerialNumber() }, out again);

            Assert.Equal(12, hash.Length);
            Assert.Equal(hash, again);
        }

        [Fact]
        public void HashRefusesAFieldCountOtherThanThree()
        {
            byte[] hash;
            Assert.Throws<ArgumentException>(() => ActivateClient.CreateActivationDataHash(new[] { "cpu", "date" }, out hash));
        }

        [Fact]
        public void ActivationAllowsTwoChangedFieldsOfThreeAndReadsFeatures()
        {
            // The activated record is 12 hash bytes plus two feature bytes, low byte first: 0x34
            // at index 12 and 0x12 at index 13 give 0x1234.
            byte[] current = new byte[12];
            byte[] activated = new byte[14];
            activated[12] = 0x34;
            activated[13] = 0x12;
            ushort features;

            // Bytes 0, 4 and 8 lie in separate four-byte slots of the hash. Changing two slots is
            // accepted with a limit of 2, and a third is refused.
            activated[0] = activated[4] = 1;
            Assert.True(ActivateClient.IsActivationValid(current, activated, 2, out features));
            Assert.Equal(0x1234, features);

            activated[8] = 1;
            Assert.False(ActivateClient.IsActivationValid(current, activated, 2, out features));
        }

        [Fact]
        public void EncryptedActivationDataHoldsHashAndLicenseNumber()
        {
            var rsa = new RSACryptoServiceProvider();
            byte[] hash = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
            byte[] encrypted;

            Assert.True(ActivateClient.EncryptActivationDataHash(rsa.ExportCspBlob(false), hash, 0xA1B2C3D4, out encrypted));
            // The plaintext is the 12 hash bytes followed by the license number in BitConverter
            // byte order.
            byte[] data = rsa.Decrypt(encrypted, false);
            Assert.Equal(hash, new ArraySegment<byte>(data, 0, 12));
            Assert.Equal(0xA1B2C3D4, BitConverter.ToUInt32(data, 12));

            // Three bytes are not a key blob, and the method reports this by returning false.
            Assert.False(ActivateClient.EncryptActivationDataHash(new byte[] { 1, 2, 3 }, hash, 1, out encrypted));
        }
    }
}
