/*
 * Declares an internal class with no fields, whose parameterless constructor does nothing.
 */
using CalvaTro.Charts;

namespace CalvaTro.Analyzer
{
    class AnalyzerData
    {
        public AnalyzerData()
        {

        }

    }
}
