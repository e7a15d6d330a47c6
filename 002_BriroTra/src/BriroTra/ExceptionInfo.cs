/*
 * Builds a text report of an exception once, at construction, and returns it from ToString. It
 * writes the outer stack trace, then level-numbered Type, Message and Source lines for each
 * exception down the inner chain, ending with a null marker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace BriroTra
{
    public class ExceptionInfo
    {
        string s;

        public ExceptionInfo(System.Exception exc)
        {
            s = "Exception:" + Environment.NewLine;
            s += "Stack trace=" + exc.StackTrace + Environment.NewLine;
            s += GetExceptionRecursive(exc, 1);
        }

        private string GetExceptionRecursive(Exception exc, int level)
        {
            // Ends the recursion. An exception with one inner ends with
            // "(3)(Inner)Exception=null.".
            if (exc == null) return string.Format("({0})(Inner)Exception=null.", level);

            string s2 = GetExceptionRecursive(exc.InnerException, level + 1);
            string s1 = string.Format("({0})Type=", level) + exc.ToString() + Environment.NewLine;
            s1 += string.Format("({0})Message=", level) + exc.Message + Environment.NewLine;
            s1 += string.Format("({0})Source=", level) + exc.Source + Environment.NewLine;
            // Inner text is built first but placed after, so the outer exception comes first.
            s2 = s1 + s2;
            return s2;
        }

        public override string ToString()
        {
            return s;
        }
    }
}
