// Stand-in for the browser with the Silverlight plug-in: starts a Silverlight app from its page
// URL and InitParams, prints its visual tree, and takes the user's actions from standard input.
//   SilverlightHost --app <app assembly name> --page <URL> --init k=v,k=v [--user NAME]
//                   [--participant SIP]
// --user is the display name of the user signed in to Lync, --participant the SIP address of the
// other participant of the conversation that hosts the app.
// Actions, one a line: show | click PATH | check PATH | type PATH TEXT | select PATH INDEX |
// context FILE | quit. PATH is the x:Names from the root visual (or an open ChildWindow) down,
// joined by '/'; a DataGrid cell is GRID/ROW/COLUMN.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Silverlight.Host;

namespace SilverlightHost
{
    public class Host
    {
        public Application App { get; private set; }

        private readonly string app;

        public Host(string app, string page, IDictionary<string, string> initParams, string user = null, string participant = "sip:agent@contact.example")
        {
            LyncClient.SignIn(user, participant);
            this.app = app;
            Type type = Assembly.Load(app).GetTypes().First(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract);
            Deployment.Current.Dispatcher.BeginInvoke(() =>
            {
                App = (Application)Activator.CreateInstance(type);
                App.Start(new Uri(page), initParams);
            });
            Deployment.Current.Dispatcher.WaitIdle();
        }

        public static IDictionary<string, string> ParseInit(string init)
        {
            var values = new Dictionary<string, string>();
            foreach (string pair in (init ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                values[eq < 0 ? pair : pair.Substring(0, eq)] = eq < 0 ? "" : pair.Substring(eq + 1);
            }
            return values;
        }

        /// <summary>Performs one action line, runs the dispatcher until idle; false for quit.</summary>
        public bool Act(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0 || words[0] == "show") return true;
            if (words[0] == "quit") return false;
            string argument = words.Length > 1 ? words[1] : "";
            string rest = words.Length > 2 ? words[2] : "";
            Action action = null;
            Ui(() =>
            {
                switch (words[0])
                {
                    case "click":
                    case "check":
                        action = Click(Find(argument));
                        break;
                    case "type":
                        TextBox textBox = (TextBox)Find(argument);
                        action = () => textBox.Text = rest;
                        break;
                    case "select":
                        object target = Find(argument);
                        int index = int.Parse(rest);
                        action = () => { if (target is DataGrid) ((DataGrid)target).SelectedIndex = index; else ((Selector)target).SelectedIndex = index; };
                        break;
                    case "context":
                        string text = System.IO.File.ReadAllText(argument);
                        action = () => ((Conversation)LyncClient.GetHostingConversation()).ReceiveContextData(app, "text/xml", text);
                        break;
                    default:
                        throw new ArgumentException("Unknown action " + words[0]);
                }
            });
            Deployment.Current.Dispatcher.BeginInvoke(action);
            Deployment.Current.Dispatcher.WaitIdle();
            return true;
        }

        private static Action Click(object target)
        {
            // A click in a cell clicks the button it holds.
            if (target is DataGridCell && ((DataGridCell)target).Content is ButtonBase) target = ((DataGridCell)target).Content;
            var element = target as FrameworkElement;
            // A click in a row of a DataGrid selects that row, as the mouse would.
            for (DependencyObject up = element; up is FrameworkElement; up = ((FrameworkElement)up).Parent)
            {
                var row = up as DataGridRow;
                if (null != row && row.Parent is DataGrid)
                {
                    var grid = (DataGrid)row.Parent;
                    object item = row.DataContext;
                    Action select = () => grid.SelectedItem = item;
                    if (target == row) return select;
                    Action click = Click(target, element);
                    return () => { select(); click(); };
                }
            }
            return Click(target, element);
        }

        private static Action Click(object target, FrameworkElement element)
        {
            var button = target as ButtonBase;
            if (null == button) throw new ArgumentException(Describe(element) + " is not a button");
            return () => button.PerformClick();
        }

