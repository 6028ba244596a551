using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaktionslogik für TeamIndikatorEingabeView.xaml
    /// </summary>
    public partial class TeamIndikatorEingabeView : UserControl
    {
        /// <summary>
        /// Struktur für die Positionsbestimmung des Mauszeigers.<para>
        /// Quelle: <see cref="http://social.msdn.microsoft.com/forums/en-US/wpf/thread/9499bdab-932d-420b-992e-8a0f041b7805/"/></para>
        /// </summary>
        public struct Win32Point
        {
            /// <summary>
            /// X-Koordinate
            /// </summary>
            public Int32 X;
            /// <summary>
            /// Y-Koordinate
            /// </summary>
            public Int32 Y;
        };
        /// <summary>
        /// Implementierung der Win32-API-Funktion GetCursorPos.
        /// <para>
        /// Quelle: <see cref="http://social.msdn.microsoft.com/forums/en-US/wpf/thread/e97bc961-f09e-42c2-96f2-bd68b35b0477/"/> +
        /// <see cref="http://www.pinvoke.net/default.aspx/user32.getcursorpos"/>
        /// </para>
        /// </summary>
        /// <param name="lpPoint"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool GetCursorPos(ref Win32Point lpPoint);
        /// <summary>
        /// Konstruktor
        /// </summary>
        public TeamIndikatorEingabeView()
        {
            // The PreviewTextInput handler below filters the numeric input fields of this view.
            InitializeComponent();
        }
        /// <summary>
        /// NumericTextBox-Eingabeereignis
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void NumericTextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            //check if is decimal pad
            Int32 i_IsDecimalDotpad = String.Compare(e.Text, ",", true);
            //check if is negative sign
            Int32 i_IsNegativDotPad = String.Compare(e.Text, "-", true);
            // Set when a comma is typed into text that already holds one, when a minus is typed,
            // or when a minus stands anywhere but first. Any of these discards the typed character.
            Boolean b_Drittereintrag = false;
            // The sender must be a TextBox; otherwise the casts below give null and throw. The
            // comma is the fixed decimal separator regardless of culture.
            if ((sender as TextBox).Text.Contains("-"))
            {
                if (((sender as TextBox).Text.Contains(",") && (i_IsDecimalDotpad == 0)) || ((sender as TextBox).Text.LastIndexOf("-") > 0) || (i_IsNegativDotPad == 0))
                {
                    b_Drittereintrag = true;
                }
            }
            else
            {
                // Without an existing minus, a second comma or a typed minus discards the input.
                // Setting e.Handled only blocks typed text, because pasting does not raise
                // PreviewTextInput.
                if (((sender as TextBox).Text.Contains(",") && (i_IsDecimalDotpad == 0)) || (i_IsNegativDotPad == 0))
                {
                    b_Drittereintrag = true;
                }
            }

            //if is a number
            e.Handled = (!Char.IsNumber(e.Text[0]) && !(i_IsDecimalDotpad == 0) && !(i_IsNegativDotPad == 0)) || (i_IsDecimalDotpad == 0) && (((sender as TextBox).Text.Contains(",")) || (i_IsNegativDotPad == 0) || ((sender as TextBox).Text.Length == 0)) || (i_IsNegativDotPad == 0) && ((i_IsNegativDotPad == 0) || (sender as TextBox).Text.Contains("-") || (((sender as TextBox).Text.Length > 0) && !(sender as TextBox).Text.Contains("-"))) || b_Drittereintrag;
        }
        /// <summary>
        /// Eventhandler zum Ereignis "MouseEnter"
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event-Argument</param>
        private void NudIndikatorTooltip_MouseEnter(object sender, MouseEventArgs e)
        {
        }
    }
}
