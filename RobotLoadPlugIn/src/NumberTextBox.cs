/*
 * A TextBox that evaluates its text as a flat arithmetic expression of numbers joined by + - * /,
 * clamps the result to MinValue..MaxValue, can truncate it to an integer, and writes it back with
 * the chosen decimal separator. CalculateExpression does the parsing and getValue adds the clamp
 * and the integer cast. updateTextValue rewrites Text and sets or clears the error icon, and the
 * Text setter itself also reformats through Value. TextChanged only sets ExpressionOk and the
 * error icon, while the Enter key, Leave and Validating rewrite the text, and Validating keeps
 * focus while the text is invalid.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using RobotLoadPlugIn;

namespace EllaNex
{
	#region Enumerations
	public enum NumberType
	{
		Double, Integer
	}
	/// <summary>
	/// Current keeps the culture's decimal separator, while Point and Comma force "." or "," when
	/// the value is written back.
	/// </summary>
	public enum DecimalType
	{
		Current, Point, Comma
	}
	#endregion

	/// <summary>
	/// Provide a textbox that only accept double and/or integer characters.
	/// Also, you can have mathematic expression:
	/// -  3+4/5-2 is valid
	/// -8 - 25  is valid
	/// etc.
	/// </summary>
	public class NumberTextBox : TextBox
	{
		#region Declarations
		private bool expressionOk = false;
		private NumberType numberType = NumberType.Double;
		private DecimalType decimalType = DecimalType.Current;
		/// <summary>
		/// Set by the first Click after the box gains focus, so only that click selects the whole
		/// text and later clicks place the caret normally.
		/// </summary>
		private bool isSelected;
		private ErrorProvider errorProvider;
		private IContainer components;

		#endregion

		#region Constructors
		public NumberTextBox()
		{
			InitializeComponent();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Changing either bound at once re-evaluates and clamps the current text, showing no error
		/// if it is invalid.
		/// </summary>
		[DefaultValue(double.MaxValue)]
		public double MaxValue { get { return maxValue; } set { maxValue = value; updateTextValue(this, false); } }
		private double maxValue = double.MaxValue;
		[DefaultValue(double.MinValue)]
		public double MinValue { get { return minValue; } set { minValue = value; updateTextValue(this, false); } }
		private double minValue = double.MinValue;
		[DefaultValue(NumberType.Double)]
		public NumberType NumberType { get { return numberType; } set { numberType = value; } }
		[DefaultValue(DecimalType.Current)]
		public DecimalType Decimal { get { return decimalType; } set { decimalType = value; } }
		/// <summary>
		/// The getter yields 0 when the text cannot be evaluated, so ExpressionOk is the way to
		/// tell a real 0 from a failure.
		/// </summary>
		public double Value
		{
			get
			{
				try
				{
					return getValue(this);
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				Text = value.ToString(stringFormat);
			}
		}
		public override string Text
		{
			get
			{
				return base.Text;
			}
			// The raw text is stored first so that Value can evaluate it, and then it is replaced
			// by the clamped and formatted result, so text that fails becomes a formatted 0. With
			// NumberType.Integer, setting "7.9+1" gives 8.9, which is truncated and stored as "8".
			set
			{
				base.Text = value;
				base.Text = Value.ToString(stringFormat);
			}
		}
		public bool ExpressionOk { get { return expressionOk; } }
		private static string messageTitle
		{
			get { return "RobotLoad"; }
		}
		/// <summary>
		/// Builds a new copy of the current culture on each call, so changing its separator does
		/// not alter CultureInfo.CurrentCulture; it only affects output, because parsing uses the
		/// current culture after MyConvert.ChangeDecimalPoint.
		/// </summary>
		private CultureInfo stringFormat
		{
			get
			{
				CultureInfo stringFormat = new CultureInfo(CultureInfo.CurrentCulture.Name);
				switch (Decimal)
				{
					case DecimalType.Comma:
						stringFormat.NumberFormat.NumberDecimalSeparator = ",";
						break;
					case DecimalType.Point:
						stringFormat.NumberFormat.NumberDecimalSeparator = ".";
						break;
				}
				return stringFormat;
			}
		}

		#endregion

		#region Events
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				if (components != null)
					components.Dispose();

			base.Dispose(disposing);
		}
		#region Components
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// NumberTextBox
			// 
			this.TextChanged += new EventHandler(NumberTextBox_TextChanged);
			this.Click += new EventHandler(NumberTextBox_Click);
			this.Leave += new EventHandler(NumberTextBox_Leave);
			this.KeyPress += new KeyPressEventHandler(NumberTextBox_KeyPress);
			this.Enter += new EventHandler(NumberTextBox_Enter);
			this.Validating += new CancelEventHandler(NumberTextBox_Validating);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region Methods
		public void SetError(string message)
		{
			errorProvider.SetError(this, message);
		}
		public void ResetError()
		{
			errorProvider.SetError(this, string.Empty);
		}
		/// <summary>
		/// On failure the text is left as it is and false is returned; the error is shown only if
		/// showErrorMessage is true, and success clears any earlier error.
		/// </summary>
		private bool updateTextValue(TextBox textBox, bool showErrorMessage)
		{
			try
			{
				Text = getText(textBox);
				ResetError();
			}
			catch (Exception ex)
			{
				if (showErrorMessage)
					SetError(ex.Message);

				return false;
			}
			return true;
		}
		private string getText(TextBox textBox)
		{
			return getValue(textBox).ToString(stringFormat);
		}
		/// <summary>
		/// The clamp comes before the integer cast, which truncates toward zero: with MaxValue 5.5,
		/// an input of 9 becomes 5.5 and then 5, and -3.7 becomes -3. Every failure, including the
		/// parser's FormatException, is rethrown as "Invalid value.", which is the message the
		/// error icon shows.
		/// </summary>
		private double getValue(TextBox textBox)
		{
			try
			{
				double value = CheckNumberMinMax(CalculateExpression(textBox));

				switch (NumberType)
				{
					case NumberType.Integer:
						return (int)value;
					case NumberType.Double:
						return value;
					default:
						throw new InvalidCastException("Invalid value.");
				}
			}
			catch
			{
				throw new InvalidCastException("Invalid value.");
			}
		}
		/// <summary>
		/// Evaluates without parentheses: * and / bind tighter than + and - and run left to right.
		/// A + or - that ends a number goes back into the buffer as the sign of the next number, so
		/// "3-4*2" adds 3 and then (-4*2) for -5. Spaces are ignored, empty or all-space text gives
		/// 0, and any parse failure becomes a FormatException naming the text.
		/// </summary>
		public static double CalculateExpression(Control textBox)
		{
			string textBoxText = textBox.Text;
			string ExpressionStr = MyConvert.ChangeDecimalPoint(textBoxText);

			StringBuilder NumberBuffer = new StringBuilder();
			int Length = ExpressionStr.Length;
			char[] ch = new char[Length];
			ch = ExpressionStr.ToCharArray();
			// Stays true only when the text has no character other than a space.
			bool Start = true;
			// Holds a pending * or / whose left operand is in Working; ' ' means nothing is
			// pending.
			char Preceeding_Operator = ' ';
			string ch_str;
			double ch_num = 0;
			double Total_Working = 0;
			double Working = 0;
			int Counter = 0;
			char Proceeding_Operator = ' ';
			try
			{
				while (Counter < Length)
				{
					if (ch[Counter] == ' ') //If space skip
						Counter++;
					else
					{
						Start = false;
						NumberBuffer.Append(ch[Counter]);
						Counter++;
						bool StopCharsWhileLoop = false;
						// Counter may reach Length, so the end of the string is read as the
						// pseudo-operator 'x', which closes the last number.
						while (Counter <= Length && StopCharsWhileLoop == false)
						{
							if (Counter == Length) //If it is the end of the string, return x
								Proceeding_Operator = 'x';
							else
								Proceeding_Operator = ch[Counter];

							if (Proceeding_Operator == ' ') //Skip whitespaces
								Counter++;
							else
							  if (Proceeding_Operator != '+' & Proceeding_Operator != '-' & Proceeding_Operator != '*' & Proceeding_Operator != '/' & Proceeding_Operator != 'x') //If ch is not an operator, get next char
							{
								NumberBuffer.Append(ch[Counter]);
								Counter++;
							}
							else
								if ((Proceeding_Operator == '+' | Proceeding_Operator == '-') & (NumberBuffer[NumberBuffer.Length - 1] == 'e' | NumberBuffer[NumberBuffer.Length - 1] == 'E'))
							{
								NumberBuffer.Append(ch[Counter]);//If operator is a +- and preceeding char is an e, then this is a true number. QA for Sci notation
								Counter++;
							}
							else
								StopCharsWhileLoop = true; //While inside delimitors
						}

						#region Get buffered number and store
						ch_str = NumberBuffer.ToString();
						ch_num = double.Parse(ch_str, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
						NumberBuffer.Remove(0, NumberBuffer.Length);
						ch_str = NumberBuffer.ToString();
						#endregion

						#region If operator is multiply or divide
						// Continues a product chain: the pending operator is applied, and if the
						// next operator is also * or / the chain goes on; otherwise the product is
						// added to the total and the + or - becomes the next number's sign.
						if (Preceeding_Operator == '*' | Preceeding_Operator == '/')
						{
							if (Preceeding_Operator == '*')
								Working *= ch_num;
							else
								Working /= ch_num;

							if (Proceeding_Operator == '*' | Proceeding_Operator == '/')
							{
								Preceeding_Operator = Proceeding_Operator;
								Counter++;
							}
							else
							{
								Total_Working += Working;
								Preceeding_Operator = ' ';
								NumberBuffer.Append(Proceeding_Operator);
								Counter++;
							}
						}
						else
							if (Proceeding_Operator == '*' | Proceeding_Operator == '/')
						{
							Working = ch_num;
							Preceeding_Operator = Proceeding_Operator;
							Counter++;
						}
						else
						{
							Total_Working += ch_num;
							NumberBuffer.Append(Proceeding_Operator);
							Counter++;
						}
						#endregion
					}
				}
				if (Start)
					return 0;

				// A * or / still pending means the text ended right after it, as in "3*".
				if (Preceeding_Operator == ' ')
					return Total_Working;
				else
					throw new FormatException(textBoxText + " is an incorrect expression");
			}
			catch
			{
				throw new FormatException(textBoxText + " is an incorrect expression");
			}
		}
		/// <summary>
		/// Check if the number is at min and max.
		/// </summary>
		/// <param name="value">This value will be checked.<param>
		/// <returns>Return the maximum value if the given value is greather than the maximum. Return the minimum value if the given value is lesser than the minimum. Otherwise, return the given value.<returns>
		public double CheckNumberMinMax(double value)
		{
			if (value < MinValue)
				return MinValue;
			else
				if (value > MaxValue)
				return MaxValue;
			else
				return value;
		}
		#endregion

		#region Events
		/// <summary>
		/// Cancelling keeps focus in the box until the text evaluates; on success the text is
		/// replaced by its formatted result.
		/// </summary>
		private void NumberTextBox_Validating(object sender, CancelEventArgs e)
		{
			DeselectAll();
			isSelected = false;
			e.Cancel = !updateTextValue(this, true);
		}
		private void NumberTextBox_Enter(object sender, EventArgs e)
		{
			// Resetting the flag lets the first click after entering select everything again
			// instead of placing the caret.
			isSelected = false;
			this.SelectAll();
		}
		private void NumberTextBox_Leave(object sender, EventArgs e)
		{
			updateTextValue(this, false);
		}
		private void NumberTextBox_Click(object sender, EventArgs e)
		{
			if (!isSelected)
			{
				isSelected = true;
				this.SelectAll();
			}
		}
		private void NumberTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// (char)ConsoleKey.Enter is '\r', the character the Enter key produces, so Enter
			// evaluates and rewrites the text in place with errors shown.
			if (e.KeyChar == (char)ConsoleKey.Enter)
				updateTextValue(this, true);
		}
		/// <summary>
		/// Evaluates without rewriting Text, so typing is left alone and only ExpressionOk and the
		/// error icon change; empty text counts as not OK but shows no error.
		/// </summary>
		private void NumberTextBox_TextChanged(object sender, EventArgs e)
		{
			ResetError();
			if (string.IsNullOrEmpty(Text))
			{
				expressionOk = false;
			}
			else
				try
				{
					getValue(this);
					expressionOk = true;
				}
				catch (Exception ex)
				{
					expressionOk = false;
					SetError(ex.Message);
				}
		}
		#endregion
	}
}
