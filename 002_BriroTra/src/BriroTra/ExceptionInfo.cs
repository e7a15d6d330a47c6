using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace BriroTra
{
    public class ExceptionInfo
    {
        string s;

        /// <summary>
        /// Only the outermost exception's stack trace is recorded. Each nested exception follows
        /// with its level number.
        /// </summary>
        public ExceptionInfo(System.Exception exc)
        {
            s = "Exception:" + Environment.NewLine;
            s += "Stack trace=" + exc.StackTrace + Environment.NewLine;
            s += GetExceptionRecursive(exc, 1);
        }

        private string GetExceptionRecursive(Exception exc, int level)
        {
            if (exc == null) return string.Format("({0})(Inner)Exception=null.", level);

            // Recursion reaches the innermost exception first, but its text is appended after the
            // current one, so output runs outermost first. One exception with no inner gives a
            // level 1 block, then "(2)(Inner)Exception=null.".
            string s2 = GetExceptionRecursive(exc.InnerException, level + 1);
            string s1 = string.Format("({0})Type=" + exc.ToString() + Environment.NewLine, level);
            s1 += string.Format("({0})Message=" + exc.Message + Environment.NewLine, level);
            s1 += string.Format("({0})Source=" + exc.Source + Environment.NewLine, level);
            s2 = s1 + s2;
            return s2;
        }

        public override string ToString()
        {
            return s;
        }
    }
}
