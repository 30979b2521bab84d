// Stand-in for iTextSharp 5 (iTextSharp.text.pdf) over PdfPig: only the members that
// 002_SysPDFReader calls. Every object keeps the reader it came from, so an indirect
// reference can be resolved through that reader's document.
using System;
using System.Collections.Generic;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Filters;
using UglyToad.PdfPig.Tokens;

namespace iTextSharp.text.pdf
{
    public class PdfReader : IDisposable
    {
        internal readonly PdfDocument Document;

        /// <summary>Opens a PDF file; throws when the file is not a PDF.</summary>
        public PdfReader(string filename)
        {
            Document = PdfDocument.Open(filename);
        }

        public PdfDictionary Catalog
        {
            // Each call wraps a new PdfDictionary in this stub, whereas iTextSharp returns the
            // same catalog object every time.
            get { return new PdfDictionary(Document.Structure.Catalog.CatalogDictionary, this); }
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        public void Close()
        {
            Document.Dispose();
        }

        public void Dispose()
        {
            Document.Dispose();
        }

        /// <summary>Resolves an indirect reference to its object; any other object is returned as it is.</summary>
        public static PdfObject GetPdfObject(PdfObject obj)
        {
            PdfIndirectReference reference = obj as PdfIndirectReference;
            if (reference == null)
                return obj;
            IndirectReferenceToken token = (IndirectReferenceToken)reference.Token;
            return PdfObject.Wrap(reference.Reader.Document.Structure.GetObject(token.Data).Data, reference.Reader);
        }

        /// <summary>The stream's data with its filters decoded.</summary>
        public static byte[] GetStreamBytes(PRStream stream)
        {
            return ((StreamToken)stream.Token).Decode(DefaultFilterProvider.Instance).ToArray();
        }
    }

    public class PdfObject
    {
        internal readonly IToken Token;
        internal readonly PdfReader Reader;

        internal PdfObject(IToken token, PdfReader reader)
        {
            Token = token;
            Reader = reader;
        }

        internal static PdfObject Wrap(IToken token, PdfReader reader)
        {
            if (token == null)
                return null;
            if (token is DictionaryToken)
                return new PdfDictionary((DictionaryToken)token, reader);
            if (token is ArrayToken)
                return new PdfArray(token, reader);
            if (token is StringToken || token is HexToken)
                return new PdfString(token, reader);
            if (token is IndirectReferenceToken)
                return new PdfIndirectReference(token, reader);
            if (token is StreamToken)
                return new PRStream(token, reader);
            // Numbers, names and booleans come back as a plain PdfObject in this stub, unlike
            // iTextSharp, which gives PdfNumber, PdfName or PdfBoolean.
            return new PdfObject(token, reader);
        }
    }

    public class PdfDictionary : PdfObject
    {
        internal PdfDictionary(DictionaryToken token, PdfReader reader) : base(token, reader)
        {
        }

        public ICollection<PdfName> Keys
        {
            get { return ((DictionaryToken)Token).Data.Keys.Select(key => new PdfName(key)).ToList(); }
        }

        /// <summary>The value under the key as written, an indirect reference left unresolved; null when absent.</summary>
        public PdfObject Get(PdfName key)
        {
            IToken value;
            return ((DictionaryToken)Token).TryGet(NameToken.Create(key.Name), out value) ? Wrap(value, Reader) : null;
        }

        public PdfArray GetAsArray(PdfName key)
        {
            return PdfReader.GetPdfObject(Get(key)) as PdfArray;
        }

        public PdfDictionary GetAsDict(PdfName key)
        {
            return PdfReader.GetPdfObject(Get(key)) as PdfDictionary;
        }

        public PdfString GetAsString(PdfName key)
        {
            return PdfReader.GetPdfObject(Get(key)) as PdfString;
        }

        public PdfIndirectReference GetAsIndirectObject(PdfName key)
        {
            return Get(key) as PdfIndirectReference;
        }
    }

    public class PdfName
    {
        public static readonly PdfName NAMES = new PdfName("Names");
        public static readonly PdfName EMBEDDEDFILES = new PdfName("EmbeddedFiles");
        public static readonly PdfName EF = new PdfName("EF");

        internal readonly string Name;

        internal PdfName(string name)
        {
            Name = name;
        }

        public override bool Equals(object obj)
        {
            PdfName other = obj as PdfName;
            return other != null && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }
    }

    public class PdfArray : PdfObject
    {
        internal PdfArray(IToken token, PdfReader reader) : base(token, reader)
        {
        }

        public int Size
        {
            get { return ((ArrayToken)Token).Length; }
        }

        public PdfDictionary GetAsDict(int idx)
        {
            return PdfReader.GetPdfObject(Wrap(((ArrayToken)Token)[idx], Reader)) as PdfDictionary;
        }
    }

    public class PdfString : PdfObject
    {
        internal PdfString(IToken token, PdfReader reader) : base(token, reader)
        {
        }

        public override string ToString()
        {
            return ((IDataToken<string>)Token).Data;
        }
    }

    public class PdfIndirectReference : PdfObject
    {
        internal PdfIndirectReference(IToken token, PdfReader reader) : base(token, reader)
        {
        }
    }

    public class PRStream : PdfObject
    {
        internal PRStream(IToken token, PdfReader reader) : base(token, reader)
        {
        }
    }
}
