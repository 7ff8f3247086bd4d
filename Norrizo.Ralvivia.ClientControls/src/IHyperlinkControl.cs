/*
 * A text box column control that adds one thing to ITextBoxControl, the LinkClicked event.
 */
using System;

using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.ClientControls {
    public interface IHyperlinkControl : ITextBoxControl {
        event EventHandler LinkClicked;
    }
}
