// Stand-in for BFDX.Windows.Forms.ExNumericUpDown, which no package registry here serves.
// SettingsForm calls no member of its own, so it is a plain NumericUpDown.

namespace BFDX.Windows.Forms
{
    public class ExNumericUpDown : System.Windows.Forms.NumericUpDown
    {
    }
}
