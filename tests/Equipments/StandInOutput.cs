using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Lorvolin.Bus.Tests.Equipments
{
    /// <summary>The lines a device stand-in prints after "ready", read on a thread of their own.</summary>
    public sealed class StandInOutput
    {
        private readonly List<string> m_lines = new List<string>();
        private int m_seen;

        public StandInOutput(Process standIn)
        {
            new Thread(() => { string line; while (null != (line = standIn.StandardOutput.ReadLine())) { lock (m_lines) { m_lines.Add(line); } } }) { IsBackground = true }.Start();
        }

        /// <summary>The next line the stand-in prints (after the last one found) that holds the text.</summary>
        public string WaitFor(string text)
        {
            Stopwatch wait = Stopwatch.StartNew();
            while (wait.ElapsedMilliseconds < 10000)
            {
                lock (m_lines)
                {
                    int i = m_lines.FindIndex(m_seen, l => l.Contains(text));
                    if (0 <= i)
                    {
                        m_seen = i + 1;
                        return m_lines[i];
                    }
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("the stand-in printed no \"" + text + "\"");
        }
    }
}
