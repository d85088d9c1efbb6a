/*
 * Keeps program parameters as one line of id=value; pairs, ended by €, in parmINI.txt inside a
 * given directory. The constructor opens or creates the file for reading and writing, loads its
 * first line into parmString and then wraps the same stream in a writer. The GetParmFieldAs
 * methods parse values out of parmString, and the SetParmFieldFrom methods rewrite pairs in it in
 * memory. Only WriteParmFile puts the text back into the file, starting at position 0. Numbers are
 * converted to the separator in CineStripScanner.decSep, and doubles are stored with exactly three
 * fraction digits.
 */
using System;
using System.IO;
using System.Windows.Forms;


namespace CineStripScanner
{
    public class ParameterFile
    {
        /// <summary>
        /// The single stream shared by parmFileReader and parmFileWriter, so each of them moves the
        /// same file position.
        /// </summary>
        public FileStream theParmFile;
        public StreamReader parmFileReader;
        public StreamWriter parmFileWriter;
        private static string bS = @"\";
        public static char[] trimChars = new char[] { ' ', '0' };
        private static string newLine = Convert.ToString('\n');

        public static string parmFileName = @"parmINI.txt";
        private string theDirectory;

        /// <summary>
        /// Marks the end of the stored pairs in the file's line.
        /// </summary>
        private static string termination = "€";

        /// <summary>
        /// False when the file could not be opened or after CloseParmFile. While false, the setters
        /// return 0 and change nothing.
        /// </summary>
        public bool isCreated = false;
        public String parmString = "";
        public String parmField = "";
        public string parmFileURL = "";

        public ParameterFile(string aDirectory)
        {
            theDirectory = aDirectory;
            // Both C:\Data\ and C:\Data give C:\Data\parmINI.txt.
            if (theDirectory.EndsWith(bS))
            {
                parmFileURL = aDirectory + parmFileName;
            }
            else
            {
                parmFileURL = aDirectory + bS + parmFileName;
            }
            // If the open fails, no reader or writer is created and parmString stays empty.
            isCreated = Create(parmFileURL);
            if (isCreated)
            {
                parmFileReader = new StreamReader(theParmFile);
                ReadParmFile();
                // The writer is created after the read, and both use theParmFile.
                parmFileWriter = new StreamWriter(theParmFile);
            }
        }

        public static float ConvertStringToFloat(string aValue)
        {
            float convertedValue = 0;
            int decimalCharacterPosition = 0;
            string intPart = "";
            string fractPart = "";
            float intPartValue = 0;
            float fractPartValue = 0;
            // The leading "0" keeps an empty input or ".5" parseable. Because of it, "0" + ".5"
            // puts the separator at index 1, not 0. A minus sign is taken off here and put back at
            // the end, so "-1.5" gives -1.5.
            string worker = "0" + aValue.TrimStart('-');
            // The separator is the dot if the input has one, otherwise the comma. "3,25" becomes
            // worker "03,25" with the comma at 2.
            if (aValue.IndexOf(".") < 0)
            {
                decimalCharacterPosition = worker.IndexOf(",");
            }
            else
            {
                decimalCharacterPosition = worker.IndexOf(".");
            }
            if (decimalCharacterPosition > 0)
            {
                intPart = worker.Substring(0, decimalCharacterPosition);
                fractPart = worker.Substring(decimalCharacterPosition + 1);
                // Pads or cuts the fraction to four digits: "25" becomes "2500", giving 0.25 and
                // 3.25 in all, and "1.23456" keeps "2345", giving 1.2345 without rounding.
                fractPart = fractPart + "0000";
                fractPart = fractPart.Substring(0, 4);
                intPartValue = (float)Convert.ToDouble(intPart);
                fractPartValue = (float)Convert.ToDouble(fractPart);
                fractPartValue = fractPartValue / 10000;
                convertedValue = intPartValue + fractPartValue;
            }
            else
            {
                // No separator: "12" becomes "012" and then 12, and an empty input gives 0.
                intPart = worker;
                convertedValue = (float)Convert.ToDouble(intPart);
            }
            if (aValue.StartsWith("-"))
            {
                convertedValue = -convertedValue;
            }
            return convertedValue;
        }

