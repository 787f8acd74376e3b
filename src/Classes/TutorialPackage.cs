/*
 * Converts tutorial text strings between a binary file, made of an Int32 count and then
 * length-prefixed strings, and XML with one attribute per entry; the read and write methods mirror
 * each other's layout.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace BinXmlConverter.Classes;

public class TutorialEntry
{
    public string s_szText;
}

public static class TutorialPackage
{
    public static TutorialEntry[] ReadFromBinary(string path)
    {
        using var reader = new BinaryReader(File.OpenRead(path));
        // ToArray runs the lazy Select before the reader is disposed, reading exactly the stored
        // count of strings.
        return Enumerable.Range(0, reader.ReadInt32()).Select(i => new TutorialEntry { s_szText = reader.ReadString() }).ToArray();
    }

    public static void ExportToXml(string path, TutorialEntry[] entries)
    {
        new XElement("Tutorial", entries.Select(e => new XElement("Entry", new XAttribute("s_szText", e.s_szText)))).Save(path);
    }

    public static TutorialEntry[] ImportFromXml(string path)
    {
        // Takes every child element whatever its name; a missing attribute gives null text.
        return XElement.Load(path).Elements().Select(e => new TutorialEntry { s_szText = (string)e.Attribute("s_szText") }).ToArray();
    }

    public static void WriteToBinary(string path, TutorialEntry[] entries)
    {
        // GetFullPath makes a bare file name still yield its directory.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        using var writer = new BinaryWriter(File.Create(path));
        writer.Write(entries.Length);
        // Null text makes BinaryWriter.Write throw.
        foreach (var entry in entries) writer.Write(entry.s_szText);
    }
}
