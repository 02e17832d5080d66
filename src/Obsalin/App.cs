/*
 * Gives the program a shared list of forms registered for translation and a timestamped console
 * log of messages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin;

public static class App
{
    /// <summary>The forms that registered for translation.</summary>
    public static List<Form> TranslateForms { get; } = [];

    public static void Debug(string message, string type)
    {
        Console.WriteLine($"{DateTime.Now:HH:mm:ss} [{type}] {message}");
    }
}
