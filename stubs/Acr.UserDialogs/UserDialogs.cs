// Stand-in for the Acr.UserDialogs package: called members only; dialogs are recorded and answered as the host or a test says.
// Test-facing API, on the UserDialogsImpl behind UserDialogs.Instance:
//   Shown          messages of alerts, confirms and toasts, in the order shown (Message, or Title when there is none)
//   Configs        the AlertConfig / ConfirmConfig / ToastConfig objects, in the same order
//   IsLoading, LoadingTitle   whether ShowLoading is in force and the title it was given
//   LoadingTitles  every title ShowLoading was given, in order (the app also shows short notices this way)
//   AlertAnswer    true (default) runs an alert's OnAction at once, as if OK were tapped; false leaves it open
//   ConfirmAnswer  the choice a confirm gets (default: true, OK); its OnAction is run with it at once
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public enum MaskType
    {
        Black,
        Clear,
        Gradient
    }

    public enum ToastPosition
    {
        Top,
        Bottom
    }

    public class AlertConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public Action OnAction { get; set; }
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string OkText { get; set; }
        public string CancelText { get; set; }
        public Action<bool> OnAction { get; set; }
    }

    public class ToastConfig
    {
        public ToastConfig(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
        public ToastPosition Position { get; set; } = ToastPosition.Bottom;
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(2.5);

        public ToastConfig SetPosition(ToastPosition position)
        {
            Position = position;
            return this;
        }

        public ToastConfig SetDuration(int millis)
        {
            Duration = TimeSpan.FromMilliseconds(millis);
            return this;
        }
    }

    public interface IUserDialogs
    {
        void ShowLoading(string title = null, MaskType? maskType = null);
        void HideLoading();
        IDisposable Alert(AlertConfig config);
        Task AlertAsync(string message, string title = null, string okText = null);
        IDisposable Confirm(ConfirmConfig config);
        IDisposable Toast(ToastConfig config);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsImpl();

        // Android start-up hands over the activity; nothing is drawn here, so it is only kept.
        public static object Activity { get; private set; }

        public static void Init(object activity)
        {
            Activity = activity;
        }
    }

    public class UserDialogsImpl : IUserDialogs
    {
        readonly object gate = new object();

        public List<string> Shown { get; } = new List<string>();
        public List<object> Configs { get; } = new List<object>();
        public bool IsLoading { get; private set; }
        public string LoadingTitle { get; private set; }
        public Func<AlertConfig, bool> AlertAnswer { get; set; } = config => true;
        public Func<ConfirmConfig, bool> ConfirmAnswer { get; set; } = config => true;

        public List<string> LoadingTitles { get; } = new List<string>();

        public void ShowLoading(string title = null, MaskType? maskType = null)
        {
            IsLoading = true;
            LoadingTitle = title;
            lock (LoadingTitles)
            {
                LoadingTitles.Add(title);
            }
        }

        public void HideLoading()
        {
            IsLoading = false;
            LoadingTitle = null;
        }

        public IDisposable Alert(AlertConfig config)
        {
            Record(config.Message ?? config.Title, config);
            if (AlertAnswer(config))
            {
                config.OnAction?.Invoke();
            }
            return new Closer();
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            var config = new AlertConfig { Message = message, Title = title, OkText = okText };
            Record(message ?? title, config);
            return Task.CompletedTask;
        }

        public IDisposable Confirm(ConfirmConfig config)
        {
            Record(config.Message ?? config.Title, config);
            bool answer = ConfirmAnswer(config);
            config.OnAction?.Invoke(answer);
            return new Closer();
        }

        public IDisposable Toast(ToastConfig config)
        {
            Record(config.Message, config);
            return new Closer();
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            var config = new ToastConfig(title);
            if (dismissTimer.HasValue)
            {
                config.Duration = dismissTimer.Value;
            }
            return Toast(config);
        }

        void Record(string text, object config)
        {
            lock (gate)
            {
                Shown.Add(text);
                Configs.Add(config);
            }
        }

        class Closer : IDisposable
        {
            public void Dispose()
            {
            }
        }
    }
}
