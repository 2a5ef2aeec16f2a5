using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// One main window at a time: Windows Forms is not shared between threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ORAO_BASKET.Tests
{
    /// <summary>
    /// Opens MainForm as Program.Main does and reaches its controls and methods by name.
    /// </summary>
    public sealed class Form : IDisposable
    {
        public readonly MainForm Main = new MainForm();

        public T Get<T>(string Name)
        {
            return (T)typeof(MainForm).GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Main);
        }

        public object Call(string Name, params object[] Arguments)
        {
            return typeof(MainForm).GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Main, Arguments);
        }

        public void Dispose()
        {
            Main.Dispose();
        }
    }
}
