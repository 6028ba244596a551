using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace PeltaNor.Alrerio.Scorecard.ViewModel
{
    /// <summary>
    /// Klasse zur Ermöglichung der Eingabevalidierung von Zahlen
    /// <para>Quelle: <see cref="http://wpf.codeplex.com/discussions/54431"/></para>
    /// </summary>
    public class MinMaxValidationRule : ValidationRule
    {
        //Declare a member of DecRangeChecker type
        private DecRangeChecker validRange;

        /// <summary>
        /// Eigenschaft zur Überprüfung auf eine im vorschriftsmäßig auszuwertende Zahl
        /// </summary>
        public DecRangeChecker ValidRange
        {
            get
            {
                return validRange;
            }
            set
            {
                // Replaces the whole range. With null, Validate accepts any parsable number.
                validRange = value;
            }
        }

        /// <summary>
        /// Methode zur Überprüfung auf einer im vorschriftsmäßig auszuwertende Zahl
        /// </summary>
        /// <param name="value">Übergebener Wert</param>
        /// <param name="cultureInfo">aktuelle Lokalisierung</param>
        /// <returns>Rückgabe</returns>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            //declare a decimal variable which will hold the string value
            decimal num = -1 * Decimal.MaxValue;

            //parse the string value into the decimal variable and set the flag as true on success
            bool isNumber = Decimal.TryParse(value.ToString(), out num);

            //declare a boolean flag
            bool isInRange = true;

            // When parsing fails, TryParse sets num to 0, but the result still fails on isNumber.
            // Parsing uses the current thread culture, not the cultureInfo argument. A null value
            // throws on ToString.
            if (validRange == null)
            {
                isInRange = true;
            }
            else
            {
                //if the number lies within the valid range then set flag as true
                isInRange = num >= validRange.Minimum && num <= validRange.Maximum;
            }

            //now evaluate if isNumber and isInRange both is true
            string msg = !isNumber ? "The string is in incorrect format"
                         : !isInRange ? "The input decimal is out of range" : string.Empty;

            //construct a ValidationResult object based upon number and range check
            return new ValidationResult((isNumber && isInRange) ? true : false, msg);
        }
    }

    /// <summary>
    /// Klasse zur Ermöglichung der Eingabevalidierung von Zahlen
    /// <para>Quelle: <see cref="http://wpf.codeplex.com/discussions/54431"/></para>
    /// </summary>
    public class DecRangeChecker : DependencyObject
    {
        /// <summary>
        /// Minimum-Wert
        /// </summary>
        public decimal Minimum
        {
            // Dependency properties, so both bounds can be bound in XAML. Both bounds are
            // inclusive.
            get { return (decimal)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        /// <summary>
        /// Maximum-Wert
        /// </summary>
        public decimal Maximum
        {
            get { return (decimal)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        /// <summary>
        /// Min-Wert-Eigenschaft
        /// </summary>
        public static readonly DependencyProperty MinimumProperty;

        /// <summary>
        /// Max-Wert-Eigenschaft
        /// </summary>
        public static readonly DependencyProperty MaximumProperty;

        /// <summary>
        /// The defaults cover the full decimal range, so a bound left unset never rejects a number.
        /// </summary>
        static DecRangeChecker()
        {
            // The registered names must match the CLR property names for XAML binding to work.
            MinimumProperty =
                DependencyProperty.Register(
                    "Minimum", typeof(decimal), typeof(DecRangeChecker),
                    new UIPropertyMetadata(-1 * Decimal.MaxValue));
            MaximumProperty =
                DependencyProperty.Register(
                    "Maximum", typeof(decimal), typeof(DecRangeChecker),
                    new UIPropertyMetadata(Decimal.MaxValue));
        }
    }
}
