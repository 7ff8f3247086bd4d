namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Text matching used by the ways viewer's find.
	/// </summary>
	internal static class StringSimilarity
	{
		/// <summary>True when the text holds the searched text.</summary>
		public static bool AreSimilar(this string text, string searched)
		{
			return text.Contains(searched);
		}
	}
}
