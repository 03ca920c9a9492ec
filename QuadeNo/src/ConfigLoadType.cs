/// <summary>
/// Where ServerManager.LoadServerByConfig takes the server list from: a file path or the text
/// itself.
/// </summary>
public enum ConfigLoadType
{
    ConfigLoad_FromFile,
    ConfigLoad_FromString,
}
