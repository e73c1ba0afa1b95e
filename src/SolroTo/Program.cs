/*
 * Entry point that starts the XAML application on an STA thread and creates App there.
 */
using System;

namespace SolroTo;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Microsoft.UI.Xaml.Application.Start((p) =>
        {
            var context = new Microsoft.UI.Dispatching.DispatcherQueueSynchronizationContext(
                Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread());
            // Installed before App exists, so awaits in App and its window resume on this UI
            // thread's dispatcher queue.
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            new App();
        });
    }
}
