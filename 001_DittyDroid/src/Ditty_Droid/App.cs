using System;
using Android.OS;
using Ditty.Common;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Ioc;

namespace Ditty_Droid
{
    public static class App
    {
        public static void Init()
        {
            Locator = new ViewModelLocator();
        }

        public static ViewModelLocator Locator { get; private set; }

        // Runs the action on the main thread, after the work already queued there.
        public static void OnSerialMainThread(Action action)
        {
            new Handler(Looper.MainLooper).Post(action);
        }
    }
}
