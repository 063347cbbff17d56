/*
 * Text helpers for progress and file display: remaining-time phrases fetched through LocString
 * keys, byte counts scaled in steps of 1024, and file paths shortened by replacing a middle
 * stretch with three dots. None of the methods keep state, and the seconds overload of the time
 * helper only converts to a TimeSpan first.
 */
using System;
using System.IO;

namespace Jalsavik.Misc
{
	public static class TextHelper
	{
		public static string RemainingTime_FromTimeSpan(TimeSpan timeSpan)
		{
			// Checks run from longest to shortest: 150 seconds is 2.5 minutes and gives the plural
			// key with 2 after flooring, while 90 seconds gives the single-minute key.
			if (timeSpan.TotalMinutes > 2)
			{
				return new LocString("ProgressDialog.Estimated.Minutes", (int)Math.Floor(timeSpan.TotalMinutes));
			}
			else if (timeSpan.TotalMinutes > 1)
			{
				return new LocString("ProgressDialog.Estimated.Minute");
			}
			else if (timeSpan.Seconds > 2)
			{
				// Seconds is the 0 to 59 component, not the total; here TotalMinutes is at most 1,
				// so 45 seconds gives this key with 45, while 2 seconds or less, or a negative
				// span, falls to the finishing key.
				return new LocString("ProgressDialog.Estimated.Seconds", timeSpan.Seconds);
			}
			else
			{
				return new LocString("ProgressDialog.Finishing");
			}
		}

		public static string RemainingTime_FromSeconds(int seconds)
		{
			return RemainingTime_FromTimeSpan(TimeSpan.FromSeconds(seconds));
		}

        /// <summary>Returns a file size in human readable format to two-decimal precision</summary>
        public static string FileSizeToString(Int64 fileSize)
        {
            double fileSizeFloat = fileSize;

            // Below 1024 the raw count is printed; 1536 bytes is under 1048576, so it prints as
            // 1.5 KB with the current culture's decimal separator.
            if (fileSize < 1024)
            {
                return string.Format("{0} Bytes", fileSize);
            }
            else if (fileSize < 1024 * 1024)
            {
                return string.Format("{0:#.0} KB", fileSizeFloat / 1024.0);
            }
            else if (fileSize < 1024 * 1024 * 1024)
            {
                return string.Format("{0:#.0} MB", fileSizeFloat / 1024.0 / 1024.0);
            }
            else if (fileSize < 1024L * 1024L * 1024L * 1024L)
            {
                // The terabyte bound uses long operands because 1024 to the fourth power does not
                // fit in an int, while the gigabyte bound still does.
                return string.Format("{0:#.00} GB", fileSizeFloat / 1024.0 / 1024.0 / 1024.0);
            }
            else
            {
                return string.Format("{0:#.00} TB", fileSizeFloat / 1024.0 / 1024.0 / 1024.0 / 1024.0);
            }
        }
        
        /// <summary>Returns a file size in human readable format with the specified decimal precision</summary>
        public static string FileSizeToString(Int64 fileSize, int decimalPlaces)
        {
            // Decimal places are clamped to 0..3, so 5 gives the pattern 000 and a negative count
            // gives no zeros after the point.
            string decimalPlacesPattern = new string('0', Math.Max(Math.Min(decimalPlaces, 3), 0));

            double fileSizeFloat = fileSize;

            if (fileSize < 1024)
            {
                return string.Format("{0} Bytes", fileSize);
            }
            else if (fileSize < 1024 * 1024)
            {
                return string.Format("{0:#." + decimalPlacesPattern + "} KB", fileSizeFloat / 1024.0);
            }
            else if (fileSize < 1024 * 1024 * 1024)
            {
                return string.Format("{0:#." + decimalPlacesPattern + "} MB", fileSizeFloat / 1024.0 / 1024.0);
            }
            else if (fileSize < 1024L * 1024L * 1024L * 1024L)
            {
                return string.Format("{0:#." + decimalPlacesPattern + "} GB", fileSizeFloat / 1024.0 / 1024.0 / 1024.0);
            }
            else
            {
                return string.Format("{0:#." + decimalPlacesPattern + "} TB", fileSizeFloat / 1024.0 / 1024.0 / 1024.0 / 1024.0);
            }
        }

        /// <summary>
        /// Chops stuff out of a filename string to try and make it fit in the specified number of characters
        /// ie. Shorten("C:\\ThisIsAVeryLongFilename.jpg", 25) returns "C:\\This...Filename.jpg"
        /// </summary>
        public static string ShortenFileName(string fileName, int maxLength)
        {
            if (fileName == null)
            {
                throw new ProgrammingException(new ArgumentNullException("fileName"));
            }

            if (maxLength < 7)
            {
                throw new ProgrammingException(new ArgumentException("maxLength"));
            }

            if (fileName.Length <= maxLength)
            {
                return fileName;
            }

            // With three or more path elements the first element and its separator stay at the
            // front; with two or more, the last element and the separator before it stay at the
            // end.
            string[] pathElements = fileName.Split(Path.DirectorySeparatorChar);
            int firstPartEndIndex = 0;
            if (pathElements.Length >= 3)
            {
                firstPartEndIndex = pathElements[0].Length + 1;
            }
            int lastPartStartIndex = fileName.Length - 1;
            if (pathElements.Length >= 2)
            {
                lastPartStartIndex -= pathElements[pathElements.Length - 1].Length;
            }
            int charsToRemoveTogether = fileName.Length - (lastPartStartIndex - firstPartEndIndex);
            // charsToRemoveTogether counts the kept characters, and this value is the room left
            // once those and the three dots are placed; a negative value means the kept parts must
            // be cut.
            int numCharsToRemove = maxLength - charsToRemoveTogether - 3;
            if (numCharsToRemove < 0)
            {
                // With a backslash separator, C:\ThisIsAVeryLongFilename.jpg (30 characters) at
                // limit 25 keeps 28, a shortfall of 6; the front end falls below 2, is clamped to
                // 2 and the end start moves to 10, giving C:...VeryLongFilename.jpg.
                numCharsToRemove = - numCharsToRemove;
                firstPartEndIndex -= numCharsToRemove;
                if (firstPartEndIndex < 2)
                {
                    // if it still doesn't fit, add the finals 3rd part to the second
                    numCharsToRemove = 2 - firstPartEndIndex;
                    firstPartEndIndex = 2;
                    lastPartStartIndex += numCharsToRemove;
                }
            }
            else if (numCharsToRemove > 0)
            {
                // Spare room is split between both ends with an odd extra going to the end:
                // C:\Dir\Sub\file.txt at limit 16 has one spare character and becomes
                // C:\...b\file.txt.
                bool isOdd = (numCharsToRemove % 2 == 1);
                numCharsToRemove /= 2;
                firstPartEndIndex += numCharsToRemove;
                lastPartStartIndex -= numCharsToRemove + (isOdd ? 1 : 0);
            }

            if (firstPartEndIndex >= lastPartStartIndex)
            {
                return fileName;
            }

            string result = fileName.Remove(firstPartEndIndex, lastPartStartIndex - firstPartEndIndex).Insert(firstPartEndIndex, "...");
            int resultLength = result.Length;
            return result;
        }
	}
}
