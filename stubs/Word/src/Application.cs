// Stand-in for Word's Application and Documents: opening a document file and the application events the add-in hooks.
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);

    public delegate void ApplicationEvents4_DocumentChangeEventHandler();

    public class Application
    {
        private Document activeDocument;

        public Application()
        {
            this.Documents = new Documents(this);
        }

        public event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;

        public event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;

        public Documents Documents { get; }

        /// <summary>
        /// Throws COMException when no document is open, as Word does.
        /// </summary>
        public Document ActiveDocument
        {
            get
            {
                if (this.activeDocument == null)
                {
                    throw WordErrors.NoDocumentOpen();
                }
                return this.activeDocument;
            }
        }

        /// <summary>
        /// DocumentChange is raised here only when a document is opened, while Word also raises it
        /// when a document is created or another document becomes active.
        /// </summary>
        internal void Activate(Document document)
        {
            this.activeDocument = document;
            this.DocumentOpen?.Invoke(document);
            this.DocumentChange?.Invoke();
        }
    }

    /// <summary>
    /// Only Open is here; Word's Documents collection also has Count, Item, Add and Close.
    /// </summary>
    public class Documents
    {
        private readonly Application application;

        internal Documents(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// Loads the document file, makes it the active document, then raises DocumentOpen and DocumentChange.
        /// </summary>
        public Document Open(string FileName)
        {
            Document document = Document.Load(Path.GetFullPath(FileName));
            this.application.Activate(document);
            return document;
        }
    }

    internal static class WordErrors
    {
        private static COMException Error(int number, string message)
        {
            return new COMException(message, unchecked((int)0x800A0000) | number);
        }

        internal static COMException NoDocumentOpen() => Error(4248, "This command is not available because no document is open.");

        internal static COMException AlreadyProtected() => Error(4605, "This method or property is not available because the document is already protected.");

        internal static COMException WrongPassword() => Error(5485, "The password is incorrect.");

        internal static COMException ProtectedDocument() => Error(4605, "This method or property is not available because this command is not available for reading.");

        internal static COMException LockedControl() => Error(6124, "You are not allowed to edit this selection because it is protected.");

        internal static COMException NotACheckBox() => Error(6275, "This property is only available for check box content controls.");

        internal static COMException NoSuchMember() => Error(5941, "The requested member of the collection does not exist.");
    }
}
