/*
 * Builds the meter details card in code: a Frame around a stack of labels, each made of spans.
 * Bold captions get their text from meterListView's BindingContext, while values bind to the
 * current item's context (PODID, Meter, StartDate). Converters and theme colours are looked up by
 * key, first in this view's resources and then in the application's.
 */
using System;
using ZaldaNo.Common;
using ZaldaNo.Mobile.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Syncfusion.XForms.Accordion;
using Syncfusion.XForms.Border;
using Syncfusion.XForms.Buttons;
using Syncfusion.XForms.ComboBox;
using Syncfusion.XForms.EffectsView;
using Syncfusion.XForms.Graphics;

namespace ZaldaNo.Mobile.Views
{
	public partial class AccountDetailsView : ContentView
	{
		/// <summary>
		/// Each call creates new views and bindings, and none of them are reused.
		/// </summary>
		private object LoadMeterDetailsTemplate()
		{
			var detailsLayout = new StackLayout();

			detailsLayout.Children.Add(CreateDetailLabel(new FormattedString
			{
				Spans =
				{
					CreateConvertedSpan("MeterTypeConverter", true),
					new Span { Text = " " },
					CreateCaptionSpan("BindingContext.AccountDetailsViewMeterPODIDTxt"),
					CreateValueSpan(new Binding("PODID"))
				}
			}));

			detailsLayout.Children.Add(CreateDetailLabel(new FormattedString
			{
				Spans =
				{
					CreateConvertedSpan("MeterTypeConverter", true),
					new Span { Text = " ", FontAttributes = FontAttributes.Bold },
					CreateCaptionSpan("BindingContext.AccountDetailsViewMeterNumber1Txt"),
					CreateValueSpan(new Binding("Meter.Id"))
				}
			}));

			// The format gives a two-digit day, a two-digit month and a four-digit year, joined by
			// slashes.
			detailsLayout.Children.Add(CreateDetailLabel(new FormattedString
			{
				Spans =
				{
					CreateCaptionSpan("BindingContext.AccountDetailsViewServiceSince1Txt"),
					CreateValueSpan(new Binding("StartDate", stringFormat: "{0:dd/MM/yyyy}"))
				}
			}));

			detailsLayout.Children.Add(CreateDetailLabel(new FormattedString
			{
				Spans =
				{
					CreateCaptionSpan("BindingContext.AccountDetailsViewAverageDemand1Txt"),
					CreateValueSpan(new Binding("Meter.AverageDemand")),
					new Span { Text = "KW " }
				}
			}));

			detailsLayout.Children.Add(CreateDetailLabel(new FormattedString
			{
				Spans =
				{
					CreateCaptionSpan("BindingContext.AccountDetailsViewERTOptoutTxt"),
					CreateConvertedSpan("ERTConverter", false)
				}
			}));

			return new Frame
			{
				Content = detailsLayout
			};
		}

		private Label CreateDetailLabel(FormattedString formattedText)
		{
			var label = new Label();
			// In the light theme the colour is the Primary resource, and in the dark theme it is
			// Dtext. A key that is not found gives null.
			label.SetOnAppTheme<object>(Label.TextColorProperty, FindResource("Primary"), FindResource("Dtext"));
			label.FormattedText = formattedText;
			return label;
		}

		private Span CreateCaptionSpan(string captionPath)
		{
			var span = new Span { FontAttributes = FontAttributes.Bold };
			// Because the source is meterListView, a path like "BindingContext.X" reads the
			// caption from that view's context, not from the item's.
			span.SetBinding(Span.TextProperty, new Binding(captionPath, source: meterListView));
			return span;
		}

		private Span CreateConvertedSpan(string converterKey, bool bold)
		{
			var span = new Span();
			// The whole Meter object goes through the converter found under converterKey. If the
			// resource is not an IValueConverter, the cast throws.
			span.SetBinding(Span.TextProperty, new Binding("Meter", converter: (IValueConverter)FindResource(converterKey)));
			if (bold)
				span.FontAttributes = FontAttributes.Bold;
			return span;
		}

		private static Span CreateValueSpan(BindingBase binding)
		{
			var span = new Span();
			span.SetBinding(Span.TextProperty, binding);
			return span;
		}

		/// <summary>
		/// The view's own dictionary is searched first, so its entries take precedence over
		/// application-level ones with the same key.
		/// </summary>
		private object FindResource(string key)
		{
			if (Resources != null && Resources.TryGetValue(key, out var value))
				return value;

			if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out value))
				return value;

			return null;
		}
	}
}
