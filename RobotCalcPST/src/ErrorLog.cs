namespace RobotCalcPST
{
    /// <summary> This class indicates if the calculation procedure was successfull or not, 
    /// and in that case, contains the reason the problem why the calculation didn´t work. </summary>
	public class ErrorLog
	{
		//constructors	 
		public ErrorLog()
		{
            err = false;
		}//Constructors


        // Error log used to collect messages about the conditions for the
        // program execution. Should always be empty when the calculation has been
        // performed without any problems or exceptions.

        //Erorr Log. This is a string containing error messages
        private string errorTxt;
        //error boolean. True when there is an error in the log
        private bool err = false;


        public void AddError(string Txt)
        {
            err = true;
            string newline = "\r\n";
            // Messages pile up in call order, one per line. The first call appends to a null
            // string, which concatenation treats as empty.
            errorTxt = errorTxt + Txt + newline;
        }

        /// /// <summary>
        ///  True or false, this method is used by the diagnosis what the error log contains
        ///  errors to view
        /// </summary>
        /// <returns> true or false  </returns>
        public bool IsError()
        {
            // True after any AddError call, even if the log text was later cleared.
            return err;
        }  	// IsError()


        /// /// <summary>
        ///  Returns the error message
        /// </summary>
        /// <returns> Error string.  </returns>
        public string GetErrorText()
        {
            // Null if AddError was never called and ClearLog never ran.
            return errorTxt;
        }  	// getErrorText()


        /// <summary>
        /// Only the text is emptied; IsError keeps returning true until a new ErrorLog is made.
        /// </summary>
        public void ClearLog()
        {
            errorTxt = "";
        }
	}//class
}//namespace
