/*
 * Button that swaps between normal, hot and disabled images according to its enabled flag and
 * mouse state, and can flash its border after a click. The mouse overrides and the IsEnabled
 * wrapper change state only on a real change and then call UpdateButton, which recomputes the
 * image from ButtonState and IsEnabled. When UseWait is set, OnClick starts a one-second timer
 * that alternates the border between the two wait colours. After four flashes the timer stops
 * itself and StopWait puts back the border brush captured in the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows.Media;
using System.ComponentModel;

namespace QUASAREL.Common.UI.Controls
{
    public partial class ImageButton : Button
    {
        /// <summary>
        /// Pressed shares the hot image, so the states differ only in how mouse events move between
        /// them.
        /// </summary>
        private enum eButtonState
        {
            Hot,
            Normal,
            Pressed
        }

        public ImageButton()
        {
            InitializeComponent();

            // Default
            this.Width = 24;
            this.Height = 24;

            UseWait = false;
            // Captured once here; every StopWait restores this brush, so later BorderBrush changes
            // are overwritten.
            waitInitialBorderBrush = BorderBrush;

            WaitBorderColor1 = Colors.Yellow;
            WaitBorderColor2 = Colors.Magenta;

            // The designer gets no Loaded or Unloaded handlers, so no image refresh or timer
            // cleanup happens there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.Loaded += new RoutedEventHandler(ImageButton_Loaded);
                this.Unloaded += new RoutedEventHandler(ImageButton_Unloaded);
            }
        }

        public ImageSource ImageNormal
        {
            get { return imageNormal; }
            set 
            {
                // Each image setter refreshes only on a change, and the refresh shows the new
                // image only if it matches the current state.
                if (imageNormal != value)
                {
                    imageNormal = value;
                    UpdateButton();
                }
            }
        }

        public ImageSource ImageDisabled
        {
            get { return imageDisabled; }
            set 
            {
                if (imageDisabled != value)
                {
                    imageDisabled = value;
                    UpdateButton();
                }
            }
        }

        public ImageSource ImageHot
        {
            get { return imageHot; }
            set 
            {
                if (imageHot != value)
                {
                    imageHot = value;
                    UpdateButton();
                }
            }
        }

        private eButtonState buttonState = eButtonState.Normal;

        private int timerClipCurrent = 0;

        private DispatcherTimer timerWait = null;
        private bool waitColorSwitch = false;
        private Brush waitInitialBorderBrush = null;

        public Color WaitBorderColor1 { get; set; }
        public Color WaitBorderColor2 { get; set; }
        public bool UseWait { get; set; }

        ImageSource imageNormal = null;
        ImageSource imageDisabled = null;
        ImageSource imageHot = null;

        /// <summary>
        /// Hides the base property, so only assignments through an ImageButton reference refresh
        /// the image; setting it through a base-typed reference skips UpdateButton.
        /// </summary>
        public new bool IsEnabled
        {
            get { return base.IsEnabled; }
            set
            {
                if (base.IsEnabled != value)
                {
                    base.IsEnabled = value;
                    UpdateButton();
                }
            }
        }

        private eButtonState ButtonState
        {
            get { return this.buttonState; }
            set
            {

                if (buttonState != value)
                {
                    this.buttonState = value;
                    UpdateButton();
                }
            }
        }

        private ImageSource Image
        {
            get
            {
                // A disabled button always shows ImageDisabled, whatever the mouse state.
                ImageSource img = ImageDisabled;
                if (this.IsEnabled)
                {
                    switch (buttonState)
                    {
                        case eButtonState.Hot:
                            img = ImageHot;
                            break;
                        case eButtonState.Normal:
                            img = ImageNormal;
                            break;
                        case eButtonState.Pressed:
                            img = ImageHot;
                            break;
                    }
                }
                return img;
            }
        }

        private void UpdateButton()
        {
            // Writes to the image element declared in the XAML part of this class.
            image.Source = this.Image;
        }

        private void StartWait()
        {
            // Stopping first keeps a repeated click from leaving an earlier timer running.
            StopWait();
            timerClipCurrent = 0;

            timerWait = new DispatcherTimer();
            timerWait.Interval = new TimeSpan(0, 0, 0, 0, 1000);
            timerWait.Tick += new EventHandler(timerWait_Tick);
            timerWait.Start();
        }

        /// <summary>
        /// Trace: ticks 1 to 4 set colour 1, 2, 1, 2; tick 5 pushes the counter to 5, StopWait
        /// nulls the timer and restores the border, and the guard below skips recolouring.
        /// </summary>
        private void timerWait_Tick(object sender, EventArgs e)
        {
            timerClipCurrent++;

            if (timerClipCurrent > 4)
                StopWait();

            if (null != timerWait && timerWait.IsEnabled == true)
            {
                Brush brush = new SolidColorBrush(WaitBorderColor1);

                // The switch is not reset by StartWait; a run that ends after an even number of
                // flashes starts the next run on colour 1.
                if (waitColorSwitch == true)
                    brush = new SolidColorBrush(WaitBorderColor2);
                waitColorSwitch = !waitColorSwitch;

                this.BorderBrush = brush;
            }
        }

        public void StopWait()
        {
            // The border is reset even when no timer is running, so calling this while idle is
            // harmless.
            if (null != timerWait && timerWait.IsEnabled == true)
            {
                timerWait.Stop();
                timerWait = null;
            }

            this.BorderBrush = waitInitialBorderBrush;
        }

        private void ImageButton_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateButton();
        }

        private void ImageButton_Unloaded(object sender, RoutedEventArgs e)
        {
            // Stops the flashing so a removed button leaves no timer running.
            StopWait();
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            ButtonState = eButtonState.Pressed;
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            Point mousePosition = e.GetPosition(this);
            // Uses the declared Width and Height, not the rendered size; a release inside those
            // bounds keeps the Pressed state and therefore the hot image.
            if ((mousePosition.X >= 0) && (mousePosition.X <= this.Width) && (mousePosition.Y >= 0) && (mousePosition.Y <= this.Height))
            {
                // stays pressed
            }
            else
                ButtonState = eButtonState.Normal;
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            ButtonState = eButtonState.Hot;
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            ButtonState = eButtonState.Normal;
        }

        protected override void OnClick()
        {
            base.OnClick();

            // The flash starts after the base click handling has run.
            if (UseWait)
                StartWait();
        }
    }
}
