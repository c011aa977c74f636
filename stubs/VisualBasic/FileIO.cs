// 置き換え（stubs/）: .NET Framework の Microsoft.VisualBasic.dll の代わり。Debian の Mono にはこのアセンブリがないため、
// DA-1 が使うもの（取り込みファイルを読む TextFieldParser、FileUtil の FileSystem.RenameFile/RenameDirectory/MoveFile）だけを
// 同じ名前で持つ。Mono は同じ名前とバージョン（10.0.0.0）のこのアセンブリをプログラムの横から読み込む。
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

[assembly: AssemblyVersion("10.0.0.0")]

namespace Microsoft.VisualBasic.FileIO
{
    /// <summary>区切り文字で区切ったテキストファイルを読む（項目を囲む二重引用符、前後の空白の除去、空行の読み飛ばしは本物と同じ）</summary>
    public class TextFieldParser : IDisposable
    {
        private readonly StreamReader reader;
        private string nextLine;

        public TextFieldParser(string path, Encoding defaultEncoding)
        {
            this.reader = new StreamReader(path, defaultEncoding, true);
            this.Skip();
        }

        public string[] Delimiters { get; set; }

        public bool EndOfData { get { return this.nextLine == null; } }

        /// <summary>次の行の項目を読みます（引用符の中の区切り文字、"" と改行は項目の一部）</summary>
        public string[] ReadFields()
        {
            if (this.nextLine == null)
            {
                return null;
            }
            List<string> fields = new List<string>();
            string line = this.nextLine;
            int i = 0;
            while (true)
            {
                StringBuilder field = new StringBuilder();
                while (i < line.Length && char.IsWhiteSpace(line[i]) && !this.IsDelimiter(line, i)) i++;
                if (i < line.Length && line[i] == '"')
                {
                    for (i++; ; i++)
                    {
                        if (i >= line.Length)
                        {
                            string more = this.reader.ReadLine();
                            if (more == null) break;
                            field.Append('\n');
                            line = more;
                            i = -1;
                        }
                        else if (line[i] == '"' && i + 1 < line.Length && line[i + 1] == '"') field.Append(line[++i]);
                        else if (line[i] == '"') { i++; break; }
                        else field.Append(line[i]);
                    }
                    while (i < line.Length && !this.IsDelimiter(line, i)) i++;
                    fields.Add(field.ToString());
                }
                else
                {
                    while (i < line.Length && !this.IsDelimiter(line, i)) field.Append(line[i++]);
                    fields.Add(field.ToString().Trim());
                }
                if (i >= line.Length) break;
                i += this.DelimiterLength(line, i);
            }
            this.Skip();
            return fields.ToArray();
        }

        public void Close() { this.reader.Close(); }

        public void Dispose() { this.Close(); }

        private void Skip()
        {
            do { this.nextLine = this.reader.ReadLine(); } while (this.nextLine != null && this.nextLine.Trim().Length == 0);
        }

        private bool IsDelimiter(string line, int index) { return this.DelimiterLength(line, index) > 0; }

        private int DelimiterLength(string line, int index)
        {
            foreach (string delimiter in this.Delimiters ?? new string[0])
            {
                if (string.CompareOrdinal(line, index, delimiter, 0, delimiter.Length) == 0) return delimiter.Length;
            }
            return 0;
        }
    }

    /// <summary>ファイルとフォルダの名前の変更と移動</summary>
    public static class FileSystem
    {
        public static void RenameFile(string file, string newName)
        {
            File.Move(file, Path.Combine(Path.GetDirectoryName(file), newName));
        }

        public static void RenameDirectory(string directory, string newName)
        {
            Directory.Move(directory, Path.Combine(Path.GetDirectoryName(directory), newName));
        }

        public static void MoveFile(string sourceFileName, string destinationFileName, bool overwrite)
        {
            if (overwrite && File.Exists(destinationFileName)) File.Delete(destinationFileName);
            File.Move(sourceFileName, destinationFileName);
        }
    }
}
