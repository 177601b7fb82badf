/*
 * Exercises the shared Silverlight UI controls through the test host. Each test builds a control
 * inside Ui.Run, drives it with clicks, key presses or property changes, and then checks the
 * visual tree, the open window list or the captured output. Named finds buttons by element name
 * inside a dialog's tree. HoverButton exposes an image button's protected mouse handlers so the
 * tests can call them. MenuApp is the application the navigation test starts through the host.
 * Assertions mostly run after Ui.Run returns, so each action has finished before its effect is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QUASAREL.Common.UI;
using QUASAREL.Common.UI.Controls;
using QUASAREL.Common.UI.Controls.NotificationDialog;
using QUASAREL.Common.UI.Extensions;
using QUASAREL.Common.UI.Shared;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using Silverlight.Host;
using Xunit;
using DataGrid = System.Windows.Controls.DataGrid;
using Menu = QUASAREL.Common.UI.Controls.Menu;
using Toolbar = QUASAREL.Common.UI.Controls.Toolbar;

namespace QUASAREL.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection never run in parallel, and these tests read shared state
    /// such as the open window list and the current application.
    /// </summary>
    [Collection("UI")]
    public class CommonUiTests
    {
        /// <summary>
        /// Takes the first descendant whose Name matches and casts it to Button; if no element
        /// matches, First throws, and if the element is not a Button, the cast throws.
        /// </summary>
        static Button Named(FrameworkElement root, string name) { return (Button)Tree.Descendants(root).OfType<FrameworkElement>().First(e => e.Name == name); }

        [Fact]
        public void ModalDialogHostClosesThroughItsButtonsAndHandlers()
        {
            // Records the reason passed to the Show callback, so the test can count how many
            // closes reached that callback.
            var closed = new List<ModalDialogHost.ClosedReason>();
            ModalDialogHost dialog = null;
            Ui.Run(() =>
            {
                dialog = new ModalDialogHost { Title = "Confirm", HostedContent = new UserControl() };
                dialog.Show(h => closed.Add(h.DialogClosedReason));
            });
            Assert.Contains(dialog, Tree.OpenWindows);
            Assert.IsType<UserControl>(dialog.HostedContent);

            // A closing hook that returns false vetoes the close, so the OK click leaves the
            // dialog open.
            dialog.OnHostClosing = h => false;
            Ui.Click(Named(dialog, "buttonOK"));
            Assert.Contains(dialog, Tree.OpenWindows);

            dialog.OnHostClosing = null;
            bool? handled = null;
            // The cancel handler receives the result false, and the dialog still stays open after
            // the click.
            dialog.OnButtonCancelClick = (s, e, result) => handled = result;
            Ui.Click(Named(dialog, "buttonCancel"));
            Assert.False(handled);
            Assert.Contains(dialog, Tree.OpenWindows);

            // With no veto and no cancel, OK closes the dialog, reports Ok once and sets
            // DialogResult to true.
            Ui.Click(Named(dialog, "buttonOK"));
            Assert.DoesNotContain(dialog, Tree.OpenWindows);
            Assert.Equal(new[] { ModalDialogHost.ClosedReason.Ok }, closed);
            Assert.True(dialog.DialogResult);

            // Shown again without a callback and closed with Cancel, the dialog does not add to
            // the earlier list, which still holds one entry.
            Ui.Run(() => { dialog.Show(); dialog.Close(ModalDialogHost.ClosedReason.Cancel); });
            Assert.Single(closed);

            // Hiding the OK button through the property collapses the named button in the
            // template.
            Ui.Run(() => dialog.ButtonOKVisible = false);
            Assert.False(dialog.ButtonOKVisible);
            Assert.Equal(Visibility.Collapsed, Named(dialog, "buttonOK").Visibility);
        }

        [Fact]
        public void ChildWindowTurnsTheRootVisualBackOnWhenClosed()
        {
            Ui.Run(() =>
            {
                // The root visual is disabled by hand, and closing the dialog is expected to
                // enable it again.
                new Application().RootVisual = new UserControl();
                Application.Current.RootVisual.SetValue(Control.IsEnabledProperty, false);
                var window = new ModalDialogHost();
                window.Show();
                window.Close(ModalDialogHost.ClosedReason.Cancel);
            });
            Assert.True(((Control)Application.Current.RootVisual).IsEnabled);
        }

        [Fact]
        public void ProgressDialogStaysOpenUntilEveryKeyIsCompleted()
        {
            // The second argument is a format string filled from the remaining arguments, so
            // "Loading {0}" with "surveys" shows "Loading surveys"; both keys share one
            // ProgressModal.
            Ui.Run(() => { ProgressDialog.InProgress("a", "Loading {0}", "surveys"); ProgressDialog.InProgress("b", "Saving"); });
            ProgressModal modal = Tree.OpenWindows.OfType<ProgressModal>().Single();
            var grid = (DataGrid)modal.FindName("dataGridMessages");
            Assert.Equal(new[] { "Loading surveys", "Saving" }, Tree.Rows(grid).Select(r => ((ProgressMessage)r.Key).Text));

            // With key b still pending, completing a marks its row Completed but keeps the window
            // open.
            Ui.Run(() => ProgressDialog.Completed("a"));
            Assert.Contains(modal, Tree.OpenWindows);
            Assert.Equal("Completed", ((ProgressMessage)Tree.Rows(grid)[0].Key).StatusText);
            // Completing the last pending key closes the window.
            Ui.Run(() => ProgressDialog.Completed("b"));
            Assert.Empty(Tree.OpenWindows.OfType<ProgressModal>());

            Ui.Run(() => ProgressDialog.InProgress("c", "Again"));
            Assert.Single(Tree.OpenWindows.OfType<ProgressModal>());
            // A task that starts while the last window is still closing gets a window of its own.
            Ui.Run(() => { ProgressDialog.Completed("c"); ProgressDialog.InProgress("d", "Next"); });
            modal = Tree.OpenWindows.OfType<ProgressModal>().Single();
            Assert.Equal("Next", ((ProgressMessage)Tree.Rows((DataGrid)modal.FindName("dataGridMessages")).Single().Key).Text);
            // CancelAll closes the window even though key d was never completed.
            Ui.Run(() => ProgressDialog.CancelAll());
            Assert.Empty(Tree.OpenWindows.OfType<ProgressModal>());
        }

        [Fact]
        public void HeadersShowTheirText()
        {
            Ui.Run(() =>
            {
                var header = new Header { Text = "Surveys" };
                var thin = new ThinHeader { Text = "Sessions" };
                Assert.Equal("Surveys", ((TextBlock)header.FindName("textBlockHeaderText")).Text);
                Assert.Equal("Sessions", ((TextBlock)thin.FindName("textBlockHeaderText")).Text);
            });
        }

        /// <summary>
        /// Raises the protected mouse handlers directly, and reads the image element named "image"
        /// to see which source is currently shown.
        /// </summary>
        class HoverButton : ImageButton
        {
            public void Enter() { OnMouseEnter(new MouseEventArgs()); }
            public void Leave() { OnMouseLeave(new MouseEventArgs()); }
            public void Press() { OnMouseLeftButtonDown(new MouseButtonEventArgs()); }
            public ImageSource Shown { get { return ((Image)FindName("image")).Source; } }
        }

        [Fact]
        public void ImageButtonShowsTheImageOfItsStateAndBlinksWhileWaiting()
        {
            var normal = new System.Windows.Media.Imaging.BitmapImage();
            var hot = new System.Windows.Media.Imaging.BitmapImage();
            var disabled = new System.Windows.Media.Imaging.BitmapImage();
            HoverButton button = null;
            // UseWait makes a click start the waiting border blink checked below.
            Ui.Run(() => button = new HoverButton { ImageNormal = normal, ImageHot = hot, ImageDisabled = disabled, UseWait = true });
            Ui.Run(() => button.Enter());
            Assert.Same(hot, button.Shown);
            Ui.Run(() => button.Leave());
            Assert.Same(normal, button.Shown);
            // A press shows the hot image, the same as hovering.
            Ui.Run(() => button.Press());
            Assert.Same(hot, button.Shown);
            Ui.Run(() => button.IsEnabled = false);
            Assert.Same(disabled, button.Shown);
            Ui.Run(() => button.IsEnabled = true);

            Brush initial = button.BorderBrush;
            Ui.Click(button);
            // The pause gives the wait blink time to change the border, and WaitIdle lets queued
            // dispatcher work finish before the colour is read.
            Thread.Sleep(1300);
            Deployment.Current.Dispatcher.WaitIdle();
            Assert.Equal(Colors.Yellow, Assert.IsType<SolidColorBrush>(button.BorderBrush).Color);
            // StopWait restores the exact brush the button had before the click.
            Ui.Run(() => button.StopWait());
            Assert.Same(initial, button.BorderBrush);
        }

        /// <summary>A page of menu and toolbar items, started by the host like an app.</summary>
        public class MenuApp : Application
        {
            /// <summary>
            /// The pane and toolbar are built in Startup, so they only exist once the host starts
            /// the application.
            /// </summary>
            public MenuApp()
            {
                Startup += (s, e) =>
                {
                    var pane = new Menu.Pane();
                    pane.Children.Add(new Menu.PaneItem { Name = "paneItem", Type = "report", Content = "Reports", NavigateUri = new Uri("http://127.0.0.1/reports") });
                    var toolbar = new Toolbar.Toolbar();
                    toolbar.Children.Add(new Toolbar.ToolbarItem { Name = "toolbarItem", Content = "Help", NavigateUri = new Uri("http://127.0.0.1/help"), TargetName = "_blank" });
                    RootVisual = new StackPanel { Children = { pane, toolbar } };
                };
            }
        }

        [Fact]
        public void MenuAndToolbarItemsNavigateWhenClicked()
        {
            var host = new SilverlightHost.Host("QUASAREL.Tests", "http://127.0.0.1/index.aspx", new Dictionary<string, string>());
            // Print renders the element tree as text, including each item's name and content.
            Assert.Contains("PaneItem #paneItem Content=\"Reports\"", host.Print());
            // A pane item click reports its URI; a toolbar item also reports its target name after
            // the URI.
            Assert.Contains("Navigate: http://127.0.0.1/reports", Ui.Output(() => host.Act("click paneItem")));
            Assert.Contains("Navigate: http://127.0.0.1/help _blank", Ui.Output(() => host.Act("click toolbarItem")));
        }

        [Fact]
        public void ComboBoxEnumHelperPopulatesAndSelectsByValue()
        {
            Ui.Run(() =>
            {
                var comboBox = new ComboBox();
                // The helper fills the combo box from the members of SurveyInfo.eType.
                var helper = new ComboBoxEnumHelper<SurveyInfo.eType>(comboBox);
                // Passing true puts a blank item " " first, so Conversation sits at index 1 and
                // Document at index 2.
                helper.Populate(true);
                Assert.True(helper.HasEmpty);
                Assert.Equal(new[] { " ", "Conversation", "Document" }, helper.Items.Select(i => i.ToString()));
                helper.SelectedValue = SurveyInfo.eType.Document;
                Assert.Equal(2, comboBox.SelectedIndex);
                comboBox.SelectedIndex = 1;
                Assert.Equal(SurveyInfo.eType.Conversation, helper.SelectedValue);
                // With the blank item present, clearing selects index 0 and the helper reports
                // null.
                helper.ClearSelection();
                Assert.Equal(0, comboBox.SelectedIndex);
                Assert.Null(helper.SelectedValue);

                helper.Populate();
                Assert.False(helper.HasEmpty);
                Assert.Equal(2, helper.Items.Length);
                // Without the blank item there is nothing to select for null, so the index becomes
                // -1.
                helper.SelectedValue = null;
                Assert.Equal(-1, comboBox.SelectedIndex);
                // A type argument that is not an enum is rejected when the helper is constructed.
                Assert.Throws<NotSupportedException>(() => new ComboBoxEnumHelper<int>(comboBox));
            });
        }

        [Fact]
        public void DefaultButtonServiceClicksTheNamedButtonOnEnter()
        {
            int clicks = 0;
            Ui.Run(() =>
            {
                var textBox = new TextBox();
                var button = new Button { Name = "buttonSearch" };
                button.Click += (s, e) => clicks++;
                var panel = new StackPanel { Children = { textBox, button } };
                // The default button is given by name and is found among the text box's siblings
                // in the panel.
                DefaultButtonService.SetDefaultButton(textBox, "buttonSearch");
                // Of these three keys, only the Enter pressed while the button was enabled counts:
                // Escape is ignored, and the disabled button is not clicked, hence one click.
                textBox.RaiseKey(Key.Escape);
                textBox.RaiseKey(Key.Enter);
                button.IsEnabled = false;
                textBox.RaiseKey(Key.Enter);
            });
            Assert.Equal(1, clicks);
        }

        [Fact]
        public void CheckBoxListReportsEachChangeOrOneForTheBatch()
        {
            Ui.Run(() =>
            {
                var list = new CheckBoxList();
                var checkedValues = new List<object[]>();
                var uncheckedValues = new List<object[]>();
                list.OnChecked = v => checkedValues.Add(v);
                list.OnUnChecked = v => uncheckedValues.Add(v);
                list.Add(1, "One");
                list.Add(2, "Two", true);
                list.Add(3, "Three");
                Assert.Equal(new object[] { 2 }, list.SelectedValues);

                var boxes = Tree.Descendants(list).OfType<CheckBox>().ToList();
                boxes[0].IsChecked = true;
                Assert.Equal(new object[] { 1 }, checkedValues.Single());
                // With true, one callback carries only the values that changed: 1 and 2 are
                // already checked, so the batch is {3}, and the total number of calls is 2.
                list.SelectAll(true);
                Assert.Equal(new object[] { 3 }, checkedValues.Last());
                Assert.Equal(2, checkedValues.Count);
                // With false, each box reports on its own, so unchecking three boxes gives three
                // calls.
                list.ClearSelection(false);
                Assert.Equal(3, uncheckedValues.Count);
                Assert.Empty(list.SelectedValues);
                // An item with empty text is refused with an Exception.
                Assert.Throws<Exception>(() => list.Add(4, ""));
            });
        }

        [Fact]
        public void RadioButtonListKeepsOneSelectedAndNotifiesOncePerChange()
        {
            Ui.Run(() =>
            {
                var list = new RadioButtonList();
                var notified = new List<int?>();
                list.SelectedIndexChanged = (s, e) => notified.Add(e.SelectedIndex);
                list.Add(new ListItem("a", "A"));
                // Selecting through Add does not notify, so the only notifications are 2 and then
                // null.
                list.Add(new ListItem("b", "B"), true);
                list.Add(new ListItem("c", "C"));
                Assert.Equal(1, list.SelectedIndex);
                list.SelectedValue = "c";
                Assert.Equal("C", list.SelectedItem.Text);
                Assert.Equal(new bool?[] { false, false, true }, Tree.Descendants(list).OfType<RadioButton>().Select(r => r.IsChecked));
                list.SelectedIndex = null;
                Assert.Null(list.SelectedValue);
                Assert.Equal(new int?[] { 2, null }, notified);
                // An unknown value clears the index to null instead of throwing.
                list.SelectedValue = "zz";
                Assert.Null(list.SelectedIndex);
                // An index past the last item throws.
                Assert.Throws<Exception>(() => list.SelectedIndex = 3);
            });
        }

        [Fact]
        public void MiscGridHelpersAddAndClearCells()
        {
            Ui.Run(() =>
            {
                var grid = new Grid();
                // The heading is a bold TextBlock placed in row 2. Together with the splitter and
                // the alternate backgrounds, the three calls add five children.
                Misc.SetTableHeading(grid, 1, "Score", 2);
                Misc.SetTableSectionSplitter(grid, "Section", 0, 3);
                Misc.SetTableRowAlternateBackground(grid, true, false, 4, 0, 2);
                Assert.Equal(5, grid.Children.Count);
                var heading = grid.Children.OfType<TextBlock>().First();
                Assert.Equal("Score", heading.Text);
                Assert.Equal(FontWeights.Bold.ToString(), heading.FontWeight.ToString());
                Assert.Equal(2, Grid.GetRow(heading));
                // Clearing removes two of the five children, leaving three.
                Misc.ClearAllChildren(grid, 1, 2);
                Assert.Equal(3, grid.Children.Count);
                // An indeterminate (null) check state counts as not checked.
                Assert.False(Misc.IsChecked(new CheckBox { IsChecked = null }));
            });
        }

        [Fact]
        public void DataGridCountsItsRows()
        {
            Ui.Run(() =>
            {
                var grid = new DataGrid();
                // With no ItemsSource the count is 0; with two items it is 2.
                Assert.Equal(0, grid.GetRowCount());
                grid.ItemsSource = new[] { "a", "b" };
                Assert.Equal(2, grid.GetRowCount());
            });
        }
    }
}
