namespace Norrizo.Ralvivia.ClientMainForm
{
	/// <summary>
	/// Results of RuleSetStructure.CompareRuleSetVersion and ArchitectWaysBuilder.CompareArchitectWaysVersion:
	/// the node set's version is older than (-1), the same as (0) or newer than (1) the program's.
	/// </summary>
	internal static class RuleSetVersionComparisionResult
	{
		public const int Old = -1;
		public const int Same = 0;
		public const int New = 1;
	}
}
