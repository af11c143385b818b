/*
 * Adjusts a TextBlock's font size so its text fits a width. The width comes from Source's
 * ActualWidth, read by reflection, or else from the text block's desired width, less its left and
 * right margins. The size is estimated as width times mu divided by text length, then clamped
 * between Min and Max. Text changes raise FontUpdateRequested, which is sampled to at most 15
 * updates a second and handled on the dispatcher; orientation changes queue the same update
 * directly.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Expression.Interactivity.Core;
using Microsoft.Phone.Reactive;

namespace CheckSplitter.Core.Controls
{
	public class DynamicFontSizeBehaviour : PhoneOrientationBehavior<TextBlock>
	{
		public static readonly DependencyProperty SourceProperty =
			DependencyProperty.Register("Source", typeof(DependencyObject), typeof(DynamicFontSizeBehaviour),
			                            new PropertyMetadata(null));

		private readonly TextBlock Reference = new TextBlock();
		private const double MinCalculationError = 2.0;
		private const double goldenRatio = 1.6108;
		internal struct ReferenceFontSizeData
		{
			public double Width { get; set; }
			public double FontSize { get; set; }
		}

		public double? Max { get; set; }
		public double Min { get; set; }

		public DependencyObject Source
		{
			get
			{
				return (DependencyObject)GetValue(SourceProperty);
			}
			set
			{
				SetValue(SourceProperty, value);
			}
		}

		/// <summary>
		/// Looks up ActualWidth by reflection on Source's runtime type, caching the type and
		/// property on first read; returns 0 while Source is null.
		/// </summary>
		private double TargetWidth
		{
			get
			{
				if (Source == null)
					return 0;
				targetType = targetType ?? Source.GetType();
				targetProperty = targetProperty ?? targetType.GetProperty("ActualWidth");
				return (double)targetProperty.GetValue(Source);

			}
		}

		/// <summary>
		/// Example: a Source 480 wide with margins of 12 on each side gives 480 - 12 - 12 = 456.
		/// </summary>
		private double AvailableWidth
		{
			get
			{
				var width = Source != null
				             ? TargetWidth
				             : AssociatedObject.DesiredSize.Width
				             	;
				return width
				        - AssociatedObject.Margin.Left
				        - AssociatedObject.Margin.Right
					;
			}
		}

		[System.Diagnostics.Conditional("DEBUG")]
		void debug(string text, params object[] args)
		{
		}


		protected override void OnAttached()
		{
			// Without an explicit Max, the font size at attach time becomes the upper limit.
			if (Max == null)
				Max = AssociatedObject.FontSize;

			// Sample passes at most the latest event in each 1/15-second window, and ObserveOn
			// moves handling to the dispatcher so UpdateFontSize touches the TextBlock on the UI
			// thread.
			var stream = Observable.FromEvent<EventHandler, EventArgs>(
             handler => new EventHandler(handler.Invoke),
             ev => FontUpdateRequested += ev,
             ev => FontUpdateRequested -= ev)
				.Sample(TimeSpan.FromSeconds(1.0 / 15))
             	.ObserveOn(Dispatcher)
             	.Do(a => Debug.WriteLine("PREPARE TO UPDATE " + DateTime.Now))
             	.Do(a => Debug.WriteLine("UPDATE " + DateTime.Now))
             	.SubscribeOn(Dispatcher);

			Debug.WriteLine("SUBSCRIBE " + DateTime.Now);

			stream.Subscribe(ev => UpdateFontSize());

			// Each change of the Text property requests an update through the sampled stream.
			ObservableCollectionHelpers.RegisterForNotifications(
				AssociatedObject,
				"Text",
				(o, e) => OnFontUpdateRequested()
				);

			Reference.Visibility = Visibility.Collapsed;
			base.OnAttached();
		}

		event EventHandler FontUpdateRequested;
		protected virtual void OnFontUpdateRequested()
		{
			if (FontUpdateRequested != null)
			{
				FontUpdateRequested(this, new EventArgs());
			}
		}


		protected override void ApplyOrientation(bool isPortrait)
		{
			// Queued on the dispatcher rather than run inline, so orientation updates skip the
			// sampling.
			Dispatcher.BeginInvoke(UpdateFontSize);
		}

		/// <summary>
		/// A null size from CalculateFontSize leaves the font untouched; after a change, the source
		/// width used is kept in lastActualWidth.
		/// </summary>
		private void UpdateFontSize()
		{
			Reference.Style = AssociatedObject.Style;
			Reference.Text = AssociatedObject.Text;
			var newfontsize = CalculateFontSize(AvailableWidth);
			if (newfontsize == null)
				return;

			AssociatedObject.FontSize = newfontsize.Value;
			lastActualWidth = TargetWidth;
		}

		public double lastActualWidth;

		/// <summary>
		/// A null fontsize measures at the current size; the reference is measured without bounds,
		/// so Width is its natural one-line width.
		/// </summary>
		private ReferenceFontSizeData GetReferenceFontSizeData(double? fontsize)
		{
			if (fontsize != null)
			{
				Reference.FontSize = fontsize.Value;
			}
			Reference.Measure(Inifinite);
			return new ReferenceFontSizeData { FontSize = Reference.FontSize, Width = Reference.ActualWidth };
		}

		private double mu = 2.1;

		/// <summary>
		/// Example: width 456, mu 2.1, 10 characters gives 456 * 2.1 / 10 = 95.76, before clamping.
		/// Empty text divides by zero and gives positive infinity, which Max then caps.
		/// </summary>
		private double PredictFontSize(string text, double targetWidth)
		{
			var result = targetWidth * mu / text.Length;
			return result;
		}


		private double? CalculateFontSize(double availableWidth)
		{
			// Zero or negative widths, such as before layout or with margins wider than the
			// source, yield null so no update happens.
			if (availableWidth == 0.0 || availableWidth < 0.0)
				return null;
			var text = AssociatedObject.Text;

			var predicted = PredictFontSize(text, availableWidth);
			predicted = AdjustFontSizeToLimits(predicted);

			return predicted;
		}



		/// <summary>
		/// Clamps the struct's FontSize in place through the ref parameter.
		/// </summary>
		private void AdjustFontSizeToLimits(ref ReferenceFontSizeData referenceFontData)
		{
			referenceFontData.FontSize = AdjustFontSizeToLimits(referenceFontData.FontSize);
		}

		private const double MinimalStep = .6;

		private double AdjustFontSizeToLimits(double fontSize)
		{
			// If Max were null, the lifted comparison is false and no upper clamp applies.
			if (fontSize > Max)
				fontSize = Max.Value;
			if (fontSize < Min)
				fontSize = Min;
			return fontSize;
		}

		private PropertyInfo targetProperty;
		private Type targetType;
		/// <summary>
		/// Unbounded size for Measure, so the text is never wrapped or clipped while measured.
		/// </summary>
		private static readonly Size Inifinite = new Size(Double.PositiveInfinity, Double.PositiveInfinity);
	}
}
