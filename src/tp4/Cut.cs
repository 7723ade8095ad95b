using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace tp4
{
    /*      One [cut] block of the working copy, as the editor (Form1) and
            the New Cut window (Form4) read it    */
    public class Cut
    {
        public string[] Quality = new string[1141], Parameters = new string[1141], ParaUnit = new string[1141];
        /* Mass[quality, parameter, 0] is the lower limit and index 1 the upper */
        public double[,,] Mass = new double[1141, 1141, 2];
        public string[,] OP = new string[1141, 3];
        public int qualCount, paraCount, OP_count;

        /*  Reads the block from its [cut] line at cutStart up to its [end] line;
            a trailing "\" continues a line onto the next one */
        public Cut(string fname, int cutStart)
        {
            List<string> ts = new List<string>();
            foreach (string line in File.ReadLines(fname, Encoding.GetEncoding(1252)).Skip(cutStart).TakeWhile(l => !l.Contains("[end]")))
            {
                ts.AddRange(line.Split(new char[0], StringSplitOptions.RemoveEmptyEntries));
                if (ts.Count > 0 && ts[ts.Count - 1] == "\\")
                {
                    ts.RemoveAt(ts.Count - 1);
                    continue;
                }
                if (ts.Count > 0)
                    readLine(ts);
                ts.Clear();
            }
        }

        /*  Where line n of the working copy begins; the copy ends every line
            with Environment.NewLine */
        public static int LineOffset(string fname, int n)
        {
            return File.ReadLines(fname, Encoding.GetEncoding(1252)).Take(n).Sum(l => l.Length + Environment.NewLine.Length);
        }

        private void readLine(List<string> ts)
        {
            int i;
            switch (ts[0])
            {
                case "Quality:":
                    for (i = 1; i < ts.Count; i++)
                        Quality[qualCount++] = ts[i];
                    break;
                case "Parameters:":
                    /* Name-unit pairs; a unit such as (%) closes its parameter's name */
                    for (i = 1; i < ts.Count; i++)
                        if (ts[i].StartsWith("("))
                            ParaUnit[paraCount++] = ts[i];
                        else
                            Parameters[paraCount] = Parameters[paraCount] == null ? ts[i] : Parameters[paraCount] + " " + ts[i];
                    break;
                case "Optimize:":
                    /* The header "Table Table Table", then entries of three tokens */
                    for (i = 4; i + 2 < ts.Count; i += 3, OP_count++)
                    {
                        OP[OP_count, 0] = ts[i];
                        OP[OP_count, 1] = ts[i + 1];
                        OP[OP_count, 2] = ts[i + 2];
                    }
                    break;
                case "Mass:":
                    /* After "0.00 100000": each quality's lower and upper limit of each parameter */
                    for (i = 3; i + 1 < ts.Count; i += 2)
                    {
                        int n = (i - 3) / 2;
                        Mass[n / paraCount, n % paraCount, 0] = Convert.ToDouble(ts[i]);
                        Mass[n / paraCount, n % paraCount, 1] = Convert.ToDouble(ts[i + 1]);
                    }
                    break;
            }
        }
    }
}