        private static void Ui(Action action)
        {
            try { Deployment.Current.Dispatcher.Invoke(action); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>The element at PATH: x:Names from the root visual or an open ChildWindow down.</summary>
        public object Find(string path)
        {
            object current = null;
            foreach (string segment in path.Split('/'))
            {
                if (null == current)
                {
                    var roots = new List<DependencyObject> { App.RootVisual };
                    roots.AddRange(Tree.OpenWindows);
                    current = roots.Where(r => null != r).Select(r => Named(r, segment)).FirstOrDefault(f => null != f);
                }
                else if (current is DataGrid)
                {
                    current = Tree.ChildrenOf((DataGrid)current).ElementAt(int.Parse(segment));
                }
                else if (current is DataGridRow)
                {
                    var row = (DataGridRow)current;
                    var grid = (DataGrid)row.Parent;
                    int column;
                    if (!int.TryParse(segment, out column))
                        column = Tree.Headers(grid).Select(h => "" + h).ToList().IndexOf(segment);
                    current = Tree.ChildrenOf(row).ElementAt(column);
                }
                else
                {
                    current = Named((DependencyObject)current, segment);
                }
                if (null == current) throw new ArgumentException("No element at " + path);
            }
            return current;
        }

        private static object Named(DependencyObject root, string name)
        {
            if (root is FrameworkElement && ((FrameworkElement)root).Name == name) return root;
            // Breadth first, so the nearest element of that name is found.
            var queue = new Queue<object>(Tree.ChildrenOf(root));
            while (queue.Count > 0)
            {
                object next = queue.Dequeue();
                var element = next as FrameworkElement;
                if (null == element) continue;
                if (element.Name == name) return element;
                foreach (object child in Tree.ChildrenOf(element)) queue.Enqueue(child);
            }
            return null;
        }

        /// <summary>The visual tree and the open ChildWindows as the host prints them.</summary>
        public string Print()
        {
            var sb = new StringBuilder();
            Ui(() =>
            {
                Print(sb, App.RootVisual, 0);
                foreach (ChildWindow window in Tree.OpenWindows)
                {
                    sb.AppendLine("[window] " + window.Title);
                    Print(sb, window, 1);
                }
            });
            return sb.ToString();
        }

        private static void Print(StringBuilder sb, object node, int depth)
        {
            var element = node as FrameworkElement;
            if (null == element) return;
            sb.Append(new string(' ', depth * 2)).AppendLine(Describe(element));
            if (element.Visibility == Visibility.Collapsed) return;
            if (element is DataGrid)
            {
                var grid = (DataGrid)element;
                sb.Append(new string(' ', depth * 2 + 2)).AppendLine("columns: " + string.Join(" | ", Tree.Headers(grid)));
                int i = 0;
                foreach (var row in Tree.Rows(grid))
                {
                    sb.Append(new string(' ', depth * 2 + 2)).Append(Equals(row.Key, grid.SelectedItem) ? "> " : "")
                      .AppendLine("row " + i++ + ": " + string.Join(" | ", row.Value.Select(Cell)));
                }
                return;
            }
            if (element is ItemsControl)
            {
                var items = (ItemsControl)element;
                var selector = items as Selector;
                int i = 0;
                foreach (object item in items.Items)
                {
                    if (item is UIElement) { Print(sb, item, depth + 1); continue; }
                    sb.Append(new string(' ', depth * 2 + 2)).Append(null != selector && selector.SelectedIndex == i ? "> " : "")
                      .AppendLine("item " + i + ": " + Display(item, items.DisplayMemberPath));
                    i++;
                }
                return;
            }
            foreach (object child in Tree.ChildrenOf(element))
                Print(sb, child, depth + 1);
        }

        private static string Cell(object content)
        {
            if (content is TextBlock) return ((TextBlock)content).Text;
            if (content is ContentControl) return "[" + ((ContentControl)content).Content + "]";
            return null == content ? "" : content.GetType().Name;
        }

        private static string Display(object item, string path)
        {
            if (null == item) return "";
            if (!string.IsNullOrEmpty(path))
            {
                PropertyInfo property = item.GetType().GetProperty(path);
                if (null != property) return "" + property.GetValue(item, null);
            }
            return item.ToString();
        }

        private static string Describe(FrameworkElement element)
        {
            var sb = new StringBuilder(element.GetType().Name);
            if (!string.IsNullOrEmpty(element.Name)) sb.Append(" #").Append(element.Name);
            if (element is TextBlock) sb.Append(" Text=\"").Append(((TextBlock)element).Text).Append('"');
            if (element is TextBox) sb.Append(" Text=\"").Append(((TextBox)element).Text).Append('"');
            if (element is ContentControl && !(((ContentControl)element).Content is UIElement) && null != ((ContentControl)element).Content)
                sb.Append(" Content=\"").Append(((ContentControl)element).Content).Append('"');
            if (element is ToggleButton) sb.Append(" IsChecked=").Append(((ToggleButton)element).IsChecked);
            if (element is Control && !((Control)element).IsEnabled) sb.Append(" IsEnabled=False");
            if (element.Visibility == Visibility.Collapsed) sb.Append(" Collapsed");
            return sb.ToString();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2) options[args[i].TrimStart('-')] = args[i + 1];
            string app, page;
            if (!options.TryGetValue("app", out app) || !options.TryGetValue("page", out page))
            {
                Console.Error.WriteLine("usage: SilverlightHost --app <app assembly name> --page <URL> --init k=v,k=v [--user NAME]");
                return 2;
            }
            string init, user, participant;
            options.TryGetValue("init", out init);
            options.TryGetValue("user", out user);
            if (!options.TryGetValue("participant", out participant)) participant = "sip:agent@contact.example";
            var host = new Host(app, page, Host.ParseInit(init), user, participant);
            Console.Write(host.Print());
            string line;
            while (null != (line = Console.ReadLine()))
            {
                Console.WriteLine("> " + line);
                try
                {
                    if (!host.Act(line)) break;
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e.Message);
                    continue;
                }
                Console.Write(host.Print());
            }
            return 0;
        }
    }
}
