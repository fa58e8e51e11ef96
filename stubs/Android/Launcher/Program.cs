// Stand-in for the phone's launcher, compiled into the app's Android part so that it runs as a
// program: it starts the activity marked MainLauncher on the stand-in phone and hands it the
// console, one action a line.
internal static class Program
{
    private static void Main() => Android.Phone.Run(typeof(Program).Assembly, System.Console.In, System.Console.Out);
}