        /// <summary>
        /// Formats a float with the current decimal separator. Adding 0.00005 first rounds the
        /// value to four fraction digits, so 1.23449 becomes 1.23454 and then the text "1.2345".
        /// </summary>
        public static string ConvertFloatToString(float aValue)
        {
            string converted = "";
            double inValue = aValue;
            string intAsString = "";
            string integerPart = "";
            int pos = 0;

            intAsString = Convert.ToString(inValue + 0.00005);
            converted = intAsString.Trim(trimChars);
            // Looks for CineStripScanner.decSep in the text that Convert.ToString produced.
            pos = intAsString.IndexOf(System.Convert.ToChar( CineStripScanner.decSep));
            switch (pos)
            {
                case -1:
                    // no decimal or fractional components
                    integerPart = intAsString + CineStripScanner.decSep + "0";
                    converted = integerPart;
                    break;
                case 0:
                    // only fractional components so add leading zero
                    converted = "0" + intAsString;
                    break;
                default:
                    // there are characters ahead of the decSep
                    // limit the digits wtih add 00000 and limiting on
                    // pos + digits behind decSep
                    integerPart = intAsString + "00000";
                    // Keeps the integer digits, the separator and four fraction digits. For
                    // 12.3456 the text starts "12.34565", pos is 2 and the first 7 characters give
                    // "12.3456". The padding guarantees that the string is long enough.
                    converted = integerPart.Substring(0, pos + 5);
                    break;
            }
            return converted;
        }
        public int getParmStringLength()
        {
            return parmString.Length;
        }
        public void CloseParmFile()
        {
            if (isCreated)
            {
                try
                {
                    // The reader and writer wrap the same stream, so disposing the reader closes
                    // it. The writer's own dispose can then throw ObjectDisposedException, which
                    // is ignored.
                    this.parmFileReader.Dispose();
                }
                catch (ObjectDisposedException)
                {
                }
                this.parmFileReader = null;

                try
                {
                    this.parmFileWriter.Dispose();
                }
                catch (ObjectDisposedException)
                {
                }
                // Makes a second call do nothing and turns later setter calls into no-ops that
                // return 0.
                isCreated = false;
            }
        }
        public bool Create(string theURL)
        {
            bool result = false;
            try
            {
                // OpenOrCreate gives an empty file on first use, and any exception makes Create
                // return false.
                theParmFile = new FileStream(theURL, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        public int ReadParmFile()
        {
            int pos = 0;

            try
            {
                theParmFile.Position = 0;
                // Only the first line of the file is used.
                parmString = parmFileReader.ReadLine();
                if (parmString.EndsWith(termination))
                {
                    // Everything from the first € on is cut and a newline is added, so "a=1;€"
                    // becomes "a=1;\n". A line without € gets one appended instead.
                    pos = parmString.IndexOf(termination);
                    parmString = parmString.Substring(0, pos) + newLine;

                }
                else
                {
                    parmString = parmString + termination;
                }
            }
            catch (System.Exception)
            {
                // An empty file makes ReadLine return null, and the resulting exception leaves
                // "€\n".
                parmString = termination + newLine;
            }
            return parmString.Length;
        }
        public string getParmString()
        {
            string parmStructure = parmString.Trim();
            int strucLength = parmStructure.Length;
            // Returns an empty string for whitespace-only text, otherwise the untrimmed
            // parmString.
            if (strucLength < 1)
            {
                return "";
            }
            return parmString;
        }
        public String GetParmFieldAsString(string aFieldId)
        {
            string result = "";
            string workStr = "";
            string fieldID = aFieldId + "=";
            int fieldIDStart = 0;
            int fieldPos = 0;
            int fieldEnd = 0;
            int decPosComma = 0;

            if (parmString == null)
            {
                result = "";
            }
            else
            {
                fieldPos = parmString.IndexOf(fieldID);
                if (fieldPos > -1)
                {
                    // Value runs from after the matched "=" to the next ";". In "a=1;speed=2.5;",
                    // asking for speed finds "=" at 9 and ";" at 13 and returns "2.5".
                    fieldIDStart = parmString.IndexOf("=", fieldPos + 1);
                    fieldEnd = parmString.IndexOf(";", fieldIDStart + 1);
                    if (fieldEnd > -1)
                    {
                        result = parmString.Substring(fieldIDStart + 1, fieldEnd - fieldIDStart - 1);
                    }
                    else
                    {
                        result = "";
                    }
                }
                else
                {
                    result = "";
                }
            }
            // Taken before the swap, so 0 means the raw value began with decSep, as in ".5", which
            // becomes "0.5".
            decPosComma = result.IndexOf(CineStripScanner.decSep);

            // Any comma becomes a dot here, and the block below does the reverse. With any other
            // decSep the value is returned unchanged.
            if (CineStripScanner.decSep == ".")
            {
                // komma has to be changed to dot
                workStr = result.Replace(',', '.');
                if (decPosComma == 0)
                {
                    result = "0" + workStr;
                }
                else
                {
                    result = workStr;
                }
            }

            if (CineStripScanner.decSep == ",")
            {
                // dot has to be changed to komma
                workStr = result.Replace('.',',');
                if (decPosComma == 0)
                {
                    result = "0" + workStr;
                }
                else
                {
                    result = workStr;
                }
            }

            return result;
        }

        public Int32 GetParmFieldAsInt32(string aFieldId)
        {
            string parmValueStr = "";
            string worker = "";
            Int32 result = 0;
            int decPosition = 0;

            parmValueStr = GetParmFieldAsString(aFieldId);
            if (parmValueStr.Contains(CineStripScanner.decSep))
            {
                decPosition = parmValueStr.IndexOf(CineStripScanner.decSep);
                // The value is cut at the separator without rounding, so "2.500" gives 2.
                worker = parmValueStr.Substring(0, decPosition);
            }
            else
            {
                worker = parmValueStr;
            }
            // A missing field gives an empty string, which Convert.ToInt32 rejects with
            // FormatException.
            result = Convert.ToInt32(worker);
            return result;
        }

        public float GetParmFieldAsFloat(string aFieldId)
        {
            float aValue = 0;
            string parmValueStr = "";

            parmValueStr = GetParmFieldAsString(aFieldId);
            aValue = ConvertStringToFloat(parmValueStr);
            return aValue;
        }

        public double GetParmFieldAsDouble(string aFieldId)
        {
            double result = 0;
            string parmValueStr = "";
            string decSeparator = ".";
            int decimalCharacterPosition = 0;
            string intPart = "0";
            string fractPart = "000";
            double intPartValue = 0;
            double fractPartValue = 0;
  
            parmValueStr = GetParmFieldAsString(aFieldId);
            if (parmValueStr.Contains("."))
            {
                decSeparator = ".";
            }
            // A comma wins when both characters appear.
            if (parmValueStr.Contains(","))
            {
                decSeparator = ",";
            }
            decimalCharacterPosition = parmValueStr.IndexOf(decSeparator);
            if (decimalCharacterPosition < 0)
            {
                decimalCharacterPosition = parmValueStr.Length;
                // A missing or empty field gives 0.
                if (decimalCharacterPosition < 1)
                {
                    intPart = "0";
                }
                else
                {
                    intPart = parmValueStr;
                }
                fractPart = "000";
                intPartValue = Convert.ToDouble(intPart);
                fractPartValue = 0;
                result = intPartValue;
            }
            else
            {
                intPart = parmValueStr.Substring(0, decimalCharacterPosition);

                fractPart = parmValueStr.Substring(decimalCharacterPosition + 1) + "000";
                // Keeps three fraction digits without rounding: "2,5" gives "500" and 2.5, and
                // "1.23456" gives 1.234.
                fractPart = fractPart.Substring(0, 3);
                intPartValue = Convert.ToDouble(intPart);
                fractPartValue = Convert.ToDouble(fractPart) / 1000;
                // The fraction takes the sign of the value, so "-2.5" gives -2.5.
                if (intPart.StartsWith("-"))
                {
                    fractPartValue = -fractPartValue;
                }
                result = intPartValue + fractPartValue;
            }
            return result;
        }

        public bool WriteParmFile()
        {
            bool result = true;

            try
            {
                // Rewinds the shared stream so the line is written over the start of the file.
                // Flush then pushes the writer's buffer into the file.
                theParmFile.Position = 0;
                parmFileWriter.WriteLine(parmString.Trim());
                parmFileWriter.Flush();
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }
        public int SetParmFieldFromInt32(Int32 anEntryValue, string aFieldId)
        {
            int result = 0;
            string convertedValueStr = "";
            string entryValue = "";
            convertedValueStr = Convert.ToString(anEntryValue);
            entryValue = convertedValueStr.Trim();
            result = SetParmFieldFromString(entryValue, aFieldId);
            return result;
        }

        public int SetParmFieldFromFloat(float anEntryValue, string aFieldId)
        {
            int result = 0;
            // The float is widened to double, so 0.1f arrives as about 0.100000001490116 and is
            // later cut to "0.100".
            double convertedValue = anEntryValue;
            result = SetParmFieldFromDouble(convertedValue, aFieldId);
            return result;
        }

        public int SetParmFieldFromDouble(Double anEntryValue, string aFieldId)
        {
            int result = 0;
            string outStr = "";
            string dblStr = "";
            string intPart = "0";
            string fractPart = "0";
            int decimalCharacterPosition = -1;
            // Convert.ToString writes the current culture's separator, and the two blocks below
            // swap it for decSep.
            dblStr = Convert.ToString(anEntryValue);
            if (CineStripScanner.decSep == ".")
            {
                // komma has to be changed to dot
                outStr = dblStr.Replace(',', '.');
            }
            if (CineStripScanner.decSep == ",")
            {
                // dot has to be changed to komma (Europe)
                outStr = dblStr.Replace('.', ',');
            }
            if (outStr.Contains(CineStripScanner.decSep))
            {
                decimalCharacterPosition = outStr.IndexOf(CineStripScanner.decSep);
            }

            // When no separator is found, the fraction is written as 000, so 7 with decSep "."
            // gives "7.000".
            if (decimalCharacterPosition < 0)
            {
                // we don't have decimal characters, indicate that decimal
                // characters are zero
                decimalCharacterPosition = outStr.Length;
                intPart = outStr;
                fractPart = "000";
            }
            else
            {
                // we have decimal characters so in parmINI.txt we shall have
                // exactly 3 !!!
                intPart = outStr.Substring(0, decimalCharacterPosition);
                fractPart = outStr.Substring(decimalCharacterPosition + 1) + "000";
                // "2.5" gives "2.500", and "1.23456" is cut to "1.234".
                fractPart = fractPart.Substring(0, 3);  // cut it to size
            }
            outStr = intPart + CineStripScanner.decSep + fractPart;
            result = SetParmFieldFromString(outStr, aFieldId);
            return result;
        }
        public int SetParmFieldFromString(string anEntryValue, string aFieldId)
        {
            int result = 0;
            string beforePair = "";
            string afterPair = "";
            string newPair = "";
            string fieldIDStr = aFieldId.Trim() + "=";

            // avoid writing empty character
            if (anEntryValue.Trim().Length == 0)
            {
                // Blank values are rejected with -1 and parmString is left unchanged.
                result = -1;
            }
            else
            {
                if (isCreated)
                {
                    int fieldPosTrigger = 0;
                    int fieldPos = 0;
                    // -1 means the id was not found, so a new pair is added.
                    if ((parmString.Trim().Length < 1) || (parmString == null))
                    {
                        fieldPosTrigger = -1;
                    }
                    else
                    {
                        fieldPosTrigger = parmString.IndexOf(fieldIDStr);
                    }

                    newPair = fieldIDStr + anEntryValue.Trim() + ";";
                    if (fieldPosTrigger < 0)
                    {
                        // Near-empty text such as "€\n" trims to "€", so adding b=2 gives "b=2;€".
                        if (parmString.Trim().Length < 2)
                        {
                            beforePair = "";
                            if (parmString.EndsWith(termination))
                            {
                                afterPair = parmString;
                            }
                            else
                            {
                                afterPair = parmString.Trim() + termination;
                            }
                        }
                        else
                        {
                            int eosPos = 0;
                            // For longer text, any € is first appended if missing. Then only the
                            // text before the last € is kept behind the new pair, so "a=1;\n" plus
                            // b=2 gives "b=2;a=1;".
                            eosPos = parmString.Trim().LastIndexOf(termination);
                            if (eosPos < 0)
                            {
                                parmString = parmString.Trim() + termination;
                                eosPos = parmString.Trim().LastIndexOf(termination);
                            }
                            afterPair = parmString.Substring(0, eosPos);
                        }
                        parmString = newPair + afterPair;
                    }
                    else
                    {
                        // The old pair runs from its id to the next ";", and the pair is replaced
                        // in place. Setting b=5 in "a=1;b=2;\n" gives "a=1;b=5;".
                        fieldPos = parmString.IndexOf(";", fieldPosTrigger + 1);

                        beforePair = parmString.Substring(0, fieldPosTrigger).Trim();
                        afterPair = parmString.Substring(fieldPos + 1).Trim();
                        parmString = beforePair + newPair + afterPair;
                    }
                    // Returns the new length of parmString, which is always positive here.
                    result = parmString.Length;
                }
                else
                {
                    result = 0;
                }
            }
            return result;
        }
    }
}
