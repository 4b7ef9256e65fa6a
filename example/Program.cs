// Plays the host's part: loads the plug-in, opens args[0], counts its seals, saves to args[1], shows the panel.
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        ICA.ICAInterface ca = new DORSATIX.CA();
        Console.WriteLine("{0} {1} {2} {3} icon {4}", ca.Id, ca.Name, ca.Version, ca.Extension, ca.Icon.Size);
        ca.Init();
        Form window = new Form { Text = ca.Name, Width = 970, Height = 628 };
        ca.Panel.Parent = window;
        Console.WriteLine("LoadDoc: " + ca.LoadDoc(args[0]));
        Console.WriteLine("Seals: " + ca.GetSealCount());
        Console.WriteLine("Save: " + ca.Save(args[1]));
        Application.Run(window);
    }
}
