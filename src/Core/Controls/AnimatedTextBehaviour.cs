/*
 * Animates the number shown in a TextBlock: a change to Value starts a storyboard that eases
 * AnimatedValue from the old number to the new one, and the text is rewritten from AnimatedValue
 * as it moves. Each rendered frame raises the private TextChanged event; a reactive pipeline
 * samples it, reads AnimatedValue, skips repeats of LastValue and formats the number with
 * StringFormat. When the page orientation changes, the text replays from half its value over a
 * third of Duration. OnAttached must run before any animation starts, because it creates the
 * storyboard and timeline.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Interactivity;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Reactive;

namespace CheckSplitter.Core.Controls
{
    public class AnimatedTextBehaviour : PhoneOrientationBehavior<TextBlock>
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal), typeof(AnimatedTextBehaviour),
            new PropertyMetadata(ValueChangedCallback));

        public static readonly DependencyProperty AnimatedValueProperty =
            DependencyProperty.Register("AnimatedValue", typeof(decimal), typeof(AnimatedTextBehaviour),
            new PropertyMetadata(new decimal(0)));

        public static readonly DependencyProperty DurationProperty =
            DependencyProperty.Register("Duration", typeof(Duration), typeof(AnimatedTextBehaviour),
            new PropertyMetadata(new Duration(TimeSpan.FromSeconds(1.5))));

        private Duration orientationDuration = Duration.Forever;

        public AnimatedTextBehaviour()
        {
        }

        /// <summary>
        /// Dependency-property callback; a first change with no prior value counts up from 0, and
        /// an unchanged value starts nothing.
        /// </summary>
        private static void ValueChangedCallback(DependencyObject o, DependencyPropertyChangedEventArgs args)
        {
            var self = o as AnimatedTextBehaviour;
            if (self == null)
                return;
            var newValue = (decimal) args.NewValue;
            var oldValue = (decimal?) args.OldValue ?? new decimal(0);
            if (args.NewValue.Equals(args.OldValue))
                return;

            StartAnimation(self, oldValue, newValue);
        }

        private static void StartAnimation(AnimatedTextBehaviour self, decimal? old, 
            decimal value, Duration? duration = null)
        {

            // Stopping first lets a new value interrupt a running animation and restart from the
            // given start point.
            self.storyBoard.Stop();
            self.timeline.From = (double)old;
            self.timeline.To = (double)value;
            self.timeline.Duration = duration ?? self.Duration;
            // Animated hinting is used while the number moves; storyBoard_Completed switches back
            // to Fixed.
            TextOptions.SetTextHintingMode(self.AssociatedObject, TextHintingMode.Animated);
            self.storyBoard.Begin();
        }

        protected override void OnAttached()
        {
            base.OnAttached();
            Init();
        }

        protected override void OnDetaching()
        {
            CompositionTarget.Rendering -= CompositionTargetOnRendering;
            base.OnDetaching();
        }

        public decimal Value
        {
            get 
            { 
                return (decimal)GetValue(ValueProperty); 
            }
            set 
            { 
                SetValue(ValueProperty, value);
            }
        }

        protected decimal? LastValue { get; set; }
        public string StringFormat { get; set; }
        public Duration Duration
        {
            get
            {
                // Unset, this property returns its registered default of 1.5 s, the same as the
                // fallback below, which applies only if the value really is null.
                var d = GetValue(DurationProperty);
                if (d==null)
                {
                    d = new Duration(TimeSpan.FromSeconds(1.5));
                    SetValue(DurationProperty,d);
                }
                return (Duration)d;
            }
            set
            {
                SetValue(DurationProperty, value);
                orientationDuration = Duration.Forever;
            }
        }

        private Duration OrientationDuration
        {
            get 
            {
                // Forever marks the value as not yet computed: it is derived once from Duration
                // and cached until the Duration setter resets it; for the default 1.5 s it is 500
                // ms.
                if (orientationDuration == Duration.Forever)
                {
                    orientationDuration = new Duration(TimeSpan.FromMilliseconds(Duration.TimeSpan.TotalMilliseconds / 3));
                }

                return orientationDuration;
            }
        }

        protected override void ApplyOrientation(bool isPortrait)
        {
            // A zero value is left alone; otherwise, for Value 100, the text runs from 50 back up
            // to 100 over OrientationDuration.
            if (Value != new decimal(0))
            {
                StartAnimation(this, Value/2, Value, OrientationDuration);
            }

        }

        #region Private methods

        private void Init()
        {
            // Defaults to the currency format when none was set in markup.
            StringFormat = StringFormat ?? "c";

            var textChanged = Observable
                              .FromEvent<EventHandler, EventArgs>(
                                  handler => new EventHandler(handler),
                                  ev => TextChanged += ev,
                                  ev => TextChanged -= ev);

            // Sampling at 1/48 s passes at most one frame event per interval, so the text changes
            // at most about 48 times a second however fast frames render; values equal to
            // LastValue are dropped, so the text is rewritten only when the number differs.
            textChanged.Sample(TimeSpan.FromSeconds(1 / 48d))
                .ObserveOnDispatcher()
                .Select(el => GetValue(AnimatedValueProperty))
                .Where(el => el != null)
                .Select(Convert.ToDecimal)
                .Where(ev => LastValue==null || LastValue!=ev)
                .SubscribeOn(Dispatcher)
                .ObserveOn(Dispatcher)
                .Subscribe(ev=>ChangeText());

            // Every rendered frame raises TextChanged, feeding the sampled pipeline above;
            // OnDetaching removes this handler.
            CompositionTarget.Rendering += CompositionTargetOnRendering;

            CreateStoryBoard();
        }

        private void CompositionTargetOnRendering(object sender, EventArgs eventArgs)
        {
            OnTextChanged();
        }

        private void CreateStoryBoard()
        {
            storyBoard = new Storyboard();
            timeline = new DoubleAnimation
                       {
                           Duration = new Duration(TimeSpan.FromSeconds(1.5)),
                           EasingFunction = new ExponentialEase {EasingMode = EasingMode.EaseOut, Exponent = 7}
                       };
            storyBoard.Completed += storyBoard_Completed;
            storyBoard.Children.Add(timeline);
            // The timeline drives this behaviour's own AnimatedValue property, which the pipeline
            // reads back; the EaseOut ExponentialEase with exponent 7 puts most of the change near
            // the start.
            Storyboard.SetTarget(timeline, this);
            Storyboard.SetTargetProperty(timeline, new PropertyPath("AnimatedValue"));
        }

        void storyBoard_Completed(object sender, EventArgs e)
        {
            TextOptions.SetTextHintingMode(AssociatedObject, TextHintingMode.Fixed);
        }

        #endregion

        #region Protected methods

        private Storyboard storyBoard;
        private DoubleAnimation timeline;


        private void ChangeText()
        {
            var animatedValue = GetValue(AnimatedValueProperty);
            var value = Convert.ToDecimal(animatedValue);
            // Records the shown number so the pipeline can skip identical frames.
            LastValue = value;
            AssociatedObject.Text = value.ToString(StringFormat);
        }

        #endregion

        #region Events

        private event EventHandler TextChanged;

        protected virtual void OnTextChanged()
        {
            var handler = TextChanged;
            if (handler!=null)
            {
                handler.Invoke(this,EventArgs.Empty);
            }
        }
        #endregion
    }
}
