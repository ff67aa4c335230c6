// Stand-in for builder.exe, the Coco Pinyin input method's own dictionary compiler, which can't be had.
// builder.exe <dictionary> <valid hanzi list> <output>
// Reads the dictionary as UTF-16 text, one entry a line: the word, then after a space or tab the rest
// (frequency, pinyin). Keeps the entries whose word uses only hanzi of the valid list (UTF-16 text) and
// writes them to the output as UTF-16 text lines. Prints its counts in plain ASCII.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
namespace CocoDictBuilder.Stubs
{
    static class Builder
    {
        static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: builder.exe <dictionary> <valid hanzi list> <output>");
                return 1;
            }
            try
            {
                string[] lines = File.ReadAllLines(args[0], Encoding.Unicode);
                HashSet<char> valid = new HashSet<char>(File.ReadAllText(args[1], Encoding.Unicode));
                List<string> kept = new List<string>();
                int read = 0;
                foreach (string line in lines)
                {
                    if (line.Trim().Length == 0)
                    {
                        continue;
                    }
                    read++;
                    string word = line.Split(new char[] { ' ', '\t' }, 2)[0];
                    if (valid.IsSupersetOf(word))
                    {
                        kept.Add(line);
                    }
                }
                Console.WriteLine("read {0} entries, kept {1}", read, kept.Count);
                File.WriteAllLines(args[2], kept, Encoding.Unicode);
                Console.WriteLine("wrote " + args[2]);
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("error: " + ex.Message);
                return 1;
            }
        }
    }
}
