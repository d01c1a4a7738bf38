/*
 * Stand-in for a Xamarin.Forms renderer: shows the app's current page on the console and takes
 * typed lines. The page's views are printed numbered, as their bindings show them; a number taps
 * a button, row or switch, "N=text" types into entry, picker or stepper N, "back" pops the page,
 * "scan text" has the connected stand-in scanner send the text as a scan, "quit" ends. Alerts,
 * prompts and choice lists are printed and answered from the next line.
 */
namespace CYLATRO.WMS.MobileApp.Platform
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using global::Xamarin.Forms;
    using global::Xamarin.Forms.Internals;

    public class ConsoleRenderer
    {
        private readonly Application _application;
        private readonly TextReader _input;
        private readonly TextWriter _output;
        private readonly List<Action<string>> _elements = new List<Action<string>>();
        private Action<string> _pendingAnswer;

        public ConsoleRenderer(Application application, TextReader input, TextWriter output)
        {
            _application = application;
            _input = input;
            _output = output;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, args) =>
                Ask($"[alert] {args.Title}: {args.Message} (1 = {args.Accept}, 2 = {args.Cancel})",
                    answer => args.SetResult(args.Accept != null && answer.Trim() == "1")));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, args) =>
                Ask($"[prompt] {args.Title}: {args.Message}", answer => args.SetResult(answer)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, args) =>
            {
                var buttons = args.Buttons.ToList();
                Ask($"[choice] {args.Title}: " + string.Join(", ", buttons.Select((b, i) => $"{i + 1} = {b}")) + $" (else {args.Cancel})",
                    answer => args.SetResult(int.TryParse(answer, out var n) && n >= 1 && n <= buttons.Count ? buttons[n - 1] : args.Cancel));
            });
        }

        private Page CurrentPage
        {
            get
            {
                var root = _application.MainPage;
                var modal = root?.Navigation.ModalStack.LastOrDefault();
                var page = modal ?? root;
                return page is NavigationPage navigationPage ? navigationPage.CurrentPage : page;
            }
        }

        /// <summary>
        /// Prints the page, reads a line and carries it out, until "quit" or the input ends.
        /// </summary>
        public void Run()
        {
            while (true)
            {
                if (_pendingAnswer == null)
                {
                    Print();
                }
                _output.Write("> ");
                var line = _input.ReadLine();
                if (line == null || line.Trim() == "quit")
                {
                    return;
                }
                Handle(line);
            }
        }

        private void Ask(string question, Action<string> answer)
        {
            _output.WriteLine(question);
            _pendingAnswer = answer;
        }

        private void Handle(string line)
        {
            if (_pendingAnswer != null)
            {
                var answer = _pendingAnswer;
                _pendingAnswer = null;
                answer(line);
                return;
            }
            // "back" pops the modal or navigation stack directly, so the page's
            // OnBackButtonPressed is never asked first; in Xamarin.Forms, Android's back button
            // goes through SendBackButtonPressed before any page is popped.
            if (line.Trim() == "back")
            {
                var root = _application.MainPage;
                if (root.Navigation.ModalStack.Count > 0)
                {
                    root.Navigation.PopModalAsync();
                }
                else
                {
                    (root as NavigationPage)?.PopAsync();
                }
                return;
            }
            if (line.StartsWith("scan "))
            {
                foreach (var scanner in CYLATRO.MobileApp.Shared.Xamarin.ServiceProvider.Instance.GetInstance<CYLATRO.MobileApp.Shared.Core.Service.IBluetoothService>().BoundedDeviceList.OfType<ConsoleBluetoothBoundedDevice>())
                {
                    scanner.Send(line.Substring(5) + "\r");
                }
                return;
            }
            var parts = line.Split(new[] { '=' }, 2);
            if (int.TryParse(parts[0].Trim(), out var number) && number >= 1 && number <= _elements.Count)
            {
                _elements[number - 1](parts.Length > 1 ? parts[1] : null);
                return;
            }
            _output.WriteLine("? a number, N=text, scan text, back or quit");
        }

        private void Print()
        {
            _elements.Clear();
            var page = CurrentPage;
            FormsPlatform.Enable(page);
            _output.WriteLine();
            _output.WriteLine($"=== {page?.Title} ===");
            if (page is ContentPage contentPage)
            {
                PrintView(contentPage.Content);
            }
        }

        private void Line(string text, Action<string> action)
        {
            _elements.Add(action ?? (_ => { }));
            _output.WriteLine($"{_elements.Count,3}. {text}");
        }

        private void PrintView(View view)
        {
            switch (view)
            {
                case null:
                    return;
                case ScrollView scrollView:
                    PrintView(scrollView.Content);
                    return;
                // Only Layout<View> children are walked, so a ContentView or Frame prints nothing
                // of its content, which a real renderer shows; any view type not matched below is
                // skipped as well.
                case Layout<View> layout:
                    foreach (var child in layout.Children)
                    {
                        PrintView(child);
                    }
                    return;
                case Label label:
                    if (!string.IsNullOrEmpty(label.Text))
                    {
                        Line(label.Text, null);
                    }
                    return;
                case Button button:
                    Line($"[{button.Text}]{(button.IsEnabled ? string.Empty : " (disabled)")}", _ => { if (button.IsEnabled) button.SendClicked(); });
                    return;
                case Switch toggle:
                    Line($"<{(toggle.IsToggled ? "on" : "off")}>", _ => toggle.IsToggled = !toggle.IsToggled);
                    return;
                case Entry entry:
                    // Typing sets Text only and never raises Completed, which a platform
                    // keyboard's return key raises.
                    Line($"{entry.Placeholder}: \"{entry.Text}\"", text => entry.Text = text ?? string.Empty);
                    return;
                case Stepper stepper:
                    Line($"{stepper.Value} ({stepper.Minimum}..{stepper.Maximum})", text => { if (double.TryParse(text, out var v)) stepper.Value = v; });
                    return;
                case Picker picker:
                    PrintPicker(picker);
                    return;
                case ListView listView:
                    PrintList(listView);
                    return;
            }
        }

        private void PrintPicker(Picker picker)
        {
            // Only ItemsSource is listed, so a picker filled through its Items collection shows no
            // choices and cannot be set here.
            var items = picker.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var choices = string.Join(", ", items.Select((item, i) => $"{i + 1}:{item}"));
            Line($"{picker.Title}: {picker.SelectedItem} ({choices})", text =>
            {
                if (int.TryParse(text, out var n) && n >= 1 && n <= items.Count)
                {
                    picker.SelectedItem = items[n - 1];
                }
            });
        }

        private void PrintList(ListView listView)
        {
            var items = listView.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            for (var i = 0; i < items.Count; i++)
            {
                var item = items[i];
                var cell = listView.ItemTemplate?.CreateContent() as Cell;
                var text = item?.ToString();
                // Only a TextCell template yields its bound Text and Detail; any other cell, such
                // as a ViewCell, is shown as the item's ToString instead of its views.
                if (cell is TextCell textCell)
                {
                    textCell.BindingContext = item;
                    text = string.IsNullOrEmpty(textCell.Detail) ? textCell.Text : $"{textCell.Text} - {textCell.Detail}";
                }
                var index = i;
                Line($"- {text}", answer =>
                {
                    var actions = cell?.ContextActions.ToList() ?? new List<MenuItem>();
                    if (answer != null && int.TryParse(answer, out var n) && n >= 1 && n <= actions.Count)
                    {
                        actions[n - 1].Command?.Execute(actions[n - 1].CommandParameter);
                        return;
                    }
                    listView.NotifyRowTapped(index, cell);
                });
                foreach (var action in cell?.ContextActions ?? new List<MenuItem>())
                {
                    _output.WriteLine($"       ({index + 1}={cell.ContextActions.IndexOf(action) + 1}: {action.Text})");
                }
            }
        }
    }
}
