// The tests share the database's settings (series, homologation mode), so they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
