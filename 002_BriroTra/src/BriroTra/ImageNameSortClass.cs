/*
 * Orders path strings by file name alone, ignoring folder and extension, with a case-insensitive
 * comparison. For example, "b\Img2.png" sorts after "a\img1.jpg". Arguments that are not strings
 * make the casts throw.
 */
using System;
using System.Collections;
using System.IO;

namespace BriroTra
{
    public class ImageNameSortClass : IComparer
    {
        #region IComparer Members

        int IComparer.Compare(Object obj1, Object obj2)
        {
            String sString1 = (String)obj1;
            String sString2 = (String)obj2;
            sString1 = Path.GetFileNameWithoutExtension(sString1);
            sString2 = Path.GetFileNameWithoutExtension(sString2);

            return new System.Collections.CaseInsensitiveComparer().Compare(sString1, sString2);
        }
        #endregion
    }
}
