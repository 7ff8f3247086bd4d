/*
 * Adds settable LazyLoading and MigrationBehaviour settings to the Kind contract.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    public interface BaseKind : Kind {
        LazyLoading LazyLoading { get; set; }
        MigrationBehaviour MigrationBehaviour { get; set; }
    }
}
