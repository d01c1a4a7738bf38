namespace CYLATRO.MobileApp.Shared.Core
{
    using System;

    public interface IMainThreadDispatcher
    {
        void Invoke(Action action);
    }

    public interface IKeyboardVisibilityChanger
    {
        void HideKeyboard();

        void ShowKeyboard();
    }

    public interface IProgressPresenter
    {
        void Show(string identifier, string text = null, string cancel = null, Action cancelAction = null);

        void Dismiss(string identifier);
    }

    public interface IShareService
    {
        void OpenPrivacyNoticeUrl();

        void ReceiveSharedContent(string fileName, string content);
    }
}
