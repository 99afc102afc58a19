// Starts the app through the Android host, then lets an exception escape a worker thread, which
// ends the process as it ends an Android app.
using System;
using System.Reflection;
using System.Threading;
using Common.Mobile.Android.Application;
using Plugin.CurrentActivity;

Assembly.Load("AndroidHost").EntryPoint.Invoke(null, new object[] { new string[0] });
var activity = (SharedMainApplication) CrossCurrentActivity.Current.Activity;
activity.ErrorDetected += (sender, args) => Console.WriteLine("ErrorDetected");
new Thread(() => throw new InvalidOperationException(args[0])).Start();
Thread.Sleep(Timeout.Infinite);
