/*
 * Enumerates four output formats; declaration order gives them the values zero to three.
 */
using System.Windows.Forms;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm {
    public enum PrintOutputFormat {
        DOC,
        PDF,
        HTML,
        RTF
    }
}
