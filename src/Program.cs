using SolroTo;

Microsoft.UI.Xaml.Application.Start((callback) => {
    var context = new Microsoft.UI.Dispatching.DispatcherQueueSynchronizationContext(
        Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread());
    // Installed before App is constructed so awaits in UI code resume on this thread's dispatcher.
    System.Threading.SynchronizationContext.SetSynchronizationContext(context);
    new App();
});
