/*
 * Bundles the chart's input: the x-axis category titles and a typed list of Serie objects, both
 * created empty and replaceable.
 */
using System;
using System.Collections;


namespace LORVIRO.Drawing.Chart
{
	public class SourceData
	{

		/// <summary>
		/// A typed wrapper over CollectionBase: each member forwards to the inner List, and the
		/// indexer casts entries back to Serie. Add returns the index of the new item.
		/// </summary>
		public class SerieList: CollectionBase
		{
			public Serie this[int index]
			{
				get{return (Serie) List[index];}
				set{List[index] = value;}
			}

			public int Add(Serie value)
			{
				return(List.Add(value));
			}
			
			public void Insert(int index, Serie value)
			{
				List.Insert(index, value);
			}

			public int IndexOf(Serie value) 		
			{
				return(List.IndexOf(value));
			}

			public bool Contains(Serie value)  	
			{ 
				return(List.Contains(value)); 
			}

			public void Remove(Serie value)  		
			{
				List.Remove(value); 
			}
			
			public void CopyTo(Serie[] array,int index) 
			{
				List.CopyTo(array, index);
			}
		}

		private Category m_xAxisTitles = new Category();
		public Category xAxisTitles
		{
			set{m_xAxisTitles = value;}
			get{return m_xAxisTitles;}
		}

		private SerieList m_Series = new SerieList();
		public SerieList Series
		{
			set{m_Series = value;}
			get{return m_Series;}
		}
		
	}
}
