/*
 * Computes intermodulation products that a candidate frequency forms with a set of compatible
 * frequencies, and tests products and frequencies against each other for near hits. The three
 * DoOne_* helpers work out two-transmitter third- and fifth-order and three-transmitter
 * third-order products. Each helper sets to -1 any product that fails the spacing, band or
 * self-hit filters. The CalculateProducts_* methods pair the candidate with the compatible
 * frequencies and fill an indexed product dictionary, which the hit-test and count methods then
 * compare against transmitters using a near-hit window chosen per product type. All of them read
 * shared static settings on CtlMainIMD and DataGlobals, and the long loops poll
 * AbortIntermodCalculation so a run can be stopped partway.
 */
namespace TortaLix
{
    using CalvaTro;
    using System;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Forms;

    public partial class CtlMainIMD : UserControl
    {
        /// <summary>
        /// Returns true at the first product that lands inside the near-hit window of any
        /// compatible frequency, and copies that product plus the victim frequency and distance
        /// into oProductThatCausedHit. Returns false when the dictionary is empty or nothing
        /// matches. An abort request also returns true, and in that case the output product is left
        /// untouched.
        /// </summary>
        public static bool DoHitTest_CandidateProductsVersusTransmitters(MyIntermodProductDictionary oIntmodDictionary, long[] ai64CompatibleFreqsHz, ref IntermodProduct oProductThatCausedHit)
        {
            int iMaxNow = oIntmodDictionary.Count();
            // The inner loop bound comes from the global growing list, not from
            // ai64CompatibleFreqsHz.Length. The array passed in must therefore hold at least as
            // many entries as that list currently counts.
            int iMaxOther = DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
            IntermodProduct[] aoProd = oIntmodDictionary.GetArray();
            long i64LocalHitFreq = 0L;
            long i64OtherFreq = 0L;
            long i64Cand = 0L;
            long i64CandThisIMD = 0L;
            
            if (iMaxNow < 1)
            {
                return false;
            }
            // Only the first product's type picks the near-hit window, and that window is then
            // applied to every product in the dictionary. The method relies on all entries being
            // of one intermod type.
            IntermodProduct oTest = aoProd[0];
            
            switch(oTest.m_eType)
            {
            case TypeOfIntermod.IMD_2Tx3rd: 
                i64LocalHitFreq = CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT;
                break;
            case TypeOfIntermod.IMD_3Tx3rd: 
                i64LocalHitFreq = CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT;
                break;
            case TypeOfIntermod.IMD_2Tx5th: 
                i64LocalHitFreq = CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT;
                break;
            // An unknown intermod type raises a Trace assertion and is then reported as no hit.
            default: 
                Trace.Assert(false);
                return false;
            }
            
            for (int i = 0; i < iMaxNow; ++i)
            {
                i64Cand = aoProd[i].m_i64IntmodProduct;
                // Products outside START_FREQ_HZ..END_FREQ_HZ are skipped without comparing them
                // to any transmitter.
                if (i64Cand >= CtlMainIMD.START_FREQ_HZ && i64Cand <= CtlMainIMD.END_FREQ_HZ)
                {
                    for (int j = 0; j < iMaxOther; ++j)
                    {
                        // Sleep(0) gives up the rest of the time slice on every comparison, so a
                        // cancellation set elsewhere is noticed between comparisons.
                        Thread.Sleep(0);
                        if (CtlMainIMD.AbortIntermodCalculation)
                        {
                            return true;
                        }
                        // The product is read again for each transmitter because the spacing
                        // filters below may have overwritten i64Cand with -1 on the previous pass.
                        i64Cand = aoProd[i].m_i64IntmodProduct;
                        i64OtherFreq = ai64CompatibleFreqsHz[j];
                        ++i64CandThisIMD;
                        // If a spacing limit is enabled and this transmitter is farther from the
                        // product than that limit, the product is set to -1. With real frequencies
                        // larger than the near-hit window, -1 can then never satisfy the hit test.
                        // The three-transmitter limit applies only to IMD_3Tx3rd products.
                        if (oTest.m_eType == TypeOfIntermod.IMD_3Tx3rd && CtlMainIMD.TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS && Math.Abs(i64OtherFreq - i64Cand) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                        {
                            i64Cand = -1L;
                        }
                        if (CtlMainIMD.TestFor_MAX_BETWEEN_FREQS && Math.Abs(i64OtherFreq - i64Cand) > CtlMainIMD._MAX_BETWEEN_FREQS)
                        {
                            i64Cand = -1L;
                        }
                        // A hit is an exact match or a distance strictly smaller than the window,
                        // on either side. For example, with a window of 12,500, a product at
                        // 150,000,000 and a transmitter at 150,010,000 give 150,012,500 >
                        // 150,010,000, which is a hit with a delta of 10,000. A distance of
                        // exactly 12,500 is not a hit.
                        if (i64OtherFreq == i64Cand || i64Cand < i64OtherFreq && i64Cand + i64LocalHitFreq > i64OtherFreq || i64Cand > i64OtherFreq && i64OtherFreq + i64LocalHitFreq > i64Cand)
                        {
                            // The fields are copied one by one into the caller's object rather
                            // than replacing the reference. The victim is the compatible frequency
                            // that was hit.
                            oProductThatCausedHit.m_eType = aoProd[i].m_eType;
                            oProductThatCausedHit.m_i64Candidate = aoProd[i].m_i64Candidate;
                            oProductThatCausedHit.m_i64f1 = aoProd[i].m_i64f1;
                            oProductThatCausedHit.m_i64f2 = aoProd[i].m_i64f2;
                            oProductThatCausedHit.m_i64f3 = aoProd[i].m_i64f3;
                            oProductThatCausedHit.m_i64VictimFreq = i64OtherFreq;
                            oProductThatCausedHit.m_i64IntmodProduct = aoProd[i].m_i64IntmodProduct;
                            oProductThatCausedHit.m_i64Delta = Math.Abs(i64OtherFreq - i64Cand);
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Checks a single candidate frequency against a list of already generated products. It
        /// returns true at the first product within the near-hit window for eType, or on abort, and
        /// otherwise returns false.
        /// </summary>
        public static bool DoHitTest_TransmitterProductsVersusThisCandidate(long i64ThisFreq, TypeOfIntermod eType, MyIntDictionary oGrowingListOfProducts, ref IntermodProduct oProductThatCausedHit)
        {
            long i64LocalHitFreq = 0L;
            long i64Cand = 0L;
            // The loop bound is taken from Count() and then used to index the array from
            // GetArray(true), so that array must be at least that long.
            int iMaxNow = oGrowingListOfProducts.Count();
            long[] ai64NowFreqsHz = oGrowingListOfProducts.GetArray(true);
            
            switch(eType)
            {
            case TypeOfIntermod.IMD_2Tx3rd: 
                i64LocalHitFreq = CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT;
                break;
            case TypeOfIntermod.IMD_3Tx3rd: 
                i64LocalHitFreq = CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT;
                break;
            case TypeOfIntermod.IMD_2Tx5th: 
                i64LocalHitFreq = CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT;
                break;
            default: 
                Trace.Assert(false);
                return false;
            }
            
            for (int i = 0; i < iMaxNow; ++i)
            {
                Thread.Sleep(0);
                if (CtlMainIMD.AbortIntermodCalculation)
                {
                    return true;
                }
                i64Cand = ai64NowFreqsHz[i];
                // This uses the same strict window test as the other hit methods, with the
                // candidate playing the victim role. For example, with a window of 25,000, a
                // candidate at 460,000,000 and a product at 459,980,000 match, because 459,980,000
                // + 25,000 > 460,000,000.
                if (i64ThisFreq == i64Cand || i64Cand < i64ThisFreq && i64Cand + i64LocalHitFreq > i64ThisFreq || i64Cand > i64ThisFreq && i64ThisFreq + i64LocalHitFreq > i64Cand)
                {
                    // The source list holds only product frequencies, so the contributing
                    // transmitters are unknown and f1..f3 are set to -1. Both the candidate and
                    // the victim are set to the tested frequency.
                    oProductThatCausedHit.m_eType = eType;
                    oProductThatCausedHit.m_i64Candidate = i64ThisFreq;
                    oProductThatCausedHit.m_i64f1 = -1L;
                    oProductThatCausedHit.m_i64f2 = -1L;
                    oProductThatCausedHit.m_i64f3 = -1L;
                    oProductThatCausedHit.m_i64VictimFreq = i64ThisFreq;
                    oProductThatCausedHit.m_i64IntmodProduct = i64Cand;
                    oProductThatCausedHit.m_i64Delta = Math.Abs(i64ThisFreq - i64Cand);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Uses the same comparison as DoHitTest_CandidateProductsVersusTransmitters, but counts
        /// every product/transmitter pair that falls inside the window instead of stopping at the
        /// first one. The window type comes from eType rather than from the first product.
        /// </summary>
        public static int CountHits_CandidateProductsVersusTransmitters(TypeOfIntermod eType, MyIntermodProductDictionary oIntmodDictionary, long[] ai64CompatibleFreqsHz)
        {
            int iMaxNow = oIntmodDictionary.Count();
            // As in the hit test, the inner bound is the global list's count, so
            // ai64CompatibleFreqsHz must be at least that long.
            int iMaxOther = DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
            IntermodProduct[] aoProd = oIntmodDictionary.GetArray();
            long i64LocalHitFreq = 0L;
            long i64OtherFreq = 0L;
            long i64Cand = 0L;
            long i64CandThisIMD = 0L;
            int result = 0;
            
            if (iMaxNow < 1)
            {
                return 0;
            }
            switch(eType)
            {
            case TypeOfIntermod.IMD_2Tx3rd: 
                i64LocalHitFreq = CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT;
                break;
            case TypeOfIntermod.IMD_3Tx3rd: 
                i64LocalHitFreq = CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT;
                break;
            case TypeOfIntermod.IMD_2Tx5th: 
                i64LocalHitFreq = CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT;
                break;
            default: 
                Trace.Assert(false);
                return 0;
            }
            
            for (int i = 0; i < iMaxNow; ++i)
            {
                i64Cand = aoProd[i].m_i64IntmodProduct;
                if (i64Cand >= CtlMainIMD.START_FREQ_HZ && i64Cand <= CtlMainIMD.END_FREQ_HZ)
                {
                    for (int j = 0; j < iMaxOther; ++j)
                    {
                        Thread.Sleep(0);
                        // On abort, the count reached so far is returned and cannot be told apart
                        // from a complete count.
                        if (CtlMainIMD.AbortIntermodCalculation)
                        {
                            return result;
                        }
                        i64Cand = aoProd[i].m_i64IntmodProduct;
                        i64OtherFreq = ai64CompatibleFreqsHz[j];
                        ++i64CandThisIMD;
                        if (eType == TypeOfIntermod.IMD_3Tx3rd && CtlMainIMD.TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS && Math.Abs(i64OtherFreq - i64Cand) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                        {
                            i64Cand = -1L;
                        }
                        if (CtlMainIMD.TestFor_MAX_BETWEEN_FREQS && Math.Abs(i64OtherFreq - i64Cand) > CtlMainIMD._MAX_BETWEEN_FREQS)
                        {
                            i64Cand = -1L;
                        }
                        // A single product close to several transmitters adds one for each of
                        // them. The total is a count of pairs, not of distinct products.
                        if (i64OtherFreq == i64Cand || i64Cand < i64OtherFreq && i64Cand + i64LocalHitFreq > i64OtherFreq || i64Cand > i64OtherFreq && i64OtherFreq + i64LocalHitFreq > i64Cand)
                        {
                            ++result;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Computes the two third-order products 2·f1−f2 and 2·f2−f1, returning -1 for each one
        /// that is non-positive or filtered out. For example, f1 = 100,000,000 and f2 = 100,025,000
        /// give A = 99,975,000 and B = 100,050,000.
        /// </summary>
        private static void DoOne_2Tx3rds_I(long i64Freq1, long i64Freq2, ref long i64InterMod2Tx3A, ref long i64InterMod2Tx3B)
        {
            i64InterMod2Tx3A = -1L;
            i64InterMod2Tx3B = -1L;
            if (2L * i64Freq1 - i64Freq2 > 0L)
            {
                i64InterMod2Tx3A = 2L * i64Freq1 - i64Freq2;
            }
            if (2L * i64Freq2 - i64Freq1 > 0L)
            {
                i64InterMod2Tx3B = 2L * i64Freq2 - i64Freq1;
            }
            // When the spacing limit is on, both products are dropped if the two transmitters
            // themselves are farther apart than _MAX_BETWEEN_FREQS.
            if (CtlMainIMD.TestFor_MAX_BETWEEN_FREQS)
            {
                if (Math.Abs(i64Freq1 - i64Freq2) > CtlMainIMD._MAX_BETWEEN_FREQS)
                {
                    i64InterMod2Tx3A = -1L;
                    i64InterMod2Tx3B = -1L;
                }
                // A surviving product must also lie within the limit of both transmitters. The
                // else-if drops it at the first transmitter that is too far away.
                if (i64InterMod2Tx3A > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod2Tx3A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx3A = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod2Tx3A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx3A = -1L;
                    }
                }
                if (i64InterMod2Tx3B > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod2Tx3B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx3B = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod2Tx3B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx3B = -1L;
                    }
                }
            }
            // Products outside the band are set to -1. Because of this, values already at -1 stay
            // at -1 provided START_FREQ_HZ is above -1.
            if (i64InterMod2Tx3A < CtlMainIMD.START_FREQ_HZ || i64InterMod2Tx3A > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod2Tx3A = -1L;
            }
            if (i64InterMod2Tx3B < CtlMainIMD.START_FREQ_HZ || i64InterMod2Tx3B > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod2Tx3B = -1L;
            }
            // Unless self hits are allowed, a product strictly closer than the third-order
            // near-hit window to either of its own transmitters is dropped. A -1 product is far
            // from both transmitters, so it passes through unchanged.
            if (!CtlMainIMD.AllowSuicideHits)
            {
                if (Math.Abs(i64InterMod2Tx3A - i64Freq1) < CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod2Tx3A - i64Freq2) < CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT)
                {
                    i64InterMod2Tx3A = -1L;
                }
                if (Math.Abs(i64InterMod2Tx3B - i64Freq1) < CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod2Tx3B - i64Freq2) < CtlMainIMD._2TX_THIRD_ORDER_NEAR_HIT)
                {
                    i64InterMod2Tx3B = -1L;
                }
            }
        }
        /// <summary>
        /// Fifth-order counterpart of DoOne_2Tx3rds_I, computing 3·f1−2·f2 and 3·f2−2·f1 with the
        /// same spacing, band and self-hit filters. The self-hit filter uses the fifth-order
        /// window.
        /// </summary>
        private static void DoOne_2Tx5ths_I(long i64Freq1, long i64Freq2, ref long i64InterMod2Tx5A, ref long i64InterMod2Tx5B)
        {
            i64InterMod2Tx5A = -1L;
            i64InterMod2Tx5B = -1L;
            // For example, f1 = 100 and f2 = 110 give A = 300 − 220 = 80 and B = 330 − 200 = 130,
            // which is twice as far from the pair as the third-order products 90 and 120.
            if (3L * i64Freq1 - 2L * i64Freq2 > 0L)
            {
                i64InterMod2Tx5A = 3L * i64Freq1 - 2L * i64Freq2;
            }
            if (3L * i64Freq2 - 2L * i64Freq1 > 0L)
            {
                i64InterMod2Tx5B = 3L * i64Freq2 - 2L * i64Freq1;
            }
            if (CtlMainIMD.TestFor_MAX_BETWEEN_FREQS)
            {
                if (Math.Abs(i64Freq1 - i64Freq2) > CtlMainIMD._MAX_BETWEEN_FREQS)
                {
                    i64InterMod2Tx5A = -1L;
                    i64InterMod2Tx5B = -1L;
                }
                if (i64InterMod2Tx5A > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod2Tx5A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx5A = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod2Tx5A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx5A = -1L;
                    }
                }
                if (i64InterMod2Tx5B > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod2Tx5B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx5B = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod2Tx5B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod2Tx5B = -1L;
                    }
                }
            }
            if (i64InterMod2Tx5A < CtlMainIMD.START_FREQ_HZ || i64InterMod2Tx5A > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod2Tx5A = -1L;
            }
            if (i64InterMod2Tx5B < CtlMainIMD.START_FREQ_HZ || i64InterMod2Tx5B > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod2Tx5B = -1L;
            }
            if (!CtlMainIMD.AllowSuicideHits)
            {
                if (Math.Abs(i64InterMod2Tx5A - i64Freq1) < CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT || Math.Abs(i64InterMod2Tx5A - i64Freq2) < CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT)
                {
                    i64InterMod2Tx5A = -1L;
                }
                if (Math.Abs(i64InterMod2Tx5B - i64Freq1) < CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT || Math.Abs(i64InterMod2Tx5B - i64Freq2) < CtlMainIMD._2TX_FIFTH_ORDER_NEAR_HIT)
                {
                    i64InterMod2Tx5B = -1L;
                }
            }
        }
        /// <summary>
        /// Computes the three products f1+f2−f3, f1+f3−f2 and f2+f3−f1, giving -1 for each one that
        /// is non-positive or filtered out.
        /// </summary>
        private static void DoOne_3Tx3rds_I(long i64Freq1, long i64Freq2, long i64Freq3, ref long i64InterMod3Tx3A, ref long i64InterMod3Tx3B, ref long i64InterMod3Tx3C)
        {
            i64InterMod3Tx3A = -1L;
            i64InterMod3Tx3B = -1L;
            i64InterMod3Tx3C = -1L;
            // For example, f1 = 100, f2 = 110 and f3 = 125 give A = 85, B = 115 and C = 135.
            if (i64Freq1 + i64Freq2 - i64Freq3 > 0L)
            {
                i64InterMod3Tx3A = i64Freq1 + i64Freq2 - i64Freq3;
            }
            if (i64Freq1 + i64Freq3 - i64Freq2 > 0L)
            {
                i64InterMod3Tx3B = i64Freq1 + i64Freq3 - i64Freq2;
            }
            if (i64Freq2 + i64Freq3 - i64Freq1 > 0L)
            {
                i64InterMod3Tx3C = i64Freq2 + i64Freq3 - i64Freq1;
            }
            // First spacing pass, using the three-transmitter limit. Every transmitter pair must
            // be within the limit, and each surviving product must be within the limit of all
            // three transmitters.
            if (CtlMainIMD.TestFor_3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
            {
                if (Math.Abs(i64Freq1 - i64Freq2) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS || Math.Abs(i64Freq1 - i64Freq3) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS || Math.Abs(i64Freq2 - i64Freq3) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                {
                    i64InterMod3Tx3A = -1L;
                    i64InterMod3Tx3B = -1L;
                    i64InterMod3Tx3C = -1L;
                }
                if (i64InterMod3Tx3A > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod3Tx3A) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3A = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod3Tx3A) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3A = -1L;
                    }
                    else if (Math.Abs(i64Freq3 - i64InterMod3Tx3A) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3A = -1L;
                    }
                }
                if (i64InterMod3Tx3B > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod3Tx3B) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3B = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod3Tx3B) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3B = -1L;
                    }
                    else if (Math.Abs(i64Freq3 - i64InterMod3Tx3B) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3B = -1L;
                    }
                }
                if (i64InterMod3Tx3C > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod3Tx3C) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3C = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod3Tx3C) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3C = -1L;
                    }
                    else if (Math.Abs(i64Freq3 - i64InterMod3Tx3C) > CtlMainIMD._3TX_THIRD_ORDER_MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3C = -1L;
                    }
                }
            }
            // Second spacing pass, using the general limit. When both passes are enabled a product
            // must satisfy both, so in effect the smaller limit decides.
            if (CtlMainIMD.TestFor_MAX_BETWEEN_FREQS)
            {
                if (Math.Abs(i64Freq1 - i64Freq2) > CtlMainIMD._MAX_BETWEEN_FREQS || Math.Abs(i64Freq1 - i64Freq3) > CtlMainIMD._MAX_BETWEEN_FREQS || Math.Abs(i64Freq2 - i64Freq3) > CtlMainIMD._MAX_BETWEEN_FREQS)
                {
                    i64InterMod3Tx3A = -1L;
                    i64InterMod3Tx3B = -1L;
                    i64InterMod3Tx3C = -1L;
                }
                if (i64InterMod3Tx3A > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod3Tx3A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3A = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod3Tx3A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3A = -1L;
                    }
                    else if (Math.Abs(i64Freq3 - i64InterMod3Tx3A) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3A = -1L;
                    }
                }
                if (i64InterMod3Tx3B > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod3Tx3B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3B = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod3Tx3B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3B = -1L;
                    }
                    else if (Math.Abs(i64Freq3 - i64InterMod3Tx3B) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3B = -1L;
                    }
                }
                if (i64InterMod3Tx3C > 0L)
                {
                    if (Math.Abs(i64Freq1 - i64InterMod3Tx3C) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3C = -1L;
                    }
                    else if (Math.Abs(i64Freq2 - i64InterMod3Tx3C) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3C = -1L;
                    }
                    else if (Math.Abs(i64Freq3 - i64InterMod3Tx3C) > CtlMainIMD._MAX_BETWEEN_FREQS)
                    {
                        i64InterMod3Tx3C = -1L;
                    }
                }
            }
            // Band check for all three products. It runs after the spacing passes, so a product
            // dropped earlier simply stays at -1.
            if (i64InterMod3Tx3A < CtlMainIMD.START_FREQ_HZ || i64InterMod3Tx3A > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod3Tx3A = -1L;
            }
            if (i64InterMod3Tx3B < CtlMainIMD.START_FREQ_HZ || i64InterMod3Tx3B > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod3Tx3B = -1L;
            }
            if (i64InterMod3Tx3C < CtlMainIMD.START_FREQ_HZ || i64InterMod3Tx3C > CtlMainIMD.END_FREQ_HZ)
            {
                i64InterMod3Tx3C = -1L;
            }
            // The self-hit filter compares each product with all three of its transmitters, using
            // the three-transmitter window.
            if (!CtlMainIMD.AllowSuicideHits)
            {
                if (Math.Abs(i64InterMod3Tx3A - i64Freq1) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod3Tx3A - i64Freq2) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod3Tx3A - i64Freq3) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT)
                {
                    i64InterMod3Tx3A = -1L;
                }
                if (Math.Abs(i64InterMod3Tx3B - i64Freq1) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod3Tx3B - i64Freq2) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod3Tx3B - i64Freq3) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT)
                {
                    i64InterMod3Tx3B = -1L;
                }
                if (Math.Abs(i64InterMod3Tx3C - i64Freq1) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod3Tx3C - i64Freq2) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT || Math.Abs(i64InterMod3Tx3C - i64Freq3) < CtlMainIMD._3TX_THIRD_ORDER_NEAR_HIT)
                {
                    i64InterMod3Tx3C = -1L;
                }
            }
        }
        /// <summary>
        /// Pairs the candidate with each compatible frequency and adds every surviving 2Tx
        /// third-order product to oIntmodDictionary. Keys run 0, 1, 2 … within this call, and the
        /// number of products added is returned. Returns 0 on abort or error, even if some products
        /// were already added.
        /// </summary>
        public static int CalculateProducts_2Tx3rds(long i64NextCandidate, ref MyIntermodProductDictionary oIntmodDictionary, long[] ai64CompatibleFreqsHz)
        {
            int result = 0;
            int iActualSize = ai64CompatibleFreqsHz.Length;
            long i64Frequency1 = 0L;
            long i64Frequency2 = 0L;
            long i64InterMod2Tx3A = -1L;
            long i64InterMod2Tx3B = -1L;
            
            try
            {
                for (int i = 0; i < iActualSize; ++i)
                {
                    Thread.Sleep(0);
                    // An abort returns 0 even if products are already in the dictionary, so
                    // callers cannot tell a partial fill from the return value.
                    if (CtlMainIMD.AbortIntermodCalculation)
                    {
                        return 0;
                    }
                    i64Frequency1 = ai64CompatibleFreqsHz[i];
                    i64Frequency2 = i64NextCandidate;
                    // In these calculation modes, a compatible frequency equal to the candidate is
                    // skipped. In every other mode an equal pair throws, and the catch below turns
                    // that into an assertion and a result of 0.
                    if (DataGlobals.OurCalcMode == CalcMode.NewFromRangeWithFixed || DataGlobals.OurCalcMode == CalcMode.NewFromListWithFixed || DataGlobals.OurCalcMode == CalcMode.RangeWithExclusions || DataGlobals.OurCalcMode == CalcMode.ListWithExclusions || DataGlobals.OurCalcMode == CalcMode.AddToExistingFromRange || DataGlobals.OurCalcMode == CalcMode.AddToExistingFromList || DataGlobals.OurCalcMode == CalcMode.CheckWithFixed || DataGlobals.OurCalcMode == CalcMode.CheckExistingFrequencies)
                    {
                        if (i64Frequency1 == i64Frequency2)
                        {
                            continue;
                        }
                    }
                    else if (i64Frequency1 == i64Frequency2)
                    {
                        throw new Exception("");
                    }
                    CtlMainIMD.DoOne_2Tx3rds_I(i64Frequency1, i64Frequency2, ref i64InterMod2Tx3A, ref i64InterMod2Tx3B);
                    // For product A, the compatible frequency is the doubled term (2·f1−f2) and is
                    // stored as m_i64f1. The victim and delta stay at -1 until a hit test fills
                    // them.
                    if (-1L != i64InterMod2Tx3A)
                    {
                        IntermodProduct oProd = new IntermodProduct();
                        oProd.m_eType = TypeOfIntermod.IMD_2Tx3rd;
                        oProd.m_i64Candidate = i64NextCandidate;
                        oProd.m_i64f1 = i64Frequency1;
                        oProd.m_i64f2 = i64NextCandidate;
                        oProd.m_i64f3 = -1L;
                        oProd.m_i64VictimFreq = -1L;
                        oProd.m_i64IntmodProduct = i64InterMod2Tx3A;
                        oProd.m_i64Delta = -1L;
                        oIntmodDictionary.Add(result++, oProd);
                    }
                    // Product B is 2·candidate − compatible, so the fields are swapped. This keeps
                    // the doubled frequency in m_i64f1 for both products.
                    if (-1L != i64InterMod2Tx3B)
                    {
                        IntermodProduct oProd2 = new IntermodProduct();
                        oProd2.m_eType = TypeOfIntermod.IMD_2Tx3rd;
                        oProd2.m_i64Candidate = i64NextCandidate;
                        oProd2.m_i64f1 = i64NextCandidate;
                        oProd2.m_i64f2 = i64Frequency1;
                        oProd2.m_i64f3 = -1L;
                        oProd2.m_i64VictimFreq = -1L;
                        oProd2.m_i64IntmodProduct = i64InterMod2Tx3B;
                        oProd2.m_i64Delta = -1L;
                        oIntmodDictionary.Add(result++, oProd2);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, including the deliberate equal-frequency ones, ends the whole
                // call with an assertion and 0.
                Trace.Assert(false);
                return 0;
            }
            return result;
        }
        /// <summary>
        /// Same structure as CalculateProducts_2Tx3rds, but it produces 2Tx fifth-order products
        /// through DoOne_2Tx5ths_I and tags them IMD_2Tx5th.
        /// </summary>
        public static int CalculateProducts_2Tx5ths(long i64NextCandidate, ref MyIntermodProductDictionary oIntmodDictionary, long[] ai64CompatibleFreqsHz)
        {
            int result = 0;
            int iActualSize = ai64CompatibleFreqsHz.Length;
            long i64Frequency1 = 0L;
            long i64Frequency2 = 0L;
            long i64InterMod2Tx5A = -1L;
            long i64InterMod2Tx5B = -1L;
            
            try
            {
                for (int i = 0; i < iActualSize; ++i)
                {
                    Thread.Sleep(0);
                    if (CtlMainIMD.AbortIntermodCalculation)
                    {
                        return 0;
                    }
                    i64Frequency1 = ai64CompatibleFreqsHz[i];
                    i64Frequency2 = i64NextCandidate;
                    if (DataGlobals.OurCalcMode == CalcMode.NewFromRangeWithFixed || DataGlobals.OurCalcMode == CalcMode.NewFromListWithFixed || DataGlobals.OurCalcMode == CalcMode.RangeWithExclusions || DataGlobals.OurCalcMode == CalcMode.ListWithExclusions || DataGlobals.OurCalcMode == CalcMode.AddToExistingFromRange || DataGlobals.OurCalcMode == CalcMode.AddToExistingFromList || DataGlobals.OurCalcMode == CalcMode.CheckWithFixed || DataGlobals.OurCalcMode == CalcMode.CheckExistingFrequencies)
                    {
                        if (i64Frequency1 == i64Frequency2)
                        {
                            continue;
                        }
                    }
                    else if (i64Frequency1 == i64Frequency2)
                    {
                        throw new Exception("");
                    }
                    CtlMainIMD.DoOne_2Tx5ths_I(i64Frequency1, i64Frequency2, ref i64InterMod2Tx5A, ref i64InterMod2Tx5B);
                    // Product A is 3·compatible − 2·candidate and product B is 3·candidate −
                    // 2·compatible. In each case the tripled frequency is stored in m_i64f1.
                    if (-1L != i64InterMod2Tx5A)
                    {
                        IntermodProduct oProd = new IntermodProduct();
                        oProd.m_eType = TypeOfIntermod.IMD_2Tx5th;
                        oProd.m_i64Candidate = i64NextCandidate;
                        oProd.m_i64f1 = i64Frequency1;
                        oProd.m_i64f2 = i64NextCandidate;
                        oProd.m_i64f3 = -1L;
                        oProd.m_i64VictimFreq = -1L;
                        oProd.m_i64IntmodProduct = i64InterMod2Tx5A;
                        oProd.m_i64Delta = -1L;
                        oIntmodDictionary.Add(result++, oProd);
                    }
                    if (-1L != i64InterMod2Tx5B)
                    {
                        IntermodProduct oProd2 = new IntermodProduct();
                        oProd2.m_eType = TypeOfIntermod.IMD_2Tx5th;
                        oProd2.m_i64Candidate = i64NextCandidate;
                        oProd2.m_i64f1 = i64NextCandidate;
                        oProd2.m_i64f2 = i64Frequency1;
                        oProd2.m_i64f3 = -1L;
                        oProd2.m_i64VictimFreq = -1L;
                        oProd2.m_i64IntmodProduct = i64InterMod2Tx5B;
                        oProd2.m_i64Delta = -1L;
                        oIntmodDictionary.Add(result++, oProd2);
                    }
                }
            }
            catch (Exception)
            {
                Trace.Assert(false);
                return 0;
            }
            return result;
        }
        /// <summary>
        /// Forms every unordered pair of compatible frequencies together with the candidate as a
        /// third transmitter, and adds each surviving 3Tx third-order product under sequential
        /// keys. For n compatible frequencies this makes n·(n−1)/2 triples, so fewer than two
        /// frequencies produce nothing.
        /// </summary>
        public static int CalculateProducts_3Tx3rds(long i64NextCandidate, ref MyIntermodProductDictionary oIntmodDictionary, long[] ai64CompatibleFreqsHz)
        {
            int result = 0;
            int iActualSize = ai64CompatibleFreqsHz.Length;
            long i64Frequency1 = 0L;
            long i64Frequency2 = 0L;
            long i64Frequency3 = 0L;
            long i64InterMod3Tx3A = -1L;
            long i64InterMod3Tx3B = -1L;
            long i64InterMod3Tx3C = -1L;
            
            try
            {
                for (int i = 0; i < iActualSize - 1; ++i)
                {
                    for (int j = i + 1; j < iActualSize; ++j)
                    {
                        Thread.Sleep(0);
                        if (CtlMainIMD.AbortIntermodCalculation)
                        {
                            return 0;
                        }
                        i64Frequency1 = ai64CompatibleFreqsHz[i];
                        i64Frequency2 = ai64CompatibleFreqsHz[j];
                        i64Frequency3 = i64NextCandidate;
                        // In the listed modes, a triple with any two equal frequencies is skipped.
                        // Otherwise it throws, which the catch turns into an assertion and a
                        // result of 0.
                        if (DataGlobals.OurCalcMode == CalcMode.NewFromRangeWithFixed || DataGlobals.OurCalcMode == CalcMode.NewFromListWithFixed || DataGlobals.OurCalcMode == CalcMode.RangeWithExclusions || DataGlobals.OurCalcMode == CalcMode.ListWithExclusions || DataGlobals.OurCalcMode == CalcMode.AddToExistingFromRange || DataGlobals.OurCalcMode == CalcMode.AddToExistingFromList || DataGlobals.OurCalcMode == CalcMode.CheckWithFixed || DataGlobals.OurCalcMode == CalcMode.CheckExistingFrequencies)
                        {
                            if (i64Frequency1 == i64Frequency2 || i64Frequency1 == i64Frequency3)
                            {
                                continue;
                            }
                            if (i64Frequency2 == i64Frequency3)
                            {
                                continue;
                            }
                        }
                        else
                        {
                            if (i64Frequency1 == i64Frequency2)
                            {
                                throw new Exception("");
                            }
                            if (i64Frequency1 == i64Frequency3)
                            {
                                throw new Exception("");
                            }
                            if (i64Frequency2 == i64Frequency3)
                            {
                                throw new Exception("");
                            }
                        }
                        CtlMainIMD.DoOne_3Tx3rds_I(i64Frequency1, i64Frequency2, i64Frequency3, ref i64InterMod3Tx3A, ref i64InterMod3Tx3B, ref i64InterMod3Tx3C);
                        // The fields are arranged so that m_i64f3 always holds the subtracted
                        // frequency. For A = f1+f2−cand that is the candidate, for B = f1+cand−f2
                        // it is f2, and for C = f2+cand−f1 it is f1.
                        if (-1L != i64InterMod3Tx3A)
                        {
                            IntermodProduct oProd = new IntermodProduct();
                            oProd.m_eType = TypeOfIntermod.IMD_3Tx3rd;
                            oProd.m_i64Candidate = i64NextCandidate;
                            oProd.m_i64f1 = i64Frequency1;
                            oProd.m_i64f2 = i64Frequency2;
                            oProd.m_i64f3 = i64NextCandidate;
                            oProd.m_i64VictimFreq = -1L;
                            oProd.m_i64IntmodProduct = i64InterMod3Tx3A;
                            oProd.m_i64Delta = -1L;
                            oIntmodDictionary.Add(result++, oProd);
                        }
                        if (-1L != i64InterMod3Tx3B)
                        {
                            IntermodProduct oProd2 = new IntermodProduct();
                            oProd2.m_eType = TypeOfIntermod.IMD_3Tx3rd;
                            oProd2.m_i64Candidate = i64NextCandidate;
                            oProd2.m_i64f1 = i64Frequency1;
                            oProd2.m_i64f2 = i64NextCandidate;
                            oProd2.m_i64f3 = i64Frequency2;
                            oProd2.m_i64VictimFreq = -1L;
                            oProd2.m_i64IntmodProduct = i64InterMod3Tx3B;
                            oProd2.m_i64Delta = -1L;
                            oIntmodDictionary.Add(result++, oProd2);
                        }
                        if (-1L != i64InterMod3Tx3C)
                        {
                            IntermodProduct oProd3 = new IntermodProduct();
                            oProd3.m_eType = TypeOfIntermod.IMD_3Tx3rd;
                            oProd3.m_i64Candidate = i64NextCandidate;
                            oProd3.m_i64f1 = i64Frequency2;
                            oProd3.m_i64f2 = i64NextCandidate;
                            oProd3.m_i64f3 = i64Frequency1;
                            oProd3.m_i64VictimFreq = -1L;
                            oProd3.m_i64IntmodProduct = i64InterMod3Tx3C;
                            oProd3.m_i64Delta = -1L;
                            oIntmodDictionary.Add(result++, oProd3);
                        }
                    }
                }
            }
            catch (Exception)
            {
                Trace.Assert(false);
                return 0;
            }
            return result;
        }
        /// <summary>
        /// Rebuilds oAll2Tx3rdProducts from scratch with both 2Tx third-order products of every
        /// pair in the global compatible-frequency list, and returns the list's final count. Unlike
        /// the candidate methods, this loop does not poll the abort flag.
        /// </summary>
        public static int GenerateAllProducts_2Tx3rds(ref MyIntDictionary oAll2Tx3rdProducts)
        {
            int iActualSize = DataGlobals.GrowingListOfIMDCompatibleFrequencies.Count();
            long[] ai64CompatibleFreqsHz = DataGlobals.GrowingListOfIMDCompatibleFrequencies.GetArray(true);
            long i64InterMod2Tx3A = -1L;
            long i64InterMod2Tx3B = -1L;
            long i64Frequency1 = 0L;
            long i64Frequency2 = 0L;
            
            try
            {
                // The output list is cleared first. If an exception occurs later, the list keeps
                // whatever was added before it, while the method returns 0.
                oAll2Tx3rdProducts.Clear();
                // The pair loops use i < j, so each unordered pair is processed once. Both
                // orderings are still covered, because each call returns the A and B products.
                for (int i = 0; i < iActualSize - 1; ++i)
                {
                    for (int j = i + 1; j < iActualSize; ++j)
                    {
                        i64Frequency1 = ai64CompatibleFreqsHz[i];
                        i64Frequency2 = ai64CompatibleFreqsHz[j];
                        CtlMainIMD.DoOne_2Tx3rds_I(i64Frequency1, i64Frequency2, ref i64InterMod2Tx3A, ref i64InterMod2Tx3B);
                        if (-1L != i64InterMod2Tx3A)
                        {
                            oAll2Tx3rdProducts.Add(i64InterMod2Tx3A);
                        }
                        if (-1L != i64InterMod2Tx3B)
                        {
                            oAll2Tx3rdProducts.Add(i64InterMod2Tx3B);
                        }
                    }
                }
            }
            catch (Exception)
            {
                Trace.Assert(false);
                return 0;
            }
            // The result is the list's own count, which is what the list holds after every Add
            // call, not the number of Add calls made.
            return oAll2Tx3rdProducts.Count();
        }
    }
}
