/*
 * Loads the program's text for one language from a file named Const_<language>.txt. Each non-blank
 * line starting with C or M holds a number and a quoted text, which go into the constants or
 * messages array at that index. The file is read twice: once to count entries and size the arrays,
 * and once to fill them. getConstant and getMessage then return the trimmed text, and getStatus
 * reports whether the second pass finished.
 */
using System;
using System.IO;

namespace CineStripScanner
{
    public class LangConstants
    {
        private String[] allMessages;
        private String[] allConstants;
        /// <summary>
        /// Stays a single space until SetValues ends with "OK" or the failure text.
        /// </summary>
        private String status = " ";
        public const string bs = "\x005C";
        public const string sc = "\x003B";
        public const char dq = '\x0022';
        private StreamReader file = null;

        public void setLanguageValues(String aLanguage, String aPath)
        {
            // Only placeholders, because SetValues replaces both arrays with sizes counted from
            // the file.
            allMessages = new String[65];
            allConstants = new String[130];

            // With language DE and path C:\App, the file read is C:\App\Const_DE.txt.
            this.SetValues(aPath + "\\" + "Const_" + aLanguage + ".txt");
        }
        public string getStatus()
        {
            return status;
        }
        public string getMessage(int aIndex)
        {
            // Messages
            return allMessages[aIndex].Trim();
        }
        public string getConstant(int aIndex)
        {
            // Constants
            return allConstants[aIndex].Trim();
        }
        private void SetValues(String aPath)
        {
            String nr = "";
            int i = 0;
            string wrk = "";
            string worker;
            string readLine = "";
            int noConstants = 0;
            int noMessages = 0;
            int offset = 2; // when compared item looks like CXXX
            int dqStart = 7;
            int dqEnd = 0;

            try
            {
                file = new StreamReader(aPath);
            }
            catch (Exception)
            {
                 // Falls back to the English file in the same folder; the second pass reads it too.
                 aPath = aPath.Substring(0, aPath.LastIndexOf(bs)) + "\\Const_EN.txt";
                 // If the English file cannot be opened either, this exception is not caught here
                 // and leaves SetValues.
                 file = new StreamReader(aPath);
            }
 
            try
            {
                // First pass counts the lines starting with C and with M, and any read error here
                // is ignored.
                while ((readLine = file.ReadLine()) != null)
                {
                    if (readLine.Trim().Length > 0)
                    {
                        worker = readLine;
                        if (worker.StartsWith("C"))
                        {
                            noConstants++;
                        }
                        if (worker.StartsWith("M"))
                        {
                            noMessages++;
                        }
                    }
                }
                file.Close();
                file.Dispose();

                file = null;

            }
            catch (Exception )
            {
            }

            // Arrays are exactly as long as the counts, so the numbers in the file must run from 0
            // to count minus one. A higher number throws and ends the second pass.
            allMessages = new String[noMessages];
            allConstants = new String[noConstants];
            
            file = new StreamReader(aPath);
            try
            {
                while ((readLine = file.ReadLine()) != null)
                {
                        if (readLine.Trim().Length > 0)
                        {
                            worker = readLine;
                            if (worker.StartsWith("C"))
                            {
                                // The three characters at positions 2 to 4 give the index, and the
                                // text is everything between the first and last double quote. A C
                                // line with 012 there and "Start" in quotes sets allConstants[12]
                                // to Start.
                                nr = worker.Substring(offset, 3);
                                i = Convert.ToInt32(nr);
                                dqEnd = worker.LastIndexOf( dq);                             
                                dqStart = worker.IndexOf(dq) + 1;
                                wrk = worker.Substring(dqStart, dqEnd - dqStart);
                                allConstants[i] = wrk;
                            }
                            if (worker.StartsWith("M"))
                            {
                                nr = worker.Substring(offset, 3);
                                i = Convert.ToInt32(nr);
                                dqEnd = worker.LastIndexOf(dq);
                                dqStart = worker.IndexOf(dq) + 1;
                                wrk = worker.Substring(dqStart, dqEnd - dqStart);
                                allMessages[i] = wrk;
                            }
                        }
                }
                file.Close();
                status = "OK";
            }
            catch (Exception)
            {
                file.Close();
                // Entries read before the error keep their values, and later lines are not read.
                status = "no language constants set.";
            }
        }
    }
}
