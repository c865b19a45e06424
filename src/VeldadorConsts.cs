/*
 * Fixed inputs for deriving the license-key decryption key and IV, and the activation hardware
 * field count.
 */
using System;

namespace RalmeRex
{
    public class VeldadorConsts
    {
        public const String SCRAMBLEIV = "@1B2c3D4e5F6g7H8";
        public const String SCRAMBLEIVSALT = "h#4Rhd!3D4e5F6";

        public const String SCRAMBLEPWDSALT = "T#4Rh%_3k*e5r9";

        public const int ACTDATAFIELDCOUNT = 3;
    }
}
