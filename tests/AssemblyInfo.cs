using Xunit;

// The tests share static settings (warning level, payloads in wrist coordinates) and WinForms windows: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
