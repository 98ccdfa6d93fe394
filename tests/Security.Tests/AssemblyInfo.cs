// WinForms dialogs and the process-wide reader list and SSL mode don't mix with parallel test classes.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
