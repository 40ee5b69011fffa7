using Xunit;

// WinForms の UI スレッドと appinfo.xml を共有するので並列に実行しない
[assembly: CollectionBehavior(DisableTestParallelization = true)]
