namespace Obsalin;

/// <summary>The host's account that a plug-in instance works for.</summary>
public class Account
{
    public int Id { get; set; }
    public string Code { get; set; } = "";
    public string Name { get; set; } = "";
}
