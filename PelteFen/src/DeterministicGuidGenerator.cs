/*
 * Turns a string into a repeatable Guid, choosing one of two hashing paths by the static
 * GuidGenerationMode and XORing the result with a shared Guid set through SetXorGuid. Modes below
 * 2 spread a running sum of squared character codes over the 16 bytes; higher modes chain 64-bit
 * table-driven fingerprints over the two halves of the text. The lookup tables are built on the
 * first fingerprint and then shared by all later calls, so the same text, mode and XOR Guid give
 * the same Guid.
 */
using System;
using System.Collections.Generic;

namespace PelteFen
{
    public class DeterministicGuidGenerator
    {
        /// <summary>
        /// Values below 2 select the squared-character hash in FingerprintGuidFromText; 2 and above
        /// select the fingerprint path.
        /// </summary>
        public static int GuidGenerationMode = 0;

        /// <summary>
        /// XORed into every generated Guid on both paths; holds the bytes of Guid.Empty until
        /// SetXorGuid replaces it, and replacing it changes every later result for the same text.
        /// </summary>
        private static byte[] xorGuidByteArray = Guid.Empty.ToByteArray();

        public static void SetXorGuid(Guid g)
        {
            xorGuidByteArray = g.ToByteArray();
        }

        /// <summary>
        /// Adds each character code squared to hashV and XORs the low byte of that running sum into
        /// the next of the 16 bytes, wrapping to byte 0 after byte 15. For "AB": 65*65=4225 puts
        /// 129 into byte 0, then 4225+4356=8581 puts 133 into byte 1. A null name throws at
        /// name.Length; in the default unchecked context hashV wraps on overflow, and its low byte
        /// stays that of the exact sum.
        /// </summary>
        private static Guid makePoorlyHashedGuidFromName(string name)
        {
            byte[] targetGuidArray = Guid.Empty.ToByteArray();

            int tgaIndex = 0;
            int hashV = 0;
            for(int j = 0; j < name.Length; ++j)
            {
                hashV += (name[j] * name[j]);
                targetGuidArray[tgaIndex] ^= (byte)hashV;
                if (++tgaIndex == targetGuidArray.Length)
                {
                    tgaIndex = 0;
                }
            }
            for (int i = 0; i < targetGuidArray.Length; ++i)
            {
                targetGuidArray[i] ^= xorGuidByteArray[i];
            }
            Guid result = new Guid(targetGuidArray);

            return result;

        }

        /// <summary>
        /// Each character is folded in by first mapping w through the tables and then XORing in the
        /// character code; passing an earlier result as w chains one fingerprint into the next.
        /// </summary>
        static ulong computeFingerPrint(char[] source, ulong w)
        {
            initTables();
            for (int j = 0; j < source.Length; j++)
            {
                ulong a = source[j];
                w = computeTablesSum(w) ^ a;
            }
            return w;
        }

               
        private static ulong p_lcr = 27;
        private static int K = 64;
        /// <summary>
        /// Top-bit mask, used to see whether shifting a b entry left pushes a bit out.
        /// </summary>
        private static ulong T_K_minus_1 = (ulong)1 << (K-1);
        private static ulong[] tableA_ = null;
        private static ulong[] tableB_ = null;
        private static ulong[] tableC_ = null;
        private static ulong[] tableD_ = null;
        private static ulong[] tableE_ = null;
        private static ulong[] tableF_ = null;
        private static ulong[] tableG_ = null;
        private static ulong[] tableH_ = null;
        
