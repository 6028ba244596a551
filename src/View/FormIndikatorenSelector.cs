/*
 * Picks one of two data templates for a FormularIndikatoren item: the closed-value template when
 * its team indicator has both a minimum and a maximum value, otherwise the open-value template;
 * any other item, or null, gets no template.
 */
using System.Windows;
using System.Windows.Controls;
using PeltaNor.Alrerio.Scorecard.Model;

namespace PeltaNor.Alrerio.Scorecard.View
{
    public class FormIndikatorenSelector : DataTemplateSelector
    {
        public DataTemplate IndikatorOpenValue { get; set; }
        public DataTemplate IndikatorClosedValue { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FormularIndikatoren fInd = item as FormularIndikatoren;
            if (fInd != null)
            {
                if (fInd.TeamIndikatoren.WertMin != null && fInd.TeamIndikatoren.WertMax != null)
                {
                    return IndikatorClosedValue;
                }
                else
                {
                    return IndikatorOpenValue;
                }
            }
            return null;
        }
    }
}
