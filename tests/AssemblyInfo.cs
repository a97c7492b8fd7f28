// ゲームの静的状態と代役エンジンは共有なので、テストは順に走らせる
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
