/*
 * Uninstalls by emptying and deleting the Bin folder and the bootstrapper executable, both
 * resolved against the current working directory rather than the executable's location, once the
 * user confirms. The result is shown in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace UninstallElixer
{
    class Program
    {
        static void Main(string[] args)
        {
            if (Directory.Exists(@".\Bin"))
            {
                Console.WriteLine("Are you sure you would like to uninstall Elixer?");
                Console.WriteLine("Type 'Yes' or 'No' and press enter.");
                string reply = Console.ReadLine();
                // The comparison is exact and case-sensitive, so "yes" or any other reply ends the
                // program without deleting anything or showing a message.
                if (reply == "Yes")
                {
                    Console.WriteLine("Elixer is being uninstalled. Please wait.");
                    DirectoryInfo dir = new DirectoryInfo(@".\Bin");

                    foreach (FileInfo file in dir.GetFiles())
                    {
                        file.Delete();
                    }
                    foreach (DirectoryInfo subDirectory in dir.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }
                    Thread.Sleep(2500);
                    // The non-recursive Directory.Delete throws on a non-empty folder, which is
                    // why files and subfolders are removed first.
                    Directory.Delete(@".\Bin");
                    File.Delete(@".\Elixer_Bootstrapper.exe");
                    MessageBox.Show("Elixer has been uninstalled successfully.");
                }
            }
            else
            {
                MessageBox.Show("Seems like Elixer isn't installed, so it cannot be uninstalled.");
                Environment.Exit(0);
            }
        }
    }
}
