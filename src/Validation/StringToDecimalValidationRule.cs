using System.Windows.Controls;
using System.Globalization;

namespace PeltaNor.Alrerio.Scorecard.Validation
{
    /// <summary>
    /// Checks that the text is a number and that it lies within the optional limits. On failure,
    /// the returned message becomes the validation error.
    /// </summary>
    public class StringToDecimalValidationRule : ValidationRule
    {
        // dynamisch setzbare Minimal- und Maximalwerte
        public double? Minimum { get; set; }
        public double? Maximum { get; set; }
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            double result;

            // Definition der Parsingstrategie
            System.Globalization.NumberStyles NumberStyles =
                System.Globalization.NumberStyles.AllowDecimalPoint |
                System.Globalization.NumberStyles.AllowLeadingSign;

            // TryParse prüft, ob der übergebene string ein double value ist und gibt diesen zurueck
            // andernfalls wird eine Fehlermeldung ausgegeben.
            if (!double.TryParse(value.ToString(), NumberStyles, cultureInfo, out result))
            {
                // Only a leading sign and a decimal point are allowed, so thousands separators,
                // exponents and surrounding spaces fail. The decimal separator follows
                // cultureInfo, so "3,5" parses as 3.5 under de-DE.
                return new ValidationResult(false, "Not a double");
            }

            // Festlegung von Standardminima und -maxima
            Minimum = Minimum == null ? -9.9999999999999E+9 : Minimum;
            // Unset limits default to about ±10 billion and are written back, so after the first
            // call they are no longer null.
            Maximum = Maximum == null ? 9.9999999999999E+9 : Maximum;

            // Prüfung, ob der Wert Minima/Maxima einhält oder nicht. Ansonsten Fehlermeldung zurückgeben
            if (result > Maximum || result < Minimum)
            {
                // Both limits are inclusive.
                return new ValidationResult(false, "Not in range");
            }

            // andernfalls wird kein Fehler ausgegeben
            return new ValidationResult(true, null);
        }
    }
}
