namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
}
