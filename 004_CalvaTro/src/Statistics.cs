using System;
using System.Collections;

namespace CalvaTro
{
    //
    // This section of code is used for basic statistics math routines
    //
    public class Statistics
     {

        public Statistics()
		{
		}

        //-------------------------------------------------
        //
        /// <summary>
        /// Convert String to Numeric Value
        ///
        /// Takes a string (probably from a user input text box)
        /// that contains a valid integer, decimal or float value,
        /// multiplies it by the scale factor and returns the
        /// truncated long representation of that value.  Returns
        /// false if the string can't be parsed as a number.
        ///
        /// </summary>
        public static bool ConvertNumericStringToLong(string strNumericString, int iScaleFactor, ref long i64Result)
        {
            decimal dNumericValue = 0;

            // Parses with the current culture, so the decimal separator follows the user's locale;
            // on failure i64Result is left untouched.
            if (decimal.TryParse(strNumericString, out dNumericValue) == false)
            {
                // is was probably an invalid argument
                return false;
            }

            // Truncates toward zero: "12.345" with scale 100 gives 1234.5, stored as 1234. A
            // product outside the long range throws OverflowException instead of returning false.
            i64Result = (long)(dNumericValue * iScaleFactor);

            return true;
        }

        //--------------------------------------------------
        // OK let's get ready to factor, and get geeky with numbers.
        // These are our basic statistical functions for variance,
        // and standard deviation.
        //
        public static bool StandardDeviation(byte[] data, int iLength, ref double dStdDev, ref double dAverage)
        {
            // iLength must not exceed data.Length; only the first iLength values are used.
            double[] doubleData = new double[iLength];

            for (int i = 0; i < iLength; i++)
            {
                doubleData[i] = Convert.ToDouble(data[i]);
            }

            // then standard deviation
            return (Statistics.StandardDeviation(doubleData, iLength, ref dStdDev, ref dAverage));
        }

        //---------------------------------
        public static bool StandardDeviation(int[] data, int iLength, ref double dStdDev, ref double dAverage)
        {
            double[] doubleData = new double[iLength];

            for (int i = 0; i < iLength; i++)
            {
                doubleData[i] = Convert.ToDouble(data[i]);
            }

            // then standard deviation
            return (Statistics.StandardDeviation(doubleData, iLength, ref dStdDev, ref dAverage));
        }

        //--------------------------------
        public static bool StandardDeviation(double[] data, int iLength, ref double dStdDev, ref double dAverage)
        {

            double result = 0;

            double average = 0;
            double sumOfSquaredAvgDiff = 0;

            int n = 0;

            try
            {

                n = iLength;

                // An empty sample counts as success, with both outputs set to zero.
                if (n <= 0)
                {
                    dStdDev = 0;
                    dAverage = 0;
                    return true;
                }

                // Loop to calculate the average
                average = Average(data, iLength);

                // Loop to calculate the standard deviation

                for (int i = 0; i < n; i++)
                {
                    sumOfSquaredAvgDiff += Math.Pow(
                        (data[i] - average), 2);
                }

                // Population form, dividing by n rather than n - 1: {2,4,4,4,5,5,7,9} has mean 5,
                // squared differences summing to 32, 32 / 8 = 4, deviation 2.
                result = System.Math.Sqrt(SafeDivide(sumOfSquaredAvgDiff, n));

                dAverage = average;
                dStdDev = result;
                return true;
            }

            catch (Exception)
            {
                throw;
            }
        }

        private static double Average(double[] data, int iLength)
        {
            double result = 0;

            try
            {
                for (int i = 0; i < iLength; i++)
                {
                    result += data[i];
                }

                return SafeDivide(result, iLength);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Returns 0 whenever either operand is 0, so an all-zero sample averages to 0 and
        /// identical values give a deviation of 0.
        /// </summary>
        private static double SafeDivide(double value1, double value2)
        {
            double result = 0;

            try
            {
                // Check for empty or null values
                if (value1 == 0 || value2 == 0)
                {
                    return result;
                }

                result = value1 / value2;
            }
            catch
            {
                // do nothing
            }

            return result;
        }



        //---------------------------------------------
        public static int RoundOff(int number, int interval)
        {
            // interval must be non-zero, since % throws for 0. With interval 10, 14 rounds to 10
            // and 15 to 20.
            int remainder = number % interval;
            number += ((remainder < (interval / 2)) ? -remainder : (interval - remainder));
            return number;
        }

        //---------------------------------------------
        public static long RoundOff(long number, long interval)
        {
            long remainder = number % interval;
            number += ((remainder < (interval / 2)) ? -remainder : (interval - remainder));
            return number;
        }



        //---------------------------------------------
        /// <summary>
        /// Returns multiple of interval rounded up to nearest interval
        /// </summary>
        /// <param name="number">Number to round up</param>
        /// <param name="interval">Multiple to round to; example round to nearest 10, nearest 5</param>
        /// <returns></returns>
        public static long RoundUp(Int64 number, Int64 interval)
        {
            if (interval < 1)
                return number;

            // Goes through double, so it is exact only up to 2^53; 17 with interval 5 is ceil(3.4)
            // * 5 = 20, and 20 stays 20.
            return (long)(Math.Ceiling((double)number / (double)interval) * interval);
        }



        //---------------------------------------------
        /// <summary>
        /// Returns multiple of interval rounded down to nearest interval
        /// </summary>
        /// <param name="number">Number to round down</param>
        /// <param name="interval">Multiple to round down to; example round down to nearest 10, nearest 5</param>
        /// <returns></returns>
        public static Int64 RoundDown(Int64 number, Int64 interval)
        {
            if (interval < 1)
                return number;

            // Integer division truncates toward zero: 17 with interval 5 gives 15, but -17 gives
            // -15.
            return ((number / interval) * interval);
        }


        //-------------------------------------------
        // random number between two values
        public static double MyRandomNumber(int min, int max)
        {
            // A fresh Random is seeded from the clock on each call, so calls made close together
            // can return the same value.
            Random random = new Random();

            // we need the god of random numbers to give us a
            // value that maps inside the double that we will
            // return to the user, and here's a hint, we do
            // a manipulation of the random number like we do what we do

            int iMinValue = min * 1000;
            // Scaling by 1000 keeps three decimals; Next excludes the upper bound, so min 1, max 3
            // yields 1.000 to 2.999. Equal min and max return min.
            int iMaxValue = max * 1000;

            //
            // To the god of random numbers?
            //
            int iRandValue = random.Next(iMinValue, iMaxValue);

            //
            // How many mississippi's?
            //
            return (double)iRandValue / (double)1000;
        }



        //--------------------------------------------
        //
        public static void RemoveDuplicates(ref Int64[] A)
        {
            // Sorting makes duplicates adjacent; it also sorts the caller's original array in
            // place before A is replaced. {3,1,3} becomes {1,3}.
            Array.Sort(A);

            ArrayList aryLst = new ArrayList(A);
            // Walks backwards so RemoveAt only shifts elements already checked.
            for (int i = aryLst.Count - 1; i > 0; i--)
            {
                if ((Int64)aryLst[i] == (Int64)aryLst[i - 1])
                {
                    aryLst.RemoveAt(i);
                }
            }
            Int64[] ReturnArray = (Int64[])aryLst.ToArray(typeof(Int64));

            A = ReturnArray;
        }

    }   // end class 
}   // end namespace
