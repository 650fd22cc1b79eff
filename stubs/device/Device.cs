// Stand-in for the phone's platform services, which MAUI Essentials leaves unimplemented on plain
// net10.0: a device that reports Android (or the platform set) and keeps its preferences in memory.
// The start and the tests install it; the app itself never names it.
using System.Reflection;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;

namespace Stubs;

public class Device : IDeviceInfo, IPreferences
{
    readonly Dictionary<string, object> preferences = new();

    public DevicePlatform Platform { get; set; } = DevicePlatform.Android;
    public string Model => "stand-in";
    public string Manufacturer => "stand-in";
    public string Name => "stand-in";
    public string VersionString => "1.0";
    public Version Version => new(1, 0);
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;

    /// <summary>Makes a new device the one that DeviceInfo and Preferences answer from.</summary>
    public static Device Install()
    {
        var device = new Device();
        const BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        typeof(DeviceInfo).GetMethod("SetCurrent", flags)!.Invoke(null, [device]);
        typeof(Preferences).GetMethod("SetDefault", flags)!.Invoke(null, [device]);
        return device;
    }

    public bool ContainsKey(string key, string? sharedName = null) => preferences.ContainsKey(key);
    public void Remove(string key, string? sharedName = null) => preferences.Remove(key);
    public void Clear(string? sharedName = null) => preferences.Clear();
    public void Set<T>(string key, T value, string? sharedName = null) => preferences[key] = value!;
    public T Get<T>(string key, T defaultValue, string? sharedName = null) =>
        preferences.TryGetValue(key, out var value) ? (T)value : defaultValue;
}
