/*
 * Writes an AviSynth script for an image sequence already on disk, optionally for one color
 * channel given as a name suffix.
 */
using System;
using System.IO;

namespace LumaviewBasic
 {
    class SaveAviSynthFile
     {
         /// <summary>
         /// A channel such as Red turns the pattern into cap_%06d_Red.tif and the script into
         /// cap_Red.avs; a null or empty channel adds no suffix.
         /// </summary>
         public static void saveFile(string folder,string fileNameRoot,string channel,string filenameExtension,int startingIndex,int endingIndex,float frameRate)
         {   
             string multiColor = "";
             if (null != channel && 0<channel.Length)
             {
                multiColor = "_" + channel;
             }
        
             //**********************************************************
             // Write the AviSynth file.
             //
                string strOut = string.Format("#Input file\r\n"+
                           "ImageSource( \"{0}\\{1}_%06d{2}{3}\", start = {4}, end = {5}, use_Devil=false, fps={6} )\r\n"+
                           "# Convert to YV12 Colorspace: 'very good for compression.  You don't want to use RGB, bloats the file size'.\r\n"+
                           "ConvertToYV12()",
                           folder,
                           fileNameRoot,
                           multiColor,
                           filenameExtension,
                           startingIndex,
                           endingIndex,
                           frameRate.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture));

             String strPath = string.Format("{0}\\{1}.avs", folder, fileNameRoot + multiColor);

             using (StreamWriter sw = new StreamWriter(strPath))
             {
                sw.WriteLine(strOut);
             }
             //**********************************************************             
             
         }
    }
}
