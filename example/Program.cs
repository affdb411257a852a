/*
 * Each argument is looked up by reflection as a property of Resources and reported by the runtime
 * type of the value it returns, and anything else gets the not-found line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using PROG7311_POE_PART_1.Properties;

namespace PROG7311_POE_PART_1 {
    
    // Prints, for each resource name on the command line, a picture's size or a sound's length, then saves the settings.
    internal static class Program {
        
        private static void Main(string[] args) {
            foreach (string name in args) {
                // Only static non-public properties match, with case-sensitive names, so a public
                // property or a differently cased name yields null.
                PropertyInfo property = typeof(Resources).GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic);
                // A missing property leaves value null, which matches neither type test and
                // reaches the final branch.
                object value = property == null ? null : property.GetValue(null);
                if (value is Bitmap picture) {
                    Console.WriteLine("{0}: picture {1}x{2}", name, picture.Width, picture.Height);
                }
                else if (value is Stream sound) {
                    Console.WriteLine("{0}: sound of {1} bytes", name, sound.Length);
                }
                else {
                    Console.WriteLine("{0}: Resources has no resource of that name", name);
                }
            }
            // This runs once after the loop, even when no arguments were given.
            Settings.Default.Save();
        }
    }
}
