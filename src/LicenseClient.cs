/*
 * Validates a Base32 license key by AES-CBC decryption into a packed LicenseKeyInfo struct. The
 * key is derived by PBKDF2 from the product password, and the IV is derived from constants. A key
 * passes only if the struct's check value equals the sum of three field hash codes and its product
 * id matches. StructHelper moves structs to and from raw bytes through unmanaged memory.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.IO;

namespace RalmeRex
{
    public class LicenseClient
    {
        public static bool IsValidLicenseKey( string licenseKey, UInt16 productId, string productPassword, out LicenseKeyInfo licenseKeyInfo)
        {
            licenseKeyInfo = new LicenseKeyInfo();
            try
            {
                byte[] licenseKeyBytes = Base32.FromBase32String(licenseKey);
                
                var key = System.Text.Encoding.ASCII.GetBytes(VeldadorConsts.SCRAMBLEPWDSALT.ToCharArray());
                // A wrong password yields a different key, so decryption may throw on padding or
                // produce unrelated bytes that must then pass the check below.
                byte[] pdbKeyBytes = new Rfc2898DeriveBytes(productPassword, key).GetBytes(16);

                key = System.Text.Encoding.ASCII.GetBytes(VeldadorConsts.SCRAMBLEIVSALT.ToCharArray());
                var pdbIVBytes = new Rfc2898DeriveBytes(VeldadorConsts.SCRAMBLEIV, key).GetBytes(16);


                var rDel= new RijndaelManaged();
                rDel.Mode = CipherMode.CBC;
                rDel.KeySize = 256;
                rDel.Padding = PaddingMode.ISO10126;

                var cTransform = rDel.CreateDecryptor(pdbKeyBytes, pdbIVBytes);
                var mStream = new MemoryStream(licenseKeyBytes);
                var cStream = new CryptoStream(mStream, cTransform, CryptoStreamMode.Read);


                var toEncryptArray = new byte[licenseKeyBytes.Length];
                cStream.Read(toEncryptArray, 0, toEncryptArray.Length);
                mStream.Close();
                cStream.Close();

                // Only the first 15 bytes, the packed struct size, are read; the rest is ignored.
                licenseKeyInfo = StructHelper.ByteArrayToStruct<LicenseKeyInfo>(toEncryptArray); 

                int verifyHashCode = licenseKeyInfo.LicenseNumber.GetHashCode() + licenseKeyInfo.ProductId.GetHashCode() + licenseKeyInfo.Random.GetHashCode();

                return verifyHashCode == licenseKeyInfo.VerifyHashCode && licenseKeyInfo.ProductId == productId;
            }
            catch(Exception)
            {
                // Invalid Base32, padding errors or short data land here; the out value keeps
                // either the default struct or the parsed one.
                return false;
            }
        }
    }

    public class StructHelper
    {
        public static byte[] StructToByteArray(object o)
        {
            int size = Marshal.SizeOf(o);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(o, ptr, false);
            byte[] result = new byte[size];
            Marshal.Copy(ptr, result, 0, size);
            Marshal.FreeHGlobal(ptr);
            return result;
        }
        

        public static T ByteArrayToStruct<T>(byte[] rawData)
        {
            // Throws if the array is shorter than T; extra trailing bytes are ignored.
            int rawsize = Marshal.SizeOf(typeof(T));
            if (rawsize > rawData.Length)
                throw new Exception("size of struct is wrong");

            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawData, 0, buffer, rawsize);
            
            T retobj = (T)Marshal.PtrToStructure(buffer, typeof(T));
            
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }
    }

    /// <summary>
    /// Pack=1 gives 15 bytes with no gaps; field order and types define the decrypted key layout,
    /// so changing them breaks existing keys.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    [Serializable()] 
    public struct LicenseKeyInfo
    {
        public UInt16 ProductId;
        public UInt32 LicenseNumber;
        public UInt16 FeatureMask;
        public Byte Reserved;
        public Int16 Random;
        public Int32 VerifyHashCode;
    }
}
