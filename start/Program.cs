// Unity プレイヤーの代わりに、シーンを組み立ててゲームを動かす
public static class Program
{
    public static int Main(string[] args)
    {
        // Exit code comes from Runner.Run: 2 for bad arguments, else 0.
        return Runner.Run(args, System.Console.Out);
    }
}
