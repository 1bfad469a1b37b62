/*
 * Names the two translation directions, NORMAL and INVERS.
 */
using System.Windows.Forms;
using Translate.Translator;
using Translator.Utils;

namespace Translate.Translator
{
    public enum TranslateDirection
    {
        NORMAL,
        INVERS
    }
}
