// Stand-in for System.Management (Mono's throws NotImplementedException), a device stand-in:
// "Select * From Win32_processor" gives one object per processor listed in /proc/cpuinfo, whose
// "ProcessorID" is built from that processor's own identifying entries. Only what the programs call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
  public class ManagementObject
  {
    readonly Dictionary<string, object> properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
    internal ManagementObject(string processorId) { properties["ProcessorID"] = processorId; }
    public object this[string name] => properties[name];
  }

  public class ManagementObjectCollection : IEnumerable
  {
    readonly List<ManagementObject> objects;
    internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }
    public int Count => objects.Count;
    public IEnumerator GetEnumerator() => objects.GetEnumerator();
  }

  public class ManagementObjectSearcher
  {
    // Entries that name what a processor is (x86, then Arm); clock and load figures change and are left out.
    static readonly string[] IdentifyingKeys =
      { "vendor_id", "cpu family", "model", "stepping", "microcode", "flags",
        "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision", "Features" };

    public ManagementObjectSearcher(string query) { }

    public ManagementObjectCollection Get()
    {
      var text = File.ReadAllText("/proc/cpuinfo");
      var blocks = text.Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
        .Where(b => b.TrimStart().StartsWith("processor", StringComparison.Ordinal)).ToList();
      if (blocks.Count == 0) blocks.Add(text);
      return new ManagementObjectCollection(blocks.Select(b => new ManagementObject(ProcessorId(b))).ToList());
    }

    static string ProcessorId(string block)
    {
      var entries = block.Split('\n').Select(l => l.Split(new[] { ':' }, 2))
        .Where(p => p.Length == 2).GroupBy(p => p[0].Trim()).ToDictionary(g => g.Key, g => g.First()[1].Trim());
      var own = string.Join("|", IdentifyingKeys.Where(entries.ContainsKey).Select(k => k + "=" + entries[k]));
      if (own.Length == 0) own = block;
      // FNV-1a over the entries, written as 16 hex digits like a Windows processor ID.
      ulong hash = 14695981039346656037;
      foreach (char c in own) { hash ^= c; hash *= 1099511628211; }
      return hash.ToString("X16");
    }
  }
}
