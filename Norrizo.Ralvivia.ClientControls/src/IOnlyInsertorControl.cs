/*
 * A column control bound to an OnlyInsertor: Init binds it inside a transaction,
 * RefreshOnlySelector updates the selector, and CanSelectAnotherOnlyMode reports whether another
 * mode can be chosen.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Gui;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IOnlyInsertorControl : IColumnControl {
        bool CanSelectAnotherOnlyMode { get; }

        void RefreshOnlySelector(BaseTransaction transaction);

        void Init(OnlyInsertor onlyInsertor, BaseTransaction transaction);
    }
}
