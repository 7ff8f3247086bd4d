/*
 * Tests StorageTable, which turns tab-separated copied text into rows addressed by column name and
 * writes it back unchanged. The culture used for numbers comes from the misc infos that follow the
 * header.
 */
using System.Globalization;
using ExternalFunctions;
using Norrizo.Ralvivia.Data;
using Xunit;

namespace Ralvivia.Tests
{
	public class StorageTableTests
	{
		// A table as CopyExportTools writes it: header and misc infos, column names, then one row a node,
		// with escaped tabs and line feeds and <null> for a missing value.
		const string copiedTable = ExternalFunctionTools.DsetaFormatId + " Sub-tree1\tculture=fr-FR\r\n"
			+ "#\tType[Country]\tPasteVertex[Country]\tParent\tTreeKey[Code]\tField[Country,Country.Motto]\r\n"
			+ "1\tCountry\tCountries\t<null>\tFR\tLibert\u00e9<tab>\u00c9galit\u00e9<line_feed>Fraternit\u00e9\r\n"
			+ "2\tCountry\tCountries\t#1 Type[Country]\tIT\t<null>";

		[Fact]
		public void PastedTextGivesTheCopiedValuesAndIsWrittenBackTheSame()
		{
			StorageTable table = StorageTable.ConvertToCustomTable(copiedTable);

			Assert.Equal(2, table.NumberOfLines);
			Assert.Equal("Country", table.GetKindCode());
			// The table key is the header's first part joined to the kind code by an underscore.
			Assert.Equal(ExternalFunctionTools.DsetaFormatId + " Sub-tree1_Country", table.GetTableKey());
			// The <tab> and <line_feed> escapes become real characters, and <null> becomes null.
			Assert.Equal("Libert\u00e9\t\u00c9galit\u00e9\nFraternit\u00e9", table.GetValue(0, "Field[Country,Country.Motto]"));
			Assert.Null(table.GetValue(1, "Field[Country,Country.Motto]"));
			// Row index 1 carries "2" in its # column.
			Assert.Equal(2, table.GetCurrentReferenceNumber(1));
			Assert.Equal(copiedTable, table.ConvertToCSV());
		}

		[Fact]
		public void MiscInfosChooseTheCultureOfNumbers()
		{
			StorageTable table = StorageTable.ConvertToCustomTable(copiedTable);
			Assert.Equal("fr-FR", table.GetCultureInfo().Name);
			// Key and value are trimmed and matched regardless of case, and an unknown culture
			// name falls back to the current culture.
			Assert.Equal(CultureInfo.InvariantCulture, new StorageTable("t", " Culture = invariant ").GetCultureInfo());
			Assert.Equal(CultureInfo.CurrentCulture, new StorageTable("t", "culture=no-such-culture-name").GetCultureInfo());
		}

		[Fact]
		public void TextWithoutColumnLineIsRefused()
		{
			Assert.Throws<ApplicationErrorException>(() => StorageTable.ConvertToCustomTable(ExternalFunctionTools.DsetaFormatId + "\tmisc"));
		}
	}
}
