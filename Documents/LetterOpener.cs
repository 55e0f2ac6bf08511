/*
 * Opens a saved letter file for viewing, trying three ways in turn: the Word interop wrapper, Word
 * as a separate process, then WordPad. The letter's FileName is appended to the folder path given
 * at construction, so that path must end with a separator. Returns null when any attempt succeeds,
 * and the interop exception when all fail.
 */
using System;
using BusinessRules;
using OfficeProxy;
using System.Diagnostics;

namespace Documents
{
    public class LetterOpener
    {
        private Letter letter;
        private string path;

        public LetterOpener(Letter pLetter, string pPath)
        {
            this.letter = pLetter;
            this.path = pPath;
        }            


        public Exception OpenInWord2003(){
            Exception returnException = null;
            try {
                // Trying to open it with interop's active word application
                WordWrapper wordApplication = new WordWrapper();
                // A new wrapper is created on each call. Any exception from creating it or opening
                // the file moves control to the process fallbacks.
                wordApplication.openExistentDocument(this.path + this.letter.FileName);
                return null;
            }
            catch(Exception ex){
                returnException = ex;


                // Opening document in word 2003, tried assuming office general install for a pc

                string parameters = "\"" + this.path + this.letter.FileName + "\"";
                // The Program Files folder comes from the system, and the quotes let Process treat
                // a path with spaces as one file name.
                string app = "\"" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Microsoft Office\\OFFICE11\\WINWORD\"";
                try{
                    using Process wordProcess = new Process();
                    wordProcess.EnableRaisingEvents = false;
                    wordProcess.StartInfo.FileName = app;
                    wordProcess.StartInfo.Arguments = parameters;
                    wordProcess.Start();
                    return null;
                }
                catch{
                    string app2 = "\"" + System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles) + "\\Windows NT\\Accessories\\wordpad\"";
                    try{
                        using Process wpProcess = new Process();
                        wpProcess.EnableRaisingEvents = false;
                        wpProcess.StartInfo.FileName = app2;
                        wpProcess.StartInfo.Arguments = parameters;
                        wpProcess.Start();
                        return null;
                    }
                    catch{
                    }
                }
            }       
            
            // This line is reached only after both fallbacks throw. Their exceptions are
            // discarded, and the interop one is returned.
            return returnException;
        }

    }
}