        /// <summary>
        /// b[0] is p_lcr, and each later entry is the previous one shifted left, XORed with p_lcr
        /// when the previous one had its top bit set. Each table holds, for every byte value m, the
        /// XOR of the b entries for m's set bits: tableH_ for bits 0-7 up to tableA_ for bits
        /// 56-63. Only tableA_ is checked, so the tables are filled once.
        /// </summary>
        private static void initTables()
        {
            if (tableA_ != null) return;
            ulong[] b = new ulong[K];
            b[0] = p_lcr;
            for (int i = 1; i < K; i++)
            {
                b[i] = b[i - 1] << 1;
                if ((b[i - 1] & T_K_minus_1) != 0)
                    b[i] ^= p_lcr;
            }
            tableA_ = new ulong[256];
            tableB_ = new ulong[256];
            tableC_ = new ulong[256];
            tableD_ = new ulong[256];
            tableE_ = new ulong[256];
            tableF_ = new ulong[256];
            tableG_ = new ulong[256];
            tableH_ = new ulong[256];
            for (int m = 0; m < 256; m++)
            {
                tableA_[m] = 0;
                tableB_[m] = 0;
                tableC_[m] = 0;
                tableD_[m] = 0;
                tableE_[m] = 0;
                tableF_[m] = 0;
                tableG_[m] = 0;
                tableH_[m] = 0;
                for (int j = m, k = 0; (k < 8) && (j > 0); j >>= 1, k++)
                    if ((j & 0x1) == 0x1)
                    {
                        tableA_[m] ^= b[k + 56];
                        tableB_[m] ^= b[k + 48];
                        tableC_[m] ^= b[k + 40];
                        tableD_[m] ^= b[k + 32];
                        tableE_[m] ^= b[k + 24];
                        tableF_[m] ^= b[k + 16];
                        tableG_[m] ^= b[k + 8];
                        tableH_[m] ^= b[k];
                    }
            }
        }


        /// <summary>
        /// XORing one lookup per byte gives the XOR of b[i] over every set bit i of value; value 1
        /// maps to b[0] = 27, value 2 to b[1] = 54.
        /// </summary>
        private static ulong computeTablesSum(ulong value)
        {
            value = tableA_[((value >> 56) & 0xFF)]
                    ^ tableB_[((value >> 48) & 0xFF)]
                    ^ tableC_[((value >> 40) & 0xFF)]
                    ^ tableD_[((value >> 32) & 0xFF)]
                    ^ tableE_[((value >> 24) & 0xFF)]
                    ^ tableF_[((value >> 16) & 0xFF)]
                    ^ tableG_[((value >> 8) & 0xFF)]
                    ^ tableH_[(value & 0xFF)];
            return value;
        }

        public static Guid FingerprintGuidFromText(string text)
        {
            if (DeterministicGuidGenerator.GuidGenerationMode < 2)
                return makePoorlyHashedGuidFromName(text);
            int len = text.Length;
            int middle = len / 2;
            // For "abcde" middle is 2, so part1 is "ab" and part2 is "cde"; an odd length puts the
            // extra character in part2, and empty text leaves both hashes 0.
            char[] part1 = text.Remove(middle, len-middle).ToCharArray();
            char[] part2 = text.Remove(0, middle).ToCharArray();

            ulong hashHigh = computeFingerPrint(part1, 0);
            ulong hashLow = computeFingerPrint(part2, hashHigh);

            // Rehashing part1 seeded with hashLow makes the high half depend on both halves of the
            // text, not on part1 alone.
            hashHigh = computeFingerPrint(part1, hashLow);

            //Stuff these into the byte array.
            byte[] targetGuidArray = new byte[16];
            // Bytes 0-7 receive hashHigh from its most significant byte down, bytes 8-15 receive
            // hashLow the same way, each XORed with the matching XOR Guid byte.
            for (int i = 7; i >= 0; --i)
            {
                targetGuidArray[i] = (byte)((hashHigh) ^ xorGuidByteArray[i]);
                hashHigh >>= 8;
            }
            for (int i = 15; i >= 8; --i)
            {
                targetGuidArray[i] = (byte)((hashLow) ^ xorGuidByteArray[i]);
                hashLow >>= 8;
            }

            // The byte-array constructor reads bytes 0-3, 4-5 and 6-7 as little-endian fields, so
            // the Guid's text form does not show hashHigh's bytes in stored order.
            return new Guid(targetGuidArray);
        }
    }
}
