/*
 * Converts a tutorial binary to XML and back, then compares the original and rewritten files byte
 * by byte. It prints the entry count, the first entry's text, both file lengths and the first
 * differing offset.
 */
using System;
using System.IO;
using System.Linq;
using BinXmlConverter.Classes;

class Program
{
    static void Main(string[] args)
    {
        string binPath = @"C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\DATA\Tutorial.bin";
        string xmlPath = @"C:\GDMO\BDMO\DProject_vs2022\Tool\BinXmlConverter2\bin\Debug\net8.0-windows\XML\Tutorial\Tutorial.xml";
        // The rebuilt file goes to a BIN folder beside the DATA folder, so the source file is not
        // overwritten.
        string writtenBinPath = Path.Combine(Path.GetDirectoryName(binPath), "..", "BIN", "Tutorial.bin");

        var entries = TutorialPackage.ReadFromBinary(binPath);
        TutorialPackage.ExportToXml(xmlPath, entries);

        var rebuilt = TutorialPackage.ImportFromXml(xmlPath);
        TutorialPackage.WriteToBinary(writtenBinPath, rebuilt);

        byte[] a = File.ReadAllBytes(binPath);
        byte[] b = File.ReadAllBytes(Path.GetFullPath(writtenBinPath));
        int firstDiff = -1;
        int min = Math.Min(a.Length, b.Length);
        for (int i = 0; i < min; i++)
        {
            if (a[i] != b[i]) { firstDiff = i; break; }
        }
        // If one file is a prefix of the other, the shorter length is reported; for example,
        // lengths 100 and 104 give 100. A value of -1 means the files are identical.
        if (firstDiff == -1 && a.Length != b.Length) firstDiff = min;

        Console.WriteLine($"Counts={entries.Length}");
        Console.WriteLine("FirstText=" + entries.FirstOrDefault()?.s_szText);
        Console.WriteLine($"Roundtrip=len:{a.Length}/{b.Length},firstDiff:{firstDiff}");
    }
}
