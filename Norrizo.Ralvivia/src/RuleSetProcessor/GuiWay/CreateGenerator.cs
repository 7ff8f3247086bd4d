using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
    // Delegate for items generator
    public delegate IColumnsGenerator CreateGenerator(SubVertex subVertex);
}
