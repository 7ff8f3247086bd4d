using System;

namespace Norrizo.Ralvivia.Data
{
    /// <summary>
	/// This exception is raised when records have been selected but not
	/// loaded (lazy loading)
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	[System.Runtime.InteropServices.ComVisible(true)]
	public class LazyLoadingException : ApplicationException
		
	{
		public LazyLoadingException()
		{
		}

		public LazyLoadingException(string message) : 
			base(message)
			
		{
		}

		public LazyLoadingException(string message, Exception inner) : 
			base(message, inner)
			
		{
		}
	}
}
