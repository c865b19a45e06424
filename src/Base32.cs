/*
 * Converts byte arrays to and from a readable text form that uses 32 symbols. Each character
 * carries five bits, taken least significant bit first, and the decoder reverses this by
 * collecting five-bit symbol values in a buffer. The encoder pads its output with a filler symbol
 * to a multiple of five and puts a dash between groups. The decoder strips both before unpacking.
 */
using System;
using System.Text;

namespace RalmeRex
{
    public sealed class Base32
    {
        /// <summary>
        /// A character's index in this string is its five-bit value, so encoder and decoder must
        /// share the same order of 32 distinct characters.
        /// </summary>
        public static string VALIDCHARS = "3ECNO4LMT8YJZDF6HIPQRS972B5XKAVW";
        private const int CHARSBETWEENDASH = 5;
        private const char DASHCHAR = '-';
        /// <summary>
        /// The decoder deletes every occurrence of this character before unpacking, so it must not
        /// appear in VALIDCHARS.
        /// </summary>
        private const char FILLCHAR = 'G';

        /// <summary>
        /// Inserts a fillchar (which is valid in the base32 set) 
        /// and a dashchars and returns a string that is easy to read
        /// and type.
        /// 
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string ToBase32String(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            // offset tracks the bit position of the next symbol relative to the current byte;
            // above 8 means the symbol straddles two bytes. For one byte this gives two
            // characters: the low five bits (offset 5 to 10), then the top three bits (10 to 7).
            int offset = 5;
            int pos = 0;
            byte b;

            while (pos < bytes.Length)
            {
                if (offset > 8)
                {
                    // The high bits left in the current byte come first. If another byte follows,
                    // its low bits are ORed in above them; the inner cast trims to eight bits
                    // before the right shift.
                    b = (byte)(bytes[pos++] >> (offset - 5));
                    if (pos != bytes.Length)
                    {
                        b = (byte)((byte)(bytes[pos] << (16 - offset)) >> 3 | b);
                    }
                    offset -= 3;
                }
                else if (offset == 8)
                {
                    b = (byte)(bytes[pos++] >> 3);
                    offset -= 3;
                }
                else
                {
                    // The symbol lies wholly inside the current byte: shifting left drops the bits
                    // already consumed, and shifting right by three keeps five.
                    b = (byte)((byte)(bytes[pos] << (8 - offset)) >> 3);
                    offset += 5;
                }

                sb.Append(VALIDCHARS[b]);
            }

            // For example, 13 characters get 2 fillers. Random positions mean the same bytes can
            // encode to different strings.
            int fillchars = (sb.Length % CHARSBETWEENDASH) != 0 ? (CHARSBETWEENDASH - (sb.Length % CHARSBETWEENDASH)) : 0;
            Random r = new Random();
            for (int i = 0; i < fillchars; i++)
            {
                sb.Insert(r.Next(0, sb.Length + 1), FILLCHAR);
            }

            for (int i = CHARSBETWEENDASH; i < sb.Length; i += CHARSBETWEENDASH)
            {
                // The post-increment steps past the inserted dash, so dashes land at 5, 11, 17 and
                // so on.
                sb.Insert(i++, DASHCHAR);
            }


            return sb.ToString();
        }

        public static byte[] FromBase32String(string base32string)
        {
            if (base32string == null)
            {
                return null;
            }

            base32string = base32string.ToUpper();

            // remove coding padding
            base32string = base32string.Replace(DASHCHAR.ToString(), "").Replace(FILLCHAR.ToString(), "");

            // Flooring drops the bits that only pad the last symbol; for example, four symbols
            // give 20 bits, which is two bytes.
            int bytesLen = ((base32string.Length * 5) / 8);
            byte[] bytes = new byte[bytesLen];

            if (base32string.Length < 2)
            {
                return null;
            }

            if (base32string.Length < 3)
            {
                bytes[0] = (byte)(VALIDCHARS.IndexOf(base32string[0]) | (VALIDCHARS.IndexOf(base32string[1]) << 5));
                return bytes;
            }

            int buffer = VALIDCHARS.IndexOf(base32string[0]) | (VALIDCHARS.IndexOf(base32string[1]) << 5);

            // Counts the valid bits now in buffer. Each pass emits the low eight, then refills in
            // five-bit steps until at least eight bits are held or the input runs out.
            int nextInByteBufferOffset = 10;
            int nextInByteIndex = 2;

            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)buffer;
                buffer >>= 8;
                nextInByteBufferOffset -= 8;
                while (nextInByteBufferOffset < 8 && nextInByteIndex < base32string.Length)
                {
                    buffer |= VALIDCHARS.IndexOf(base32string[nextInByteIndex++]) << nextInByteBufferOffset;
                    nextInByteBufferOffset += 5;
                }
            }

            return bytes;
        }
    }
}
