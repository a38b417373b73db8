/*
 * Holds an array of category label strings; the array is stored by reference, never copied.
 */
namespace LORVIRO.Drawing.Chart
{
	public class Category
	{
		private string[] m_Values;

		public Category()
		{
		}

		public Category(string[] Values)
		{
			m_Values = Values;
		}

		public string[] Values
		{
			set{m_Values = value;}
			get{return m_Values;}
		}

	}
}
