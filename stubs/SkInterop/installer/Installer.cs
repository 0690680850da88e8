// STAND-IN for the SecrecyKeeper agent installer: the managed computers are stand-ins too, and their
// library (SkInterop.c) carries out "install SID SERVER" when the console starts this service.
public static class Installer
{
    public static int Main(string[] args)
    {
        System.Console.WriteLine("SecrecyKeeper agent installer (stand-in): usage sksetup install SID SERVER");
        return args.Length == 3 && args[0] == "install" ? 0 : 87;
    }
}
