namespace CYLATROWMSMobileApp.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Platform;
    using CYLATRO.WMS.MobileApp.ViewModel.Base;
    using CYLATRO.WMS.MobileApp.ViewModel.Start;
    using CYLATRO.WMS.MobileServer;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;

    /// <summary>
    /// The stand-in mobile server (stubs/MobileServer), started once for the test run on a free port.
    /// </summary>
    public static class StandInServer
    {
        private static readonly Lazy<string> Current = new Lazy<string>(() => Start());
        private static readonly Lazy<string> Old = new Lazy<string>(() => Start("--old-server"));

        /// <summary>
        /// The address as a user types it: 127.0.0.1:port.
        /// </summary>
        public static string Address => Current.Value;

        public static string OldServerAddress => Old.Value;

        /// <summary>
        /// The data of the server at Address.
        /// </summary>
        public static MobileServerState State { get; private set; }

        private static string Start(params string[] options)
        {
            var app = MobileServerProgram.Build(options.Append("0").ToArray());
            app.StartAsync().GetAwaiter().GetResult();
            State = options.Length > 0 ? State : (MobileServerState)app.Services.GetService(typeof(MobileServerState));
            return new Uri(app.Urls.First()).Authority;
        }

        /// <summary>
        /// Starts the app, adds the stand-in server through the server list's domain, selects it and
        /// logs in through the start page's entry; gives the app's navigation page.
        /// </summary>
        public static async Task<NavigationPage> StartAppAndLoginAsync(string userName = "lager", string password = "lager")
        {
            var root = (NavigationPage)StartedApp.Create().MainPage;
            FormsPlatform.Enable(root.CurrentPage);
            var domain = ServiceProvider.Instance.GetInstance<MobileServerListDomain>();
            await domain.AddMobileServerAsync(Address);
            domain.SelectMobileServerInList(domain.SettingsData.MobileServers.Single());
            var userState = ServiceProvider.Instance.GetInstance<UserStateViewModel>();
            await AnswerPromptsAsync(() => ((StartViewModel)root.CurrentPage.BindingContext).LoginCommand.Execute(null),
                () => userState.UserState.UserName != null, userName, password);
            return root;
        }

        /// <summary>
        /// Waits until the condition holds (at most the given seconds) and asserts it.
        /// </summary>
        public static async Task WaitAsync(Func<bool> condition, int seconds = 5)
        {
            for (var i = 0; i < seconds * 20 && !condition(); i++)
            {
                await Task.Delay(50);
            }
            Xunit.Assert.True(condition());
        }

        /// <summary>
        /// Runs the steps while every choice list (action sheet) is answered with the option choose picks.
        /// </summary>
        public static async Task AnswerChoicesAsync(Func<Task> steps, Func<IEnumerable<string>, string> choose)
        {
            var subscriber = new object();
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName, (page, args) => args.SetResult(choose(args.Buttons)));
            try
            {
                await steps();
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(subscriber, Page.ActionSheetSignalName);
            }
        }

        /// <summary>
        /// Runs the action, answers its prompts in order and waits until ended() holds (at most 10 s).
        /// </summary>
        public static async Task AnswerPromptsAsync(Action action, Func<bool> ended, params string[] answers)
        {
            var subscriber = new object();
            var queue = new Queue<string>(answers);
            MessagingCenter.Subscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName, (page, args) => args.SetResult(queue.Dequeue()));
            try
            {
                action();
                for (var i = 0; i < 200 && !ended(); i++)
                {
                    await Task.Delay(50);
                }
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, PromptArguments>(subscriber, Page.PromptSignalName);
            }
        }
    }
}
