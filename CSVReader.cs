using System.Collections.Generic;
using System.Text;

public class CSVReader
{
    /// <summary>
    /// Splits one line of a table at its commas. A cell in double quotes may hold commas, and a
    /// doubled quote inside it stands for one quote. An empty cell gives an empty string.
    /// </summary>
    public static string[] SplitCsvLine(string strLine)
    {
        List<string> kCells = new List<string>();
        StringBuilder kCell = new StringBuilder();
        bool bInQuotes = false;
        for (int i = 0; i < strLine.Length; i++)
        {
            char c = strLine[i];
            if (bInQuotes)
            {
                if (c == '"')
                {
                    if (i + 1 < strLine.Length && strLine[i + 1] == '"')
                    {
                        kCell.Append('"');
                        i++;
                    }
                    else
                    {
                        bInQuotes = false;
                    }
                }
                else
                {
                    kCell.Append(c);
                }
            }
            else if (c == '"')
            {
                bInQuotes = true;
            }
            else if (c == ',')
            {
                kCells.Add(kCell.ToString());
                kCell.Length = 0;
            }
            else
            {
                kCell.Append(c);
            }
        }
        kCells.Add(kCell.ToString());
        return kCells.ToArray();
    }
}
