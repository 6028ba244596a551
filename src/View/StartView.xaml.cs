/*
 * Code-behind for a user control with no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;
using PeltaNor.Alrerio.Scorecard.ViewModel;

namespace PeltaNor.Alrerio.Scorecard.View
{
    /// <summary>
    /// Interaction logic for StartView.xaml
    /// </summary>
    public partial class StartView : UserControl
    {
        public StartView()
        {
            // Builds the elements declared in the XAML markup.
            InitializeComponent();
        }
    }
}
