using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Provides utility methods for common file operations used by LifeCheck and LifeReports.
    /// </summary>
    public class FileHelpers
    {
        /// <summary>
        /// Removes ALL whitespace and invalid characters from a file name
        /// </summary>
        public static string SanitizeFileName(string input)
        {
            // Blank or null input, or input made only of invalid characters, gives an empty
            // string. Callers need a fallback name for that case.
            if (string.IsNullOrWhiteSpace(input))
                return string.Empty;
            // Control characters are among the invalid characters. For example, "Brake Disc: Rear"
            // becomes "BrakeDiscRear".
            char[] invalidChars = Path.GetInvalidFileNameChars();
            return new string(input
                .Where(c => !invalidChars.Contains(c)) // remove invalid
                .ToArray())
                .Replace(" ", ""); // remove spaces

        }

        /// <summary>
        /// Opens a file using the system's default application associated with its file type.
        /// </summary>
        /// <param name="filePath">The absolute path of the file to open.</param>
        /// <returns>True if the file was successfully opened; otherwise, false.</returns>
        public static bool OpenFile(string filePath)
        {
            // Every failure is reported to the user here and the method returns false, so callers
            // should not show a second message.
            if (!File.Exists(filePath))
            {
                MessageBox.Show("The file could not be found.", "Open File",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                // With shell execute, the file opens in its associated application instead of
                // being run as a program.
                Process.Start(new ProcessStartInfo
                {
                    FileName = filePath,
                    UseShellExecute = true // Crucial for using the Windows file association system
                });
                return true;
            }
            catch (Win32Exception)
            {
                // This exception is common if the file association is missing (e.g., .xcd with no viewer)
                MessageBox.Show("No application is associated with this type of file.", "Open File",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            catch (Exception ex)
            {
                 // A general error catch for file locks or permissions
                MessageBox.Show($"The file could not be opened.\r\n\r\n{ex.Message}", "Open File",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
