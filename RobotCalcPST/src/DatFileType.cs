using System;
using System.IO;
using System.Globalization;
using ABB.Robotics.MotionParams.DatFile;

namespace RobotCalcPST
{
	/// <summary>
	/// This class is used to encapsulate the contents of the Dat File type (.dat).
	/// </summary>
	public class DatFileType
	{
		#region private variables

		//--------------------------
		//-- private variables
		//--------------------------
		private Document 	_document = null;			// Document data structure
		private string		_documentPath = null;		// Path to file to read/write
	
		#endregion
	
		/// <summary>
		/// Create a DatFileType object with given text
		/// <param name="text">Documents initial text</param>
		/// </summary>
		public DatFileType(string text)
		{
			// Create new Document
			_document = new Document(text);
		}
		/// <summary>
		/// Returns the document data structure.
		/// </summary>
		public Document Doc
		{
			get 
			{ 
				return _document; 
			}
		}

		/// <summary>
		/// Read a dat file from path.
		/// <param name="documentPath">Path to read file</param>
		/// </summary>
		public void Read(string documentPath)
		{
			Parser	p = null;
	
			_documentPath = documentPath;		// Save documents path
			
			// Drops the previous document before loading, so after a failed read Doc returns null
			// rather than the old contents.
			ClearDocument();
			_document = new Document(documentPath);
			string text = _document.Text;
			
			try
			{
				// The parser is disposed in the finally block whether parsing succeeds or throws.
				p = new Parser(documentPath);
				// A null or empty parse result is treated as a failure and goes through the same
				// catch, so callers only ever see FileLoadException from Read.
				_document = p.Parse();

				//Check that the document contains atleast some valid objects
				if(_document == null || _document.Count == 0)
					throw new FileLoadException("File dose not contain any valid object.");
			}
			catch (Exception e)
			{
				// Invariant culture keeps the message format independent of the current locale.
				NumberFormatInfo fmt = CultureInfo.InvariantCulture.NumberFormat;
				string mess = "Could not Read {0}-File {1}\n\n{2}";
				string s = string.Format(fmt, mess, ".dat", text, e.Message);

				ClearDocument();
				throw new FileLoadException(s); 
			}
			finally
			{
				if(p != null)
				{
					p.Dispose();
					p = null;
				}
			}
		}

		/// <summary>
		/// Write the document to a .dat file
		/// </summary>
		public void Write(string documentPath)
		{
			FileStream			fs = null;
			DocumentSerializer	s = null;
			FileWriter			Writer = null;
	
			// With a null or empty path, or no document, Write returns without writing or
			// throwing.
			try
			{
				// Has a document and a filename ?
				if(! string.IsNullOrEmpty( documentPath)
					&& _document != null)
				{	
					// Open file ... 
					try
					{
						// FileMode.Create truncates an existing file, so a failed serialize can
						// leave it empty or partial.
						fs = new FileStream(documentPath, FileMode.Create);
					}
					catch(UnauthorizedAccessException)
					{
						// Rethrown here, but the outer catch still wraps it in an IOException.
						throw;
					}

					// ... and serialize document to it ...
					s = new DocumentSerializer(_document);
					if(s != null)
					{
						Writer = new FileWriter(fs);
						if(Writer != null)
						{
							s.Serialize(Writer);
						}
					}
				}
			}
			catch(Exception e)
			{
				NumberFormatInfo	fmt	= CultureInfo.InvariantCulture.NumberFormat;
				string				msg	= string.Format(fmt, "Could not Write to {0}-File {1}\n\n{2}", ".dat", Path.GetFileName(documentPath), e.Message);
				throw new IOException(msg);
			}
			finally
			{
				// Disposed in reverse order of creation: writer, serializer, then stream.
				if(Writer != null)
				{
					Writer.Dispose();
					Writer = null;
				}
				if(s != null)
				{
					s.Dispose();
					s = null;
				}
				if(fs != null)
				{
					fs.Close();
					fs.Dispose();
					fs = null;
				}
			}		
		}

		/// <summary>
		/// Housekeeping, deallocate uneccecary objects in memory
		/// </summary>
		private void ClearDocument()
		{
			if(_document != null)
			{
				_document.Clear();
				_document = null;
			}
		}
	}
}
