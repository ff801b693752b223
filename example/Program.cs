// Starts XTxT as the phone would, then reads one command a line (see Phone.Command) and shows the screen after each.
using System;
using XTxT.Example;

var phone = new Phone();
Console.WriteLine(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null)
{
    // Blank lines are skipped because Command needs at least a command and a name.
    if (line.Trim() == "") continue;
    // A failing command prints its message, and the screen is still shown.
    try { phone.Command(line); }
    catch (Exception e) { Console.WriteLine("! " + e.Message); }
    Console.WriteLine(phone.Screen());
}
