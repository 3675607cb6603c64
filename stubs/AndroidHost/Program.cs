// Stand-in for the Android host program: starts the app's launcher activity through the Android
// stand-in, then reads typed commands from standard input and prints the screen after each.
// The app's data folder is the first argument, else IXMETRA_DATA_DIR, else ./appdata.
using Android.App;
using Android.Views;
using Android.Widget;
using StandIn;
using System.Reflection;

Console.OutputEncoding = System.Text.Encoding.UTF8;
Host.Reset(args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("IXMETRA_DATA_DIR") ?? "appdata");
Type launcher = typeof(IxmeTra.MainActivity).Assembly.GetTypes()
    .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
Host.Start(launcher);
Host.RunUntilIdle();
Console.Write(Host.Screen());

string line;
while (Host.Current != null && (line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    Console.WriteLine("> " + line.Trim());
    View view = null;
    if (words[0] is "click" or "type" or "select" or "item")
    {
        try
        {
            view = words.Length > 1 ? Host.Find(words[1]) : null;
        }
        catch (InvalidOperationException e)
        {
            Console.WriteLine(e.Message);
            continue;
        }
        if (view == null)
        {
            Console.WriteLine("no view " + (words.Length > 1 ? words[1] : "(no id given)") + " on the screen");
            continue;
        }
    }
    if (words[0] is "select" or "item" or "wait" && (words.Length < 2 || !int.TryParse(words[^1], out _)))
    {
        Console.WriteLine("usage: " + words[0] + (words[0] == "wait" ? " MS" : " ID N"));
        continue;
    }
    try
    {
        switch (words[0])
        {
            case "show":
                break;
            case "click":
                view.PerformClick();
                break;
            case "type":
                ((EditText)view).Type(words.Length > 2 ? words[2] : "");
                break;
            case "select":
                ((Spinner)view).SetSelection(int.Parse(words[2]));
                break;
            case "item":
                ((AdapterView)view).PerformItemClick(int.Parse(words[2]));
                break;
            case "wait":
                Host.RunFor(int.Parse(words[1]));
                break;
            case "back":
                Dialog top = Host.TopDialog;
                if (top == null) Host.Current.Finish();
                else if (top.Cancelable) top.Cancel();
                break;
            default:
                Console.WriteLine("commands: show, click ID, type ID TEXT, select ID N, item ID N, wait MS, back");
                continue;
        }
        Host.RunUntilIdle();
    }
    catch (Exception e)
    {
        Console.WriteLine("The app stopped: " + e);
        return 1;
    }
    Console.Write(Host.Screen());
}
return 0;
