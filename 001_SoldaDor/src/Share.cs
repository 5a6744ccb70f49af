namespace SoldaDor
{
    using System;
    using System.Windows.Forms;
    using CalvaTro;

    /// <summary>
    /// The Share helper class is where some helper methods are instantiated to handle tasks that
    /// need to get done in this application. Most often these methods are called during the building/organizing
    /// of certain structures to handle the data needed by the application.
    /// </summary>
    public class Share
    {
        /// <summary>
        /// Converts the value shown in a calculator box into Hz, using the scale
        /// selected in the units combo box (MHz if none is given).
        /// Does not update the UI.
        /// </summary>
        /// <param name="numText">Object to calculate</param>
        /// <param name="cboHz">Decimal point location</param>
        /// <returns>The frequency in Hz.</returns>
        public static decimal CalculateFrequency(Calculator.CalculatorBox numText, ComboBox cboHz)
        {
            decimal dValue = new decimal();

            try
            {
                // With no units combo, the value is taken as MHz.
                long lValue = 1000000;
                if (cboHz != null)
                {
                    lValue = Helpers.GetScaleFactor(cboHz);
                }

                // Parsing uses the current culture. Text that does not parse returns 0, because
                // TryParse sets the out value to 0. "433.92" with MHz selected gives 433,920,000.
                if (decimal.TryParse(numText.Text.ToString(), out dValue) == true)
                {
                    dValue = Convert.ToDecimal(numText.Text.ToString());
                    dValue = dValue * (decimal)lValue;
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }

            return dValue;
        }

        /// <summary>
        /// Converts a text value in MHz into Hz.
        /// </summary>
        /// <param name="numText">numText number object to be converted.</param>
        /// <returns>The frequency in Hz.</returns>
        public static decimal CalculateFrequency_MHzToHz(string numText)
        {
            // Always scales by MHz. A null or unparsable string returns 0.
            decimal dValue = new decimal();

            try
            {
                long lValue = 1000000;

                if (decimal.TryParse(numText, out dValue) == true)
                {
                    dValue = Convert.ToDecimal(numText.ToString());
                    dValue = dValue * (decimal)lValue;
                }
            }
            catch (Exception ex)
            {
                DataGlobals.DbgView_PrintFileAndLineNumber("");
                DataGlobals.DbgView_Exception(ex.Message.ToString());
            }

            return dValue;
        }
    }
}
