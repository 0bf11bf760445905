/*
 * Builds the usage table's header row in code and recolours the usage chart's data labels. The
 * header template returns a grid whose background and captions are bound to properties resolved
 * against the header's context. The chart handler reads a two-part colour string from each label's
 * event data. It applies one part to the label itself and picks a part for the label's tooltip
 * fill according to where the label sits.
 */
using System;
using ZaldaNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfPicker.XForms;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountUsageView : ContentView
    {
        /// <summary>
        /// Builds the table's header in code: a four-column grid coloured by the meter, with the
        /// captions bill date, months, usage plus unit, and bill cost in equal-width columns.
        /// </summary>
        public AccountUsageView()
        {
            InitializeComponent();

            // The list invokes this factory whenever it instantiates the header, and each call
            // returns a new grid.
            listView.HeaderTemplate = new DataTemplate(() =>
            {
                // Four star columns split the width left after the 10-unit padding evenly, so each
                // caption gets a quarter.
                var grid = new Grid
                {
                    HeightRequest = 45,
                    Padding = new Thickness(10),
                    ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = GridLength.Star},
                        new ColumnDefinition {Width = GridLength.Star},
                        new ColumnDefinition {Width = GridLength.Star},
                        new ColumnDefinition {Width = GridLength.Star}
                    }
                };
                // Binding paths are resolved against the screen's view model (the header's
                // context), so the colour follows the meter shown.
                grid.SetBinding(VisualElement.BackgroundColorProperty, "Meter.ActualColor");

                var billDateLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.White,
                };
                billDateLabel.SetBinding(Label.TextProperty, "AccountUsageViewBillDateColoumTxt");
                // The arguments are column then row, so the four captions occupy columns 0 to 3 of
                // the single row.
                grid.Children.Add(billDateLabel, 0, 0);

                var monthsLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.Center,
                };
                monthsLabel.SetBinding(Label.TextProperty, "AccountUsageViewMonthsColoumTxt");
                grid.Children.Add(monthsLabel, 1, 0);

                // The usage caption joins three spans with no separator added: the bound caption
                // text, the bound unit, and a literal ")".
                var usageSpan = new Span();
                usageSpan.SetBinding(Span.TextProperty, "AccountUsageViewUsageColoumTxt");
                var unitSpan = new Span();
                unitSpan.SetBinding(Span.TextProperty, "Meter.UsageUnit");

                var usageLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.End,
                    FormattedText = new FormattedString
                    {
                        Spans = {
                            usageSpan,
                            unitSpan,
                            new Span{Text = ")"}
                        }
                    },
                };
                grid.Children.Add(usageLabel, 2, 0);

                var billCostLabel = new Label
                {
                    FontAttributes = FontAttributes.Bold,
                    TextColor = Color.White,
                    HorizontalTextAlignment = TextAlignment.End,
                };
                billCostLabel.SetBinding(Label.TextProperty, "AccountUsageViewBillCostColoumTxt");
                grid.Children.Add(billCostLabel, 3, 0);

                return grid;
            });
        }

        /// <summary>
        /// Recolours a data label only when the colour's string form splits on ';' into exactly two
        /// parts. Any other count leaves the colour and tooltip as the chart set them.
        /// </summary>
        private void UsageChart_OnDataLabelCreated(object sender, Syncfusion.SfChart.XForms.DataLabelCreatedEventArgs e)
        {
            if (e.Color != null)
            {
                // For example, a value reading "A;B" yields two parts. A single colour yields one
                // part and is skipped.
                var colors = e.Color.ToString().Split(';');
                if (colors.Length == 2)
                {
                    // The '#' is removed from each part before it is passed to Color.FromHex.
                    e.Color = Color.FromHex(colors[0].Replace("#", ""));
                    if (e.DataLabel.Position == Syncfusion.SfChart.XForms.DataLabelPosition.Top) {
                        e.DataLabel.ToolTip.Fill = Color.FromHex(colors[0].Replace("#", ""));
                        // Only labels positioned at the top also get this margin and a 1-unit
                        // stroke. Labels in other positions take only the second part as their
                        // tooltip fill.
                        e.DataLabel.ToolTip.Margin = new Thickness(0, 5, 5, 0);
                        e.DataLabel.ToolTip.StrokeThickness = 1;
                    } else {
                        e.DataLabel.ToolTip.Fill = Color.FromHex(colors[1].Replace("#", ""));
                    }
                }
            }
        }
    }
}
