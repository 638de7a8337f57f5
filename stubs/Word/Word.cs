// Stands in for Microsoft.Office.Interop.Word (the Word host program). Our own code, not Microsoft's:
// a document is a plain text file. Open reads its text, Find/Replace works on that text, Save and
// SaveAs write the text back as plain text (UTF-8). Only the members the program calls are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Word
{
    public enum WdStoryType
    {
        wdMainTextStory = 1
    }

    public enum WdBreakType
    {
        wdPageBreak = 7
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0
    }

    public enum WdFindWrap
    {
        wdFindContinue = 1
    }

    public enum WdReplace
    {
        wdReplaceAll = 2
    }

    public interface _Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Application Application { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>
    /// As in the interop assembly, Application is an interface; its CoClass attribute lets
    /// <c>new Application()</c> create an <see cref="ApplicationClass"/>.
    /// </summary>
    [ComImport, Guid("6D4C9C5A-3B1E-4F0B-9A51-2C6E1B7D8F01"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application
    {
    }

    public interface Documents
    {
        Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform);

        Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible);
    }

    public interface _Document
    {
        Application Application { get; }
        Range Content { get; }
        StoryRanges StoryRanges { get; }
        Words Words { get; }
        void Activate();
        void Save();
        void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks);
        Range Range(ref object Start, ref object End);
    }

    public interface Document : _Document
    {
    }

    public interface Range
    {
        Find Find { get; }
        void Copy();
        void Paste();
        void InsertBreak(ref object Type);
        void Collapse(ref object Direction);
        void InsertFile(string FileName, object Range, object ConfirmConversions, object Link, object Attachment);
    }

    public interface Find
    {
        bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl);
    }

    public interface Words
    {
        Range Last { get; }
    }

    public interface StoryRanges
    {
        Range this[WdStoryType Index] { get; }
    }

    /// <summary>
    /// The host program: its open documents, the active one, and a clipboard for Copy and Paste.
    /// </summary>
    public class ApplicationClass : Application
    {
        private readonly DocumentsCollection documents;
        internal Document active;
        internal string clipboard = "";

        public ApplicationClass()
        {
            documents = new DocumentsCollection(this);
        }

        public Documents Documents
        {
            get { return documents; }
        }

        public Document ActiveDocument
        {
            get
            {
                if (active == null)
                    throw new InvalidOperationException("No document is open.");
                return active;
            }
        }

        public Application Application
        {
            get { return this; }
        }

        /// <summary>Closes every document without saving what was not saved.</summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.list.Clear();
            active = null;
        }

        /// <summary>On this system a path written with backslashes is read with slashes.</summary>
        internal static string LocalPath(object fileName)
        {
            string path = Convert.ToString(fileName);
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            return path;
        }
    }

    internal class DocumentsCollection : Documents
    {
        private readonly ApplicationClass app;
        internal readonly List<TextDocument> list = new List<TextDocument>();

        internal DocumentsCollection(ApplicationClass app)
        {
            this.app = app;
        }

        /// <summary>Reads the file as text and makes it the active document.</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            string path = ApplicationClass.LocalPath(FileName);
            TextDocument doc = new TextDocument(app, path, File.ReadAllText(path));
            list.Add(doc);
            app.active = doc;
            return doc;
        }

        /// <summary>A new empty document, made active; it has no file until SaveAs.</summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            TextDocument doc = new TextDocument(app, null, "");
            list.Add(doc);
            app.active = doc;
            return doc;
        }
    }

    /// <summary>
    /// A document: its file and its text.
    /// </summary>
    internal class TextDocument : Document
    {
        private readonly ApplicationClass app;
        private string path;
        internal readonly StringBuilder text;

        internal TextDocument(ApplicationClass app, string path, string content)
        {
            this.app = app;
            this.path = path;
            text = new StringBuilder(content);
        }

        public Application Application
        {
            get { return app; }
        }

        /// <summary>The whole text; the range follows the text as it grows or shrinks.</summary>
        public Range Content
        {
            get { return new TextRange(this, 0, 0, true); }
        }

        public StoryRanges StoryRanges
        {
            get { return new TextStoryRanges(this); }
        }

        public Words Words
        {
            get { return new TextWords(this); }
        }

        public void Activate()
        {
            app.active = this;
        }

        public void Save()
        {
            if (path == null)
                throw new InvalidOperationException("The document has no file name; use SaveAs.");
            Write();
        }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            path = ApplicationClass.LocalPath(FileName);
            Write();
        }

        /// <summary>With both ends missing, the whole text as a fixed range.</summary>
        public Range Range(ref object Start, ref object End)
        {
            int start = (Start == null || Start is System.Reflection.Missing) ? 0 : Convert.ToInt32(Start);
            int end = (End == null || End is System.Reflection.Missing) ? text.Length : Convert.ToInt32(End);
            return new TextRange(this, start, end, false);
        }

        private void Write()
        {
            File.WriteAllText(path, text.ToString(), new UTF8Encoding(true));
        }

        internal ApplicationClass App
        {
            get { return app; }
        }
    }

    /// <summary>
    /// A stretch of a document's text, from Start to End; the main story is the whole text.
    /// </summary>
    internal class TextRange : Range
    {
        internal readonly TextDocument doc;
        private int start;
        private int end;
        private bool whole;

        internal TextRange(TextDocument doc, int start, int end, bool whole)
        {
            this.doc = doc;
            this.start = start;
            this.end = end;
            this.whole = whole;
        }

        internal int Start
        {
            get { return whole ? 0 : Math.Min(start, doc.text.Length); }
        }

        internal int End
        {
            get { return whole ? doc.text.Length : Math.Min(end, doc.text.Length); }
        }

        public Find Find
        {
            get { return new TextFind(this); }
        }

        public void Copy()
        {
            doc.App.clipboard = doc.text.ToString(Start, End - Start);
        }

        public void Paste()
        {
            SetText(doc.App.clipboard);
        }

        /// <summary>A page break (form feed) takes the place of the range.</summary>
        public void InsertBreak(ref object Type)
        {
            SetText("\f");
        }

        public void Collapse(ref object Direction)
        {
            int s = Start, e = End;
            if (Direction is WdCollapseDirection && (WdCollapseDirection)Direction == WdCollapseDirection.wdCollapseEnd)
                s = e;
            else
                e = s;
            start = s;
            end = e;
            whole = false;
        }

        /// <summary>The text of the file takes the place of the range.</summary>
        public void InsertFile(string FileName, object Range, object ConfirmConversions, object Link, object Attachment)
        {
            SetText(File.ReadAllText(ApplicationClass.LocalPath(FileName)));
        }

        /// <summary>Replaces the range's text; the range then covers the new text.</summary>
        internal void SetText(string value)
        {
            int s = Start, e = End;
            doc.text.Remove(s, e - s);
            doc.text.Insert(s, value);
            if (!whole)
            {
                start = s;
                end = s + value.Length;
            }
        }
    }

    internal class TextFind : Find
    {
        private readonly TextRange range;

        internal TextFind(TextRange range)
        {
            this.range = range;
        }

        /// <summary>
        /// Finds FindText in the range (in the whole text when Wrap is wdFindContinue), ignoring case
        /// unless MatchCase is true, and with Replace wdReplaceAll puts ReplaceWith in place of every
        /// occurrence (of the first one with any other Replace value). The other options are not used
        /// by the program and are ignored. Returns whether the text was found.
        /// </summary>
        public bool Execute(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace, ref object MatchKashida, ref object MatchDiacritics,
            ref object MatchAlefHamza, ref object MatchControl)
        {
            string find = Convert.ToString(FindText);
            if (string.IsNullOrEmpty(find))
                return false;
            StringComparison comparison = (MatchCase is bool && (bool)MatchCase) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            bool all = Replace is WdReplace && (WdReplace)Replace == WdReplace.wdReplaceAll;
            bool replace = !(Replace == null || Replace is System.Reflection.Missing);
            string with = (ReplaceWith == null || ReplaceWith is System.Reflection.Missing) ? "" : Convert.ToString(ReplaceWith);

            StringBuilder text = range.doc.text;
            int from = range.Start;
            int to = range.End;
            if (Wrap is WdFindWrap && (WdFindWrap)Wrap == WdFindWrap.wdFindContinue)
            {
                from = 0;
                to = text.Length;
            }

            bool found = false;
            int at = from;
            while (at <= to - find.Length)
            {
                int index = text.ToString(at, to - at).IndexOf(find, comparison);
                if (index < 0)
                    break;
                found = true;
                index += at;
                if (!replace)
                    break;
                text.Remove(index, find.Length);
                text.Insert(index, with);
                to += with.Length - find.Length;
                at = index + with.Length;
                if (!all)
                    break;
            }
            return found;
        }
    }

    internal class TextWords : Words
    {
        private readonly TextDocument doc;

        internal TextWords(TextDocument doc)
        {
            this.doc = doc;
        }

        /// <summary>
        /// The last "word" of a document is its closing paragraph mark; a plain text has none, so
        /// this is the empty place at the end of the text.
        /// </summary>
        public Range Last
        {
            get { return new TextRange(doc, doc.text.Length, doc.text.Length, false); }
        }
    }

    internal class TextStoryRanges : StoryRanges
    {
        private readonly TextDocument doc;

        internal TextStoryRanges(TextDocument doc)
        {
            this.doc = doc;
        }

        /// <summary>The main text story is the whole text.</summary>
        public Range this[WdStoryType Index]
        {
            get { return new TextRange(doc, 0, 0, true); }
        }
    }
}
