/*
 * Child window that hosts a user control between OK and Cancel buttons and reports how it was
 * closed. Callers may hook the OK and Cancel clicks; with no hook, a click closes the dialog and
 * records Ok or Cancel in DialogClosedReason. OnHostClosing can veto a close, and the callback
 * passed to Show runs once after the window has closed. A layout watcher resets the template's
 * translate offset whenever the template root changes size.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace QUASAREL.Common.UI.Controls
{
	public partial class ModalDialogHost : ChildWindow
    {
        /// <summary>
        /// NotSet remains the reason until Close(ClosedReason) is called.
        /// </summary>
        public enum ClosedReason { NotSet = 0, Ok = 1, Cancel = 2 };
        public delegate void ButtonOKClick(object sender, RoutedEventArgs e, bool dialogResult);
        public delegate void ButtonCancelClick(object sender, RoutedEventArgs e, bool dialogResult);
        public delegate void HostClosed(ModalDialogHost host);
        public delegate bool HostClosing(ModalDialogHost modalDialogHost);
        
        /// <summary>
        /// When assigned, the OK handler replaces the default close and receives true; the dialog
        /// stays open unless the handler closes it.
        /// </summary>
        public ButtonOKClick OnButtonOKClick;
        public ButtonCancelClick OnButtonCancelClick;
        public HostClosing OnHostClosing;
        /// <summary>
        /// Set only through Show(HostClosed) and invoked from ModalDialogHost_Closed.
        /// </summary>
        HostClosed OnHostClosed;

        ClosedReason closedReason = ClosedReason.NotSet;
        /// <summary>
        /// Last seen size of the template root; starting at 0 makes the first real layout count as
        /// a change.
        /// </summary>
        double actualWidth = 0;
        double actualHeight = 0;
	    
		public ModalDialogHost()
		{
			// Required to initialize variables
			InitializeComponent();

			Closed += new EventHandler(ModalDialogHost_Closed);
		}
        
        public UserControl HostedContent
        {
            get { return (UserControl)contentHost.Content; }
            set { contentHost.Content = value; }
        }

        public string Title
        {
            // base.Title is an object, so a null title reads back as an empty string.
            get { return null != base.Title ? base.Title.ToString() : ""; }
            set { base.Title = value; }
        }

        public ClosedReason DialogClosedReason
        {
            get { return closedReason; }
        }

        public bool ButtonOKVisible
        {
            get { return Visibility.Visible == buttonOK.Visibility; }
            set { buttonOK.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool ButtonCancelVisible
        {
            get { return Visibility.Visible == buttonCancel.Visibility; }
            set { buttonCancel.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public void Show(HostClosed onHostClosed)
        {
            // A null callback keeps any previously assigned one instead of clearing it.
            if( null != onHostClosed )
                OnHostClosed = onHostClosed;
            this.Show();
        }

        public void Close(ClosedReason closedReason)
        {
            // Setting DialogResult closes the child window, which runs OnClosing and then the
            // Closed handler; the reason is stored first so the closing hook can read it.
            this.closedReason = closedReason;
            this.DialogResult = (closedReason == ClosedReason.Ok);
        }

        /// <summary>
        /// Watches the template root so the dialog is moved back into place
        /// whenever its size changes.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var rootElement = GetTemplateChild("ContentRoot") as FrameworkElement;
            if( null != rootElement )
                rootElement.LayoutUpdated += new EventHandler(ContentRoot_LayoutUpdated);
        }

        /// <summary>
        /// LayoutUpdated fires on every layout pass, so the cached width and height make the reset
        /// happen only when the size really changes, e.g. 400x300 growing to 400x350; a pass that
        /// leaves the size unchanged keeps any translate offset.
        /// </summary>
        private void ContentRoot_LayoutUpdated(object sender, EventArgs e)
        {
            var rootElement = GetTemplateChild("ContentRoot") as FrameworkElement;
            if (null != rootElement)
            {
                bool layoutChanged = false;
                if (rootElement.ActualHeight != actualHeight)
                {
                    actualHeight = rootElement.ActualHeight;
                    layoutChanged = true;
                }
                if (rootElement.ActualWidth != actualWidth)
                {
                    actualWidth = rootElement.ActualWidth;
                    layoutChanged = true;
                }
                if (layoutChanged)
                {
                    // Zeroing every TranslateTransform in the group drops any offset, returning
                    // the root to the position its layout gives it.
                    var grp = rootElement.RenderTransform as TransformGroup;

                    if (null != grp)
                    {
                        foreach (var o in grp.Children)
                        {
                            if (o is TranslateTransform)
                            {
                                var t = o as TranslateTransform;
                                t.X = 0;
                                t.Y = 0;
                            }
                        }
                    }
                }
            }
        }

        void ModalDialogHost_Closed(object sender, EventArgs e)
        {
            // Unsubscribing makes the closed callback run at most once for this instance.
            this.Closed -= new EventHandler(ModalDialogHost_Closed);

            if (null != OnHostClosed)
                OnHostClosed(this);
        }
	    
		protected override void OnClosing(CancelEventArgs e)
		{
            if (null != OnHostClosing)
            {
                // A false return from the hook cancels the close; with no hook the close proceeds.
                if (!OnHostClosing(this))
                    e.Cancel = true;
            }

            // Closing the modaldialog now
			base.OnClosing(e);
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            if (null != OnButtonOKClick)
                OnButtonOKClick(sender, e, true);
            else
                Close(ClosedReason.Ok);
        }

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // With no Cancel hook, the click closes with reason Cancel and DialogResult false.
            if (null != OnButtonCancelClick)
                OnButtonCancelClick(sender, e, false);
            else
                Close(ClosedReason.Cancel);
        }        
	}
}
