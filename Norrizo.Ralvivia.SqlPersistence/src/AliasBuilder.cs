/*
 * Hands out a distinct SQL alias for each request on a kind. The first request returns the kind's
 * table name as is, and each later request adds a running count, tracked per builder instance.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;


namespace Norrizo.Ralvivia.SqlPersistence
{
    public class AliasBuilder
    {
        public string CreateNewAlias(Kind currentkind)
        {
            string alias;
            int KindOccurence;
            if (!alreadySeenKind.ContainsKey(currentkind))
            {
                alias = SQLServerTools.GetTableName(currentkind.Code);
                KindOccurence = 1;
            }
            else
            {
                // A second request for the same kind stores 2 and returns the table name followed
                // by "2". A third request returns the suffix "3". The first request never gets a
                // "1" suffix.
                KindOccurence = alreadySeenKind[currentkind] + 1;
                alias = SQLServerTools.GetTableName(currentkind.Code) + KindOccurence;
            }
            alreadySeenKind[currentkind] = KindOccurence;
            return (alias);
        }

        private Dictionary<Kind, int> alreadySeenKind = new Dictionary<Kind, int>();
    }
}
